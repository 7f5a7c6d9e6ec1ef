/*
 * Plain model of a scale with a name, a Zisi string and a ScaleType saying whether it weighs,
 * counts or does both.
 */
using System;



namespace ScaleDataGather.Model
{
    /*
     * 电子秤模块
     * 1.称量
     * 2.计数
     * 
     * 2014-1-26
     * */


    /// <summary>
    /// 电子秤模型
    /// </summary>
    public class Scale
    {
        public enum ScaleType { Both, Weighting, Counting }

        private string scaleName;

        public string ScaleName
        {
            get { return scaleName; }
            set { scaleName = value; }
        }

        private string zisi;

        public string Zisi
        {
            get { return zisi; }
            set { zisi = value; }
        }
        /// <summary>
        /// Reads Both, the enum's first member, until Type is set.
        /// </summary>
        ScaleType _type;

        public ScaleType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
