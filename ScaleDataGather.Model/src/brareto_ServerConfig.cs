/*
 * Settings for reaching a database server: an address, a user ID, a database name, a password and
 * an Encrypt flag. All are plain properties that are stored as given.
 */
namespace ScaleDataGather.Model
{
    /// <summary>
    /// 服务器配置模型
    /// </summary>
    public class brareto_ServerConfig
    {
        private string _ServerIP;
        private string _Uid;
        private string dataBaseName;
        private string _Pwd;
        /// <summary>
        /// Encrypt reads false until set; the strings read null.
        /// </summary>
        private bool _Encrypt;

        public string ServerIP
        {
            get { return _ServerIP; }
            set { _ServerIP = value; }
        }

        public string Uid
        {
            get { return _Uid; }
            set { _Uid = value; }
        }

        public string DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }

        public string Pwd
        {
            get { return _Pwd; }
            set { _Pwd = value; }
        }

        public bool Encrypt
        {
            get { return _Encrypt; }
            set { _Encrypt = value; }
        }
    }
}
