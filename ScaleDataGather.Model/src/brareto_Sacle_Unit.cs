/*
 * Record of a scale unit with an ID, a description and an optional creation date;
 * brareto_BasicSettings.ScaleUnitID holds a value of the same type as UnitID, made nullable.
 */
using System;

namespace ScaleDataGather.Model
{
    public class brareto_Sacle_Unit
    {
        private int _unitid;
        private string _unitdesc;
        private DateTime? _createdate;
        public brareto_Sacle_Unit()
        { }
        public int UnitID
        {
            set { _unitid = value; }
            get { return _unitid; }
        }
        public string UnitDesc
        {
            set { _unitdesc = value; }
            get { return _unitdesc; }
        }
        public DateTime? CreateDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
    }
}
