/*
 * Serializable record of a scale device: its ID, type ID, model, port, serial link settings, an
 * image path and an update time. It has no behaviour beyond its accessors.
 */
using System;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// brareto_Meter:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class brareto_Meter
    {
        public brareto_Meter()
        { }
        #region Model
        private int _meterid;
        /// <summary>
        /// Not nullable, so an unset type ID reads 0; it has the same type as
        /// brareto_MeterType.MeterTypeID.
        /// </summary>
        private int _metertypeid;
        private string _metermodel;
        /// <summary>
        /// Port is kept as a name string.
        /// </summary>
        private string _port;
        /// <summary>
        /// Baud rate, stop bits and data bits are nullable ints, so an unset value reads null and
        /// can be told apart from zero.
        /// </summary>
        private int? _baudrate;
        private int? _stopbit;
        /// <summary>
        /// Parity is text rather than the System.IO.Ports.Parity enum, while the other link
        /// settings are integers.
        /// </summary>
        private string _parity;
        private int? _databit;
        private string _imagepath;
        /// <summary>
        /// Nullable, so a device with no recorded update reads null.
        /// </summary>
        private DateTime? _updatetime;
        /// <summary>
        /// MeterID
        /// </summary>
        public int MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }
        /// <summary>
        /// 秤类型ID
        /// </summary>
        public int MeterTypeID
        {
            set { _metertypeid = value; }
            get { return _metertypeid; }
        }
        /// <summary>
        /// 型号
        /// </summary>
        public string MeterModel
        {
            set { _metermodel = value; }
            get { return _metermodel; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public string Port
        {
            set { _port = value; }
            get { return _port; }
        }
        /// <summary>
        /// 波特率
        /// </summary>
        public int? Baudrate
        {
            set { _baudrate = value; }
            get { return _baudrate; }
        }
        /// <summary>
        /// 停止位
        /// </summary>
        public int? StopBit
        {
            set { _stopbit = value; }
            get { return _stopbit; }
        }
        /// <summary>
        /// 奇偶效验
        /// </summary>
        public string Parity
        {
            set { _parity = value; }
            get { return _parity; }
        }
        /// <summary>
        /// 数据位
        /// </summary>
        public int? DataBit
        {
            set { _databit = value; }
            get { return _databit; }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public string ImagePath
        {
            set { _imagepath = value; }
            get { return _imagepath; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        #endregion Model
    }
}
