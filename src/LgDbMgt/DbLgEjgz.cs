/*
 * Runs SQL from a DbClientParam through a new FrmBase that carries the param's OpeBase.
 * ExecuteReader builds a query CoreClientParam and returns its table inside a DataSet.
 * ExecuteNonQuery builds an execute CoreClientParam and returns text.
 */
using System;
using System.Data;
using CoreFS.CA06;
namespace Core.Mes.Client.Common.LgDbMgt
{
    class DbLgEjgz : IDbCommand
    {
        #region IDbCommand 成员

        public DataSet ExecuteReader(DbClientParam param)
        {
            DataSet dsResult = new DataSet();
            try
            {
                FrmBase fb = new FrmBase();
                fb.ob = param.ob;
                DataTable dtResult = new DataTable();
                CoreClientParam ccp = CoreClientParamMgt.ReturnCoreClientParamForQuery(param.sqlStr, dtResult);
                fb.ExecuteQueryToDataTable(ccp, CoreInvokeType.Void);
                // A nonzero ReturnCode becomes an exception carrying ReturnInfo, so a caller gets
                // either the data or a throw.
                if (ccp.ReturnCode != 0)
                    throw new Exception(ccp.ReturnInfo);
                dsResult.Tables.Add(dtResult);
            }
            catch
            {
                throw;
            }
            return dsResult;
        }

        public string ExecuteNonQuery(DbClientParam param)
        {
            try
            {
                FrmBase fb = new FrmBase();
                fb.ob = param.ob;
                CoreClientParam cp = CoreClientParamMgt.ReturnCoreClientParamForExecuteNoQuery(param.sqlStr);

                // Nothing is thrown out of this method. An exception from the call or from the
                // setup before it comes back as its message, and success comes back as ReturnInfo.
                // The result is always a string, and ReturnCode is not checked here.
                try
                {
                    fb.ExecuteNonQuery(cp, CoreInvokeType.Void);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }

                return cp.ReturnInfo.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion
    }
}
