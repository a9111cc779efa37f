/*
 * Runs BOF and LG production report queries. SQL is built from param.sqlConditionList and executed
 * by the command that DbCommandFactory creates for DbCommandType.Ejgz, with a DbClientParam of the
 * SQL and param.ob. Unlike the classes that go through DbCommon, nothing here reads
 * param.sqlCondition. Exceptions are rethrown to the caller.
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
   public  class LgBofReportCollection
    {
        #region 访问 BOF 报表方法

        /// <summary>
        /// 返回BOF转炉前工序报表数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfBofForwardReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // The list supplies positional values for the builder's template, so its order
                // must match what SqlCollectionBof expects.
                string sql = SqlCollectionBof.returnSqlOfBofForwardReport(param.sqlConditionList);

                ds = DbCommandFactory.createDbCommand(DbCommandType.Ejgz).ExecuteReader(new DbClientParam(sql, param.ob));


            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 返回BOF转炉前操作报表数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfBofOperationReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // A new command object is created on each call, and its ExecuteReader result is
                // returned as is.
                ds = DbCommandFactory.createDbCommand(DbCommandType.Ejgz).ExecuteReader(new DbClientParam(SqlCollectionBof.returnSqlOfBofOperatioReport(param.sqlConditionList), param.ob));
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }




        #endregion



        /// <summary>
        /// 返回LG Produced 报表数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet ReturnDsOfLgProdueceReport(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Though in this BOF class, the production report takes its SQL from
                // SqlCollection.CcmSqlCollection.
                ds = DbCommandFactory.createDbCommand(DbCommandType.Ejgz).ExecuteReader(new DbClientParam(SqlCollection.CcmSqlCollection.ReturnSqlOfLgProdueceReport(param.sqlConditionList), param.ob));
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

    }
}
