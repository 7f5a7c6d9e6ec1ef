/*
 * Plain holder for a command with a name, a value and a Rema text, with no behaviour beyond its
 * accessors.
 */
using ScaleDataGather.Model;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 命令实体
    /// </summary>
    public class Order
    {
        private string name;

        public string Name 
        {
            get { return name; }
            set { name = value; }
        }

        private string value;

        public string Value
        {
            // this.value is needed because the setter's implicit parameter is also called value.
            get { return this.value; }
            set { this.value = value; }
        }

        private string rema;

        public string Rema
        {
            get { return rema; }
            set { rema = value; }
        }
    }
}
