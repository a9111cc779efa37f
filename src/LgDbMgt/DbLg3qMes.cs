/*
 * Implements IDbCommand without using a database: both methods ignore the parameter and return an
 * empty DataSet or empty string.
 */
using System.Data;

namespace Core.Mes.Client.Common.LgDbMgt
{
    /// <summary>
    /// mes数据库访问类
    /// </summary>
    internal class DbLg3qMes : IDbCommand
    {
        public DataSet ExecuteReader(DbClientParam param)
        {
            return new DataSet();
        }

        public string ExecuteNonQuery(DbClientParam param)
        {
            return "";
        }
    }
}
