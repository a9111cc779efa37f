namespace Core.Mes.Client.Common
{
    using System;
    using System.Collections;
    using System.Data;

    using CoreFS.CA06;

    /// <summary>
    /// Client 에서 DB Query 를 Server 로 요청하기 위한 Client Param 생성 Class
    /// </summary>
    public class CoreClientParamMgt
    {

        /// <summary>
        /// ArrayList 를 Query 조건으로 하여 Client Parameter 생성
        /// </summary>
        /// <param name="array">조회조건</param>
        /// <param name="sqlList">Query문  배열</param>
        /// <param name="dt">Source DataTable</param>
        /// <returns>Query 선정 조건 Client Parmaeter 가 Return됨</returns>
        public static CoreClientParam ReturnCoreClientParamWithListConditionForQuery(ArrayList array, ArrayList sqlList, DataTable dt)
        {
            CoreClientParam cp = new CoreClientParam();
            object[] parms;
            // The server method takes its arguments by position, so the condition list must come
            // first and the query list second.
            parms = new object[2] {array, sqlList};

            // This overload always targets the fixed doQuery endpoint; use the overload that takes
            // serverName and methodName to route elsewhere.
            cp.ServerName = "Core.IxvoZa.Server.Common.ComDBQuery";
            cp.MethodName = "doQuery";
            cp.ServerParams = parms;
            cp.SourceDataTable = dt;
            return cp;
        }


        /// <summary>
        /// ArrayList 를 Query 조건으로 하여 Client Parameter 생성
        /// </summary>
        /// <param name="array">조회조건</param>
        /// <param name="sqlList">Query문  배열</param>
        /// <param name="dt">Source DataTable</param>
        /// <param name="serverName">System Call 이 Catch하는 Parameter를 가진 Server 명</param>
        /// <returns>Query 선정 조건 Client Parmaeter 가 Return됨</returns>
        public static CoreClientParam ReturnCoreClientParamWithListConditionForQuery(ArrayList array, ArrayList sqlList, ref DataTable dt, string serverName, string methodName)
        {
            CoreClientParam cp = new CoreClientParam();
            object[] parms;
            // The argument order matches the fixed overload, so both overloads can route to
            // servers that expect the same two-item layout.
            parms = new object[2] {array, sqlList};

            cp.ServerName = serverName;
            cp.MethodName = methodName;
            cp.ServerParams = parms;
            cp.SourceDataTable = dt;
            return cp;
        }



        /// <summary>
        /// 직접입력된 Query 문을 Client Parameter로 Return
        /// </summary>
        /// <param name="sqlStr">Query문 String</param>
        /// <param name="dt">Source DataTable</param>
        /// <returns>SqlStr을 Server Method의 parameter로 가지고 있는 CoreClientParam Instance Return</returns>
        public static CoreClientParam ReturnCoreClientParamForQuery(string sqlStr, DataTable dt)
        {
            CoreClientParam cp = new CoreClientParam();
            cp.ServerName = "Core.IxvoZa.Server.Common.ComDBExecute";
            cp.MethodName = "doSimpleQuery";
            // The whole query goes as one string argument; nothing is checked here, so a null or
            // empty sqlStr is passed through as is.
            cp.ServerParams = new object[1] {sqlStr};
            cp.SourceDataTable = dt;
            return cp;
        }

        /// <summary>
        /// 직접입력된 Query 문을 Client Parameter로 Return
        /// </summary>
        /// <param name="sqlStr">Query문 String</param>
        /// <param name="dt">Source DataTable</param>
        /// <param name="serverName">System Call 이 Catch하는 Parameter를 가진 Server 명</param>
        /// <returns>SqlStr을 Server Method의 parameter로 가지고 있는 CoreClientParam Instance Return</returns>
        public static CoreClientParam ReturnCoreClientParamForQuery(string serverName, string methodName, string sqlStr, DataTable dt)
        {
            CoreClientParam cp = new CoreClientParam();
            cp.ServerName = serverName;
            cp.MethodName = methodName;
            cp.ServerParams = new object[1] {sqlStr};
            cp.SourceDataTable = dt;
            return cp;
        }

        /// <summary>
        /// 직접입력된 Query 문을 Client Parameter로 Return
        /// </summary>
        /// <param name="sqlStr">Query문 String</param>
        /// <returns>SqlStr을 Server Method의 Parameter로 가지고 있는 CoreClientParam Instance Return</returns>
        public static CoreClientParam ReturnCoreClientParamForExecuteNoQuery(string sqlStr)
        {
            // This is the only builder here that sets no SourceDataTable, since an execute call
            // returns no rows to fill.
            CoreClientParam cp = new CoreClientParam();
            cp.ServerName = "Core.IxvoZa.Server.Common.ComDBExecute";
            // This must match the server method name exactly as written, spelling included.
            cp.MethodName = "ExcuteNoParameter";
            cp.ServerParams = new object[1] {sqlStr};
            return cp;
        }
    }
}
