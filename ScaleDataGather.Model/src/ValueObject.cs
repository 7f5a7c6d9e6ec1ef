/*
 * Plain name and value pair of strings with no behaviour beyond its accessors; both properties
 * read null until set.
 */
namespace ScaleDataGather.Model
{
	public class ValueObject
    {
        private string _name, _value;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
