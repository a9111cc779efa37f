/*
 * Fetches LFS operation data for the shift report by building SQL from param.sqlConditionList and
 * running it through DbCommon.returnDataSet on param.ob.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Core.Mes.Client.Common
{
    public class LgLfsReportCollection
    {
        #region LFS 带班统计报表（三炉）

        /// <summary>
        /// 返回LFS操作数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfLfsOperation(ClientParamWithSqlConditionAndOpenBase param)
        {
            // Starts null, but a successful call always replaces it and a failure rethrows, so
            // null is never returned.
            DataSet ds = null;

            try
            {
                ds = DbCommon.returnDataSet(SqlCollection.LfsSqlCollection.returnSqlOfLfs_Operation(param.sqlConditionList), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        #endregion
    }
}
