namespace Core.Mes.Client.Common.LgDbMgt
{
    /// <summary>
    /// DB命令生成工厂接口
    /// </summary>
    public interface IDbFactory
    {
        /// <summary>
        /// 创建DB命令
        /// </summary>
        /// <returns>DB命令</returns>
        IDbCommand createDbCommand();

    }
}
