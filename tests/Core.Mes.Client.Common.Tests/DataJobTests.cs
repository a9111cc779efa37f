/*
 * Exercises the client data library's query, execute and report-building helpers against a SQLite
 * database from TestDb, one per test. Each test first seeds only the tables it needs through the
 * private seed helpers, then checks row counts, returned values or error text. Errors are expected
 * in two forms: execute calls return the message as a string, while query calls throw. The
 * SQL-building tests run nothing; they inspect the generated text, and Columns splits its outer
 * select list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Core.Mes.Client.Common.LgDbMgt;
using Xunit;

namespace Core.Mes.Client.Common.Tests
{
    public class DataJobTests : IDisposable
    {
        /// <summary>
        /// A fresh database per test, because xUnit builds a new instance of this class for every
        /// test and calls Dispose after it.
        /// </summary>
        private readonly TestDb db = new TestDb();

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>
        /// Three rows, two with sort code BC and one with ZZ, so a BC filter should give 2 rows and
        /// the whole table 3.
        /// </summary>
        private void BaseInfo()
        {
            db.Exec("create table scm_base_info (basecode text, basename text, sortcode text)");
            db.Exec("insert into scm_base_info values (@p0, @p1, @p2)", "01", "甲", "BC");
            db.Exec("insert into scm_base_info values (@p0, @p1, @p2)", "02", "乙", "BC");
            db.Exec("insert into scm_base_info values (@p0, @p1, @p2)", "X", "other", "ZZ");
        }

        /// <summary>
        /// Heats H1 to H4 all belong to cast C1 in the link table; in the CCM records H1 (01:00)
        /// and H3 (03:00) are live, H2 (02:00) is only in the journal, and H4 has no record.
        /// </summary>
        private void Cast()
        {
            // SQLite accepts the @ and # in these names only when quoted; ComDBExecute adds the
            // same quotes to such names after from or join when the library's SQL runs.
            db.Exec("create table \"tbg02_charge_comm@xg3q\" (charge_no text, cast_no text)");
            foreach (string heat in new[] { "H1", "H2", "H3", "H4" })
                db.Exec("insert into \"tbg02_charge_comm@xg3q\" values (@p0, @p1)", heat, "C1");
            db.Exec("create table stl_ccm_optinfo (heatno text, mouldno text, optdate text)");
            db.Exec("create table \"j#stl_ccm_optinfo\" (heatno text, mouldno text, optdate text)");
            db.Exec("insert into stl_ccm_optinfo values (@p0, @p1, @p2)", "H3", "M1", "2026-01-01 03:00");
            db.Exec("insert into stl_ccm_optinfo values (@p0, @p1, @p2)", "H1", "M1", "2026-01-01 01:00");
            db.Exec("insert into \"j#stl_ccm_optinfo\" values (@p0, @p1, @p2)", "H2", "M1", "2026-01-01 02:00");
        }

        /// <summary>
        /// One H1 row marked live in the table and one marked journal in its j# copy, so a read
        /// over both gives 2 rows and a live-only read gives 1.
        /// </summary>
        private void Journaled(string table)
        {
            db.Exec("create table " + table + " (heatno text, info text)");
            db.Exec("create table \"j#" + table + "\" (heatno text, info text)");
            db.Exec("insert into " + table + " values (@p0, @p1)", "H1", "live");
            db.Exec("insert into \"j#" + table + "\" values (@p0, @p1)", "H1", "journal");
        }

        // The names of the outer select list's columns, upper-cased.
        private static List<string> Columns(string sql)
        {
            // Regex \G ties each match to position i, and \s+from\s needs whitespace on both
            // sides, so a column name merely containing from is not taken as the end.
            List<string> names = new List<string>();
            Regex from = new Regex(@"\G\s+from\s", RegexOptions.IgnoreCase);
            // Starts just after the first lower-case select; parentheses raise the depth so commas
            // inside function calls and subqueries are skipped.
            int depth = 0, start = sql.IndexOf("select") + 6;
            for (int i = start; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')') depth--;
                // Depth is updated for the current character before this test, so a from inside a
                // subquery is ignored until its closing parenthesis.
                bool end = depth == 0 && from.Match(sql, i).Success;
                if (depth == 0 && (sql[i] == ',' || end))
                {
                    // Takes the item's trailing word, the alias when one is given, else the
                    // column; for "select a.x, nvl(b.y, 0) Y2 from t" this gives X and Y2, and an
                    // item ending in count(*) with no alias gives an empty name.
                    names.Add(Regex.Match(sql.Substring(start, i - start), @"(\w+)\s*$").Groups[1].Value.ToUpper());
                    if (end) break;
                    start = i + 1;
                }
            }
            return names;
        }

        [Fact]
        public void ReturnDataSetGivesTheRowsInBothForms()
        {
            BaseInfo();
            string sql = "select basecode from scm_base_info order by basecode";

            // The same query through both overloads; row 0 is 01 because of the order by.
            Assert.Equal(3, DbCommon.returnDataSet(sql, db.ob).Tables[0].Rows.Count);
            Assert.Equal("01", DbCommon.returnDataSet(new ClientParam(sql, db.ob)).Tables[0].Rows[0]["BASECODE"]);
        }

        [Fact]
        public void ExecuteDbNoQueryRunsStatementOrReturnsTheError()
        {
            BaseInfo();

            // An empty string means success; deleting the one ZZ row leaves 2 of the 3.
            Assert.Equal("", DbCommon.executeDbNoQuery("delete from scm_base_info where sortcode = 'ZZ'", db.ob));
            Assert.Equal(2, DbCommon.returnDataSet("select * from scm_base_info", db.ob).Tables[0].Rows.Count);
            // On failure the error text comes back as the return value, not as an exception.
            Assert.Contains("no_such_table", DbCommon.executeDbNoQuery("delete from no_such_table", db.ob));
        }

        [Fact]
        public void FailedQueriesRaiseTheServersErrorInsteadOfAnsweringEmpty()
        {
            string sql = "select * from no_such_table";
            // Nine empty filters, the count the report builders take; no tables are seeded in this
            // test, so every query meets a missing table.
            ClientParamWithSqlConditionAndOpenBase report = new ClientParamWithSqlConditionAndOpenBase(new ArrayList { "", "", "", "", "", "", "", "", "" }, db.ob);

            Assert.Contains("no_such_table", Assert.ThrowsAny<Exception>(() => DbCommon.returnDataSet(sql, db.ob)).Message);
            Assert.Contains("no_such_table", Assert.ThrowsAny<Exception>(() => DbCommon.returnDataSet(new ClientParam(sql, db.ob))).Message);
            Assert.Contains("no_such_table", Assert.ThrowsAny<Exception>(() => DbCommandFactory.createDbCommand().ExecuteReader(new DbClientParam(sql, db.ob))).Message);
            // The report calls are only required to throw, without a check on the message.
            Assert.ThrowsAny<Exception>(() => LgBofReportCollection.returnDsOfBofForwardReport(report));
            Assert.ThrowsAny<Exception>(() => LgBofReportCollection.returnDsOfBofOperationReport(report));
            Assert.ThrowsAny<Exception>(() => LgBofReportCollection.ReturnDsOfLgProdueceReport(report));
            Assert.ThrowsAny<Exception>(() => LgLfsReportCollection.returnDsOfLfsOperation(report));
        }

        [Fact]
        public void EjgzCommandGoesThroughTheServerAndTqMesAnswersEmpty()
        {
            BaseInfo();
            LgDbMgt.IDbCommand cmd = DbCommandFactory.createDbCommand(DbCommandType.Ejgz);

            // Through an Ejgz command an empty string again means success, and the later read sees
            // 2 rows.
            Assert.Equal("", cmd.ExecuteNonQuery(new DbClientParam("delete from scm_base_info where sortcode = 'ZZ'", db.ob)));
            Assert.Equal(2, DbCommandFactory.createDbCommand().ExecuteReader(new DbClientParam("select * from scm_base_info", db.ob)).Tables[0].Rows.Count);
            // A TqMes command is expected to return a DataSet holding no tables at all, not an
            // empty table.
            Assert.Empty(DbCommandFactory.createDbCommand(DbCommandType.TqMes).ExecuteReader(new DbClientParam("select * from scm_base_info", db.ob)).Tables);
        }

        [Fact]
        public void CommonClientToServerCallsTheNamedServerMethod()
        {
            BaseInfo();
            CommonClientToServer client = new CommonClientToServer();
            // ob carries the database file that the named server class works on.
            client.ob = db.ob;
            string strErr;

            // Server class and method are given as strings and found at run time; doSimpleQuery
            // returns all 3 rows and leaves strErr empty.
            DataSet ds = client.ExecuteQueryFunctions("Core.IxvoZa.Server.Common.ComDBExecute", "doSimpleQuery", "select * from scm_base_info", out strErr);
            Assert.Equal("", strErr);
            Assert.Equal(3, ds.Tables[0].Rows.Count);

            // An unknown method is reported through strErr, which should name it, instead of
            // throwing.
            client.ExecuteQueryFunctions("Core.IxvoZa.Server.Common.ComDBExecute", "noSuchMethod", "select 1", out strErr);
            Assert.Contains("noSuchMethod", strErr);
        }

        [Fact]
        public void CoreClientParamMgtBuildsRequests()
        {
            ArrayList conditions = new ArrayList(), sqls = new ArrayList();
            DataTable dt = new DataTable();

            // Each builder only fills a request; the checks read back its server name, method,
            // parameters and target table, and nothing is sent.
            CoreFS.CA06.CoreClientParam list = CoreClientParamMgt.ReturnCoreClientParamWithListConditionForQuery(conditions, sqls, dt);
            CoreFS.CA06.CoreClientParam named = CoreClientParamMgt.ReturnCoreClientParamForQuery("S", "M", "select 1", dt);
            CoreFS.CA06.CoreClientParam exec = CoreClientParamMgt.ReturnCoreClientParamForExecuteNoQuery("delete from t");

            Assert.Equal("Core.IxvoZa.Server.Common.ComDBQuery.doQuery", list.ServerName + "." + list.MethodName);
            // The two lists become the server parameters, conditions first and then sqls.
            Assert.Equal(new object[] { conditions, sqls }, list.ServerParams);
            Assert.Same(dt, list.SourceDataTable);
            Assert.Equal("S.M", named.ServerName + "." + named.MethodName);
            Assert.Equal(new object[] { "select 1" }, named.ServerParams);
            Assert.Equal("Core.IxvoZa.Server.Common.ComDBExecute.ExcuteNoParameter", exec.ServerName + "." + exec.MethodName);
        }

        [Fact]
        public void ScmBaseInfoIsReadBySortCode()
        {
            BaseInfo();

            // The filter is a where-clause fragment starting with and; BC matches 2 of the 3 rows.
            Assert.Equal(2, lgCommon.returnDsForScmBase_Info(" and sortcode = 'BC'", db.ob).Tables[0].Rows.Count);
            // This call only builds SQL; running it for ZZ gives the single remaining row.
            Assert.Equal(1, DbCommon.returnDataSet(lgCommon.returnScm_Base_InfoBySort_Code("ZZ"), db.ob).Tables[0].Rows.Count);
        }

        [Fact]
        public void PlanGivesCastNoOfHeatAndHeatNosOfCast()
        {
            Cast();

            // H2's cast, C1, is read from the @xg3q link table.
            Assert.Equal("C1", CommonLgPlanMgt.return3qCastNoByHeatNo(new ClientParam("", " and CHARGE_NO = 'H2'", db.ob)));
            // All four heats of C1 are expected, in H1 to H4 order.
            Assert.Equal(new ArrayList { "H1", "H2", "H3", "H4" }, CommonLgPlanMgt.returnHeatNoListByCastNo(new ClientParam("", " and CAST_NO = 'C1'", db.ob)));

            db.Exec("create table ppc_steel_heat (heatno text, aim_grade_code text)");
            db.Exec("insert into ppc_steel_heat values (@p0, @p1)", "H1", "Q235");
            // The condition uses alias a, so the built SQL is expected to name ppc_steel_heat as
            // a.
            DataSet ppc = CommonLgPlanMgt.returnDsOfPpc_Steel_Heat(new ClientParam(CommonAtomForLgResMgt.returnSqlOfPpc_Steel_Heat(" and a.heatno = 'H1'"), db.ob));
            Assert.Equal("Q235", CommonLgPlanMgt.returnPpc_SteelColumnValueByColumnName(ppc, "aim_grade_code"));
        }

        [Fact]
        public void HeatSequenceInCastCountsCcmRecordsByTime()
        {
            Cast();
            CommonAtomStlCcmMgt ccm = new CommonAtomStlCcmMgt(new ClientParam(db.ob));

            // H2 is only in the journal, at 02:00 after H1 at 01:00, and is expected second, so
            // journal records count in the sequence.
            Assert.Equal(2, ccm.returnHeatSeqByCastSeq("H2"));
            // H4 has no CCM record and is expected at 4, one past the three recorded heats.
            Assert.Equal(4, ccm.returnHeatSeqByCastSeq("H4"));
            // With mould M1 given, H3 at 03:00 comes after H1 and H2, so 3.
            Assert.Equal(3, ccm.returnHeatSeqByCastSeq("H3", "M1"));
            Assert.Equal(4, ccm.returnHeatSeqByCastSeq("H4", "M1"));
            // H2 exists only in the journal, so this read is expected to include journal rows.
            Assert.Equal("M1", CommonAtomStlCcmMgt.returnDsOfCcmInfo(new ClientParamWithSqlConditionAndOpenBase(" and heatno = 'H2'", db.ob)).Tables[0].Rows[0]["MOULDNO"]);
        }

        [Fact]
        public void HmpRecordsIncludeJournalButWorkingRecordsDoNot()
        {
            Journaled("stl_hmp_optinfo");
            ClientParamWithSqlConditionAndOpenBase param = new ClientParamWithSqlConditionAndOpenBase(" and a.heatno = 'H1'", db.ob);

            // Both the live and the journal H1 row are expected, 2 in all.
            Assert.Equal(2, CommonAtomStlHmpMgt.returnDsOfHmpInfo(param).Tables[0].Rows.Count);
            // The working read is expected to see only the live row.
            Assert.Equal("live", CommonAtomStlHmpMgt.returnDsOfHmpWorkingInfo(param).Tables[0].Rows[0]["INFO"]);
            Assert.Single(CommonAtomStlHmpMgt.returnDsOfHmpWorkingInfo(param).Tables[0].Rows);
        }

        [Fact]
        public void ImportedIronAndTemperatureSamplingAreRead()
        {
            Journaled("stl_mis_importiron");
            Journaled("stl_hmp_tempsampling");

            // A journal row exists for H1 in both tables, yet each read is expected to give one
            // row, from the live table only.
            Assert.Single(CommonAtomStlMisImpOrtironmMgt.returnDsStlMisImpOrtironm(new ClientParam("", " and heatno = 'H1'", db.ob)).Tables[0].Rows);
            Assert.Single(CommonAtomStlMisImpOrtironmMgt.returnDsForStl_Hmp_Tempsampling(new ClientParamWithSqlConditionAndOpenBase(" and heatno = 'H1'", db.ob)).Tables[0].Rows);
        }

        [Fact]
        public void OxygenBlowingIncludesJournal()
        {
            Journaled("stl_rhs_oxygenblowing");

            // Live and journal rows together give 2.
            Assert.Equal(2, CommonAtomStlRhsMgt.returnDsOfStl_Rhs_Oxygenblowing(new ClientParamWithSqlConditionAndOpenBase(" and heatno = 'H1'", db.ob)).Tables[0].Rows.Count);
        }

        [Fact]
        public void ReportSqlBuildersFillEveryPlaceholder()
        {
            ArrayList list = new ArrayList();
            // Distinct filters c0 to c8 fill the nine slots, so a filter put in the wrong slot
            // would still fill it, but a missing one leaves a placeholder.
            for (int i = 0; i < 9; i++)
                list.Add(" and c" + i + " = 1");
            string[] sqls =
            {
                SqlCollectionBof.returnSqlOfBofForwardReport(list),
                SqlCollectionBof.returnSqlOfBofOperatioReport(list),
                SqlCollection.CcmSqlCollection.ReturnSqlOfLgProdueceReport(list),
                SqlCollection.CcmSqlCollection.returnSqlOfMidPackageAndSpeed(list),
                SqlCollection.LfsSqlCollection.returnSqlOfLfs_Operation(list),
                SqlCollectionCcm.ReturnSqlOfCcmDlReport(list),
                SqlCollectionVds.VdsReportSqlCollection.returnSqlOfVdsReportDailyOperation(list),
                SqlCollection.CcmSqlCollection.returnSqlOfCcmOption(" and c0 = 1"),
                SqlCollection.CcmSqlCollection.returnSqlStrCastCcmSpeed(" and c0 = 1"),
                SqlCollectionCcm.returnSqlForMinSpeedAndMaxSpeedForHeatNo(" and c0 = 1"),
            };

            foreach (string sql in sqls)
            {
                // \{\d+\} matches a format placeholder such as {3} left unfilled.
                Assert.DoesNotMatch(new Regex(@"\{\d+\}"), sql);
                // The single-filter builders get only c0, so c0 is the one filter every string
                // must contain.
                Assert.Contains(" and c0 = 1", sql);
            }
        }

        [Fact]
        public void ReportSqlReadsEachColumnFromItsOwnSource()
        {
            ArrayList list = new ArrayList { "", "", "", "", "", "", "", "", "" };
            string bof = SqlCollectionBof.returnSqlOfBofOperatioReport(list);
            // The text before the first ") t2 on", which holds the last row_number() ahead of that
            // join.
            string bofFinal = bof.Substring(0, bof.IndexOf(") t2 on"));
            List<string> bofColumns = Columns(bof);

            // Assert.Single with a value requires exactly one match, so each of these columns must
            // appear once in the outer select list.
            Assert.Single(bofColumns, "CCMNO");
            Assert.Single(bofColumns, "CHANGESTARTTIME");
            Assert.Single(bofColumns, "OPENOXYGENTIME");
            // The last row_number() before the t2 join must not order descending.
            Assert.DoesNotContain(" desc", bofFinal.Substring(bofFinal.LastIndexOf("row_number()")));
            Assert.Single(Columns(SqlCollection.LfsSqlCollection.returnSqlOfLfs_Operation(list)), "LEAVETEMPT");
            // Each windowed value taken from a column of t4 must be named C_ plus that same
            // column, compared without case: t4.TEMP must be C_TEMP.
            foreach (Match m in Regex.Matches(SqlCollectionVds.VdsReportSqlCollection.returnSqlOfVdsReportDailyOperation(list), @"then t4\.(\w+)\s+end\) over\(partition by a\.HEATNO\) C_(\w+)"))
                Assert.Equal(m.Groups[2].Value, m.Groups[1].Value, true);
            string produce = SqlCollection.CcmSqlCollection.ReturnSqlOfLgProdueceReport(list);
            // The production report must not group by heatno together with weight, nor sort
            // descending anywhere.
            Assert.DoesNotMatch(new Regex(@"group\s+by\s+heatno,\s*weight"), produce);
            Assert.DoesNotContain(" desc", produce);
        }
    }
}
