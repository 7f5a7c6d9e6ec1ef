/*
 * Serializable record with a PopedomID, a PopedomDesc text and an optional creation date, with no
 * behaviour beyond its accessors.
 */
using System;

namespace ScaleDataGather.Model
{
    [Serializable]
    public class brareto_Popedom
    {
        /// <summary>
        /// Reads 0 until set, since an int cannot be null.
        /// </summary>
        private int _popedomid;
        private string _popedomdesc;
        private DateTime? _createdate;

        public brareto_Popedom()
        { }

        public int PopedomID
        {
            set { _popedomid = value; }
            get { return _popedomid; }
        }

        public string PopedomDesc
        {
            set { _popedomdesc = value; }
            get { return _popedomdesc; }
        }

        public DateTime? CreateDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
    }
}
