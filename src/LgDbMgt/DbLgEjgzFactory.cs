namespace Core.Mes.Client.Common.LgDbMgt
{
    /// <summary>
    /// 委托技术DB命令生成工厂
    /// </summary>
    internal class DbLgEjgzFactory : IDbFactory
    {
        /// <summary>
        /// 创建相应的DB命令
        /// </summary>
        /// <returns>创建的DB命令</returns>
        public IDbCommand createDbCommand()
        {
            // A new DbLgEjgz on every call; nothing is cached or shared.
            return new DbLgEjgz();
        }
    }
}
