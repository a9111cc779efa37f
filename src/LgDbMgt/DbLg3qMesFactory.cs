namespace Core.Mes.Client.Common.LgDbMgt
{
    /// <summary>
    /// mes数据库访问工厂
    /// </summary>
    internal class DbLg3qMesFactory : IDbFactory
    {
        /// <summary>
        /// 创建相应的DB命令
        /// </summary>
        /// <returns></returns>
        public IDbCommand createDbCommand()
        {
            // A new DbLg3qMes on every call, so instances are never shared.
            return new DbLg3qMes();
        }
    }
}
