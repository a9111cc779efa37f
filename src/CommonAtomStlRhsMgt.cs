/*
 * Returns the records selected by SqlCollection.RhsSqlCollection.returnSqlOfStl_Rhs_Oxygenblowing
 * for the caller's SQL condition. The query runs through DbCommon.returnDataSet with the caller's
 * OpeBase, and exceptions reach the caller unchanged.
 */
using System.Data;
using CoreFS.CA06;
namespace Core.Mes.Client.Common
{
    public class CommonAtomStlRhsMgt
    {
        /// <summary>
        /// 根据炉次号、吹氧序号返回吹氧的记录
        /// </summary>
        /// <param name="param">参数至少包括heatno heatseq两个键值</param>
        /// <returns>吹氧记录数据集</returns>
        public static DataSet returnDsOfStl_Rhs_Oxygenblowing(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet dsResult = new DataSet();
            try
            {
                dsResult = DbCommon.returnDataSet(SqlCollection.RhsSqlCollection.returnSqlOfStl_Rhs_Oxygenblowing(param.sqlCondition), param.ob);
            }
            catch
            { throw; }
            return dsResult;
        }
    }
}
