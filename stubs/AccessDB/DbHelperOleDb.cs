// Stand-in for Maticsoft.DBUtility.DbHelperOleDb, the desktop-database (Access over OleDb) helper of
// ScaleDataGather.AccessDAL, which cannot be had here. Written from its callers; does the engine's work on SQLite
// through Mono.Data.Sqlite. The database file is the Data Source of appSettings["OleDbConnectionString"] (a relative
// path is taken from the program's folder); when the file is missing it is made from Data/ScaleDataGather.sql.
// As Access does: parameters bind by position, null is sent as DBNull, true is -1, now() gives the local time,
// "top N" is turned into "limit N", and InsertSqlTranIdentity returns the new row's AutoNumber.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Maticsoft.DBUtility
{
    public abstract class DbHelperOleDb
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        // A quoted string (kept), a bracket, "select top N", true/false, or a @name placeholder.
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|\(|\)|\bselect\s+top\s+(\d+)\s*|\btrue\b|\bfalse\b|@\w+",
            RegexOptions.IgnoreCase);

        static DbHelperOleDb()
        {
            SqliteFunction.RegisterFunction(typeof(NowFunction));
        }

        /// <summary>Access's now(): the local date and time.</summary>
        [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class NowFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now.ToString(DateFormat);
            }
        }

        public static bool Exists(string strSql)
        {
            return Exists(strSql, null);
        }

        public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            return obj != null && Convert.ToInt32(obj) > 0;
        }

        public static object GetSingle(string SQLString)
        {
            return GetSingle(SQLString, null);
        }

        /// <summary>The first column of the first row; null when there is none or it is NULL.</summary>
        public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand cmd = Command(connection, SQLString, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, null);
        }

        /// <summary>Runs the statement; returns the rows affected.</summary>
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand cmd = Command(connection, SQLString, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the INSERT and reads the new AutoNumber in one transaction.</summary>
        public static int InsertSqlTranIdentity(string SQLString, string tableName, OleDbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteTransaction tx = connection.BeginTransaction())
            {
                using (SqliteCommand cmd = Command(connection, SQLString, cmdParms))
                {
                    cmd.ExecuteNonQuery();
                }
                int id;
                using (SqliteCommand cmd = Command(connection, "select last_insert_rowid()", null))
                {
                    id = Convert.ToInt32(cmd.ExecuteScalar());
                }
                tx.Commit();
                return id;
            }
        }

        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, null);
        }

        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand cmd = Command(connection, SQLString, cmdParms))
            {
                DataSet ds = new DataSet();
                new SqliteDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>Opens the database file, making it from the shipped script when it is missing.</summary>
        private static SqliteConnection Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConfigurationManager.AppSettings["OleDbConnectionString"];
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string)builder["Data Source"]);
            bool create = !File.Exists(file);
            SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";Version=3");
            connection.Open();
            if (create)
            {
                string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ScaleDataGather.sql"));
                using (SqliteTransaction tx = connection.BeginTransaction())
                using (SqliteCommand cmd = new SqliteCommand(script, connection, tx))
                {
                    cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
            return connection;
        }

        /// <summary>The statement in SQLite's words, with the values bound to its placeholders in order.</summary>
        private static SqliteCommand Command(SqliteConnection connection, string SQLString, OleDbParameter[] cmdParms)
        {
            List<string> limits = new List<string>();
            limits.Add(null);
            string sql = Token.Replace(SQLString, delegate(Match m)
            {
                string token = m.Value;
                switch (token.ToLowerInvariant())
                {
                    case "(":
                        limits.Add(null);
                        return token;
                    case ")":
                        string limit = limits[limits.Count - 1];
                        limits.RemoveAt(limits.Count - 1);
                        return limit == null ? token : " limit " + limit + token;
                    case "true":
                        return "-1";
                    case "false":
                        return "0";
                }
                if (token.StartsWith("'"))
                {
                    return token;
                }
                if (token.StartsWith("@"))
                {
                    return "?";
                }
                limits[limits.Count - 1] = m.Groups[1].Value;
                return "select ";
            });
            if (limits[0] != null)
            {
                sql += " limit " + limits[0];
            }
            SqliteCommand cmd = new SqliteCommand(sql, connection);
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                {
                    object value = parm.Value;
                    if (value == null)
                    {
                        value = DBNull.Value;
                    }
                    else if (value is bool)
                    {
                        value = (bool)value ? -1 : 0;
                    }
                    else if (value is DateTime)
                    {
                        value = ((DateTime)value).ToString(DateFormat);
                    }
                    cmd.Parameters.Add(new SqliteParameter { Value = value });
                }
            }
            return cmd;
        }
    }
}
