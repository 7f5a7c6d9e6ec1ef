/*
 * Wraps the database-version data access object that DataAccess creates. It checks the connection,
 * runs the version check with the UI language, reads the latest version record and executes
 * batches of SQL. Each of these forwards to the same dal instance.
 */
using System;
using System.Collections.Generic;
using ScaleDataGather.Model;
using ScaleDataGather.DALFactory;
namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 数据库版本管理
    /// </summary>
    public class brareto_DBVersion
    {
        private readonly ScaleDataGather.IDAL.Ixmsdd_DBVersion dal = DataAccess.CreateBrareto_DBVersion();
        public brareto_DBVersion()
        { }
        /// <summary>
        /// 判断数据库连接是否正常
        /// </summary>
        /// <returns></returns>
        public bool ConnectionIsOpen()
        {
            return dal.ConnectionIsOpen();
        }
        /// <summary>
        /// 初始化数据库
        /// </summary>
        public void CheckDB_Version()
        {
            // The language setting is trimmed and lower-cased first, so a setting of " EN "
            // reaches the data layer as "en".
            dal.CheckDB_Version(LoadXML.UiLanguage.Trim().ToLower());
        }

        /// <summary>
        /// 获取最新的数据库版本记录
        /// </summary>
        /// <returns></returns>
        public ScaleDataGather.Model.brareto_DBVersion GetLastModel()
        {
            try
            {
                return dal.GetLastModel();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// 执行SQL列表
        /// </summary>
        /// <param name="listSQL"></param>
        /// <returns></returns>
        public bool ExecuteSQL(List<string> listSQL)
        {
            // A null or empty list returns false without calling the data layer.
            if (listSQL == null || listSQL.Count == 0)
            {
                return false;
            }
            return dal.ExecuteSQL(listSQL);
        }
    }
}
