/*
 * Fetches one page of rows from a named table by passing the table name, key, column list, filter,
 * order text and page settings to the SP_ViewPage stored procedure. Each GetList overload first
 * classifies the order text into a SortType code. It then sends that code as @SortType alongside
 * the raw order string and reads the total row count and page count back from output parameters.
 * The overloads differ only in that the shorter one always requests " * " as the column list. The
 * sort-classification block is duplicated, so a rule change must be made in both.
 */
using System;
using System.Data;
using Maticsoft.DBUtility;
using System.Data.SqlClient;
using ScaleDataGather.IDAL;
namespace ScaleDataGather.DAL
{
    /// <summary>
    /// 数据访问类:brareto_ViewPage
    /// </summary>
    public class brareto_ViewPage : Ixmsdd_ViewPage
    {
        /// <summary>
        /// The result DataSet comes from SP_ViewPage, and the totals come back through the two out
        /// parameters, which are set only after the procedure has run.
        /// </summary>
        public DataSet GetList(string TableName, string PrimaryKey, string FieldList, string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount)
        {
            // DESC is the starting default and is kept unless a case below overrides it.
            brareto_ViewPage.SortType SortOption = brareto_ViewPage.SortType.DESC;
            #region 确定排序规则
            // Any comma makes the order Multinomial (3); for example, "Name,ID desc" splits into
            // two parts. An empty string splits into one part and falls through to the checks
            // below.
            if (strOrder != null && strOrder.Split(',').Length > 1)
            {
                SortOption = brareto_ViewPage.SortType.Multinomial;
            }
            else
            {
                // A null or empty order keeps DESC (2).
                if (strOrder == null || "".Equals(strOrder))
                {
                    SortOption = brareto_ViewPage.SortType.DESC;
                }
                else
                {
                    // ASC (1) is chosen only for exactly two space-separated words whose second is
                    // "asc". "ID asc" and "id ASC" give ASC, but "ID desc", "ID", "ID  asc" (two
                    // spaces, three parts) and "cascade" stay DESC.
                    if (strOrder.ToLower().IndexOf("asc") >= 0)
                    {
                        string[] SortStr = strOrder.ToLower().Split(' ');
                        if ((2 == SortStr.Length) && SortStr[1].Equals("asc"))
                        {
                            SortOption = brareto_ViewPage.SortType.ASC;
                        }
                    }
                }

            }
            #endregion 确定排序规则
            //创建Sql参数
            SqlParameter[] parameters = new SqlParameter[]{                          
                            new SqlParameter("@TableName",SqlDbType.VarChar,255),
                            new SqlParameter("@FieldList",SqlDbType.VarChar,255),
                            new SqlParameter("@PrimaryKey",SqlDbType.VarChar,255),
                            new SqlParameter("@Where",SqlDbType.VarChar,1000),
                            new SqlParameter("@Order",SqlDbType.VarChar,255),
                            new SqlParameter("@SortType",SqlDbType.Int),
                            new SqlParameter("@RecorderCount",SqlDbType.Int),
                            new SqlParameter("@PageSize",SqlDbType.Int),
                            new SqlParameter("@PageIndex",SqlDbType.Int),
                            new SqlParameter("@TotalCount",SqlDbType.Int),
                            new SqlParameter("@TotalPageCount",SqlDbType.Int)
                            };
            parameters[0].Value = TableName;
            parameters[1].Value = FieldList;
            parameters[2].Value = PrimaryKey;
            parameters[3].Value = strWhere;
            parameters[4].Value = strOrder;
            // The enum's int value is sent, not its name.
            parameters[5].Value = (int)SortOption;
            // @RecorderCount is always sent as 0 here.
            parameters[6].Value = 0;
            parameters[7].Value = PageSize;
            parameters[8].Value = PageIndex;
            // The two totals are output-only, and their values are read from these parameter
            // objects after the call.
            parameters[9].Direction = ParameterDirection.Output;
            parameters[10].Direction = ParameterDirection.Output;
           DataSet ds= DbHelperSQL.RunProcedure("SP_ViewPage", parameters, "ds");
            // The (int) unbox expects the procedure to set both outputs to integers; a DBNull left
            // in either would throw InvalidCastException.
            TotalCount = (int)parameters[9].Value;
            TotalPageCount = (int)parameters[10].Value;
              return  ds;
        }
        /// <summary>
        /// Behaves the same as the overload above, except that there is no FieldList argument and "
        /// * " is always sent as the column list.
        /// </summary>
        public DataSet GetList(string TableName, string PrimaryKey, string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount)
        {
            brareto_ViewPage.SortType SortOption = brareto_ViewPage.SortType.DESC;
            #region 确定排序规则
            // Same rules as above: a comma gives Multinomial, null or empty gives DESC, and
            // exactly "column asc" gives ASC.
            if (strOrder != null && strOrder.Split(',').Length > 1)
            {
                SortOption = brareto_ViewPage.SortType.Multinomial;
            }
            else
            {
                if (strOrder == null || "".Equals(strOrder))
                {
                    SortOption = brareto_ViewPage.SortType.DESC;
                }
                else
                {
                    if (strOrder.ToLower().IndexOf("asc") >= 0)
                    {
                        string[] SortStr = strOrder.ToLower().Split(' ');
                        if ((2 == SortStr.Length) && SortStr[1].Equals("asc"))
                        {
                            SortOption = brareto_ViewPage.SortType.ASC;
                        }
                    }
                }

            }
            #endregion 确定排序规则
            //创建Sql参数
            SqlParameter[] parameters = new SqlParameter[]{                          
                            new SqlParameter("@TableName",SqlDbType.VarChar,255),
                            new SqlParameter("@FieldList",SqlDbType.VarChar,255),
                            new SqlParameter("@PrimaryKey",SqlDbType.VarChar,255),
                            new SqlParameter("@Where",SqlDbType.VarChar,1000),
                            new SqlParameter("@Order",SqlDbType.VarChar,255),
                            new SqlParameter("@SortType",SqlDbType.Int),
                            new SqlParameter("@RecorderCount",SqlDbType.Int),
                            new SqlParameter("@PageSize",SqlDbType.Int),
                            new SqlParameter("@PageIndex",SqlDbType.Int),
                            new SqlParameter("@TotalCount",SqlDbType.Int),
                            new SqlParameter("@TotalPageCount",SqlDbType.Int)
                            };
            parameters[0].Value = TableName;
            // Every column of the table is requested, with the spaces kept around the asterisk.
            parameters[1].Value = " * ";
            parameters[2].Value = PrimaryKey;
            parameters[3].Value = strWhere;
            parameters[4].Value = strOrder;
            parameters[5].Value = (int)SortOption;
            parameters[6].Value = 0;
            parameters[7].Value = PageSize;
            parameters[8].Value = PageIndex;
            parameters[9].Direction = ParameterDirection.Output;
            parameters[10].Direction = ParameterDirection.Output;
            DataSet ds = DbHelperSQL.RunProcedure("SP_ViewPage", parameters, "ds");
            // Both totals are read only after RunProcedure returns; they must be integers, or the
            // cast throws.
            TotalCount = (int)parameters[9].Value;
            TotalPageCount = (int)parameters[10].Value;
            return ds;
        }
        public brareto_ViewPage()
        { }

        public enum SortType
        {
            /// <summary>
            /// ASC
            /// </summary>
            ASC = 1,
            /// <summary>
            /// DESC
            /// </summary>
            DESC = 2,
            /// <summary>
            /// Multinomial
            /// </summary>
            Multinomial = 3
        }
    }
}
