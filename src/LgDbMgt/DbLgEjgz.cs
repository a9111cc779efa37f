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
                dsResult.Tables.Add(dtResult);
            }
            catch
            {
            }
            return dsResult;
        }

        public string ExecuteNonQuery(DbClientParam param)
        {
            string rstr = "";
            try
            {
                FrmBase fb = new FrmBase();
                fb.ob = param.ob;
                CoreClientParam cp = CoreClientParamMgt.ReturnCoreClientParamForExecuteNoQuery(param.sqlStr);

                try
                {
                    fb.ExecuteNonQuery(cp, CoreInvokeType.Void);
                }
                catch
                {
                }

                rstr = cp.ReturnInfo.ToString();
                return cp.ReturnInfo.ToString();
            }
            catch
            {
            }
            return rstr;
        }

        #endregion
    }
}
