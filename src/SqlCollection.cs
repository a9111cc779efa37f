/*
 * Builds Oracle SELECT statements as strings for client-side queries; nothing here runs SQL, and
 * every method only returns text. Each method holds a fixed query template and splices
 * caller-supplied text into its {n} markers. It does this with string.Format when there is one
 * condition, or with lgCommon.stringFormat when the conditions come as an ArrayList. Most
 * templates read a table together with its j#-prefixed counterpart through union or union all, and
 * many markers sit right after 'where 1 = 1'. The nested classes only group static builders, keep
 * no state, and can be called in any order.
 */
using System.Collections;

namespace Core.Mes.Client.Common
{
    /// <summary>
    /// Declares no fields, so no builder carries anything from one call to the next.
    /// </summary>
    public class SqlCollection
    {
        #region 类说明
        // 类名说明：SqlCollection
        // 功能说明：Sql语句的集合
        #endregion 类说明

        #region G3公共sql
        /// <summary>
        /// G3公共sql
        /// </summary>
        /// <param name="sqlCondition"></param>
        /// <returns></returns>
        public static string returnScm_Base_InfoByAllCondition(string sqlCondition)
        {
            // The constant 1 = 1 predicate lets sqlCondition be appended as zero or more 'and ...'
            // clauses. An empty condition therefore leaves a valid query that returns every row of
            // scm_base_info.
            string returnSql = "select * from scm_base_info a where 1 = 1 {0}";

            // Only the template is parsed as a format string, so braces inside sqlCondition are
            // copied unchanged. A null condition formats as empty text, which gives the unfiltered
            // query.
            returnSql = string.Format(returnSql, sqlCondition);

            return returnSql;
        }
        #endregion G3公共sql

        #region G3客户端sql

        public static string returnOfTbg02_Charge_Comm(string sqlCondition)
        {
            string returnSql = "select * from tbg02_charge_comm@xg3q a where 1 = 1 {0}";

            returnSql = string.Format(returnSql, sqlCondition);

            return returnSql;
        }
        #endregion G3客户端sql

        #region 废钢处理详细查询客户端sql

        /// <summary>
        /// 废钢处理详细查询客户端sql
        /// </summary>
        public class LgResMgtSqlCollection
        {


            /// <summary>
            /// 铁水信息查询客户端 sql
            /// </summary>
            /// <param name="sqlConditon"></param>
            /// <returns></returns>
            public static string returnStl_Mis_Importiron(string sqlConditon)
            {
                // The condition follows 'where 1 = 1', so it should begin with 'and' or be empty.
                // The empty initial value is replaced by the formatted text on the next line.
                string returnSql = "";
                returnSql = string.Format("select * from stl_mis_importiron where 1 = 1 {0}", sqlConditon);

                return returnSql;
            }

            /// <summary>
            /// 钢水信息查询客户端 SQL
            /// </summary>
            /// <param name="sqlConditon"></param>
            /// <returns></returns>
            public static string returnSqlForStl_Hmp_Tempsampling(string sqlConditon)
            {
                string returnSql = "";
                // Reads one table with no union, so the condition is substituted once and only
                // stl_hmp_tempsampling is filtered.
                returnSql = string.Format("select * from stl_hmp_tempsampling where 1 = 1 {0}", sqlConditon);
                return returnSql;
            }

        }
        #endregion

        #region 连铸部分sql

