/*
 * Plain record with lan, ver, file and updatetime fields; SortASC and SortDESC order lists of it
 * by the ver string.
 */
using System;

namespace ScaleDataGather.Model
{
    public class ServerDBVersion
    {
        private string _lan;
        private string _ver;
        private string _file;
        /// <summary>
        /// DateTime is a value type, so updatetime reads DateTime.MinValue rather than null until
        /// set.
        /// </summary>
        private DateTime _updatetime;
        public ServerDBVersion()
        {}

        public string lan
        {
            get { return _lan; }
            set { _lan = value; }
        }
        public string ver
        {
            get { return _ver; }
            set { _ver = value; }
        }
        public string file
        {
            get { return _file; }
            set { _file = value; }
        }
        public DateTime updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
    }
}
