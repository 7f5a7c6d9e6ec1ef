/*
 * Serializable record for a serial number with its ID, the number text, a MAC string, an active
 * flag and creation, registration and end dates. The three dates are nullable so each can be
 * unset, and IsActive reads false until set.
 */
using System;

namespace ScaleDataGather.Model
{
    [Serializable]
	public class brareto_serial_number
    {
        private int _noid;
        private string _secialno;
        private string _mac;
        private bool _isactive;
        private DateTime? _createdate;
        private DateTime? _regdate;
        /// <summary>
        /// EndDate is only stored; nothing here compares it with the current time.
        /// </summary>
        private DateTime? _enddate;
        public brareto_serial_number()
        { }
        public int NoID
        {
            set { _noid = value; }
            get { return _noid; }
        }
        public string SecialNO
        {
            set { _secialno = value; }
            get { return _secialno; }
        }
        public string MAC
        {
            set { _mac = value; }
            get { return _mac; }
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
        public DateTime? RegDate
        {
            set { _regdate = value; }
            get { return _regdate; }
        }
        public DateTime? EndDate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }
    }
}
