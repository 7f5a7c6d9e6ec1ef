/*
 * Supplier category record with an ID, a description, an active flag and an optional creation
 * date. It has the same shape as brareto_GoodsSort but is not marked [Serializable].
 */
using System;

namespace ScaleDataGather.Model
{
	public class brareto_SupplierSort
    {
        private int _sortid;
        private string _sortdesc;
        private bool _isactive;
        /// <summary>
        /// Nullable so that a missing creation date reads null.
        /// </summary>
        private DateTime? _createdate;

        public brareto_SupplierSort()
        { }

        public int SortID
        {
            set { _sortid = value; }
            get { return _sortid; }
        }

        public string SortDesc
        {
            set { _sortdesc = value; }
            get { return _sortdesc; }
        }

        public bool IsActive
        {
            set { _isactive = value; }
            get { return _isactive; }
        }

        public DateTime? CreateDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
    }
}
