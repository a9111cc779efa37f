/*
 * Builds Oracle SQL text for CCM reports without executing it. ReturnSqlOfCcmDlReport fills
 * numbered placeholders in a large template from an ArrayList via lgCommon.stringFormat.
 * returnSqlForMinSpeedAndMaxSpeedForHeatNo uses string.Format with one condition. Both read each
 * source table together with its j#-prefixed counterpart.
 */
using System.Linq;
using System.Collections;

namespace Core.Mes.Client.Common
{
    public class SqlCollectionCcm
    {
        #region CCM 带班统计报表（三炉）

        /// <summary>
        /// 返回浇铸铸坯下达数据
        /// </summary>
        /// <param name="sqlConditionList"></param>
        /// <returns></returns>
        public static string ReturnSqlOfCcmDlReport(ArrayList sqlConditionList)
        {
            // The outer select turns inner values into display columns with Chinese headers;
            // CCM_ID is stationcode's second character. Cycle time takes the next ladle's start
            // when the next row has the same cast, else this ladle's end. Date differences are in
            // days, so ×24×60 gives minutes, e.g. 0.03125 days becomes "45.0". The next-row values
            // come from lead over all operation rows before the outer RQ filter, so the last heat
            // in the date window can still pair with a later one.
            string strSql = "select RQ \"日期\", BC \"班次\", BB \"班别\", HEATNO \"炉号\", PLANSTEEL \"钢种\", BJZCX \"班浇注次序\", ZBCX \"中包次序\", trim(to_char(JZDW, '990.0')) \"浇注吨位\", SFYL \"是否引流\", to_char(balestarttime, 'HH24:mi') \"大包开浇时间\", to_char(baleendtime, 'HH24:mi') \"大包关闭时间\",  substr(stationcode,2,1) CCM_ID, trim(to_char(round((case when cast_no = cast_no_next then balestarttime_next else baleendtime end - balestarttime)*24*60, 1), '990.0')) \"浇注周期\", temp_min \"最低_1\", temp_max \"最高_1\", wc \"温差\", round(spd_min, 2) \"最低_2\", round(spd_max, 2) \"最高_2\", round(bd, 2) \"波动\", S \"S\", Als \"Als\", N \"N\", MEMO \"备注\" ";
            // {0} filters both operation tables, {1} the plan table, and {2} and {3} bound the
            // mid-ladle temperatures that count, with null readings counted as 0. {4} names the
            // speed table read with J#{4}, and {5} filters it. {6} follows the chemistry where
            // clause, so it must start with " and". {7} and {8} bound RQ, a 'yyyy-MM-dd' string,
            // so they need quoting. Chemistry is each heat's earliest assay by ASSAYDATE. (+)
            // joins keep operation rows lacking plan, speed or chemistry. JZDW counts null weights
            // as 0, so 120.0 and 3.5 give 116.5.
            strSql += "   from (select to_char(case\r\n\t\t\t                         when a.BALESTARTTIME is not null then\r\n\t\t\t                          a.BALESTARTTIME\r\n\t\t\t                         else\r\n\t\t\t                          a.OPTDATE\r\n\t\t\t                       end,\r\n\t\t\t                       'yyyy-MM-dd') RQ,\r\n\t\t\t               case substr(a.SHIFTCODE, 1, 1)\r\n\t\t\t                 when '1' then\r\n\t\t\t                  '白'\r\n\t\t\t                 when '2' then\r\n\t\t\t                  '中'\r\n\t\t\t                 when '3' then\r\n\t\t\t                  '夜'\r\n\t\t\t               end BC,\r\n\t\t\t               case substr(a.SHIFTCODE, 2, 1)\r\n\t\t\t                 when '1' then\r\n\t\t\t                  '甲'\r\n\t\t\t                 when '2' then\r\n\t\t\t                  '乙'\r\n\t\t\t                 when '3' then\r\n\t\t\t                  '丙'\r\n\t\t\t                 when '4' then\r\n\t\t\t                  '丁'\r\n\t\t\t               end BB,\r\n\t\t\t               a.HEATNO,\r\n\t\t\t               a.STATIONCODE,\r\n\t\t\t               a.PLANSTEEL,\r\n\t\t\t               row_number() over(partition by to_char(case\r\n\t\t\t                 when a.BALESTARTTIME is not null then\r\n\t\t\t                  a.BALESTARTTIME\r\n\t\t\t                 else\r\n\t\t\t                  a.OPTDATE\r\n\t\t\t               end, 'yyyy-MM-dd'), a.SHIFTCODE order by a.BALESTARTTIME) BJZCX,\r\n\t\t\t               row_number() over(partition by b.CAST_NO order by a.BALESTARTTIME) ZBCX,\r\n\t\t\t               round(nvl(a.PFBALEWGT, 0) - nvl(a.BALELEAVEWGT, 0), 1) JZDW,\r\n\t\t\t               case nvl(a.BALEFLOWFLAG, 0)\r\n\t\t\t                 when 1 then\r\n\t\t\t                  '×'\r\n\t\t\t               end SFYL,\r\n\t\t\t               a.BALESTARTTIME,\r\n\t\t\t               a.BALEENDTIME,\r\n\t\t\t               nvl(b.CAST_NO, a.MOULDNO) CAST_NO,\r\n\t\t\t               lead(a.BALESTARTTIME, 1, a.BALEENDTIME) over(order by a.BALESTARTTIME)  BALESTARTTIME_NEXT,\r\n\t\t\t               lead(b.CAST_NO, 1, a.MOULDNO) over(order by a.BALESTARTTIME) CAST_NO_NEXT,\r\n\t\t\t               round(c.TEMP_MIN) TEMP_MIN,\r\n\t\t\t               round(c.TEMP_MAX) TEMP_MAX,\r\n\t\t\t               round((c.TEMP_MAX - c.TEMP_MIN)) WC,\r\n\t\t\t               c.SPD_MIN,\r\n\t\t\t               c.SPD_MAX,\r\n\t\t\t               (c.SPD_MAX - c.SPD_MIN) BD,\r\n\t\t\t               trim(to_char(d.S, '0.000')) S,\r\n\t\t\t               trim(to_char(d.Als, '0.000')) Als,\r\n\t\t\t               trim(to_char(d.N, '0.0000')) N,\r\n\t\t\t               a.MEMO\r\n\t\t\t          from (select *\r\n\t\t\t                  from STL_CCM_OPTINFO\r\n\t\t\t                 where  1 = 1 {0}\r\n\t\t\t                union\r\n\t\t\t                select *\r\n\t\t\t                  from J#STL_CCM_OPTINFO\r\n\t\t\t                 where 1 = 1 {0}) a,\r\n\t\t\t               (select *\r\n\t\t\t                  from ppc_STEEL_HEAT\r\n\t\t\t                 where 1 = 1 {1}) b,\r\n\t\t\t               (select distinct x.HEATNO,\r\n\t\t\t                                min(case\r\n\t\t\t                                      when nvl(x.MIDLADLETEMP, 0) between {2} and {3} then\r\n\t\t\t                                       nvl(x.MIDLADLETEMP, 0)\r\n\t\t\t                                    end) over(partition by x.HEATNO) TEMP_MIN,\r\n\t\t\t                                max(case\r\n\t\t\t                                      when nvl(x.MIDLADLETEMP, 0) between {2} and {3} then\r\n\t\t\t                                       nvl(x.MIDLADLETEMP, 0)\r\n\t\t\t                                    end) over(partition by x.HEATNO) TEMP_MAX,\r\n\t\t\t                                min(LEAST(x.S1CASTSPEED,X.S2CASTSPEED)) over(partition by x.HEATNO) SPD_MIN,\r\n\t\t\t                                max(GREATEST(x.S1CASTSPEED,x.S2CASTSPEED)) over(partition by x.HEATNO)  SPD_MAX\r\n\t\t\t                  from (select *\r\n\t\t\t                          from  {4}\r\n\t\t\t                         where  1 = 1 {5}\r\n\t\t\t                        union\r\n\t\t\t                        select *\r\n\t\t\t                          from J#{4}\r\n\t\t\t                         where 1 = 1 {5}) x) c,\r\n\t\t\t               (select y.*\r\n\t\t\t                  from (select x.*,\r\n\t\t\t                               row_number() over(partition by x.HEATNO order by x.ASSAYDATE) xh\r\n\t\t\t                          from (select *\r\n\t\t\t                                  from STL_CHEMELEMENT\r\n\t\t\t                                 where (upper(substr(ASSAYTYPECODE, 1, 2)) = 'CP' or\r\n\t\t\t                                       upper(substr(STATIONCODE, 1, 1)) = 'G')\r\n\t\t\t                                   {6}\r\n\t\t\t                                union\r\n\t\t\t                                select *\r\n\t\t\t                                  from J#STL_CHEMELEMENT\r\n\t\t\t                                 where (upper(substr(ASSAYTYPECODE, 1, 2)) = 'CP' or\r\n\t\t\t                                       upper(substr(STATIONCODE, 1, 1)) = 'G')\r\n\t\t\t                                   {6}) x) y\r\n\t\t\t                 where y.xh = 1) d\r\n\t\t\t         where a.HEATNO = b.HEATNO(+)\r\n\t\t\t           and a.HEATNO = c.HEATNO(+)\r\n\t\t\t           and a.HEATNO = d.HEATNO(+)\r\n\t\t\t         order by a.BALESTARTTIME)\r\n\t\t\t where RQ between {7} and {8}";

            // Replaces "{0}" to "{n-1}" for a list of n entries. With fewer than nine entries, the
            // later placeholders stay in the SQL, and a null list returns the template unchanged.
            strSql = lgCommon.stringFormat(strSql, sqlConditionList);

            return strSql;
        }

        #endregion


        /// <summary>
        /// 返回SQL通过 炉号
        /// 功能：
        ///     1.最小拉速
        ///     2.最大拉速
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public static string returnSqlForMinSpeedAndMaxSpeedForHeatNo(string sqlWhere)
        {
            string sql = "";

            // Aggregates per heat; the maximum column is spelled maxfixedspeed, with no
            // underscore, and readers of the result must use that name.
            sql += " select heatno,min(fixedspeed) min_fixedspeed,max(fixedspeed) maxfixedspeed from ";
            // union all keeps both copies when a heat appears in the live and j# tables, which
            // changes neither the minimum nor the maximum.
            sql += "(  select a.heatno,a.fixedspeed from j#stl_ccm_fixedcastspeed a  where 1 = 1  {0}  union all  select a.heatno,a.fixedspeed from stl_ccm_fixedcastspeed a where 1 = 1 {0} )";
            sql += " group by heatno";

            // Both {0} markers take the same sqlWhere, written against alias a; a null condition
            // gives no filter.
            sql = string.Format(sql, sqlWhere);

            return sql;
        }
    }
}
