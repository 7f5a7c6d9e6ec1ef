/*
 * Serializable settings record with an ID, a user name, a template ID, a company name, an Alarm
 * flag with HighValue and LowValue strings, a LingPath, an optional scale unit ID, and form banner
 * and bottom texts. It has no behaviour beyond its accessors.
 */
using System;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 功能设定模型
    /// </summary>
    [Serializable]
    public class brareto_BasicSettings
    {
        /// <summary>
        /// Because the class is marked [Serializable], binary serialization writes every private
        /// field, including one with no property.
        /// </summary>
        private int _id;

        private string _username;

        private int _templates_id;

        private string _formbottom;

        private string _formbanner;

        public int Templates_id
        {
            get { return _templates_id; }
            set { _templates_id = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _company;
        private bool _alarm;
        private string _lingpath;
        private string _highvalue;
        private string _lowvalue;
        /// <summary>
        /// Nullable, so an unset scale unit reads null, while int fields such as Templates_id read
        /// 0 until set.
        /// </summary>
        private int? _scaleUnitID;
        

        public brareto_BasicSettings()
        { }

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Company
        {
            set { _company = value; }
            get { return _company; }
        }
        public bool Alarm
        {
            set { _alarm = value; }
            get { return _alarm; }
        }
        public string LingPath
        {
            set { _lingpath = value; }
            get { return _lingpath; }
        }
        public string HighValue
        {
            // HighValue and LowValue are held as text, and nothing here checks that they are
            // numbers or in order.
            set { _highvalue = value; }
            get { return _highvalue; }
        }
        public string LowValue
        {
            set { _lowvalue = value; }
            get { return _lowvalue; }
        }
        public int? ScaleUnitID
        {
            set { _scaleUnitID = value; }
            get { return _scaleUnitID; }
        }

        private bool _HasBarCodeTitle;

        public string FormBottom
        {
            get { return _formbottom; }
            set { _formbottom = value; }
        }

        public string FormBanner
        {
            get { return _formbanner; }
            set { _formbanner = value; }
        }
    }
}
