/*
 * Downloads a database update manifest (an XML file) from a web directory into a folder under the
 * application's start path, then returns the names of the update SQL files whose versions are
 * newer than the local database version. Each constructor reads the latest local version record
 * through brareto_DBVersion, calling CheckDB_Version before GetLastModel. AutoDownDBUpdateXML adds
 * a language segment to the remote path, recreates the local folder and downloads the manifest. It
 * then calls ReturnDownSQLFile, which parses the manifest through OperationXML and keeps only the
 * entries that ISUpdated reports as not yet applied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
    //数据库版本更新文件下载
    public class DBUpdater
    {
        /// <summary>
        /// Latest local version record. The constructor sets it, and it may be null.
        /// ReturnDownSQLFile replaces it on every pass of its loop.
        /// </summary>
        private ScaleDataGather.Model.brareto_DBVersion _version;       //本地数据库版本号
        /// <summary>
        /// Base remote directory. Each constructor copies it into dbUpdatePath, so setting Url
        /// after construction does not change the address that AutoDownDBUpdateXML downloads from.
        /// </summary>
        private string _url = "http://dbupdate.example/DBUpdate/";   //数据库升级目录
        public string Url                    //URL公共property
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// The same name is used for both the remote manifest URL and the local file that
        /// ReturnDownSQLFile parses.
        /// </summary>
        private string xmlName = "db_update.xml";        //文件名公共property
        public string XmlName
        {
            get { return xmlName; }
            set { xmlName = value; }
        }
        //升级文件下载路径
        private string dbDownPath = Application.StartupPath + "\\DBUpdate";//本地路径

        /// <summary>
        /// Starts as a copy of _url. AutoDownDBUpdateXML appends the language code to this field
        /// itself, so each call extends whatever value the field already holds.
        /// </summary>
        private string dbUpdatePath;	//升级文件存放的远程目录
        /// <summary>
        /// 构造函数 默认url
        /// </summary>
        public DBUpdater()
        {
            dbUpdatePath = _url;
            brareto_DBVersion v = new brareto_DBVersion();
            v.CheckDB_Version();
            _version = v.GetLastModel();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">基目录</param>
        public DBUpdater(string url)
        {
            _url = url;
            dbUpdatePath = _url;
            brareto_DBVersion v = new brareto_DBVersion();
            v.CheckDB_Version();
             _version = v.GetLastModel();
        }
        /// <summary>
		/// 下载服务器上xml文件
		/// </summary>
		/// <returns></returns>
        public List<string> AutoDownDBUpdateXML()
		{
            string uiLanguage = LoadXML.UiLanguage;
            if (_version != null)
            {
                // The language from the local version record takes priority over the UI language.
                // For example, the default base URL with lan " CN " becomes ".../DBUpdate/cn", and
                // the manifest is then requested from ".../DBUpdate/cn/db_update.xml".
                dbUpdatePath += _version.lan.ToLower().Trim();
            }
            else if(_version==null&&!string.IsNullOrEmpty(uiLanguage))
            {
                dbUpdatePath += uiLanguage;
            }
            else
            {
                // With no version record and no UI language, the method returns null before
                // touching the local folder or the network.
                return null;
            }
            try
            {
                if (Directory.Exists(dbDownPath))
                {
                    // The folder is deleted recursively so that ReturnDownSQLFile only sees a
                    // freshly downloaded manifest.
                    Directory.Delete(dbDownPath, true);    //如果本地已有，删除
				}
                Directory.CreateDirectory(dbDownPath);     //创建 
                // This request is used only to read ContentLength. The file itself is fetched
                // separately by WebClient. If the length is 0, or -1 when unknown, no file is
                // written, and ReturnDownSQLFile still runs against the freshly emptied folder.
                System.Net.WebRequest webReq = System.Net.WebRequest.Create(dbUpdatePath+"/"+ xmlName);
                System.Net.WebResponse webRes = webReq.GetResponse();
                if (webRes.ContentLength > 0)
                {
                    System.Net.WebClient wc = new System.Net.WebClient();
                    wc.DownloadFile(dbUpdatePath + "/" + xmlName, dbDownPath + "\\" + xmlName);//下载
                    wc.Dispose();
                    webRes.Close();
                    webReq.Abort();
                }
            }
            catch
            {
                // Any exception here, whether network or disk, gives null. Callers therefore get
                // the same null for a failed download as for a missing language.
                return null;
            }
            return ReturnDownSQLFile();//返回需执行的更新文件(sql)
        }
        /// <summary>
		/// 读取服务器上的XML文件,返回后续版本的sql文件
		/// </summary>
		/// <returns></returns>
        public List<string> ReturnDownSQLFile()
        {
            if (dbDownPath == null)
            {
                return null;
            }
            // Each parsed entry carries a version string (ver) and an update file name (file).
            List<ServerDBVersion> dbVersionList = OperationXML.GetServerUpdateDBList(dbDownPath + "\\" + xmlName);//获取质控版本文件列表
            if (dbVersionList == null || dbVersionList.Count == 0)
            {
                return null;
            }
            List<string> updatedFileList = new List<string>();
            brareto_DBVersion db = new brareto_DBVersion();
            for (int k = 0; k < dbVersionList.Count; k++)
            {
                _version = db.GetLastModel();
                if (_version == null)
                {
                    _version = new ScaleDataGather.Model.brareto_DBVersion();
                    _version.id = 0;
                    _version.version = "1.0.0.0";
                }
                // Entries are compared one by one against the local version. The returned file
                // names keep manifest order, and entries equal to or older than the local version
                // are left out.
                if (!ISUpdated(_version.version, dbVersionList[k].ver))  //应用程序升级
                {
                    updatedFileList.Add(dbVersionList[k].file);
                }
            }
            return updatedFileList;
        }
        /// <summary>
		/// 质控应用程序此版本是否已经升级，1.2.3.12 >1.2.3.4
		/// </summary>
		/// <param name="dbversion">本地版本号</param>
		/// <param name="serVersion">服务器版本号</param>
		/// <returns>true已升级，false需要更新</returns>
        public bool ISUpdated(string dbversion, string serVersion)
        {
            //如果传入的版本大小写不同，则无法比较
            dbversion = dbversion.ToLower();
            serVersion = serVersion.ToLower();
            Version dbVer;
            Version serVer;
            if (Version.TryParse(dbversion, out dbVer) && Version.TryParse(serVersion, out serVer))
            {
                // Equal versions count as already updated, so an entry with the same version as
                // the local database is not returned.
                return dbVer.CompareTo(serVer) >= 0;
            }
            int r = dbversion.CompareTo(serVersion);
            if (r >= 0)
            {
                return true;
            }
            return false;
        }
    }
}
