/*
 * Gives the program one SQLite file and runs statements on it. Open must be called first to fix
 * the file path and, for a new file, to run the schema. Each public call opens a fresh connection
 * and builds a command whose args bind to @p0, @p1 ... by position. It disposes both before
 * returning. ParseIds and InList help build IN clauses whose parameter names continue the
 * numbering of the args already collected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace BelviFen.DAL
{
    /// <summary>
    /// The program's database: one SQLite file, made from Database/schema.sql when it is missing.
    /// Every statement takes its values as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public static class SqliteHelper
    {
        /// <summary>
        /// Holds the full path set by Open, which every later connection uses.
        /// </summary>
        private static string databaseFile;

        public static void Open(string file, string schemaFile)
        {
            databaseFile = Path.GetFullPath(file);
            // The schema runs only when the file did not exist, so an existing file is opened as
            // it is, with no change to its tables.
            if (!File.Exists(databaseFile))
            {
                SqliteConnection.CreateFile(databaseFile);
                ExecuteNonQuery(File.ReadAllText(schemaFile));
            }
        }

        private static SqliteConnection Connect()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + databaseFile + ";Version=3;");
            conn.Open();
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public static int ExecuteNonQuery(string sql, params object[] args)
        {
            using (SqliteConnection conn = Connect())
            using (SqliteCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>Runs an INSERT and returns the new row's id.</summary>
        public static int Insert(string sql, params object[] args)
        {
            using (SqliteConnection conn = Connect())
            using (SqliteCommand cmd = Command(conn, sql + "; SELECT last_insert_rowid();", args))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        public static object ExecuteScalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Connect())
            using (SqliteCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteScalar();
        }

        /// <summary>"3,7" gives 3 and 7; "-1", "" and other non-ids give nothing.</summary>
        public static List<int> ParseIds(string ids)
        {
            List<int> ret = new List<int>();
            // A null string counts as empty. For example, " 3, x,7,0" gives 3 and 7, because
            // entries are trimmed and anything that is not a positive int is dropped.
            foreach (string s in (ids ?? "").Split(','))
            {
                int id;
                if (int.TryParse(s.Trim(), out id) && id > 0)
                    ret.Add(id);
            }
            return ret;
        }

        /// <summary>Adds the values to args and returns "(@pN,@pN+1,...)" for an IN clause.</summary>
        public static string InList<T>(IEnumerable<T> values, List<object> args)
        {
            List<string> names = new List<string>();
            foreach (T value in values)
            {
                // Names start at args.Count. With two dates already in args, the ids 3 and 7 give
                // "(@p2,@p3)" and args grows to four entries. PunchesBLL builds no query for an
                // empty id list, so it never reaches this with nothing to add.
                names.Add("@p" + args.Count);
                args.Add(value);
            }
            return "(" + string.Join(",", names) + ")";
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Connect())
            using (SqliteCommand cmd = Command(conn, sql, args))
            using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                // Fill loads every row into the DataTable. The table keeps the data itself, so it
                // stays usable after the adapter, command and connection are disposed.
                da.Fill(dt);
                return dt;
            }
        }
    }
}
