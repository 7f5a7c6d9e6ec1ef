/*
 * Record of a supplier with an ID, an optional category ID, a name, a contact person, an address,
 * a phone number and an active flag. Unlike brareto_GoodsSort, it is not marked [Serializable].
 */
namespace ScaleDataGather.Model
{
    /// <summary>
    /// brareto_Supplier:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class brareto_Supplier
    {
        public brareto_Supplier()
        { }
        #region Model
        private int _supplierid;
        /// <summary>
        /// Nullable, so a supplier can have no category; its type matches the int SortID of
        /// brareto_SupplierSort.
        /// </summary>
        private int? _sortid;
        private string _supplier;
        private string _linkman;
        private string _address;
        /// <summary>
        /// Tel is a string, so leading zeros and separators stay as entered.
        /// </summary>
        private string _tel;

        /// <summary>
        /// Reads false until set, so a newly built supplier is inactive.
        /// </summary>
        private bool _isactive;
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsActive
        {
            get { return _isactive; }
            set { _isactive = value; }
        }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierID
        {
            set { _supplierid = value; }
            get { return _supplierid; }
        }
        /// <summary>
        /// 分类编号
        /// </summary>
        public int? SortID
        {
            set { _sortid = value; }
            get { return _sortid; }
        }
        /// <summary>
        /// 供应商
        /// </summary>
        public string Supplier
        {
            set { _supplier = value; }
            get { return _supplier; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string LinkMan
        {
            set { _linkman = value; }
            get { return _linkman; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        #endregion Model
    }
}
