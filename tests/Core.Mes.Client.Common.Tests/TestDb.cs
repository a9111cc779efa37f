/*
 * Gives each test its own temporary SQLite file and an OpeBase built on that path. Exec runs a
 * statement with positional parameters and returns the same instance so calls chain; Dispose
 * deletes the file.
 */
using System;
using System.IO;
using CoreFS.CA06;
using Mono.Data.Sqlite;

namespace Core.Mes.Client.Common.Tests
{
    /// <summary>
    /// A SQLite file of the test's own, and the OpeBase that points the stand-in server at it.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format makes a new file name for every instance, so tests never share a
        /// database.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");

        public TestDb()
        {
            ob = new OpeBase(_path);
        }

        public OpeBase ob { get; private set; }

        public TestDb Exec(string sql, params object[] values)
        {
            // Each call opens and disposes its own connection, so none stays open after Exec
            // returns.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + _path))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    // The i-th value binds to @p{i}, so the SQL names them @p0, @p1 and so on.
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
            return this;
        }

        public void Dispose()
        {
            File.Delete(_path);
        }
    }
}
