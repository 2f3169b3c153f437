// 替身：Access（Jet）数据库，这里跑不了 Access。
// 表放在 exe 旁边的 SQLite 文件 Data.db 里，经 Mono.Data.Sqlite 读写；文件不在时先建出来，执行 exe 旁边的 schema.sql。
// SQLite 运行之前，把 Jet 的派生表写法 [select …]. 读成 (select …)。
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Access
{
    public static class AccessDb
    {
        private static string DbFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.db"); }
        }

        private static SqliteConnection Open()
        {
            bool bool_new = !File.Exists(DbFile);
            SqliteConnection conn = new SqliteConnection("Data Source=" + DbFile);
            conn.Open();
            if (bool_new)
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        /// <summary>
        /// Jet 的 [select …]. 换成 (select …)
        /// </summary>
        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(Regex.Replace(sql, @"\[(select\b[^\]]*)\]\.", "($1)", RegexOptions.IgnoreCase), conn);
            foreach (object value in values)
            {
                cmd.Parameters.Add(new SqliteParameter() { Value = value });
            }
            return cmd;
        }

        public static DataTable GetDataTable(string sql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter da = new SqliteDataAdapter(Command(conn, sql, new object[0])))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行一条语句，values 依次填进语句里的 ?
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
