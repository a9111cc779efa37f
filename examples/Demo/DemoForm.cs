// Example: the shift classes of a SQLite file's scm_base_info in a frmStyleBase form, read
// through the stand-in server.
using System;
using System.Data;
using System.Windows.Forms;
using Core.Mes.Client.Common;
using CoreFS.CA06;
using Infragistics.Win.UltraWinGrid;
using Mono.Data.Sqlite;

namespace Demo
{
    /// <summary>
    /// Only the shift rows with sort code BC are read, once, while the form is built.
    /// </summary>
    public class DemoForm : frmStyleBase
    {
        public DemoForm(OpeBase ob)
        {
            this.ob = ob;
            DataSet ds = lgCommon.returnDsForScmBase_Info(" and sortcode = 'BC'", ob);
            ComboBox cmbx = new ComboBox { Dock = DockStyle.Top };
            UltraGrid grid = new UltraGrid { Dock = DockStyle.Fill, DataSource = ds };
            Controls.Add(grid);
            // WinForms docks the last-added control first, so the Top combo takes the top edge and
            // the Fill grid the rest.
            Controls.Add(cmbx);
            Globals.FillComboxItems(cmbx, ds);
            // Read after DataSource is set, so it counts the bound rows.
            Text = "scm_base_info: " + grid.Rows.Count + " rows";
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // args[0] is the SQLite file path; the same path goes into OpeBase below, so the form
            // reads the table seeded here. With no argument this throws IndexOutOfRangeException.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + args[0]))
            {
                conn.Open();
                SqliteCommand cmd = new SqliteCommand("select count(*) from sqlite_master where type = 'table' and name = @name", conn);
                cmd.Parameters.AddWithValue("@name", "scm_base_info");
                // Seeds only when the table is missing, so a rerun on the same file does not add
                // the four rows again.
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    new SqliteCommand("create table scm_base_info (basecode text, basename text, sortcode text)", conn).ExecuteNonQuery();
                    string[] names = { "甲", "乙", "丙", "丁" };
                    for (int i = 0; i < names.Length; i++)
                    {
                        // A new command per row, giving codes 1 to 4, all with sort code BC.
                        cmd = new SqliteCommand("insert into scm_base_info (basecode, basename, sortcode) values (@code, @name, @sort)", conn);
                        cmd.Parameters.AddWithValue("@code", (i + 1).ToString());
                        cmd.Parameters.AddWithValue("@name", names[i]);
                        cmd.Parameters.AddWithValue("@sort", "BC");
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            // Runs after the using block has closed the seeding connection.
            Application.Run(new DemoForm(new OpeBase(args[0])));
        }
    }
}
