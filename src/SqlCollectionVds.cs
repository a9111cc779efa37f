/*
 * Holds Oracle report SQL as static methods of a nested class. The method here returns one query
 * that lists each HEATNO from the VDS operation data alongside shift labels, process times,
 * statistics of the '中包温度' samples, plan data and chemical analysis values. The query text is a
 * template with placeholders {0} to {4}. lgCommon.stringFormat receives the template and the
 * caller's condition list, and its result is returned unchanged. Nothing is cached or shared
 * between calls, so each call builds the whole string again.
 */
using System.Collections;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Core.Mes.Client.Common
{
    //自定义一个Sql脚本集合类,用于存储所有Mes系统客户端使用到的所有 Oracle Sql 语句脚本
    //类说明:
    // 1.能一个Sql脚本直接编写在 方法中的,编写在方法中
    // 2.不能编写在方法中的语句,编写一个方法来获取该Sql脚本

    public class SqlCollectionVds
    {
        /// <summary>
        /// No state is kept, so an instance is never needed to reach the nested class's static
        /// method.
        /// </summary>
        public SqlCollectionVds()
        { }

        /// <summary>
        /// Groups the VDS report queries. The method is static and takes an ArrayList of condition
        /// strings. The returned SQL must still be run by the caller, because nothing here opens a
        /// connection or executes anything.
        /// </summary>
        public class VdsReportSqlCollection
        {
            /// <summary>
            /// 拿到外监报表—多功能框的sql
            /// </summary>
            /// <param name="sqlConditionList">条件,字符串数组第一个值是‘报表格式名称’，
            /// 第二个值是 ‘开始时间’(VDS的时间格式：yyyy-MM-dd),第三个值是：‘结束时间’</param>
            public static string returnSqlOfVdsReportDailyOperation(ArrayList sqlConditionList)
            {
                // Every source is the UNION of a table and its J#-prefixed twin, with the same
                // placeholder applied to both halves; UNION also drops identical rows. {1} is
                // shared by the BOF and CCM sources. All joins are (+) outer joins from a on
                // HEATNO, so each VDS row is kept even without matching rows, and the missing
                // columns come out null. w keeps, per HEATNO, the rows ranked first, middle and
                // last by ASSAYTYPECODE; with cnt = 5, round(5/2) = 3, so ranks 1, 3 and 5 remain.
                // The Y_ and C_ columns read only the rank equal to cnt and spread that value
                // across the heat with max() over.
                string sql = @"select distinct to_char(a.OPTDATE, 'yyyy-MM-dd hh24:mi') OPTDATE,
                                                a.HEATNO,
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
                                                a.LMLTEMPT,
                                                b.MaxSPvalue,
                                                b.MinSPVALUE,
                                                b.AvgSPVALUE,
                                                a.PLANSTEEL,
                                                a.HEATPROCESSNO,
                                                to_char(a.ARRIVETIME,'hh24:mi:ss')ARRIVETIME,
                                                I.POTNO,
                                                I.POTDISTINCTION,
                                                a.WSID,
                                                a.RESIDUETHICKNESS,
                                                a.CLEARENCELHEIGHT,
                                                a.ARFTEMPT,
                                                to_char(a.VACBEGINTIME,'hh24:mi')VACBEGINTIME,
                                                a.ARRIVEH,
                                                a.VACUUMPRESS VAC_MIN,
                                                to_char(a.HYDGENSTARTTIME,'hh24:mi')HYDGENSTARTTIME,
                                                a.ARBTEMPT ARBTEMPT_A,
                                                to_char(a.VACLOSETIME,'hh24:mi')VACLOSETIME,
                                                a.LEAVEH,
                                                to_char(a.HYDGENENDTIME,'hh24:mi')HYDGENENDTIME,
                                                '' PROPHASE,
                                                '' INTERIM,
                                                '' LATE,
                                                a.FLEXIBLEBLOWTIME,
                                                --a.VACUUMPRESS,
                                                FLOOR(nvl(a.VAC_KEEP_TIME / 60, 0)) VAC_KEEP_TIME,
                                                a.VAC_TIME VACUUMTIME,
                                                a.STEAM_TEM,
                                                a.STEAM_PRES,
                                                a.STEAM_FLUX,
                                                to_char(a.LEAVETIME,'hh24:mi') LEAVETIME,
                                                p.PLAN_LINES,
                                                u.PFBALETEMPT,
                                                a.ARBTEMPT,
                                                p.HEAT_NUM,
                                                a.MEMO,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then   w.c  end) over(partition by a.HEATNO) Y_C,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then  w.si end) over(partition by a.HEATNO) Y_SI,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.MN  end) over(partition by a.HEATNO) Y_MN,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then  w.P  end) over(partition by a.HEATNO) Y_P,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.S  end) over(partition by a.HEATNO) Y_S,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then  w.ALS  end) over(partition by a.HEATNO) Y_ALS,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.NB  end) over(partition by a.HEATNO) Y_NB,
                                                max(case  when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.V  end) over(partition by a.HEATNO) Y_V,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.TI  end) over(partition by a.HEATNO) Y_TI,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then w.CU  end) over(partition by a.HEATNO) Y_CU,
                                                max(case when a.HEATNO = w.HEATNO and w.xh = w.cnt then  w.N  end) over(partition by a.HEATNO) Y_N,
                                                max(case  when a.HEATNO = w.HEATNO and w.xh = w.cnt then  w.B  end) over(partition by a.HEATNO) Y_B,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.c  end) over(partition by a.HEATNO) C_C,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.SI  end) over(partition by a.HEATNO) C_SI,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.MN  end) over(partition by a.HEATNO) C_MN,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.P  end) over(partition by a.HEATNO) C_P,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.S  end) over(partition by a.HEATNO) C_S,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.ALS   end) over(partition by a.HEATNO) C_ALS,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.NB   end) over(partition by a.HEATNO) C_NB,
                                                max(case  when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.V  end) over(partition by a.HEATNO) C_V,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then  t4.TI  end) over(partition by a.HEATNO) C_TI,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.CU  end) over(partition by a.HEATNO) C_CU,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.N  end) over(partition by a.HEATNO) C_N,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.B  end) over(partition by a.HEATNO) C_B,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.NI  end) over(partition by a.HEATNO) C_NI,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.MO  end) over(partition by a.HEATNO) C_MO,
                                                max(case when a.HEATNO = t4.HEATNO and t4.xh = t4.cnt then t4.CR  end) over(partition by a.HEATNO) C_CR,
 				                                GetStandardVaule(a.HEATNO,t4.MN,t4.NI,t4.MO,t4.NB,t4.V,t4.ALS,t4.CR,t4.CU) CFFC,
                                                '' ETGYEXRECORD
                                  from (select *
                                          from stl_vds_optinfo  where 1 = 1 {0}
                                        union
                                        select * from j#stl_vds_optinfo  where 1 = 1 {0} ) a,
                                        (select *
                                          from stl_BOF_OPTINFO where 1 = 1 {1}
                                        union
                                        select * from J#stl_BOF_OPTINFO where 1 = 1 {1}) I,
                                        (select *
                                          from STL_CCM_OPTINFO   where 1 = 1 {1}
                                        union 
                                        select * from J#stl_CCM_OPTINFO   where 1 = 1 {1} ) u,
                                        (select HEATNO, maxSPvalue, MinSPVALUE, avgSPVALUE
                                          from (select max(SAMPLINGVALUE) maxSPvalue,
                                                       min(SAMPLINGVALUE) MinSPVALUE,
                                                       round(avg(SAMPLINGVALUE), 2) avgSPVALUE,
                                                       HEATNO
                                                  from stl_tempsampling where  substr(samplingdepict,1,4)='中包温度'
                                                  {2}
                                                 group by HEATNO
                                                union
                                                select max(SAMPLINGVALUE) maxSPvalue,
                                                       min(SAMPLINGVALUE) MinSPVALUE,
                                                       round(avg(SAMPLINGVALUE), 2) avgSPVALUE,
                                                       HEATNO
                                                  from J#stl_tempsampling where  substr(samplingdepict,1,4)='中包温度' {2}
                                                 group by HEATNO)) b,
                                       (select *
                                          from ppc_steel_heat where 1 = 1 {3}
                                        union  
                                        select * from J#ppc_steel_heat  where 1 = 1 {3}) p,
                                       (select y.*
                                          from (select x.*,count(1) over(partition by x.HEATNO) cnt,
                                                       row_number() over(partition by x.HEATNO order by x.ASSAYTYPECODE) xh
                                                  from (select t.*
                                                          from stl_chemelement t where upper(SUBSTR(CHECKNO, 12, 1)) = 'I'
                                                           and upper(SUBSTR(CHECKNO, -1)) = 'S'
                                                          {4}
                                                        union
                                                        select t.*
                                                          from j#stl_CHEMELEMENT t where upper(SUBSTR(CHECKNO, 12, 1)) = 'I'
                                                           and upper(SUBSTR(CHECKNO, -1)) = 'S' 
                                                          {4}
                                                        ) x) y
                                         where y.xh in (1, round(y.cnt / 2), y.cnt)) w,
                                       (select y.*
                                          from (select x.*,count(1) over(partition by x.HEATNO) cnt,
                                                       row_number() over (partition by x.HEATNO order by x.ASSAYTYPECODE) xh
                                                  from (select t.*
                                                          from stl_CHEMELEMENT t
                                                         where upper(SUBSTR(CHECKNO, -1)) = 'S'
                                                           and upper(SUBSTR(CHECKNO, 12, 2)) = 'GP'
                                                           {4}
                                                        union
                                                        select t.*
                                                          from J#stl_CHEMELEMENT t
                                                         where upper(SUBSTR(CHECKNO, -1)) = 'S'
                                                           and upper(SUBSTR(CHECKNO, 12, 2)) = 'GP'
                                                          {4}
                                                        ) x) y
                                         ) t4 
                                 where a.HEATNO = p.HEATNO(+)
                                   and a.HEATNO = w.HEATNO(+)
                                   and a.HEATNO = t4.HEATNO(+)
                                   and a.HEATNO = u.HEATNO(+)
                                   and a.heatno = b.HEATNO(+)
                                   and a.heatno = I.HEATNO(+)
                                 order by OPTDATE";
                /*
                 Vds 精炼统计报表功能
                 */
                sql = lgCommon.stringFormat(sql, sqlConditionList);

                // Every placeholder follows 'where 1 = 1' or another predicate, so whatever text
                // replaces it must be empty or begin with 'and'; an empty one leaves that source
                // unfiltered. BC maps the first shiftcode character 1, 2, 3 to 白, 中, 晚, and BB
                // maps the second character, 1 to 4, to 甲, 乙, 丙, 丁. For example, shiftcode '23'
                // gives 中 and 丙, and any other digit gives null. VAC_KEEP_TIME is divided by 60
                // and floored, so 150 gives 2 and null gives 0. The '' columns are NULL in Oracle.
                // Sorting by the OPTDATE text gives time order because the 'yyyy-MM-dd hh24:mi'
                // format has a fixed width.
                return sql;
            }
        }
    }

}
