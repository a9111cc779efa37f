/*
 * Bundles a SQL text, a condition text and an OpeBase object into one value that can be passed
 * around. Each field is a plain read/write property. The text fields start as empty strings and ob
 * starts as null, so a constructor that omits one keeps that default.
 */
using CoreFS.CA06;

namespace Core.Mes.Client.Common
{
    public class ClientParam
    {
        private string _sqlStr = "";
        private OpeBase _ob = null;
        private string _sqlCondition = "";

        public ClientParam(string sqlStr, OpeBase ob) 
        {
            _sqlStr = sqlStr;
            _ob = ob;
        }

        public ClientParam(OpeBase ob) 
        {
            _ob = ob;
        }

        public ClientParam(string sqlStr, string sqlConditon,OpeBase ob)
        {
            _sqlStr = sqlStr;
            _ob = ob;
            _sqlCondition = sqlConditon;
        }

        public string sqlCondition
        {
            get { return _sqlCondition; }
            set { _sqlCondition = value; }
        }

        public string sqlStr
        {
            get { return _sqlStr; }
            set { _sqlStr = value; }
        }

        public OpeBase ob
        {
            get { return _ob; }
            set { _ob = value; }
        }
    }

}
