// Stand-in for CoreFS.CA06, the MES client framework: the request that a form sends to the application server.
using System.Data;

namespace CoreFS.CA06
{
    public enum CoreInvokeType
    {
        Void,
        CLIENTINVOKE
    }

    public class CoreClientParam
    {
        public string ServerName;
        public string MethodName;
        public object[] ServerParams;
        public DataTable SourceDataTable;
        public string ReturnInfo = "";
        public int ReturnCode;
        public bool IfShowErrMsg = true;
    }

    /// <summary>
    /// The operator's session; here it names the SQLite file that the stand-in server works on.
    /// </summary>
    public class OpeBase
    {
        public OpeBase(string dataSource)
        {
            DataSource = dataSource;
        }

        public string DataSource { get; private set; }
    }
}
