/*
 * Shared helpers used across the client classes. They build scm_base_info queries, list local IP
 * addresses, read a first-row value and sort a DataSet's first table. They also build OR-joined
 * equality filters, check DataSets for tables or rows, and replace numbered placeholders. Other
 * classes chain them, for example reading a column only after isDataSetDataFoundCheck, or filling
 * report templates with stringFormat.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CoreFS.CA06;
using System.Collections;

namespace Core.Mes.Client.Common
{
    public class lgCommon
    {
        /* ********************************************************************************
        *  通用代码：返回基础代码表的数据
        *  时间：2014年7月20日 
        * 
        *  *******************************************************************************/

        #region 返回Scm_Base_Info表中的数据

        /// <summary>
        /// 通过条件返回Scm_Base_Info信息
        /// </summary>
        /// <param name="sqlCondition"> 条件</param>
        /// <param name="ob">OpeBase下Scm_Base_Info信息</param>
        /// <returns>DataSet</returns>
        public static DataSet returnDsForScmBase_Info(string sqlCondition, OpeBase ob)
        {
            DataSet ds = new DataSet();

            try
            {
                // The condition goes into SqlCollection's template as given, so it follows the
                // same " and ..." form.
                ds = DbCommon.returnDataSet(SqlCollection.returnScm_Base_InfoByAllCondition(sqlCondition), ob);
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 通过sortCode获取scm_Base_Info中的数据
        /// </summary>
        /// <param name="sortCode">Scm_Base_Info中的sortCode</param>
        public static string returnScm_Base_InfoBySort_Code(string sortCode)
        {
            // Single quotes are doubled and null becomes empty, so "a'b" yields " and sortcode =
            // 'a''b'". Only SQL text is returned; nothing runs.
            string sql = SqlCollection.returnScm_Base_InfoByAllCondition(string.Format(" and sortcode = '{0}'", (sortCode ?? "").Replace("'", "''")));

            return sql;
        }

        #endregion


        /* ********************************************************************************
        *  返回本机IpAddress地址数据
        *  时间：2014年7月17日 
        * 
        *  *******************************************************************************/

        #region 返回本机IpAddress地址数据

        /// <summary>
        /// 返回本机的IpAddress地址
        /// </summary>
        /// <returns>255.255.255.255</returns>
        public static List<string> returnLocalComputerIpAddress()
        {
            List<string> list = new List<string>();

            try
            {
                // Any failure while resolving the host is swallowed and leaves an empty list.
                System.Net.IPAddress[] ips = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName()).AddressList;
                foreach (System.Net.IPAddress ip in ips)
                {
                    list.Add(ip.ToString());
                }

            }
            catch (Exception ex)
            {
            }

            return list;
        }

        #endregion

        /// <summary>
        /// 返回某列的值
        /// </summary>
        /// <param name="dsSource">数据</param>
        /// <param name="columnName">列名</param>
        /// <returns>数据</returns>
        public static object returnColumnValueFromDsByColumnName(DataSet dsSource, string columnName)
        {
            try
            {
                // No table or no rows gives "" rather than DBNull or an exception.
                if (!isDataSetDataFoundCheck(dsSource))
                    return "";

                // Only the first row is read; a missing column throws, and the exception is
                // rethrown.
                return dsSource.Tables[0].Rows[0][columnName.ToUpper()];
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 将数据源整理为小到大的数据集
        /// </summary>
        /// <param name="dsSource">数据源</param>
        /// <param name="sortColumn">排序列</param>
        /// <returns>数据集</returns>
        public static DataSet returnDsByAscOrderFromSourceDataSet(DataSet dsSource, string sortColumn)
        {
            // A null or table-less source yields this empty DataSet with no tables.
            DataSet ds = new DataSet();

            try
            {
                ///
                /// 对数据集进行排序处理
                /// 
                if (dsSource != null && dsSource.Tables.Count > 0)
                {
                    // With no rows, Clone returns the schema of every table but no data.
                    if (dsSource.Tables[0].Rows.Count == 0)
                        ds = dsSource.Clone();
                    else
                    {
                        // Only the first table is sorted and copied; any further tables are
                        // dropped.
                        DataView dv = new DataView(dsSource.Tables[0]);

                        // The column name is uppercased, and ToTable then copies the rows in this
                        // sort order into a new table.
                        dv.Sort = string.Format("{0} asc", sortColumn.ToUpper());

                        ds.Clear();

                        ds.Tables.Add(dv.ToTable());
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 将数据源整理为大到小的数据集
        /// </summary>
        /// <param name="dsSource">数据源</param>
        /// <param name="sortColumn">排序列</param>
        /// <returns>数据集</returns>
        public static DataSet returnDsByDescOrderFromSourceDataSet(DataSet dsSource, string sortColumn)
        {
            DataSet ds = new DataSet();

            try
            {
                ///
                /// 对数据集进行排序处理
                /// 
                if (dsSource != null && dsSource.Tables.Count > 0)
                {
                    if (dsSource.Tables[0].Rows.Count == 0)
                        ds = dsSource.Clone();
                    else
                    {
                        DataView dv = new DataView(dsSource.Tables[0]);

                        // Same as the ascending version except for "desc".
                        dv.Sort = string.Format("{0} desc", sortColumn.ToUpper());

                        ds.Clear();

                        ds.Tables.Add(dv.ToTable());
                    }
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return ds;
        }

        /// <summary>
        /// 返回列值条件
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string returnSqlWhereConditionByColumnListAndColumnName(ArrayList list, string columnName)
        {
            string str_condition = "";

            // A null or empty list gives "", which adds no filter at all rather than matching
            // nothing.
            if (list == null)
                return str_condition;

            if (list.Count == 0)
                return str_condition;

            foreach (string str in list)
            {
                // Values have quotes doubled, but the column name is inserted as is. Each element
                // must be a string or the foreach cast throws.
                str_condition += string.Format("{0} = '{1}' or ", columnName, (str ?? "").Replace("'", "''"));
            }

            // Closes the trailing "or" with a false term: the list {"A","B"} on heatno gives " and
            // ( heatno = 'A' or heatno = 'B' or  1 = 2 ) ".
            str_condition += " 1 = 2";

            str_condition = " and ( " + str_condition + " ) ";

            return str_condition;
        }

        /// <summary>
        /// 是否为NULL及0
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool isNullOrEmptyDataSetCheck(DataSet ds)
        {
            try
            {
                // True for any non-null DataSet with at least one table, even if that table has no
                // rows.
                return ds != null && ds.Tables.Count > 0;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 是否返回了数据
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool isDataSetDataFoundCheck(DataSet ds)
        {
            try
            {
                // A null DataSet or one without tables throws inside the try and yields false.
                return ds.Tables[0].Rows.Count > 0;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 字符转化
        /// </summary>
        /// <param name="strSource">原始字符</param>
        /// <param name="list">参数</param>
        /// <returns></returns>
        public static string stringFormat(string strSource, ArrayList list)
        {
            string str = strSource;

            try
            {
                //这个循环超有用定要理解
                for (int i = 0; i < list.Count; i++)
                {
                    // Each "{i}" is replaced in turn, e.g. "{0}-{1}" with ["a","b"] gives "a-b". A
                    // value containing a later marker such as "{1}" is replaced again. A null list
                    // or null element stops the loop, the catch discards the error, and the partly
                    // replaced text is returned.
                    str = str.Replace("{" + i + "}", list[i].ToString());
                }

            }
            catch (Exception ex)
            {

            }

            return str;
        }

    }
}
