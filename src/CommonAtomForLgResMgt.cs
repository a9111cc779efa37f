/*
 * Produces SELECT text for process-data tables by inserting a caller's condition fragment into
 * fixed templates with string.Format; nothing is executed here. Most templates union a table with
 * its j#-prefixed counterpart and reuse placeholder {0} in both halves, so one filter applies to
 * both. The fragment goes in verbatim after "where 1 = 1", so it must begin with " and" and carry
 * its own quoting.
 */
using System.Linq;

namespace Core.Mes.Client.Common
{
    public class CommonAtomForLgResMgt
    {
        /* ********************************************************************************
        *  热装专业数据查询
        *  功能：返回热装专业数据查询SQL
        *  时间：2014年7月18日 
        * 
        *  *******************************************************************************/

        #region 返回热装专业数据查询SQL

        /// <summary>
        /// 返回热装专业数据SQL
        /// </summary>
        /// <param name="sqlWhere">格式：and a.xx = xx;/returnSqlWhereOfLgHmp</param>
        /// <returns>Sql</returns>
        public static string returnSqlOfStl_Hmp_Optinfo(string sqlWhere)
        {
            string sql = "";

            // No space precedes {0}, so the fragment's own leading space separates the terms: "
            // and a.x = 1" yields "where 1 = 1 and a.x = 1".
            sql = "select * from stl_hmp_optinfo a where 1 = 1{0}";
            // union all keeps rows found in both tables, so a record stored in both appears twice.
            sql += "  union all select * from j#stl_hmp_optinfo a where 1 = 1{0}";

            sql = string.Format(sql, sqlWhere);

            return sql;
        }

        /// <summary>
        /// 返回热装作业数据查询SQL
        /// </summary>
        /// <param name="sqlWhere">格式：and a.xx = xx;</param>
        /// <returns>Sql</returns>
        public static string returnSqlOfStl_Hmp_Optinfo_Working(string sqlWhere)
        {
            string sql = "";

            // Queries only the table without the j# prefix, with no union.
            sql = "select * from stl_hmp_optinfo a where 1 = 1 {0} ";

            sql = string.Format(sql, sqlWhere);

            return sql;
        }

        #endregion

        /* ********************************************************************************
        *  转炉 查询
        *  功能：返回转炉 查询SQL
        *  时间：2014年7月18日 
        * 
        *  *******************************************************************************/
        #region 返回BOF专业数据查询SQL

        /// <summary>
        /// 返回转炉数据SQL
        /// </summary>
        /// <param name="sqlWhere">格式：and a.xx = xx;</param>
        /// <returns>Sql</returns>
        public static string returnSqlOfStl_Bof_Optinfo(string sqlWhere)
        {
            string sql = "";

            sql = "select * from stl_bof_optinfo a where 1 = 1{0}";
            sql += "  union all select * from j#stl_bof_optinfo a where 1 = 1{0}";

            sql = string.Format(sql, sqlWhere);

            return sql;
        }

        #endregion 

        /* ********************************************************************************
        *  连铸专业数据查询
        *  功能：返回连铸专业数据查询
        *  时间：2014年7月18日 
        * 
        *  *******************************************************************************/
        #region 返回连铸专业数据查询

        /// <summary>
        /// 返回连铸专业数据SQL
        /// </summary>
        /// <param name="sqlWhere">格式：and a.xx = xx;/returnSqlWhereOfLgCcm</param>
        /// <returns>Sql</returns>
        public static string returnSqlOfStl_Ccm_Optinfo(string sqlWhere)
        {
            string sql = "";

            sql = "select * from stl_ccm_optinfo a where 1 = 1 {0}";
            sql += "  union all select * from J#stl_ccm_optinfo A where 1 = 1{0}";

            // Both {0} markers receive the same sqlWhere, so it may only reference columns present
            // in both tables under alias a.
            sql = string.Format(sql,sqlWhere);

            return sql;
        }

        #endregion

        /// <summary>
        /// 通过条件返回PPC_STEEL_HEAT数据集
        /// </summary>
        /// <param name="sqlCondition"> 条件 /returnSqlWhereOfPpcHeat</param>
        /// <returns></returns>
        public static string returnSqlOfPpc_Steel_Heat(string sqlCondition)
        {
            // A null condition formats as an empty string, which selects every ppc_steel_heat row.
            string str = string.Format("select * from ppc_steel_heat a where  1 = 1 {0}", sqlCondition);

            return str;
        }
    }
}
