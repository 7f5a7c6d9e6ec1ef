/*
 * Serializable record of a scale type: an ID, a description and an optional creation date;
 * brareto_Meter carries a MeterTypeID of the same type.
 */
using System;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// brareto_MeterType:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class brareto_MeterType
    {
        public brareto_MeterType()
        { }
        #region Model
        private int _metertypeid;
        private string _metertypedesc;
        /// <summary>
        /// Nullable, so an unknown creation date is null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _createdate;
        /// <summary>
        /// 秤类型ID
        /// </summary>
        public int MeterTypeID
        {
            set { _metertypeid = value; }
            get { return _metertypeid; }
        }
        /// <summary>
        /// 类型描述
        /// </summary>
        public string MeterTypeDesc
        {
            set { _metertypedesc = value; }
            get { return _metertypedesc; }
        }
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime? CreateDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        #endregion Model
    }
}
