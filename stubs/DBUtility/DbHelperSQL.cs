// Stand-in for Maticsoft.DBUtility.DbHelperSQL, outside code that cannot be had here: the SQL Server helper of
// ScaleDataGather.DAL (and of AccessDAL's SQL paging overload), written from its callers, over System.Data.SqlClient.
// The connection string is appSettings["ConnectionString"].
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Maticsoft.DBUtility
{
    public abstract class DbHelperSQL
    {
        private static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }

        /// <summary>The field's maximum plus 1, or 1 for an empty table.</summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            return obj == null ? 1 : Convert.ToInt32(obj);
        }

        /// <summary>True when a connection can be opened.</summary>
        public static bool ConnectionIsOpen()
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    return connection.State == ConnectionState.Open;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The first column of the first row; null when there is none or it is NULL.</summary>
        public static object GetSingle(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                connection.Open();
                object obj = cmd.ExecuteScalar();
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        public static DataSet Query(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(SQLString, connection).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>Query for the database-version check.</summary>
        public static DataSet QueryDBUpdate(string SQLString)
        {
            return Query(SQLString);
        }

        /// <summary>Runs the statements in one transaction; false (rolled back) when one fails.</summary>
        public static bool ExecuteSqlTranDBUpdate(List<string> SQLStringList)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlTransaction tx = connection.BeginTransaction();
                try
                {
                    foreach (string sql in SQLStringList)
                    {
                        new SqlCommand(sql, connection, tx).ExecuteNonQuery();
                    }
                    tx.Commit();
                    return true;
                }
                catch (SqlException)
                {
                    tx.Rollback();
                    return false;
                }
            }
        }

        /// <summary>Runs the procedure; returns its RETURN value. OUTPUT parameters are readable afterwards.</summary>
        public static int RunProcedure(string storedProcName, IDataParameter[] parameters, out int rowsAffected)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlCommand command = BuildCommand(connection, storedProcName, parameters);
                SqlParameter returnValue = command.Parameters.Add(new SqlParameter("ReturnValue", SqlDbType.Int));
                returnValue.Direction = ParameterDirection.ReturnValue;
                rowsAffected = command.ExecuteNonQuery();
                int result = returnValue.Value == null || returnValue.Value == DBNull.Value ? 0 : (int)returnValue.Value;
                command.Parameters.Clear();
                return result;
            }
        }

        /// <summary>Runs the procedure; its result set goes into a table named tableName.</summary>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                DataSet dataSet = new DataSet();
                connection.Open();
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = BuildCommand(connection, storedProcName, parameters);
                adapter.Fill(dataSet, tableName);
                adapter.SelectCommand.Parameters.Clear();
                return dataSet;
            }
        }

        private static SqlCommand BuildCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            foreach (SqlParameter parameter in parameters)
            {
                if ((parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput) && parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
