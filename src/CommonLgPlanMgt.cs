/*
 * Query helpers for planning and charge data. Raw SQL from param.sqlStr, or SQL that
 * SqlCollection.returnOfTbg02_Charge_Comm builds from param.sqlCondition, runs through
 * DbCommon.returnDataSet, and lgCommon then reads values out of the first table.
 * return3qCastNoByHeatNo and returnHeatNoListByCastNo both reuse the ClientParam overload of
 * returnDsOfTbg02_Charge_Comm. The caller's condition therefore decides whether one heat or a
 * whole cast comes back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;
using System.Collections;

namespace Core.Mes.Client.Common
{
   public class CommonLgPlanMgt
    {
        public CommonLgPlanMgt()
        {
 
        }

        /* ********************************************************************************
        *  生产计划器
        *  功能：根据炉号返回生产计划器数据集
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static DataSet returnDsOfPpc_Steel_Heat(ClientParam param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Runs param.sqlStr as given; param.sqlCondition plays no part here.
                ds = DbCommon.returnDataSet(param.sqlStr, param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /* ********************************************************************************
        *  生产计划器
        *  功能：通过列名，返回数据集列对应的值
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static string returnPpc_SteelColumnValueByColumnName(DataSet dsPpc, string columnName) //ppc_steel_heat
        {

            try
            {
                // Reads only the first row; with no table or no rows the method falls through to
                // "". A DBNull value converts to "" through ToString, and a missing column raises
                // an exception that is rethrown.
                if (lgCommon.isDataSetDataFoundCheck(dsPpc))
                    return lgCommon.returnColumnValueFromDsByColumnName(dsPpc, columnName.ToUpper()).ToString();
            }
            catch ( Exception ex)
            {
                throw;
            }

            return "";
        }

        /* ********************************************************************************
        *  专业数据-连铸铸机操作信息
        *  功能：返回连铸铸机操作信息数据集
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static DataSet returnDsOfTbg02_Charge_Comm(ClientParam param) //TBG02_CHARGE_COMM
        {
            DataSet ds = new DataSet();

            try
            {
                // Uses sqlCondition, not sqlStr, unlike returnDsOfPpc_Steel_Heat.
                ds = DbCommon.returnDataSet(SqlCollection.returnOfTbg02_Charge_Comm(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /* ********************************************************************************
        *  专业数据-连铸铸机操作信息
        *  功能：返回连铸铸机操作信息数据集
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static DataSet returnDsOfTbg02_Charge_Comm(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                ds = DbCommon.returnDataSet(SqlCollection.returnOfTbg02_Charge_Comm(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }


        /* ********************************************************************************
        *  生产计划器
        *  功能：通过炉号返回三炉合批
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/
        public static string return3qCastNoByHeatNo(ClientParam param)
        {
            string cast_no = "";

            try
            {
                DataSet dsPpcSteel = returnDsOfTbg02_Charge_Comm(param);

                // Only the first row's CAST_NO is read; when no rows match, the helper returns ""
                // and so does this method.
                cast_no = lgCommon.returnColumnValueFromDsByColumnName(dsPpcSteel, "CAST_NO").ToString();
            }
            catch (Exception ex)
            {
                throw;
            }

            return cast_no;
        }

        /* ********************************************************************************
        *  生产计划器
        *  功能：返回三炉合批的炉号列表
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static ArrayList returnHeatNoListByCastNo(ClientParam param)
        {
            ArrayList list = new ArrayList();

            try
            {
                DataSet dsPpcSteel = returnDsOfTbg02_Charge_Comm(param);


                // This check is true whenever the DataSet has at least one table, even with zero
                // rows, in which case the loop adds nothing.
                if (lgCommon.isNullOrEmptyDataSetCheck(dsPpcSteel))
                {
                    foreach (DataRow dr in dsPpcSteel.Tables[0].Rows)
                    {
                        // One entry per row in query order, duplicates included; a DBNull
                        // CHARGE_NO becomes "".
                        list.Add(dr["CHARGE_NO"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }


            return list;
        }


    }
}
