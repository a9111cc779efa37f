/*
 * Builds the daily VDS operation report query from the caller's condition list through
 * SqlCollectionVds. It runs the query with the command that DbCommandFactory returns for
 * DbCommandType.Ejgz, using the caller's OpeBase, and exceptions propagate unchanged.
 */
using System.Data;
using CoreFS.CA06;
using System.Windows.Forms;
using Core.Mes.Client.Common.LgDbMgt;

namespace Core.Mes.Client.Common
{
    /// <summary>
    /// 返回Vds报表集合
    /// </summary>
    public class LgVdsReportCollection
    {
        /// <summary>
        /// 获取VDS操作法报表
        /// </summary>
        /// <param name="param">参数集合</param>
        /// <returns>结果集</returns>
        public static DataSet returnDsOfVdsOperationReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet dsResult = new DataSet();
            try
            {
                string sql = SqlCollectionVds.VdsReportSqlCollection.returnSqlOfVdsReportDailyOperation(param.sqlConditionList);
                dsResult = DbCommandFactory.createDbCommand(DbCommandType.Ejgz).ExecuteReader(new DbClientParam(sql, param.ob));
            }
            catch
            { throw; }
            return dsResult;
        }
    }
}
