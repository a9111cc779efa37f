/*
 * Wraps the inherited FrmBase calls ExecuteQueryToDataTable and ExecuteNonQuery. Each method fills
 * a new CoreClientParam with the server class name, the method name and a ServerParams array, then
 * runs it with CoreInvokeType.Void. It hands back a DataSet, the CoreClientParam itself, or
 * ReturnInfo or ReturnCode as text. ServerParams must match the server method's shape: either one
 * element (a string or an ArrayList) or a SQL id followed by an ArrayList, Hashtable or object
 * array. Only some overloads catch exceptions and return null with a message in strErr; the others
 * let exceptions propagate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CoreFS.CA06;
using System.Collections;

namespace Core.Mes.Client.Common
{
	/// <summary>
	/// 客户端操作服务器端方法的公共类
	/// </summary>
	public class CommonClientToServer:FrmBase
	{

		/// <summary>
		/// 执行Query方法，返回DataSet
		/// </summary>
		/// <param name="ServerName">类名</param>
		/// <param name="MethodName">方法名</param>
		/// <param name="ServerParams"></param>
		/// <param name="strErr"></param>
		/// <returns></returns>
		public DataSet ExecuteQueryFunctions(string ServerName,string MethodName,string ServerParams,out string strErr)
		{
			CoreClientParam ccp=new CoreClientParam();
			ccp.ServerName=ServerName;
			ccp.MethodName=MethodName;
			ccp.ServerParams=new object[]{ServerParams};			
				
			DataTable dt=new DataTable();
			ccp.SourceDataTable=dt;		
				
			// The DataTable assigned to SourceDataTable is the same instance later added to the
			// returned DataSet, so query rows reach the caller only through that table.
			this.ExecuteQueryToDataTable(ccp ,CoreInvokeType.Void);
			DataSet ds=new DataSet();
			ds.Tables.Add(dt);
			strErr=ccp.ReturnInfo;
			return ds;
		}
        public DataSet ExecuteQueryFunctions(string ServerName, string MethodName, ArrayList altParams, out string strErr)
        {
            try
            {
                CoreClientParam ccp = new CoreClientParam();
                ccp.ServerName = ServerName;
                ccp.MethodName = MethodName;
                ccp.ServerParams = new object[] { altParams };

                DataTable dt = new DataTable();
                ccp.SourceDataTable = dt;

                this.ExecuteQueryToDataTable(ccp, CoreInvokeType.Void);
                strErr = ccp.ReturnInfo;
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch
            {
                // Any exception turns into a null result with the method name in strErr, so
                // callers must check for null before reading the DataSet.
                strErr = MethodName + "方法查询数据异常！";
                return null;
            }
        }
			/// <summary>
			/// 执行Query方法，返回DataSet
			/// </summary>
			/// <param name="ServerName">类名</param>
			/// <param name="MethodName">方法名</param>
			/// <param name="strSqlID"></param>
			/// <param name="altParams"></param>
			/// <returns></returns>
			public DataSet ExecuteQueryFunctions(string ServerName,string MethodName,string strSqlID,ArrayList altParams)
		{
			CoreClientParam ccp=new CoreClientParam();
			ccp.ServerName=ServerName;
			ccp.MethodName=MethodName;
			ccp.ServerParams=new object[]{strSqlID,altParams};			
				
			DataTable dt=new DataTable();
			ccp.SourceDataTable=dt;		
			ccp.IfShowErrMsg=false;
			// This overload has no strErr, and IfShowErrMsg is false, so the caller gets only the
			// DataSet and never sees ReturnInfo.
			this.ExecuteQueryToDataTable(ccp ,CoreInvokeType.Void);
			DataSet ds=new DataSet();
			ds.Tables.Add(dt);
			return ds;
		}
		public CoreClientParam ExecuteClietnToServer(string ServerName,string MethodName,ArrayList altParams,out string strErr)
		{
			try
			{
				CoreClientParam ccp=new CoreClientParam();
				ccp.ServerName=ServerName;
				ccp.MethodName=MethodName;
				ccp.ServerParams=new object[]{altParams};			
				
				DataTable dt=new DataTable();
				ccp.SourceDataTable=dt;		
				ccp.IfShowErrMsg=false;
				// Runs as a non-query but returns the whole CoreClientParam, so the caller can
				// read ReturnCode and ReturnInfo directly.
				this.ExecuteNonQuery(ccp ,CoreInvokeType.Void);
				strErr=ccp.ReturnInfo;
				return ccp;
			}
			catch
			{
				strErr=MethodName+"方法查询数据异常！";
				return null;
			}
		}
        public CoreClientParam ExecuteQueryArrayList(string ServerName, string MethodName, ArrayList altParams, out string strErr)
        {
            try
            {
                CoreClientParam ccp = new CoreClientParam();
                ccp.ServerName = ServerName;
                ccp.MethodName = MethodName;
                ccp.ServerParams = new object[] { altParams };

                DataTable dt = new DataTable();
                ccp.SourceDataTable = dt;
                // Goes through ExecuteNonQuery just like ExecuteClietnToServer, except that
                // IfShowErrMsg is left unset.
                this.ExecuteNonQuery(ccp, CoreInvokeType.Void);
                strErr = ccp.ReturnInfo;
                return ccp;
            }
            catch
            {
                strErr = MethodName + "方法查询数据异常！";
                return null;
            }
        }
		/// <summary>
		/// 执行非Query方法
		/// </summary>
		/// <param name="ServerName">类名</param>
		/// <param name="MethodName">方法名</param>
		/// <param name="ServerParams"></param>
		/// <param name="strErr"></param>
		/// <returns></returns>
	
		public string NoQueryFunctions(string ServerName,string MethodName,ArrayList ServerParams,out string strErr)
		{
			CoreClientParam ccp=new CoreClientParam();
			ccp.ServerName=ServerName;
			ccp.MethodName=MethodName;
			ccp.ServerParams=new object[]{ServerParams};
			this.ExecuteNonQuery(ccp ,CoreInvokeType.Void);
			// strErr and the return value carry the same ReturnInfo text. ReturnInfo is converted
			// with ToString, so it must not be null.
			strErr=ccp.ReturnInfo.ToString();
			return ccp.ReturnInfo.ToString();
		}

		/// <summary>
		/// 执行存储过程
		/// </summary>
		/// <param name="strSqlID"></param>
		/// <param name="ht"></param>
		/// <param name="strErr"></param>
		/// <returns></returns>
		public string ExecuteProcedureFunctions(string ServerName,string MethodName,string strSqlID,Hashtable ht, out string strErr)
		{
			CoreClientParam ccp=new CoreClientParam();
			ccp.ServerName=ServerName;
			ccp.MethodName=MethodName;
			ccp.ServerParams=new object[]{strSqlID,ht};					
			this.ExecuteNonQuery(ccp ,CoreInvokeType.Void);
			strErr=ccp.ReturnInfo;
			// The result is ReturnCode as a string, and ReturnInfo comes back in strErr. The
			// Hashtable travels as the second ServerParams element, after the SQL id.
			return ccp.ReturnCode.ToString();
		}
        public CoreClientParam ExecuteProcedureFunctionsCCP(string ServerName, string MethodName, string strSqlID, Hashtable ht, out string strErr)
        {
            CoreClientParam ccp = new CoreClientParam();
            ccp.ServerName = ServerName;
            ccp.MethodName = MethodName;
            ccp.ServerParams = new object[] { strSqlID, ht };
            this.ExecuteNonQuery(ccp, CoreInvokeType.Void);
            strErr = ccp.ReturnInfo;
            // Makes the same call as the Hashtable overload above, but returns the CoreClientParam
            // so every return field stays available.
            return ccp;
        }
		public string ExecuteProcedureFunctions(string ServerName,string MethodName,string strSqlID,Object[] sArgs, out string strErr)
		{
			CoreClientParam ccp=new CoreClientParam();
			ccp.ServerName=ServerName;
			ccp.MethodName=MethodName;
			// Here the procedure arguments travel as an object array instead of a Hashtable.
			ccp.ServerParams=new object[]{strSqlID,sArgs};					
			this.ExecuteNonQuery(ccp ,CoreInvokeType.Void);
			strErr=ccp.ReturnInfo;
			return ccp.ReturnCode.ToString();
		}


		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CommonClientToServer
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(736, 479);
			this.Name = "CommonClientToServer";
			this.Load += new System.EventHandler(this.CommonClientToServer_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void CommonClientToServer_Load(object sender, System.EventArgs e)
		{
		
		}
		
	}
}
