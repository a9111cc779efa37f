using System.Data;

namespace Core.Mes.Client.Common.LgDbMgt
{
    /// <summary>
    /// DB命令接口
    /// </summary>
    public interface IDbCommand
    {
        /// <summary>
        /// 读取数据
        /// </summary>
        DataSet ExecuteReader(DbClientParam param);
        /// <summary>
        /// 无返回结果
        /// </summary>
        string ExecuteNonQuery(DbClientParam param);
    }
}
