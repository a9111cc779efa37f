/*
 * Loads assay data through SqlCollection.LgResMgtSqlCollection builders. One method takes a
 * ClientParam and the other a ClientParamWithSqlConditionAndOpenBase. Both pass sqlCondition to
 * the builder and execute the SQL with DbCommon.returnDataSet on param.ob. Exceptions reach the
 * caller unchanged.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;

namespace Core.Mes.Client.Common
{
    public class CommonAtomStlMisImpOrtironmMgt
    {
        /* ********************************************************************************
        *  资源管理界面-杂余铁检化验
        *  功能：返回杂余铁检化验信息数据集
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static DataSet returnDsStlMisImpOrtironm(ClientParam param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Requires param.ob to be set, since DbCommon attaches it to a new FrmBase before
                // invoking.
                ds = DbCommon.returnDataSet(SqlCollection.LgResMgtSqlCollection.returnStl_Mis_Importiron(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /* ********************************************************************************
        *  资源管理界面-杂余铁检化验
        *  功能：返回杂余铁化验判定信息数据集
        *  时间：2014年7月21日 
        *  
        *  *******************************************************************************/

        public static DataSet returnDsForStl_Hmp_Tempsampling(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet ds = new DataSet();

            try
            {
                // Only the string condition is used; a filled sqlConditionList on the parameter
                // has no effect here.
                ds = DbCommon.returnDataSet(SqlCollection.LgResMgtSqlCollection.returnSqlForStl_Hmp_Tempsampling(param.sqlCondition), param.ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }
    }
}
