// Stand-in for the MES application server's ComDBExecute: runs the client's SQL as given on the
// SQLite file that the OpeBase names, in place of the plant's Oracle database.
using System.Data;
using System.Text.RegularExpressions;
using CoreFS.CA06;
using Mono.Data.Sqlite;

namespace Core.IxvoZa.Server.Common
{
    public class ComDBExecute
    {
        private readonly OpeBase _ob;

        public ComDBExecute(OpeBase ob)
        {
            _ob = ob;
        }

        public DataTable doSimpleQuery(string sql)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(QuoteTableNames(sql), conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                dt.Load(reader);
            }
            return dt;
        }

        public void ExcuteNoParameter(string sql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(QuoteTableNames(sql), conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + _ob.DataSource);
            conn.Open();
            return conn;
        }

        // Oracle's journal tables (j#...) and database-link tables (...@xg3q) need quoting in SQLite.
        private static string QuoteTableNames(string sql)
        {
            return Regex.Replace(sql, @"\b(from|join)(\s+)([\w$]*[#@][\w#@$]*)", "$1$2\"$3\"", RegexOptions.IgnoreCase);
        }
    }
}
