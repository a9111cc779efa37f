/*
 * Holds two Oracle query builders for report data centred on stl_bof_optinfo; neither one runs
 * SQL. Each writes a fixed query with numbered placeholders, passes it with the caller's ArrayList
 * to lgCommon.stringFormat, and returns the result. Every source table is read as the union of its
 * plain name and its J#-prefixed counterpart, with the same placeholder in both branches so both
 * halves are filtered alike. Operation rows are joined by heat number to chemistry rows from
 * stl_chemelement and plan rows from ppc_steel_heat. The operation report also joins rows from
 * stl_ccm_optinfo.
 */
using System.Collections;
namespace Core.Mes.Client.Common
{
    /// <summary>
    /// Sql集合
    /// </summary>
    public class SqlCollectionBof
    {
        /// <summary>
        /// 获取转炉操作表(转炉正向火报表)
        /// </summary>
        /// <param name="sqlConditionList">条件集合</param>
        /// <returns>sql语句</returns>
        public static string returnSqlOfBofForwardReport(ArrayList sqlConditionList)
        {
            // The forward report uses four placeholders: {0} filters both operation tables, {1}
            // the chemistry sets joined as t1 and t9, {2} the chemistry joined as t10, and {3}
            // ppc_steel_heat. Each placeholder follows a where clause, either "where 1 = 1" or
            // another predicate, so its text must be empty or begin with "and", for example " and
            // HEATNO = 'A1'". Text that begins any other way breaks the query. Because each
            // placeholder appears in both union branches, one condition filters the plain and J#
            // tables identically.
            string sql = "";
            // The two operation tables are merged with union, so a row present in both appears
            // once, and the outer distinct removes rows that repeat after the joins. The first
            // character of SHIFTCODE gives BC ('1' 白, '2' 中, '3' 夜) and the second gives BB ('1'
            // to '4' as 甲 to 丁); any other character leaves the column null, so '23' gives 中 and
            // 丙. A missing IRONPOTWGT shows as '0'. OPTDISP is fixed-width 'yyyy-MM-dd hh24:mi'
            // text, so sorting it as a string follows time order. Rows within the same minute have
            // no set order.
            sql = @"select distinct t.HEATNO,    --炉次号
                                        t.IRONPOTID, --铁水编号
                                        t4.aim_grade_code PLANSTEEL,      --钢种计划
                                        nvl(t.IRONPOTWGT, '0') IRONPOTWGT,--铁水重量
                                        t.IRONTEMPERATURE,                --铁水温度
                                        case substr(t.SHIFTCODE, 2, 1)    --班组
                                            when '1' then
                                             '甲'
                                            when '2' then
                                             '乙'
                                            when '3' then
                                             '丙'
                                            when '4' then
                                             '丁'
                                         end BB,
                                        case substr(t.SHIFTCODE, 1, 1)   --班次
                                           when '1' then
                                            '白'
                                           when '2' then
                                            '中'
                                           when '3' then
                                            '夜'
                                         end BC,
                                        --入炉铁水信息
                                        max(case
                                              when t.MOLIRNSOURCE = t10.HEATNO then
                                               t10.Mn
                                            end) over(partition by t.MOLIRNSOURCE) R_MN,
                                        max(case
                                              when t.MOLIRNSOURCE = t10.HEATNO then
                                               t10.C
                                            end) over(partition by t.MOLIRNSOURCE) R_C,
                                        max(case
                                              when t.MOLIRNSOURCE = t10.HEATNO then
                                               t10.P
                                            end) over(partition by t.MOLIRNSOURCE) R_P,
                                        max(case
                                              when t.MOLIRNSOURCE = t10.HEATNO then
                                               t10.S
                                            end) over(partition by t.MOLIRNSOURCE) R_S,
                                        max(case
                                              when t.MOLIRNSOURCE = t10.HEATNO then
                                               t10.si
                                            end) over(partition by t.MOLIRNSOURCE) R_SI,
                                       --TSO试样         
                                       max(case
                                              when t.HEATNO = t9.HEATNO and t9.xh = t9.cnt then
                                               t9.Mn
                                            end) over(partition by t.HEATNO) Z_MN,
                                        max(case
                                              when t.HEATNO = t9.HEATNO and t9.xh = t9.cnt then
                                               t9.C
                                            end) over(partition by t.HEATNO) Z_C,
                                        max(case
                                              when t.HEATNO = t9.HEATNO and t9.xh = t9.cnt then
                                               t9.P
                                            end) over(partition by t.HEATNO) Z_P,
                                        to_char(t.optdate, 'yyyy-MM-dd hh24:mi') OPTDISP --操作时间
                        from (select *
                                  from stl_bof_optinfo
                                 where 1 = 1
                                 {0}
                                union
                                select *
                                  from J#stl_bof_optinfo
                                 where 1 = 1
                                 {0}
                                ) t
                          left join (select y.*
                                       from (select x.*,
                                                    row_number() over(partition by x.heatno order by x.assaytypecode) xh
                                               from (select *
                                                       from stl_chemelement
                                                      where upper(substr(assaytypecode, 1, 1)) = 'C'
                                                      {1}
                                                     union
                                                     select *
                                                       from J#stl_chemelement
                                                      where upper(substr(ASSAYTYPECODE, 1, 1)) = 'C'
                                                         {1}
                                                    ) x) y) t1 on t.heatno = t1.heatno
                            left join (select y.*
                                       from (select x.*,
                                                    count(1) over(partition by x.HEATNO) cnt,
                                                    row_number() over(partition by x.HEATNO order by x.ASSAYTYPECODE asc, x.assaydate asc) xh,
                                                    substr(x.assaytypecode, 1, 1) gw
                                               from (select *
                                                       from STL_CHEMELEMENT
                                                      where 1 = 1
                                                         and upper(SUBSTR(CHECKNO, 12, 1)) = 'C'
                                                         and upper(SUBSTR(CHECKNO, -1)) = 'S'
                                                           {1}
                                                     union
                                                     select *
                                                       from J#STL_CHEMELEMENT
                                                      where 1 = 1
                                                        {1}
                                                         and upper(SUBSTR(CHECKNO, 12, 1)) = 'C'
                                                         and upper(SUBSTR(CHECKNO, -1)) = 'S') x) y) t9 on t9.heatno = t.heatno
                           left join (select *
                                       from stl_chemelement where 1 = 1 {2}
                                     union
                                     select * from J#stl_chemelement where 1 = 1 {2}) t10 on t10.heatno = t.MOLIRNSOURCE
                          left join (select *
                                       from ppc_steel_heat where 1 = 1 {3}
                                     union
                                     select * from J#ppc_steel_heat where 1 = 1 {3}) t4 on t.heatno = t4.heatno
                         order by OPTDISP";
            // In the text above, the R_ columns come from t10 rows whose HEATNO equals the
            // operation row's MOLIRNSOURCE, and max over that source spreads the value to every
            // row sharing it. The Z_ columns come from t9: chemistry whose CHECKNO has C at
            // position 12 and S as its last character. Those rows are numbered per heat by
            // ASSAYTYPECODE and then assay date, and xh = cnt keeps the last one. For a heat with
            // three such samples, xh runs 1 to 3 and cnt is 3, so the third sample's Mn, C and P
            // are reported.
            sql = lgCommon.stringFormat(sql, sqlConditionList);
            // The string is returned without being run, so a malformed condition only surfaces
            // when a caller executes it. Rows with no chemistry or plan match still appear, with
            // nulls in those columns, because every join is a left join.
            return sql;
        }
        /// <summary>
        /// 获取转炉操作表(操作法报表)
        /// </summary>
        /// <param name="sqlConditionList">条件集合</param>
        /// <returns>sql语句</returns>
        public static string returnSqlOfBofOperatioReport(ArrayList sqlConditionList)
        {
            // This report maps its placeholders differently from the forward report: {0} filters
            // the operation tables, {1} every chemistry set (t1, t2, t3, t9 and t10), {2}
            // stl_ccm_optinfo as t6, and {3} ppc_steel_heat as t4 and t5. A condition list built
            // for one method therefore cannot be reused unchanged for the other. Branches are
            // joined with union all, so a row present in both the plain and J# tables is kept
            // twice until the outer distinct drops exact repeats. Each condition must again be
            // empty or begin with "and".
            string sql = "";
            // Shift and crew use decode with the same codes as the forward report, but shift '3'
            // reads 晚 here. blkredeffects maps '0', '1' and '3' and gives null for any other code.
            // tappingwgt is pfbalewgt − baleleavewgt from t6 (150 − 3 = 147) and is null if either
            // value is missing. n2sum and dctime treat null parts as 0, so 80 plus a missing top
            // value gives 80. supplyoxygentime is divided by 60 and rounded to one decimal (930
            // gives 15.5), while supplyoxygentime_s keeps the raw value rounded. o2press is the
            // constant '0.9', and ccmno joins cast_id and cast_seq with a hyphen, for example
            // 12-3.
            sql = @"select distinct t.heatno,
                                                t4.aim_grade_code plansteel,
                                                t.stationcode,
                                                t.sage,
                                                t.gage,
                                                t.o2consume,
                                                nvl(t.ironpotwgt, '0') ironpotwgt,
                                                t.wsteelwgt,
                                                t.pigironwgt,
                                                t.brpstime,
                                                t.potwrapstate,
                                                t6.pfbalewgt - t6.baleleavewgt tappingwgt,
                                                decode(substr(t.shiftcode, 1, 1), '1', '白', '2', '中', '3', '晚') bc,
                                                decode(substr(t.shiftcode, 2, 1), '1', '甲', '2', '乙', '3', '丙', '4', '丁') bb,
                                                decode(blkredeffects, '0', '失败', '1', '成功', '3', '一般') blkredeffects,
                                                t.subage,
                                                t.ironpotwgt,
                                                t.wsteelwgt,
                                                t.pigironwgt,
                                                t.irontemperature,
                                                t.terminusc,
                                                t.terminuso2,
                                                t.b1temperature,
                                                t.b2temperature,
                                                nvl(t.n2consume, 0) + nvl(t.topn2consume, 0) n2sum,
                                                t.irontemperature,
                                                '0.9' o2press,
                                                nvl(t.b2time, 0) + nvl(t.b3time, 0) + nvl(t.b4time, 0) +
                                                nvl(t.b5time, 0) dctime,
                                                to_char(t.changestarttime, 'HH24:mi') changestarttime,
                                                to_char(t.openoxygentime, 'HH24:mi') openoxygentime,
                                                round(nvl(t.supplyoxygentime / 60, 0), 1) supplyoxygentime,
                                                round(t.supplyoxygentime, 1) supplyoxygentime_s,
                                                t4.plan_lines plan_lines,
                                                t.terminustept tappingtemperature,
                                                t.tappingtime,
                                                to_char(t.tappingstarttime, 'HH24:mi') tappingstarttime,                                                
                                                max(case
                                                      when t.heatno = t2.heatno
                                                           and t2.xh = t2.cnt then
                                                       t2.c
                                                    end) over(partition by t.heatno) f_c,
                                                max(case
                                                      when t.heatno = t2.heatno
                                                           and t2.xh = t2.cnt then
                                                       t2.mn
                                                    end) over(partition by t.heatno) f_mn,
                                                max(case
                                                      when t.heatno = t2.heatno
                                                           and t2.xh = t2.cnt then
                                                       t2.si
                                                    end) over(partition by t.heatno) f_si,
                                                max(case
                                                      when t.heatno = t2.heatno
                                                           and t2.xh = t2.cnt then
                                                       t2.s
                                                    end) over(partition by t.heatno) f_s,
                                                max(case
                                                      when t.heatno = t2.heatno
                                                           and t2.xh = t2.cnt then
                                                       t2.p
                                                    end) over(partition by t.heatno) f_p,
                                                
                                                max(case
                                                      when t.heatno = t2.heatno
                                                           and t2.xh = t2.cnt then
                                                       t2.als
                                                    end) over(partition by t.heatno) f_als,
                                                
                                                max(case
                                                      when t.molirnsource = t10.heatno then
                                                       t10.mn
                                                    end) over(partition by t.molirnsource) r_mn,
                                                max(case
                                                      when t.molirnsource = t10.heatno then
                                                       t10.c
                                                    end) over(partition by t.molirnsource) r_c,
                                                max(case
                                                      when t.molirnsource = t10.heatno then
                                                       t10.p
                                                    end) over(partition by t.molirnsource) r_p,
                                                max(case
                                                      when t.molirnsource = t10.heatno then
                                                       t10.s
                                                    end) over(partition by t.molirnsource) r_s,
                                                max(case
                                                      when t.molirnsource = t10.heatno then
                                                       t10.si
                                                    end) over(partition by t.molirnsource) r_si,
                                                
                                                max(case
                                                      when t.heatno = t9.heatno
                                                           and t9.xh = t9.cnt then
                                                       t9.mn
                                                    end) over(partition by t.heatno) z_mn,
                                                max(case
                                                      when t.heatno = t9.heatno
                                                           and t9.xh = t9.cnt then
                                                       t9.c
                                                    end) over(partition by t.heatno) z_c,
                                                max(case
                                                      when t.heatno = t9.heatno
                                                           and t9.xh = t9.cnt then
                                                       t9.p
                                                    end) over(partition by t.heatno) z_p,
                                                max(case
                                                      when t.heatno = t9.heatno
                                                           and t9.xh = t9.cnt then
                                                       t9.s
                                                    end) over(partition by t.heatno) z_s,
                                                
                                                max(case
                                                      when t.heatno = t9.heatno
                                                           and t9.xh = t9.cnt then
                                                       t9.si
                                                    end) over(partition by t.heatno) z_si,
                                                (t4.cast_id) || '-' || (t4.cast_seq) ccmno,
                                                t.memo,
                                                to_char(t.optdate, 'yyyy-MM-dd hh24:mi') optdisp
                                from   (select *
                                        from   stl_bof_optinfo
                                        where  1 = 1
                                        {0}
                                        union all
                                        select *
                                        from   j#stl_bof_optinfo
                                        where  1 = 1
                                     {0}) t
                                left   join (select y.*
                                             from   (select x.*,
                                                            
                                                            row_number() over(partition by x.heatno order by x.assaytypecode) xh
                                                     from   (select *
                                                             from   stl_chemelement
                                                             where  upper(substr(assaytypecode, 1, 1)) = 'C'
                                                            {1}
                                                             union all
                                                             select *
                                                             from   j#stl_chemelement
                                                             where  upper(substr(assaytypecode, 1, 1)) = 'C'
                                                             {1}) x) y) t1 on t.heatno =
                                                                                                                                  t1.heatno
                                left   join (select y.*
                                             from   (select x.*,
                                                            count(1) over(partition by x.heatno) cnt,
                                                            row_number() over(partition by x.heatno order by x.assaytypecode, x.assaydate) xh,
                                                            substr(x.assaytypecode, 1, 1) gw
                                                     from   (select *
                                                             from   stl_chemelement
                                                             where  1 = 1
                                                             {1}
                                                             and    upper(substr(checkno, -1)) = 'S'
                                                             and    upper(substr(checkno, 12, 2)) = 'GP'
                                                             union all
                                                             select *
                                                             from   j#stl_chemelement
                                                             where  1 = 1
                                                             {1}
                                                             and    upper(substr(checkno, -1)) = 'S'
                                                             and    upper(substr(checkno, 12, 2)) = 'GP') x) y) t2 on t2.heatno =
                                                                                                                      t.heatno

                                left   join (select y.*
                                             from   (select x.*,
                                                            count(1) over(partition by x.heatno) cnt,
                                                            row_number() over(partition by x.heatno order by x.assaytypecode desc, x.assaydate desc) xh,
                                                            substr(x.assaytypecode, 1, 1) gw
                                                     from   (select *
                                                             from   stl_chemelement
                                                             where  1 = 1
                                                             {1}
                                                             and    upper(substr(checkno, 12, 1)) = 'C'
                                                             and    upper(substr(checkno, -1)) = 'I'
                                                             and    upper(substr(checkno, 13, 1)) <> 'P'
                                                             union all
                                                             select *
                                                             from   j#stl_chemelement
                                                             where  1 = 1
                                                             {1}
                                                             and    upper(substr(checkno, 12, 1)) = 'C'
                                                             and    upper(substr(checkno, -1)) = 'I'
                                                             and    upper(substr(checkno, 13, 1)) <> 'P') x) y) t3 on t3.heatno =
                                                                                                                      t.heatno
                                left   join (select y.*
                                             from   (select x.*,
                                                            count(1) over(partition by x.heatno) cnt,
                                                            row_number() over(partition by x.heatno order by x.assaytypecode) xh,
                                                            substr(x.assaytypecode, 1, 1) gw
                                                     from   (select *
                                                             from   stl_chemelement
                                                            where  1 = 1
                                                             {1}
                                                             and    upper(substr(checkno, 12, 1)) = 'C'
                                                             and    upper(substr(checkno, -1)) = 'S'
                                                             union all
                                                             select *
                                                             from   j#stl_chemelement
                                                             where  1 = 1
                                                             {1}
                                                             and    upper(substr(checkno, 12, 1)) = 'C'
                                                             and    upper(substr(checkno, -1)) = 'S') x) y) t9 on t9.heatno =
                                                                                                                  t.heatno
                                left   join (select *
                                             from   stl_chemelement where 1 = 1 {1}
                                             union all
                                             select * from j#stl_chemelement where 1 = 1 {1}) t10 on t10.heatno =
                                                                                     t.molirnsource
                                left   join (select *
                                             from   ppc_steel_heat where 1 = 1 {3}
                                             union all
                                             select * from j#ppc_steel_heat where 1 = 1 {3}) t4 on t.heatno =
                                                                                   t4.heatno

                                left   join (select *
                                             from   ppc_steel_heat  where 1 = 1 {3}
                                             union all
                                             select * from j#ppc_steel_heat where 1 = 1 {3}) t5 on t.heatno =
                                                                                   t5.heatno
                                left   join (select heatno,
                                                    pfbalewgt,
                                                    baleleavewgt,
                                                    isrs,
                                                    mwrapno,
                                                    billetfixsize
                                             from   stl_ccm_optinfo
                                              where  1 = 1
                                                             {2}
                                             union all
                                             select heatno,
                                                    pfbalewgt,
                                                    baleleavewgt,
                                                    isrs,
                                                    mwrapno,
                                                    billetfixsize
                                             from   j#stl_ccm_optinfo    
                                            where  1 = 1
                                              {2}) t6 on t.heatno = t6.heatno
                                order  by optdisp
                                ";
            // The z_ and r_ columns follow the same pattern as the forward report. The f_ columns
            // read t2: chemistry whose CHECKNO has GP at positions 12 and 13 and S as its last
            // character, numbered per heat by assaytypecode and then assaydate, with xh = cnt
            // picking the last row. This report also reads als. t10 is filtered by {1} here, not
            // {2}. Plan grade, plan_lines, and the cast id and sequence used for ccmno all come
            // from t4, matched on heatno.
            sql = lgCommon.stringFormat(sql, sqlConditionList);
            // t6 is joined on heatno alone, so a heat with several stl_ccm_optinfo rows produces
            // several output rows. When their tappingwgt values differ, distinct keeps all of
            // them.
            return sql;

        }
    }
}
