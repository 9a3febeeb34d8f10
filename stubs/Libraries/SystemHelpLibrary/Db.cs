// Stand-in for the maker's data library (SystemHelpLibrary): its local database. exam.db lies in
// the program's folder and is made on first use from the program's schema (exam.sql), then
// filled from the sample exam package (sample.sql).
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace SystemHelpLibrary
{
    internal static class Db
    {
        private static readonly object Gate = new object();

        private static SqliteConnection Open()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string path = Path.Combine(folder, "exam.db");
            lock (Gate)
            {
                bool create = !File.Exists(path);
                SqliteConnection connection = new SqliteConnection("Data Source=" + path);
                connection.Open();
                if (create)
                {
                    Command(connection, File.ReadAllText(Path.Combine(folder, "exam.sql"))).ExecuteNonQuery();
                    Command(connection, File.ReadAllText(Path.Combine(folder, "sample.sql"))).ExecuteNonQuery();
                }
                return connection;
            }
        }

        /// <summary>Values are bound in order as @p0, @p1, ...</summary>
        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        internal static DataTable Query(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (IDataReader reader = Command(connection, sql, values).ExecuteReader())
            {
                DataTable table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        internal static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }
    }
}