        /// <summary>
        /// 连铸部分sql
        /// </summary>
        public class CcmSqlCollection
        {
            /// <summary>
            /// 连铸查询客户端SQL
            /// </summary>
            /// <param name="sqlCondtion"></param>
            /// <returns></returns>
            public static string returnSqlOfCcmOption(string sqlCondtion)
            {
                // The one condition is spliced into both branches of the union below. It is
                // therefore applied to stl_ccm_optinfo and j#stl_ccm_optinfo alike, and should
                // start with 'and' or be empty.
                string returnSql = "";
                // Union removes rows that are identical in both source tables. The (+) markers are
                // Oracle outer joins, so an operation row with no matching mould or heat still
                // appears, with nulls in the v columns. baleflowflag 0 shows 否, 1 shows 是, and any
                // other value shows null. 周期 is in minutes: an end 0.5 hours after the start is
                // 0.02083 days × 24 × 60 = 30. jgwgt counts a missing weight as 0, so 120 and null
                // give 120.
                returnSql = @"select a.heatno,
                           a.mouldno,
                           v.aim_grade_code plansteel,
                           v.plan_lines,
                           a.billetsection,
                           case a.baleflowflag
                             when 0 then
                              '否'
                             when 1 then
                              '是'
                           end baleflowflag,
                           a.mouldstovenum,
                           a.pfbaletempt,
                           to_char(a.balepftime, 'HH24:mi') balepftime,
                           to_char(a.balestarttime, 'HH24:mi') balestarttime,
                           to_char(a.baleendtime, 'HH24:mi') baleendtime,
                           round((a.baleendtime - a.balestarttime) * 24 * 60) 周期,
                           a.pfbalewgt,
                           a.baleleavewgt,
                           nvl(a.pfbalewgt, 0) - nvl(a.baleleavewgt, 0) jgwgt,
                           to_char(a.baleleavetime, 'HH24:mi') baleleavetime,
                           v.cast_id || '-' || v.cast_seq cast_id,
                           a.s1billetlength len_1,
                           a.s2billetlength len_2,
                           a.crystallizertimes crystallizertimes1,
                           a.crystallizertimes2,
                           to_char(a.optdate, 'yyyy-MM-dd hh24:mi') optdisp
                    from   (select *
                            from   stl_ccm_optinfo
                            where  1 = 1
                            {0}
                            union
                            select *
                            from   j#stl_ccm_optinfo
                            where  1 = 1
                             {0}) a,
                           
                           stl_ccm_mouldinfo u,
                           (select *
                            from   ppc_steel_heat
                            union
                            select * from j#ppc_steel_heat) v

                    where  a.mouldno = u.mouldno(+)
                    and    a.heatno = v.heatno(+)
                    order  by a.optdate";
                // One argument fills both {0} markers. The template has no other braces, so
                // nothing else is parsed as a format item.
                returnSql = string.Format(returnSql, sqlCondtion);
                return returnSql;
            }

            /// <summary>
            /// 连铸生产信息查询Sql
            /// </summary>
            /// <param name="sqlConditionList"></param>
            /// <returns></returns>
            public static string ReturnSqlOfLgProdueceReport(ArrayList sqlConditionList)
            {
                // The template expects four conditions, each placed after an existing predicate,
                // so each should start with 'and' or be empty. {0} filters both stl_bof_optinfo
                // tables and {1} both ppc_steel_heat tables. {2} filters every stl_chemelement
                // read: the t5 join and the sample series t10 and t11. {3} is shared by the ccm,
                // cas and lfs operation tables. The billet totals in t9 take no condition and
                // aggregate stl_incision and y#stl_incision for all heats.
                string returnSql = "";
                // t10 and t11 number each heat's samples by assaytypecode, then assaydate, and cnt
                // is the heat's sample count, so xh = cnt marks the last sample. For example,
                // three samples get xh 1, 2 and 3, and only the third supplies mn. Joining every
                // sample to the heat multiplies rows; the windowed max copies that one value onto
                // all of them, and distinct collapses the copies that end up identical. lforccm
                // uses t10 when characters 9–10 of fact_route are not 'E0', otherwise t11. A null
                // fact_route makes the test unknown, so t11 is used and fact_route shows 否.
                returnSql = @"select distinct t.heatno,
                                                        t.stationcode stationcode,
                                                        to_char(t.optdate, 'YYYY-MM-DD') optdate,
                                                        t.shiftcode,
                                                        substr(t.shiftcode, 1, 1) bc,
                                                        substr(t.shiftcode, 2, 1) bb,
                                                        t4.aim_grade_code plansteel,
                                                        case
                                                          when substr(t4.fact_route, 9, 2) != 'E0' then
                                                           '是'
                                                          else
                                                           '否'
                                                        end fact_route,
                                                        '' mnfc,
                                                        nvl((select d.stdmin
                                                            from   scm_standard_chem_view d,
                                                                   (select *
                                                                    from   scm_base_info d
                                                                    where  d.sortcode = '1006'
                                                                    order  by d.basecode) h
                                                            where  d.itemcode = h.basename
                                                            and    steel = t4.aim_grade_code
                                                            and    stdstyle = '1'
                                                            and    d.itemcode = 'MN'
                                                            group  by steel,
                                                                      stdstyle,
                                                                      itemcode,
                                                                      std,
                                                                      stdmin,
                                                                      stdmax,
                                                                      basename,
                                                                      basecode), 0) nkmn,
                                                        case
                                                           when substr(t4.fact_route, 9, 2) != 'E0' then
                                                           
                                                            nvl(max(case
                                                           when t.heatno = t10.heatno
                                                                and t10.xh = t10.cnt then
                                                            t10.mn
                                                         end) over(partition by t.heatno), 0) --精炼
                                                         else nvl(max(case
                                                          when t.heatno = t11.heatno
                                                               and t11.xh = t11.cnt then
                                                           t11.mn
                                                        end) over(partition by t.heatno), 0) --连铸                
                                                         end lforccm,                
                                                        t.sage,
                                                        t.gage,
                                                        t.oggnumid,
                                                        t.emolstltime,
                                                        nvl(t.ironpotwgt, '0') ironpotwgt,
                                                        t.wsteelwgt,
                                                        t.pigironwgt,
                                                        t.joinmarlwgt,
                                                        t.rsteelwgt,
                                                        t.rswgt,
                                                        t.ironpotid,
                                                        t.n2consume,
                                                        t.arconsume,
                                                        t.potdistinction,
                                                        t.potwrapstate,
                                                        nvl(t.n2consume, 0) + nvl(t.topn2consume, 0) n2sum,
                                                        decode(substr(t.molirntype, 1, 1), '1', '半钢', decode(substr(t.molirntype, 1, 1), '2', '脱硫', decode(substr(t.molirntype, 1, 1), '3', '混铁炉', decode(substr(t.molirntype, 1, 1), '4', '直兑', '')))) molirntype,
                                                        t.irontemperature,
                                                        (select cast_id || '-' || cast_seq
                                                         from   ppc_steel_heat
                                                         where  heatno = t.heatno) mouldumid,
                                                        to_char(t.changestarttime, 'HH24:MI') changestarttime,
                                                        to_char(t.openoxygentime, 'HH24:MI') openoxygentime,
                                                        floor(nvl(t.supplyoxygentime / 60, 0)) supplyoxygentime,
                                                        t.supplyoxygentime supplyoxygentime_s,
                                                        floor(nvl(t.b1time / 60, 0)) b1time_m,
                                                        t.b1time b1time_s,
                                                        t.o2consume,
                                                        t.terminustept tappingtemperature,
                                                        t.potno,
                                                        t.tappingtime,
                                                        to_char(t.tappingendtime, 'HH24:MI') tappingendtime,
                                                        to_char(t.tappingstarttime, 'HH24:MI') tappingstarttime,
                                                        t.molstltemperature,
                                                        t.ccmplantempt,
                                                        to_char(t.ccmplantempttime, 'HH24:MI') ccmplantempttime,
                                                        round((t.psendtime - t.changestarttime) * 24 * 60) cycle,
                                                        decode(substr(t4.plan_route, instr(t4.plan_route, 'E') + 1, 1), '0', '', substr(t4.plan_route, instr(t4.plan_route, 'E') + 1, 1)) lfsno,
                                                        (t4.width || '*' || t4.thick) rolling,
                                                        t4.cast_id ccmno,
                                                        t5.si i_si,
                                                        t5.mn i_mn,
                                                        t5.p i_p,
                                                        t5.s i_s,
                                                        t5.c i_as,
                                                        t.blowo2times downheattime,
                                                        t6.pfbalewgt grosswgt,
                                                        t6.baleleavewgt kongwgt,
                                                        t6.pfbalewgt - t6.baleleavewgt tappingwgt,
                                                        t7.arftempt casbeforetemperature,
                                                        t7.arbtempt casaftertemperature,
                                                        t.optdate optdisp,
                                                        t.gasrecoverytime,
                                                        decode(t8.isrs, '1', '精炼回炉', decode(t6.isrs, '1', '连铸回炉', '')) isrs,
                                                        decode(t8.isrs, '1', decode(t6.isrs, '1', (select sum(weightofcvt)
                                                                         from   (select weightofcvt,
                                                                                        smeltingidofcvt
                                                                                 from   stl_es_taphole
                                                                                 union
                                                                                 select weightofcvt,
                                                                                        smeltingidofcvt
                                                                                 from   stl_mis_taphole)
                                                                         where  smeltingidofcvt =
                                                                                t.heatno), ''), '') isrswgt,
                                                        nvl(t.ironpotwgt, '0') + nvl(t.wsteelwgt, '0') +
                                                        nvl(t.pigironwgt, '0') + nvl(t.joinmarlwgt, '0') +
                                                        nvl(t.rsteelwgt, '0') + nvl(t.rswgt, '0') joinstovewgt,
                                                        decode((nvl(t.ironpotwgt, '0') + nvl(t.wsteelwgt, '0') +
                                                               nvl(t.pigironwgt, '0') +
                                                               nvl(t.joinmarlwgt, '0') +
                                                               nvl(t.rsteelwgt, '0') + nvl(t.rswgt, '0')), 0, 0, round((t6.pfbalewgt -
                                                                      t6.baleleavewgt) /
                                                                      (nvl(t.ironpotwgt, '0') +
                                                                      nvl(t.wsteelwgt, '0') +
                                                                      nvl(t.pigironwgt, '0') +
                                                                      nvl(t.joinmarlwgt, '0') +
                                                                      nvl(t.rsteelwgt, '0') +
                                                                      nvl(t.rswgt, '0')) * 100, 2)) steelout,
                                                        t8.ladlecoverage,
                                                        t6.mwrapno,
                                                        t8.eletricityconsume,
                                                        t7.arftempt,
                                                        round(((t8.reposebegintime - t8.arrivetime) * 24 * 60), 0) awaittime,
                                                        t8.refinetime,
                                                        t8.flexibleblowtime,
                                                        t8.arrivetempt,
                                                        t8.leavetempt,
                                                        t7.blowartime,
                                                        t6.billetfixsize,
                                                        t9.billetnum,
                                                        t9.billetwgt
                                        from   (select *
                                                from   stl_bof_optinfo
                                                where  1 = 1 {0}
                                                union all
                                                select * from j#stl_bof_optinfo where 1 = 1 {0}) t
                                        left   join (select *
                                                     from   ppc_steel_heat where 1 = 1 {1}
                                                     union all
                                                     select * from j#ppc_steel_heat where 1 = 1 {1}) t4 on t.heatno =
                                                                                           t4.heatno
                                        left   join (select *
                                                     from   stl_chemelement  where 1 = 1 {2}
                                                     union all
                                                     select * from j#stl_chemelement where 1 = 1 {2}) t5 on t5.heatno =
                                                                                            t.molirnsource
                                        left   join (select heatno,
                                                            pfbalewgt,
                                                            baleleavewgt,
                                                            isrs,
                                                            mwrapno,
                                                            billetfixsize
                                                     from   stl_ccm_optinfo  where 1 = 1 {3}
                                                     union all
                                                     select heatno,
                                                            pfbalewgt,
                                                            baleleavewgt,
                                                            isrs,
                                                            mwrapno,
                                                            billetfixsize
                                                     from   j#stl_ccm_optinfo where 1 = 1 {3} ) t6 on t.heatno = t6.heatno
                                        left   join (select heatno,
                                                            arftempt,
                                                            arbtempt,
                                                            blowartime
                                                     from   stl_cas_optinfo  where 1 = 1 {3}
                                                     union all
                                                     select heatno,
                                                            arftempt,
                                                            arbtempt,
                                                            blowartime 
                                                     from   j#stl_cas_optinfo where 1 = 1 {3}) t7 on t.heatno = t7.heatno
                                        left   join (select heatno,
                                                            max(isrs) isrs,
                                                            max(eletricityconsume) eletricityconsume,
                                                            max(ladlecoverage) ladlecoverage,
                                                            max(reposebegintime) reposebegintime,
                                                            max(arrivetime) arrivetime,
                                                            max(refinetime) refinetime,
                                                            max(flexibleblowtime) flexibleblowtime,
                                                            max(arrivetempt) arrivetempt,
                                                            max(leavetempt) leavetempt
                                                     from   (select heatno,
                                                                    isrs,
                                                                    eletricityconsume,
                                                                    ladlecoverage,
                                                                    reposebegintime,
                                                                    arrivetime,
                                                                    refinetime,
                                                                    flexibleblowtime,
                                                                    arrivetempt,
                                                                    leavetempt
                                                             from   stl_lfs_optinfo where 1 = 1 {3}
                                                             union all
                                                             select heatno,
                                                                    isrs,
                                                                    eletricityconsume,
                                                                    ladlecoverage,
                                                                    reposebegintime,
                                                                    arrivetime,
                                                                    refinetime,
                                                                    flexibleblowtime,
                                                                    arrivetempt,
                                                                    leavetempt
                                                             from   j#stl_lfs_optinfo where 1 = 1 {3})
                                                     group  by heatno) t8 on t.heatno = t8.heatno
                                        left   join (select s.heatno,
                                                            s.billetnum,
                                                            s.billetwgt
                                                     from   (select t.heatno,
                                                                    count(1) billetnum,
                                                                    sum(nvl(t.weight, 0)) billetwgt
                                                             from   stl_incision t
                                                             group  by heatno
                                                             union all
                                                             select t.heatno,
                                                                    count(1) billetnum,
                                                                    sum(nvl(t.weight, 0)) billetwgt
                                                             from   y#stl_incision t
                                                             group  by heatno) s) t9 on t.heatno = t9.heatno
                                        left   join (select y.* --LFS
                                                     from   (select x.*,
                                                                    count(1) over(partition by x.heatno) cnt,
                                                                    row_number() over(partition by x.heatno order by x.assaytypecode, x.assaydate) xh,
                                                                    substr(x.assaytypecode, 1, 1) gw
                                                             from   (select *
                                                                     from   stl_chemelement
                                                                     where  upper(substr(checkno, 12, 1)) = 'E'
                                                                     and    upper(substr(checkno, -1)) = 'S'
                                                                    {2}
                                                                     union all
                                                                     select *
                                                                     from   j#stl_chemelement
                                                                     where  upper(substr(checkno, 12, 1)) = 'E'
                                                                    {2}
                                                                     and    upper(substr(checkno, -1)) = 'S') x) y) t10 on t.heatno =
                                                                                                                           t10.heatno
                                        left   join (select y.* --CCM
                                                     from   (select x.*,
                                                                    count(1) over(partition by x.heatno) cnt,
                                                                    row_number() over(partition by x.heatno order by x.assaytypecode, x.assaydate) xh,
                                                                    substr(x.assaytypecode, 1, 1) gw
                                                             from   (select *
                                                                     from   stl_chemelement
                                                                     where  upper(substr(checkno, -1)) = 'S'
                                                                     and    upper(substr(checkno, 12, 2)) = 'GP'
                                                                     {2}
                                                                     union all
                                                                     select *
                                                                     from   j#stl_chemelement
                                                                     where  upper(substr(checkno, -1)) = 'S'
                                                                      {2}
                                                                     and    upper(substr(checkno, 12, 2)) = 'GP') x) y) t11 on t.heatno =
                                                                                                                               t11.heatno
                                                                        order  by t.optdate
                                                                        ";
                // steelout is tapped weight as a percentage of the summed charge weights, with
                // nulls counted as 0. A zero sum returns 0 instead of dividing, and charges
                // summing to 100 with pfbalewgt 95 and baleleavewgt 5 give 90. supplyoxygentime
                // and b1time are floored to whole minutes, so 905 seconds shows 15. lfsno is the
                // character after the first E in plan_route, blank when that character is '0'.
                // With no E, instr returns 0 and the first character is taken. The template and
                // the four-entry list are then passed to lgCommon.stringFormat, and its result is
                // returned.
                returnSql = lgCommon.stringFormat(returnSql, sqlConditionList);
                // In the returned query, isrs prefers the lfs flag: t8.isrs '1' shows 精炼回炉 even
                // when t6.isrs is also '1'. isrswgt is filled only when both flags are '1'. It
                // sums weightofcvt for the heat over stl_es_taphole and stl_mis_taphole joined
                // with union, so an identical weight and heat pair in both tables counts once.
                // molirntype maps the first character 1–4 to four labels and anything else to
                // empty.
                return returnSql;
            }

            /// <summary>
            /// 浇铸结束提前量和拉速查询新
            /// </summary>
            /// <param name="sqlCondiotnList"></param>
            /// <returns></returns>
            public static string returnSqlOfMidPackageAndSpeed(ArrayList sqlCondiotnList)
            {
                // Here {0} is a table name rather than a condition: it follows from and also the
                // J# prefix in all four reads. That table must therefore have heatno, stationcode,
                // disposaltime, midladletemp1, midladletemp2, lastfreshtime and s1castspeed
                // through s5castspeed. {1} is a condition after 'where 1 = 1' and should start
                // with 'and' or be empty.
                string returnSql = "";
                // For each heat, station, disposal time and temperature, x keeps the earliest
                // lastfreshtime, where the temperature is the rounded larger of midladletemp1 and
                // midladletemp2. y reads the same rows again to fetch the cast speeds recorded at
                // exactly that time and temperature. Rows whose temperature is 1410 or less are
                // dropped. xh numbers a heat's remaining rows by time. intcount is the heat's
                // total: the window is ordered by heatno alone, so every row in the partition is a
                // peer and the range covers them all.
                returnSql = @"select z.*
                          from (select Distinct x.Heatno,
                                                x.STATIONCODE,
                                                x.DISPOSALTIME,
                                                x.MIDLADLETEMP,
                                                to_char(x.LASTFRESHTIME,'HH24:mi') LASTFRESHTIME,
                                                y.s1castspeed,
                                                y.s2castspeed,
                                                y.s3castspeed,
                                                y.s4castspeed,
                                                y.s5castspeed,
                                                row_number() over(partition by x.HEATNO order by x.LASTFRESHTIME) xh,
                                                count(*) over(partition by x.HEATNO order by x.HEATNO) intcount
                                  from (SELECT Heatno,
                                               STATIONCODE,
                                               DISPOSALTIME,
                                               MIDLADLETEMP,
                                               min(LASTFRESHTIME) LASTFRESHTIME
                                          FROM (select HEATNO,
                                                       STATIONCODE,
                                                       DISPOSALTIME,
                                                       ROUND(greatest(midladletemp1, midladletemp2)) MIDLADLETEMP,
                                                       LASTFRESHTIME　from {0} b
                                                 where 1 = 1
                                                       {1}
                                                union
                                                select HEATNO,
                                                       STATIONCODE,
                                                       DISPOSALTIME,
                                                       ROUND(greatest(midladletemp1, midladletemp2)) MIDLADLETEMP,
                                                       LASTFRESHTIME
                                                  from J#{0}
                                                 where 1 = 1
                                                      {1}) a
                                         group by heatno,
                                                  stationcode, 
                                                  disposaltime,
                                                  MIDLADLETEMP
                                         order by heatno) x
                                  left join (select HEATNO,
                                                   STATIONCODE,
                                                   DISPOSALTIME,
                                                   s1castspeed,
                                                   s2castspeed,
                                                   s3castspeed,
                                                   s4castspeed,
                                                   s5castspeed,
                                                   LASTFRESHTIME,
                                                   ROUND(greatest(midladletemp1, midladletemp2)) MIDLADLETEMP
                                              from {0} b
                                             where 1 = 1
                                                   {1}
                                            union
                                            select HEATNO,
                                                   STATIONCODE,
                                                   DISPOSALTIME,
                                                   s1castspeed,
                                                   s2castspeed,
                                                   s3castspeed,
                                                   s4castspeed,
                                                   s5castspeed,
                                                   LASTFRESHTIME,
                                                   ROUND(greatest(midladletemp1, midladletemp2)) MIDLADLETEMP
                                              from J#{0}
                                             where 1 = 1
                                                    {1}) y on x.heatno =
                                                                                                       y.heatno
                                                                                                   and x.stationcode =
                                                                                                       y.stationcode
                                                                                                   and x.disposaltime =
                                                                                                       y.disposaltime
                                 where x.LASTFRESHTIME = y.LASTFRESHTIME
                                   and x.MIDLADLETEMP = y.MIDLADLETEMP
                                   and x.MIDLADLETEMP > 1410
                                 order by heatno, LASTFRESHTIME) z
                         where z.xh in (1, round(z.intcount / 4), round((z.intcount - 2) / 4) * 2,
                                round((z.intcount - 2) / 4) * 3,
                                round((z.intcount - 2) / 4) * 4, z.intcount)";
                // The outer filter keeps at most six positions per heat: 1, round(n/4),
                // round((n-2)/4) times 2, 3 and 4, and n. For n = 10 these are 1, 3, 4, 6, 8 and
                // 10. For n = 2 they reduce to 1 and 2, and for n = 1 to row 1 alone, because the
                // other expressions give 0 or 1. The two-entry list is then passed with the
                // template to lgCommon.stringFormat.
                returnSql = lgCommon.stringFormat(returnSql, sqlCondiotnList);
                return returnSql;
            }

            /// <summary>
            /// 钢包回转台拉坯速度
            /// </summary>
            /// <param name="sqlCondition"></param>
            /// <returns></returns>
            public static string returnSqlStrCastCcmSpeed(string sqlCondition)
            {
                string returnSql = "";
                // fixedtime is the span from starttime to endtime in minutes, rounded to two
                // decimals. A null endtime is replaced by sysdate, so an open period is measured
                // up to the moment the query runs. For example, 0.01 days is 864 seconds, which
                // gives 14.4.
                returnSql = @"select a.heatno, a.stationcode, a.fixedspeed,a.starttime,  a.endtime,
                     round((nvl(a.endtime,sysdate) - a.starttime )*86400 / 60, 2) fixedtime, a.castflow, to_char(a.optdate,'yyyy-mm-dd HH24:mi:ss') optdate, a.info1, a.info2,a.info3, a.info4,
                     a.info5,  a.info6, a.info7  from   stl_ccm_fixedcastspeed a  where 1 = 1 {0}";
                // The second branch selects the same columns in the same order, which union all
                // requires. Union all keeps duplicates, so a row present in both tables is
                // returned twice.
                returnSql += @" union all select a.heatno, a.stationcode, a.fixedspeed,a.starttime,  a.endtime,
                     round((nvl(a.endtime,sysdate) - a.starttime )*86400 / 60, 2) fixedtime , a.castflow, to_char(a.optdate,'yyyy-mm-dd HH24:mi:ss') optdate, a.info1, a.info2,a.info3, a.info4,
                     a.info5,  a.info6, a.info7  from   j#stl_ccm_fixedcastspeed a  where 1 = 1 {0}";

                // Formatting after both parts are joined lets the single sqlCondition fill the {0}
                // in each branch.
                returnSql = string.Format(returnSql, sqlCondition);

                return returnSql;
            }
        }
        #endregion 连铸

        /// <summary>
        /// 氧枪部分sql
        /// </summary>
        public class RhsSqlCollection
        {
            /// <summary>
            /// 客户端查询氧枪rhs所有的SQL
            /// </summary>
            /// <param name="sqlCondition"></param>
            /// <returns></returns>
            public static string returnSqlOfStl_Rhs_Oxygenblowing(string sqlCondition)
            {
                // The condition follows 'where 1 = 1' in both stl_rhs_oxygenblowing and
                // j#stl_rhs_oxygenblowing. The two results are combined with union all, so no
                // duplicates are removed.
                string returnSql = @"select * from stl_rhs_oxygenblowing where 1 = 1 {0}";
                returnSql += "union all ";
                returnSql += "select * from j#stl_rhs_oxygenblowing where 1 = 1 {0}";
                // The format call runs only after the three pieces are concatenated, so the one
                // sqlCondition fills both {0} markers.
                returnSql = string.Format(returnSql, sqlCondition);
                return returnSql;
            }

        }

        #region LFS工序信息查询sql

        /// <summary>
        /// LFS工序信息查询sql
        /// </summary>
        public class LfsSqlCollection
        {

            /// <summary>
            /// 工序信息 查询sql
            /// </summary>
            /// <param name="sqlCondiotnList"></param>
            /// <returns></returns>
            public static string returnSqlOfLfs_Operation(ArrayList sqlCondiotnList)
            {
                // The list supplies eight conditions, indexes 0 to 7. {0}, {3}, {5} and {6} stand
                // alone after where, so each must be a complete predicate rather than empty. {1},
                // {2}, {4} and {7} follow existing predicates and should begin with 'and' or be
                // empty. {0} filters the lfs tables, {1} the samples in w and {2} those in t4. {3}
                // filters ccm, {4} the temperature samples, {5} cas, {6} bof and {7}
                // ppc_steel_heat.
                string returnSql = "";
                // w numbers each heat's samples by assaytypecode, using the same checkno tests as
                // the production report. It keeps positions 1, round(cnt/2) and cnt, which feed
                // the _1, _2 and _3 columns. Five samples give positions 1, 3 and 5, and two
                // samples give 1, 1 and 2. A single sample fills all three sets with the same
                // values. SFDZ and IFSLAG both map deslaggflag '0' to 否 and '1' to 是.
                returnSql = @"select distinct to_char(a.OPTDATE, 'yyyy-MM-dd hh24:mi') OPTDATE,
                                    a.HEATNO,
                                    decode(a.DESLAGGFLAG,'0','否','1','是') SFDZ,
                                    a.LMLTEMPT,
                                    substr(a.STATIONCODE,2,1) ||'LF'||'-'||a.WSID STATIONCODE,
                                    b.MaxSPvalue,
                                    b.MinSPVALUE,
                                    b.AvgSPVALUE,
                                    a.LFSNO,
                                    v.aim_grade_code PLANSTEEL,
                                    I.POTNO, 
                                    I.POTWRAPSTATE,
                                    I.POTAGE,
                                    decode(substr(a.shiftcode, 1, 1),
                                           '1',
                                           '白',
                                           '2',
                                           '中',
                                           '3',
                                           '晚') BC,
                                    decode(substr(a.shiftcode, 2, 1),
                                           '1',
                                           '甲',
                                           '2',
                                           '乙',
                                           '3',
                                           '丙',
                                           '4',
                                           '丁') BB,
                                    nvl(u.PFBALEWGT,0)-nvl(u.BALELEAVEWGT,0) MOLSTLWGT,
                                    a.RESIDUETHICKNESS,
                                    to_char(a.ARRIVETIME, 'hh24:mi') ARRIVETIME,
                                    to_char(a.LEAVETIME, 'hh24:mi') LEAVETIME,
                                    a.ARRIVEWGT,
                                    a.LEAVEWGT,
                                    a.ARRIVEO2,
                                    a.LEAVEO2,
                                    '' WAL,
                                    '' WCA,
                                    '' SDDW,
                                    '' GLMB,
                                    to_char(a.SELESTARTTIME, 'hh24:mi') SELESTARTTIME,
                                    to_char(a.SELEENDTIME, 'hh24:mi') SELEENDTIME,
                                    a.SELETIME,
                                    a.ARRIVETEMPT,
                                    '' PPM,
                                    h.BLOWARPRESS,
                                    h.ARFLUX,
                                    '' WATERP,
                                    '' WATERFLOW,
                                    to_char(a.REPOSEBEGINTIME, 'hh24:mi') REPOSEBEGINTIME,
                                    a.REPOSETIME,
                                    a.FLEXIBLEBLOWTIME,
                                    v.PLAN_LINES,
                                    v.CAST_ID || '-' || v.cast_seq CAST_ID,
                                    a.LEAVETEMPT, PFBALETEMPT,
                                    decode(a.DESLAGGFLAG,'0','否','1','是') IFSLAG,
                                    I.POTDISTINCTION POTDISTINCTION,
                                    round((a.SELEENDTIME - a.SELESTARTTIME) * 24 * 60) YLZQ,
                            to_char(a.REPOSECLOSETIME,'hh24:mi') QDTIME,
                                    a.DISPOSALTIME,
                                    
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.C end) over(partition by a.HEATNO) C_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.SI end) over(partition by a.HEATNO) SI_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.MN end) over(partition by a.HEATNO) MN_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.P end) over(partition by a.HEATNO) P_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.S end) over(partition by a.HEATNO) S_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.ALS end) over(partition by a.HEATNO) ALS_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.Alt end) over(partition by a.HEATNO) ALT_1,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = 1 then w.Ca end) over(partition by a.HEATNO) CA_1,                
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.C end) over(partition by a.HEATNO) C_2,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.SI end) over(partition by a.HEATNO) SI_2,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.MN end) over(partition by a.HEATNO) MN_2,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.P end) over(partition by a.HEATNO) P_2,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.S end) over(partition by a.HEATNO) S_2,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.ALS end) over(partition by a.HEATNO) ALS_2,
                                    max(case When a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.Alt end) over(partition by a.HEATNO) ALT_2,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = round(w.cnt / 2) then w.Ca end) over(partition by a.HEATNO) CA_2,
                                    
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.C end) over(partition by a.HEATNO) C_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.SI end) over(partition by a.HEATNO) SI_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.MN end) over(partition by a.HEATNO) MN_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.P end) over(partition by a.HEATNO) P_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.S end) over(partition by a.HEATNO) S_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.ALS end) over(partition by a.HEATNO) ALS_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.ALT end) over(partition by a.HEATNO) ALT_3,
                                    max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.Ca end) over(partition by a.HEATNO) CA_3,
                                    
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.c end) over(partition by a.heatno) C_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.SI end) over(partition by a.heatno) SI_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.MN end) over(partition by a.heatno) MN_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.P end) over(partition by a.heatno) P_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.S end) over(partition by a.heatno) S_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.ALS end) over(partition by a.heatno) ALS_4,
                                    
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.NI end) over(partition by a.heatno) Ni_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.MO end) over(partition by a.heatno) Mo_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.NB end) over(partition by a.heatno) Nb_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.V end) over(partition by a.heatno) V_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.CR end) over(partition by a.heatno) Cr_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.CU end) over(partition by a.heatno) Cu_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.ALT end) over(partition by a.heatno) ALT_4,
                                    max(case when a.heatno = t4.heatno and t4.xh = 1  then t4.CA end) over(partition by a.heatno) CA_4,
                                    GetStandardVaule(a.HEATNO,t4.MN,t4.NI,t4.MO,t4.NB,t4.V,t4.ALS,t4.CR,t4.CU) CFFC
                      from (select *
                              from stl_LFS_OPTINFO
                             where {0}
                            union
                            select * from J#stl_LFS_OPTINFO where {0}) a,
                           
                           (select y.*
                              from (select x.*,
                                           count(1) over(partition by x.HEATNO) cnt,
                                           row_number() over(partition by x.HEATNO order by x.ASSAYTYPECODE) xh
                                      from (select *
                                              from stl_CHEMELEMENT
                                             where upper(SUBSTR(CHECKNO, 12, 1)) = 'E'
                                               and upper(SUBSTR(CHECKNO, -1)) = 'S'
                                               
                                               {1}
                                            union
                                            select *
                                              from J#stl_CHEMELEMENT
                                             where upper(SUBSTR(CHECKNO, 12, 1)) = 'E'
                                               and upper(SUBSTR(CHECKNO, -1)) = 'S'
                                               
                                               {1}) x) y
                             where y.xh in (1, round(y.cnt / 2), y.cnt)) w,
                           
                           (select y.*
                              from (select x.*,
                                           row_number() over(partition by x.HEATNO, substr(assaytypecode, 1, 1) order by x.ASSAYTYPECODE desc) xh,
                                           substr(assaytypecode, 1, 1) typecode
                                      from (select *
                                              from stl_CHEMELEMENT
                                             where  upper(SUBSTR(CHECKNO, -1)) = 'S'
                                               and upper(SUBSTR(CHECKNO, 12, 2)) = 'GP'
                                               {2}
                                            union
                                            select *
                                              from J#stl_CHEMELEMENT
                                             where  upper(SUBSTR(CHECKNO, -1)) = 'S'
                                               and upper(SUBSTR(CHECKNO, 12, 2)) = 'GP'
                                             {2}) x) y
                             where y.xh = 1) t4,
                           
                           (select *
                              from stl_CCM_OPTINFO
                             where {3}
                            union
                            select * from J#stl_CCM_OPTINFO where {3}) u,
                            
                            (select HEATNO, maxSPvalue, MinSPVALUE, avgSPVALUE
                              from (select max(SAMPLINGVALUE) maxSPvalue,
                                           min(SAMPLINGVALUE) MinSPVALUE,
                                           round(avg(SAMPLINGVALUE), 2) avgSPVALUE,
                                           HEATNO
                                      from stl_tempsampling where  substr(samplingdepict,1,4)='中包温度'
                                      {4}
                                     group by HEATNO
                                    union
                                    select max(SAMPLINGVALUE) maxSPvalue,
                                           min(SAMPLINGVALUE) MinSPVALUE,
                                           round(avg(SAMPLINGVALUE), 2) avgSPVALUE,
                                           HEATNO
                                      from J#stl_tempsampling where  substr(samplingdepict,1,4)='中包温度'
                                     {4}
                                     group by HEATNO)) b,
                           
                           (select *
                              from stl_CAS_OPTINFO
                             where {5}
                            union
                            select * from J#stl_CAS_OPTINFO where {5}) h,
                            (select *
                              from stl_BOF_OPTINFO
                             where {6}
                            union
                            select * from J#stl_BOF_OPTINFO where {6}) I,
                           (select *
                              from ppc_steel_heat where 1 = 1 {7}
                            union
                            select * from J#ppc_steel_heat where 1 = 1 {7}) v
                     where a.HEATNO = u.HEATNO(+)
                       and a.HEATNO = w.HEATNO(+)
                       and a.HEATNO = v.HEATNo(+)
                       and a.HEATNO = t4.HEATNO(+)
                       and a.heatno = h.heatno(+)
                       and a.heatno = b.HEATNO(+)
                       and a.heatno = I.HEATNO(+)
                       order by OPTDATE";
                // t4 numbers samples per heat and per first character of assaytypecode in
                // descending order, then keeps xh = 1. A heat can therefore keep one row for each
                // leading character. All of those rows pass the xh = 1 test, so each windowed _4
                // max takes the largest value among them. CFFC is whatever the database function
                // GetStandardVaule returns for the heat and that row's t4 element values.
                returnSql = lgCommon.stringFormat(returnSql, sqlCondiotnList);
                // b gives the max, min and two-decimal average of samplingvalue per heat, for rows
                // whose samplingdepict starts with 中包温度. The (+) joins keep every lfs row even
                // without matches, and distinct collapses the identical copies created by joining
                // several w and t4 rows. BC maps shift digits 1–3 to 白, 中 and 晚; BB maps 1–4 to 甲,
                // 乙, 丙 and 丁; other values become null. STATIONCODE is the second character of
                // stationcode, then LF-, then wsid.
                return returnSql;
            }
        }
        #endregion LFS工序信息查询sql
    }
}
