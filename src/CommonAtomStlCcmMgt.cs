/*
 * Fetches records through the SQL from CommonAtomForLgResMgt.returnSqlOfStl_Ccm_Optinfo and
 * DbCommon.returnDataSet, then uses them to find a heat number's 1-based position among the heats
 * of a cast. The static query takes its OpeBase from its argument, while the instance members use
 * the one held in the ClientParam given to the constructor. Both position methods sort the rows by
 * OPTDATE ascending and search from the last row. When no position is found, they return 1 or one
 * past the last row.
 */
using System;
using CoreFS.CA06;
using System.Collections;
using System.Data;
using System.Windows.Forms;
namespace Core.Mes.Client.Common
{
    /// <summary>
    /// 从钢信息取值
    /// </summary>
    public   class CommonAtomStlCcmMgt
    {
        /// <summary>
        /// Supplies the OpeBase for every instance method. The parameterless constructor leaves it
        /// null, so instance calls then fail when they read _cParam.ob.
        /// </summary>
        ClientParam _cParam = null;
        public CommonAtomStlCcmMgt(ClientParam param)
        {
            _cParam = param;
        }
        public CommonAtomStlCcmMgt()
        { 
        }
        /// <summary>
        /// 返回板坯编号,可以多个炉号，以逗号隔开
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public static DataSet returnDsOfCcmInfo(ClientParamWithSqlConditionAndOpenBase param)
        {
            DataSet dsResult = new DataSet();
            try
            {
                dsResult = DbCommon.returnDataSet(CommonAtomForLgResMgt.returnSqlOfStl_Ccm_Optinfo(param.sqlCondition), param.ob);
            }
            catch
            { throw; }
            return dsResult;

        }
        public  DataSet returnDsOfCcmInfo(string sqlConditon)
        {
            DataSet dsResult = new DataSet();
            try
            {
                dsResult = DbCommon.returnDataSet(CommonAtomForLgResMgt.returnSqlOfStl_Ccm_Optinfo(sqlConditon), _cParam.ob);
            }
            catch
            { throw; }
            return dsResult;

        }
        //根据炉次号获取浇次的炉次序号
        public  int  returnHeatSeqByCastSeq(string heatNo)
        {
            // Single quotes are doubled so the heat number stays inside the SQL literal. The
            // condition starts with "and" because it is appended to an existing where clause.
            string sqlCondition = string.Format(" and CHARGE_NO = '{0}'", escapeSqlValue(heatNo));
            ClientParam chargeParam = new ClientParam("", sqlCondition, _cParam.ob);
            string castNo = "";
            int heatSeq = 0;
            int recCnt = 0;
            bool ifBreak = false;
            try
            {
                castNo = CommonLgPlanMgt.return3qCastNoByHeatNo(chargeParam);
            }
            catch
            { throw; }
            // With an empty cast number the lookup is skipped and heatSeq stays 0, which the final
            // line turns into 1.
            if (castNo.Length > 0)
            {
                ArrayList alCastNo = new ArrayList();
                try
                {
                    alCastNo = CommonLgPlanMgt.returnHeatNoListByCastNo(new ClientParam("", string.Format(" and CAST_NO = '{0}'", escapeSqlValue(castNo)), _cParam.ob));
                    DataSet ds1 = returnDsOfCcmInfo(lgCommon.returnSqlWhereConditionByColumnListAndColumnName(alCastNo, "HEATNO"));
                    {
                        DataSet ds1New = lgCommon.returnDsByAscOrderFromSourceDataSet(ds1, "OPTDATE");
                        if (!lgCommon.isDataSetDataFoundCheck(ds1New))
                            return 1;
                        recCnt = ds1New.Tables[0].Rows.Count;
                        // Scanning from the end means that if heatNo appears more than once, the
                        // latest OPTDATE wins. A match at index s gives s + 1; for example, rows
                        // H1, H2, H3 with heatNo H2 give 2.
                        for (int s = recCnt - 1; s >= 0; s--)
                        {
                            heatSeq = s + 1;
                            if (ds1New.Tables[0].Rows[s]["HEATNO"].ToString() == heatNo)
                            {
                                ifBreak = true;
                                break;
                            }
                        }
                    }
                }
                catch
                { throw; }
            }
            // A match returns its position. If rows exist but none matches, ifBreak stays false
            // and the result is recCnt + 1 (4 after three rows). heatSeq is 0 only when no row was
            // scanned, and that gives 1.
            return heatSeq == 0 ? 1 : ifBreak == false ? recCnt + 1 : heatSeq;
        }
        //根据炉次号获取连铸钢锭编号获取炉次序号
        public  int returnHeatSeqByCastSeq(string heatNo,string vCastNo)
        {
            int heatSeq = 0;
            int recCnt = 0;
            bool ifBreak = false;
            // Uses the same position rule, but the rows are those whose MOULDNO equals vCastNo
            // rather than the heats of a looked-up cast. vCastNo must not be null, because its
            // Length is read first.
            if (vCastNo.Length > 0)
            {
                try
                {
                    DataSet ds1 = returnDsOfCcmInfo(string.Format(" and MOULDNO = '{0}'", escapeSqlValue(vCastNo)));
                    {
                        DataSet ds1New = lgCommon.returnDsByAscOrderFromSourceDataSet(ds1, "OPTDATE");
                        if (ds1New == null || ds1New.Tables.Count == 0)
                            return 1;
                        recCnt = ds1New.Tables[0].Rows.Count;
                        if (recCnt == 0)
                            return 1;
                        for (int s = recCnt - 1; s >= 0; s--)
                        {
                            heatSeq = s + 1;
                            if (ds1New.Tables[0].Rows[s]["HEATNO"].ToString() == heatNo)
                            {
                                ifBreak = true;
                                break;
                            }
                        }
                    }
                }
                catch
                { throw; }
            }
            return heatSeq == 0 ? 1 : ifBreak == false ? recCnt + 1 : heatSeq;
        }
        //转义sql字符串中的单引号
        private static string escapeSqlValue(string value)
        {
            // Doubles each single quote, so O'B becomes O''B and the value cannot close the quoted
            // literal early. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
