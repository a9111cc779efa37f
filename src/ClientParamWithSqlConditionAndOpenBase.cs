/*
 * Carries query inputs to the data-access helpers. It holds a condition fragment for templates
 * with one placeholder, an ArrayList of values for templates with numbered placeholders, and the
 * OpeBase handle that runs the SQL. Each constructor fills one input form plus the handle. The
 * properties allow any of the three to be replaced later.
 */
using CoreFS.CA06;
using System.Collections;

namespace Core.Mes.Client.Common
{
    public class ClientParamWithSqlConditionAndOpenBase
    {
        /// <summary>
        /// Leaves the handle null, so ob must be assigned before the object reaches a method that
        /// runs a query.
        /// </summary>
        public ClientParamWithSqlConditionAndOpenBase() { }

        /* ********************************************************************************
        *  用于数据库公用处理的参数
        *  时间：2013年12月9日
        *  备注：1.用于LG信息系统平台 
        * *********************************************************************************/

        private OpeBase _ob = null;

        /// <summary>
        /// Empty by default, so a template such as "where 1 = 1{0}" formats to no extra filter.
        /// </summary>
        private string _sqlCondition = "";

        private ArrayList _sqlConditionList = null;

        /// <summary>
        /// CA06核心类
        /// </summary>
        public ClientParamWithSqlConditionAndOpenBase(OpeBase ob)
        {
            this._ob = ob;
        }



        /// <summary>
        /// 多参数类
        /// </summary>
        /// <param name="sqlConditon">格式为“and a.xx = x”</param>
        public ClientParamWithSqlConditionAndOpenBase(string sqlConditon, OpeBase ob)
        {
            // The fragment is spliced in verbatim after "1 = 1", so it must start with " and".
            this._sqlCondition = sqlConditon;

            this._ob = ob;
        }

        /// <summary>
        /// 多参数类
        /// </summary>
        /// <param name="sqlConditionList">参数集合</param>
        public ClientParamWithSqlConditionAndOpenBase(ArrayList sqlConditionList, OpeBase ob)
        {
            this._sqlConditionList = sqlConditionList;

            this._ob = ob;
        }



        /// <summary>
        /// 条件1
        /// </summary>
        public string sqlCondition
        {
            get { return this._sqlCondition; }
            set { this._sqlCondition = value; }
        }

        /// <summary>
        /// 条件2
        /// </summary>
        public ArrayList sqlConditionList
        {
            get { return this._sqlConditionList; }
            set { this._sqlConditionList = value; }
        }

        /// <summary>
        /// CA06核心类
        /// </summary>
        public OpeBase ob
        {
            get { return this._ob; }
            set { this._ob = value; }
        }
    }
}
