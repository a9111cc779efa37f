/*
 * Tests for lgCommon's DataSet and SQL-text helpers: sorted copies, an OR condition built from a
 * list, reading a column value, DataSet emptiness checks, placeholder formatting, and listing
 * local IP addresses. Heats builds a one-table DataSet with a HEATNO column for each test. The
 * assembly-level CollectionBehavior attribute turns off parallel execution for the whole test
 * assembly, so the form, clipboard and temp-file tests in the other classes run one at a time.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Data;
using Core.Mes.Client.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace Core.Mes.Client.Common.Tests
{
    public class LgCommonTests
    {
        private static DataSet Heats(params string[] heatNos)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("HEATNO");
            foreach (string heatNo in heatNos)
                dt.Rows.Add(heatNo);
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        [Fact]
        public void SortsAscendingAndDescendingByColumnInAnyCase()
        {
            DataSet ds = Heats("B2", "A1", "C3");

            // The lowercase column name still sorts HEATNO; both results are new DataSets, and the
            // source keeps its order, as the last assertion checks.
            DataSet asc = lgCommon.returnDsByAscOrderFromSourceDataSet(ds, "heatno");
            DataSet desc = lgCommon.returnDsByDescOrderFromSourceDataSet(ds, "heatno");

            Assert.Equal("A1", asc.Tables[0].Rows[0]["HEATNO"]);
            Assert.Equal("C3", asc.Tables[0].Rows[2]["HEATNO"]);
            Assert.Equal("C3", desc.Tables[0].Rows[0]["HEATNO"]);
            Assert.Equal("B2", ds.Tables[0].Rows[0]["HEATNO"]);
        }

        [Fact]
        public void BuildsOrConditionFromListAndNothingFromEmptyList()
        {
            // Each value becomes "HEATNO = '...'" with single quotes doubled (O'K becomes O''K),
            // and a closing "1 = 2" ends the chain of ors; an empty list yields "".
            ArrayList list = new ArrayList { "H1", "O'K" };

            Assert.Equal(" and ( HEATNO = 'H1' or HEATNO = 'O''K' or  1 = 2 ) ", lgCommon.returnSqlWhereConditionByColumnListAndColumnName(list, "HEATNO"));
            Assert.Equal("", lgCommon.returnSqlWhereConditionByColumnListAndColumnName(new ArrayList(), "HEATNO"));
        }

        [Fact]
        public void ColumnValueOfEmptyDataSetIsEmptyString()
        {
            // An empty table gives "" instead of throwing; otherwise the first row's value comes
            // back.
            Assert.Equal("", lgCommon.returnColumnValueFromDsByColumnName(Heats(), "heatno"));
            Assert.Equal("A1", lgCommon.returnColumnValueFromDsByColumnName(Heats("A1"), "heatno"));
        }

        [Fact]
        public void DataSetChecksAndStringFormat()
        {
            // A DataSet with a table but no rows counts as null-or-empty, while one with no tables
            // does not, which differs from Globals.IsNullData.
            Assert.True(lgCommon.isNullOrEmptyDataSetCheck(Heats()));
            Assert.False(lgCommon.isNullOrEmptyDataSetCheck(new DataSet()));
            Assert.False(lgCommon.isDataSetDataFoundCheck(Heats()));
            Assert.False(lgCommon.isDataSetDataFoundCheck(null));
            // Placeholders are filled by position from the list, and braces inside a substituted
            // value are left alone, so "{2}" survives.
            Assert.Equal("a = 1 and b = {2}", lgCommon.stringFormat("a = {0} and b = {1}", new ArrayList { "1", "{2}" }));
        }

        [Fact]
        public void LocalIpAddressesAreAddresses()
        {
            List<string> ips = lgCommon.returnLocalComputerIpAddress();

            Assert.NotEmpty(ips);
            // IPAddress.Parse throws on any string that is not an address, which fails the test.
            Assert.All(ips, ip => IPAddress.Parse(ip));
        }
    }
}
