/*
 * Loads hot-metal process records. Each method asks CommonAtomForLgResMgt for SQL built from
 * param.sqlCondition and runs it with DbCommon.returnDataSet on param.ob. The two
 * returnDsOfHmpInfo overloads issue the same union query from different parameter types, while
 * returnDsOfHmpWorkingInfo reads only the table without the j# prefix. Failures are rethrown, so a
 * caller gets either the one-table DataSet from DbCommon or an exception.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;

namespace Core.Mes.Client.Common
{
    public class CommonAtomStlHmpMgt
    {
        /* ********************************************************************************
        *  资源管理基础界面信息-热装
        *  功能：返回热装信息数据集
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static DataSet returnDsOfHmpInfo(ClientParam param)
        {
            // This placeholder is always replaced on success and never returned on failure, since
            // the catch rethrows.
            DataSet ds = new DataSet();

            try
            {
                ds = DbCommon.returnDataSet(CommonAtomForLgResMgt.returnSqlOfStl_Hmp_Optinfo( param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 返回操作数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet returnDsOfHmpInfo(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                ds = DbCommon.returnDataSet( CommonAtomForLgResMgt.returnSqlOfStl_Hmp_Optinfo(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 返回热装作业数据
        /// </summary>
        /// <param name="param">参数-条件类</param>
        /// <returns>DataSet</returns>
        public static DataSet returnDsOfHmpWorkingInfo(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                ///获取作业数据
                ds = DbCommon.returnDataSet(CommonAtomForLgResMgt.returnSqlOfStl_Hmp_Optinfo_Working(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }
    }
}
