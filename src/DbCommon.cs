/*
 * Runs SQL through the CoreFS.CA06 client layer. Each call creates an FrmBase, attaches the
 * OpeBase, builds a CoreClientParam via CoreClientParamMgt and invokes with
 * CoreInvokeType.CLIENTINVOKE. The query methods hand a fresh DataTable to the parameter builder
 * and wrap that same table in a new DataSet, so a successful result holds exactly one table.
 * executeDbNoQuery reports its outcome as text instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;

namespace Core.Mes.Client.Common
{
    public class DbCommon
    {
        /* ********************************************************************************
        *  DBCommon数据库公共处理类
        *  功能：1.执行SQL并返回数据信息
        *        2.执行SQL（删除操作/检测存在操作）
        *  时间：2014年5月14日 
        *  时间：2014年07月16日
        * 
        *  *******************************************************************************/

        #region 1. 执行SQL 并反馈数据集

        #region 多传少
        /// <summary>
        /// 返回数据集
        /// </summary>
        /// <param name="sqlStr">SQL语句</param>
        /// <param name="ob">CA06</param>
        /// <returns>DataTable</returns>
        public static DataSet returnDataSet(string sqlStr, OpeBase ob)
        {
            DataSet ds = new DataSet();

            try
            {
                FrmBase frm = new FrmBase();
                frm.ob = ob;

                DataTable dt = new DataTable();

                // The DataTable given to the builder here is the same object later added to ds, so
                // the query result reaches the caller through it.
                CoreClientParam param = CoreClientParamMgt.ReturnCoreClientParamForQuery(sqlStr, dt);

                frm.ExecuteQueryToDataTable(param, CoreInvokeType.CLIENTINVOKE);

                // A nonzero ReturnCode becomes an Exception carrying ReturnInfo, so callers see
                // such failures as throws, not as empty results.
                if (param.ReturnCode != 0)
                    throw new Exception(param.ReturnInfo);

                ds.Tables.Add(dt);

            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }
        #endregion

        #region 少传多
        /// <summary>
        /// Same flow as the overload above, but the SQL and the handle both come from the
        /// ClientParam.
        /// </summary>
        public static DataSet returnDataSet(ClientParam param)
        {
            DataSet ds = new DataSet();

            try
            {
                FrmBase frm = new FrmBase();
                frm.ob = param.ob;

                DataTable dt = new DataTable();

                CoreClientParam ccp = CoreClientParamMgt.ReturnCoreClientParamForQuery(param.sqlStr, dt);

                frm.ExecuteQueryToDataTable(ccp, CoreInvokeType.CLIENTINVOKE);

                if (ccp.ReturnCode != 0)
                    throw new Exception(ccp.ReturnInfo);

                ds.Tables.Add(dt);

            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        #endregion

        #endregion

        #region 2. 执行SQL（删除操作/检测存在操作）

        /// <summary>
        /// 执行数据库操作类
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="ob"></param>
        /// <returns></returns>
        public static string executeDbNoQuery(string sqlStr, OpeBase ob)
        {
            try
            {
                FrmBase frm = new FrmBase();

                frm.ob = ob;

                CoreClientParam param = CoreClientParamMgt.ReturnCoreClientParamForExecuteNoQuery(sqlStr);

                try
                {
                    frm.ExecuteNonQuery(param, CoreInvokeType.CLIENTINVOKE);
                }
                catch (Exception ex)
                {
                    // An exception from the invocation becomes its message as the return value.
                    return ex.Message;
                }

                // On a normal return the text is ReturnInfo, whatever ReturnCode holds. If
                // ReturnInfo is null, ToString throws and the outer catch returns that exception's
                // message.
                return param.ReturnInfo.ToString();

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion
    }
}
