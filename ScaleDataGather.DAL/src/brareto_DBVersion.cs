/*
 * Stores and reads schema version rows in SQL Server through the static DbHelperSQL helper.
 * CheckDB_Version creates and seeds the brareto_DBVersion table when it is missing, and sends its
 * setup statements through ExecuteSQL as one list. GetLastModel then reads back the row with the
 * highest id, and returns null while the table is empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Maticsoft.DBUtility;
using ScaleDataGather.IDAL;

namespace ScaleDataGather.DAL
{
    /// <summary>
    /// 数据访问类:brareto_DBVersion
    /// </summary>
    public class brareto_DBVersion : Ixmsdd_DBVersion
    {
        public brareto_DBVersion()
        { }

        /// <summary>
        /// 链接是否打开
        /// </summary>
        public bool ConnectionIsOpen()
        {
            return DbHelperSQL.ConnectionIsOpen();
        }


        /// <summary>
        /// 检查数据库版本，没有表自动新建一个
        /// </summary>
        public void CheckDB_Version(string language)
        {
            // The filter matches a single table name, so count(*) is 0 or 1; the int cast relies
            // on count(*) returning a SQL int.
            string strSql = " select count(*) from information_schema.tables where table_type='base table' and table_name='brareto_DBVersion' ";
            int count = (int)DbHelperSQL.GetSingle(strSql);
            if (count == 0)
            {
                List<string> listSQL = new List<string>();
                // Drops any user table with this name first, so the create below does not collide
                // with it.
                listSQL.Add(" if exists (select name from sys.objects where name ='brareto_DBVersion' and type='u') drop table brareto_DBVersion ");

                // id is an identity column, so inserts that leave it out get 1, 2, 3 and so on.
                strSql ="create table brareto_DBVersion("+
"\tid int identity(1,1) ,"+
"\tversion varchar(50) not null ,"+
"\tlan varchar(10) not null,verDate datetime not null,updateDate datetime not null,"+
			")";
                listSQL.Add(strSql);
                // These constraints refer to the new table, so they must stay after the create in
                // the list. The unique rule rejects a second row with an existing version string.
                listSQL.Add(" alter table brareto_DBVersion add constraint PK_brareto_DBVersion_id primary key(id)");
                listSQL.Add(" alter table brareto_DBVersion add constraint UQ_brareto_DBVersion_version unique(version)");
                listSQL.Add(" alter table brareto_DBVersion add constraint DF_brareto_DBVersion_updateDate default(getdate()) for updateDate ");
                // The values fill version, lan, verDate and updateDate in that order, with id
                // skipped. A null language becomes an empty string and single quotes are doubled,
                // so "it's" is written as 'it''s'.
                listSQL.Add(" insert into brareto_DBVersion values('1.0.0.0','" + (language ?? "").Replace("'", "''") + "','2009-12-2',getdate()) ");
                this.ExecuteSQL(listSQL);
            }            
        }


        /// <summary>
        /// 得到最新版本的数据库模型
        /// </summary>
        public ScaleDataGather.Model.brareto_DBVersion GetLastModel()
        {

            ScaleDataGather.Model.brareto_DBVersion model = new ScaleDataGather.Model.brareto_DBVersion();
            // The highest id is the last row inserted, so this picks the newest version.
            string strSQL = "SELECT top 1 * FROM [brareto_DBVersion] \torder by id desc";

            DataSet ds = DbHelperSQL.QueryDBUpdate(strSQL);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column gives an empty string from ToString, so it is skipped and the
                // model keeps its default.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                model.version = ds.Tables[0].Rows[0]["version"].ToString();
                model.lan = ds.Tables[0].Rows[0]["lan"].ToString();
                if (ds.Tables[0].Rows[0]["verDate"].ToString() != "")
                {
                    model.verDate = System.Convert.ToDateTime(ds.Tables[0].Rows[0]["verDate"]);
                }
                if (ds.Tables[0].Rows[0]["updateDate"].ToString() != "")
                {
                    model.updateDate = System.Convert.ToDateTime(ds.Tables[0].Rows[0]["updateDate"]);
                }
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 执行Sql List语句
        /// </summary>
        public bool ExecuteSQL(List<string> listSQL)
        {
            return DbHelperSQL.ExecuteSqlTranDBUpdate(listSQL);
        }
                
    }
}
