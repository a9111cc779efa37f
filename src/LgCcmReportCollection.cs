/*
 * Fetches CCM report data. Each method passes either param.sqlCondition or param.sqlConditionList
 * to a SQL builder and runs the result with DbCommon.returnDataSet on param.ob. The operation,
 * cast-speed and speed-range methods read the string, while the mid-package and shift-report
 * methods read the list. The caller must fill the field that matches the method. Exceptions are
 * rethrown unchanged.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Core.Mes.Client.Common.LgDbMgt;

namespace Core.Mes.Client.Common
{
    public class LgCcmReportCollection
    {
        /// <summary>
        /// 返回CCMR操作信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfCcmThreeOperationReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Only sqlCondition matters here; a filled sqlConditionList is ignored.
                ds = DbCommon.returnDataSet(SqlCollection.CcmSqlCollection.returnSqlOfCcmOption(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 返回中包数和最合计拉速
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfCcmMidPackageAndSpeed(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Takes the list, not the string; the builder decides how many entries it
                // consumes.
                ds = DbCommon.returnDataSet(SqlCollection.CcmSqlCollection.returnSqlOfMidPackageAndSpeed(param.sqlConditionList), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 返回CCM历史查询报表信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfCcmCastSpeedReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                ds = DbCommon.returnDataSet(SqlCollection.CcmSqlCollection.returnSqlStrCastCcmSpeed(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }



        #region 访问 CCM 报表方法

        /// <summary>
        /// 返回连铸铸坯下达数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfCcmDlReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // ReturnSqlOfCcmDlReport needs nine list entries, {0} to {8}, in its template's
                // order; with fewer, the unfilled placeholders stay in the SQL text.
                ds = DbCommon.returnDataSet(SqlCollectionCcm.ReturnSqlOfCcmDlReport(param.sqlConditionList), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }


        #endregion


        #region 访问CCM拉速最大最小值的报表方法

        /// <summary>
        /// 返回CCM拉速最大最小值的数据集
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfCcmHlData(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Yields one row per heatno with min_fixedspeed and maxfixedspeed columns, with
                // the condition applied to both the live and j# tables.
                ds = DbCommon.returnDataSet(SqlCollectionCcm.returnSqlForMinSpeedAndMaxSpeedForHeatNo(param.sqlCondition), param.ob);
            }
            catch (Exception ex) { throw; }

            return ds;
        }

        #endregion
    }
}
