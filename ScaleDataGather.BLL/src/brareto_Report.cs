using System;
using System.Data;
using ScaleDataGather.Model;
using ScaleDataGather.DALFactory;
namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 报表数据统计
    /// </summary>
    public class brareto_Report
    {
        /// <summary>
        /// The data-access object is created once per instance, so every report call on this
        /// instance goes through the same object.
        /// </summary>
        private readonly ScaleDataGather.IDAL.Ixmsdd_Report dal = DataAccess.CreateBrareto_Report();
        public brareto_Report()
        { }
        /// <summary>
        /// 报表数据
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="ID"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet ReportWeighting(int TypeID, int ID, DateTime beginTime, DateTime endTime)
        {
            // Weighing report. TypeID, ID and the time range are passed on unchanged, with no
            // checks here, so an inverted or empty range reaches the data layer as given.
            return dal.ReportWeighting(TypeID, ID, beginTime, endTime);
        }

        /// <summary>
        /// 报表数据,计件
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="ID"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet ReportCounting(int TypeID, int ID, DateTime beginTime, DateTime endTime)
        {
            // Counting report. It has the same pass-through contract as the weighing report.
            return dal.ReportCounting(TypeID, ID, beginTime, endTime);
        }

        /// <summary>
        /// 报表数据,计价
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="ID"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet ReportPriceing(int TypeID, int ID, DateTime beginTime, DateTime endTime)
        {
            // Pricing report. It takes the same parameters, also unchecked.
            return dal.ReportPriceing(TypeID, ID, beginTime, endTime);
        }
    }
}
