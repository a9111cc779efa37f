/*
 * Turns a DbCommandType into an IDbCommand by creating a new factory for that type and asking it
 * for a command, so each call gets a fresh factory and command.
 */
namespace Core.Mes.Client.Common.LgDbMgt
{
    public enum DbCommandType
    {
        /// <summary>
        /// Being 0, Ejgz is the enum's default value, so an unset DbCommandType selects it.
        /// </summary>
        Ejgz = 0,
        TqMes = 1
    }
    /// <summary>
    /// DB命令生成工厂
    /// </summary>
    public class DbCommandFactory 
    {
        /// <summary>
        /// 根据不同的数据库请求类型生成相应的DB命令
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IDbCommand createDbCommand(DbCommandType type)
        {
            IDbCommand cmd = null;
            switch (type)
            { 
                case DbCommandType.Ejgz:
                    cmd = new DbLgEjgzFactory().createDbCommand();
                    break;
                case DbCommandType.TqMes:
                    cmd = new DbLg3qMesFactory().createDbCommand();
                    break;
                // An integer cast to DbCommandType that is neither 0 nor 1 lands here and gets an
                // Ejgz command, so the result is never null.
                default:
                    cmd = new DbLgEjgzFactory().createDbCommand();
                    break;
            }

            return cmd;
        }
        /// <summary>
        /// 生成默认类型的DB命令
        /// </summary>
        /// <returns></returns>
        public static IDbCommand createDbCommand()
        {
            return new DbLgEjgzFactory().createDbCommand();
        }
    }
}
