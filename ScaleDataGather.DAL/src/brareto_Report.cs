/*
 * Per-batch detail reports for weighing, counting and pricing are fetched by calling a stored
 * procedure through DbHelperSQL. Each call sends the same four inputs: a type, an ID and a time
 * window. The methods share no state and can be called in any order. Each builds its own parameter
 * array and returns the DataSet the helper produces, so only the procedure name and the result
 * name differ between them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ScaleDataGather.IDAL;
using Maticsoft.DBUtility;//Please add references
namespace ScaleDataGather.DAL
{
	/// <summary>
	/// 数据访问类:brareto_Report
	/// </summary>
	public class brareto_Report:Ixmsdd_Report
	{
        #region  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到计重的明细表，按批次统计
        /// </summary>
        public DataSet ReportWeighting(int TypeID, int ID,DateTime beginTime,DateTime endTime)
        {
            // Parameter names and order must match those declared by SP_brareto_ReportWeighting;
            // the values are assigned by index below, so reordering this array shifts them onto
            // the wrong parameters.
            SqlParameter[] parameters = {
					new SqlParameter("@Type", SqlDbType.Int),
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime)};
            parameters[0].Value = TypeID;
            parameters[1].Value = ID;
            // The window is passed without checking that beginTime comes before endTime, so an
            // empty or reversed range is left to the procedure to handle.
            parameters[2].Value = beginTime;
            parameters[3].Value = endTime;
            return DbHelperSQL.RunProcedure("SP_brareto_ReportWeighting",parameters,"ReportWeighting");
        }

        /// <summary>
        /// 得到计数的明细表，按批次统计
        /// </summary>
        public DataSet ReportCounting(int TypeID, int ID, DateTime beginTime, DateTime endTime)
        {
            // This has the same four parameters in the same order as ReportWeighting, so a change
            // to this shared list has to be repeated in all three methods.
            SqlParameter[] parameters = {
					new SqlParameter("@Type", SqlDbType.Int),
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime)};
            parameters[0].Value = TypeID;
            parameters[1].Value = ID;
            parameters[2].Value = beginTime;
            parameters[3].Value = endTime;
            return DbHelperSQL.RunProcedure("SP_brareto_ReportCounting", parameters, "ReportCounting");
        }

        /// <summary>
        /// 计价的明细表，按批次统计
        /// </summary>
        public DataSet ReportPriceing(int TypeID, int ID, DateTime beginTime, DateTime endTime)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@Type", SqlDbType.Int),
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime)};
            parameters[0].Value = TypeID;
            parameters[1].Value = ID;
            parameters[2].Value = beginTime;
            parameters[3].Value = endTime;
            // The procedure name and result name are spelled "Priceing" and must match the
            // procedure's name in the database exactly as written.
            return DbHelperSQL.RunProcedure("SP_brareto_ReportPriceing", parameters, "ReportPriceing");
        }

        #endregion ExtensionMethod
        #endregion  BasicMethod
	}
}
