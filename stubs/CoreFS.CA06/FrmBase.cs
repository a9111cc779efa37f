// Stand-in for CoreFS.CA06's FrmBase, the MES client's base form: hands each request to the
// server class that ServerName names, by reflection, in this process.
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace CoreFS.CA06
{
    public class FrmBase : Form
    {
        public OpeBase ob;

        public string Key = "";

        public void ExecuteQueryToDataTable(CoreClientParam param, CoreInvokeType invokeType)
        {
            DataTable dt = CallServer(param) as DataTable;
            if (dt != null && param.SourceDataTable != null)
                param.SourceDataTable.Load(dt.CreateDataReader());
        }

        public void ExecuteNonQuery(CoreClientParam param, CoreInvokeType invokeType)
        {
            CallServer(param);
        }

        private object CallServer(CoreClientParam param)
        {
            try
            {
                Type type = Assembly.Load(param.ServerName.Substring(0, param.ServerName.LastIndexOf('.'))).GetType(param.ServerName, true);
                MethodInfo method = type.GetMethod(param.MethodName);
                if (method == null)
                    throw new MissingMethodException(param.ServerName, param.MethodName);
                object result = method.Invoke(Activator.CreateInstance(type, ob), param.ServerParams);
                param.ReturnCode = 0;
                param.ReturnInfo = "";
                return result;
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                param.ReturnCode = -1;
                param.ReturnInfo = ex.Message;
                if (param.IfShowErrMsg)
                    Console.Error.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
