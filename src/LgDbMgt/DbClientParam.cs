/*
 * Bundles the SQL text, an OpeBase and an optional object array for a database command. DbLgEjgz
 * reads only sqlStr and ob. The properties expose the fields directly, with no checks.
 */
using CoreFS.CA06;
namespace Core.Mes.Client.Common.LgDbMgt
{
    /// <summary>
    /// 数据库访问的四种主要参数
    /// </summary>
    public class DbClientParam
    {
        string _sqlStr;

        public string sqlStr
        {
            get { return _sqlStr; }
            set { _sqlStr = value; }
        }
        /// <summary>
        /// 当时时间的操作员操作类 
        /// </summary>
        OpeBase _ob;

        public OpeBase ob
        {
            get { return _ob; }
            set { _ob = value; }
        }
        /// <summary>
        /// 参数，如果后台采用存储过程，此参数将包含输出参数
        /// </summary>
        object[]   _param;

        public object[] param
        {
            get { return _param; }
            set { _param = value; }
        }


        /// <summary>
        ///构造方法 ,传递sql语句和操作类句柄，如果有输出参数，请采用下面的构造方法
        /// </summary>
        /// <param name="sqlStr">sql语句</param>
        /// <param name="ob">操作类</param>
        public DbClientParam(string   sqlStr,OpeBase ob)
        {
            _sqlStr = sqlStr;
            _ob = ob;
        }
        /// <summary>
        ///构造方法，传递sql语句，参数变量，操作类句柄，挪用存储过程时使用，
        /// </summary>
        /// <param name="sqlStr">sql语句</param>
        /// <param name="ob">操作类</param>
        /// <param name="param">参数变量</param>
        public DbClientParam(string sqlStr,OpeBase ob,object[] param)
        {
            _sqlStr = sqlStr;
            _ob = ob;
            _param = param;
           
        }
        /// <summary>
        /// Leaves all three fields null until the properties are set.
        /// </summary>
        public DbClientParam()
        {
        }

    }
}
