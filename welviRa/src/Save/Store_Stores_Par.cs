/*
 * Keeps eleven typed SqlParameter fields for one record and runs named stored procedures with
 * them. Values are assigned to the fields, getAllPara or getUpdatePara turns them into an array,
 * and the array is passed to a static method with a procedure name and a connection string. Each
 * static method uses its own connection, opened before the command runs and closed in finally, so
 * calls share no state other than the parameter objects passed in. query returns a DataSet or
 * null, and insert, update and delete return an affected-row count or -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Save
{
	/// <summary>
	/// Store_Stores_Par 的摘要说明。
	/// </summary>
	public class Store_Stores_Par
	{
		/// <summary>
		/// Sent only by getAllPara; getUpdatePara omits it.
		/// </summary>
		public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);

		public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);

		public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
       
		public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);

		public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);

		public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);

		public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);

        /// <summary>
        /// VarChar with no Size set, so the size comes from the string assigned to Value.
        /// </summary>
        public SqlParameter storename = new SqlParameter("@storename", SqlDbType.VarChar);

		public SqlParameter remark = new SqlParameter("@remark", SqlDbType.VarChar);

        /// <summary>
        /// mktime and closetime are SqlDbType.DateTime like the audit times, so each Value must
        /// fall between 1753-01-01 and 9999-12-31 or execution fails.
        /// </summary>
        public SqlParameter mktime = new SqlParameter("@mktime", SqlDbType.DateTime);

        public SqlParameter closetime = new SqlParameter("@closetime", SqlDbType.DateTime);



		#region  构造方法
		
		/// <summary>
		/// 构造方法
		/// </summary>
		public Store_Stores_Par()
		{
		}
	
		#endregion


		#region 取参数

		/// <summary>
		/// 取全部参数
		/// </summary>
		/// <returns>全部参数</returns>
		public SqlParameter[] getAllPara()
		{
            // All eleven parameters. The entries are the field objects, not copies, so a Value set
            // after this call is still sent.
            SqlParameter[] sp_para = {	
										 this.id,	
										 this.guid,
          								 this.inputempid,
                                         this.inputtime,
                                         this.modifyempid,
                                         this.modifytime,
                                         this.isaction,
                                         this.storename,
                                         this.remark,
                                         this.mktime,
                                         this.closetime

        							  };
					
			return sp_para;
		}

		/// <summary>
		/// 取用于修改的参数
		/// </summary>
		/// <returns>修改参数</returns>
		public SqlParameter[] getUpdatePara()
		{
            // Ten entries, everything except @id; a procedure that needs @id and has no default
            // for it fails with a missing-parameter error.
            SqlParameter[] sp_up_para = {
											
											this.guid,
											this.inputempid,
											this.inputtime,
											this.modifyempid,
											this.modifytime,
											this.isaction,
											this.storename,
											this.remark,
                                            this.mktime,
                                            this.closetime
									  };
			
		    	// Order does not matter to SQL Server here, because stored-procedure parameters
		    	// are passed by name.
		    	return sp_up_para;
		}



		#endregion



		#region 动态方法

		/// <summary>
		/// 查询，带参数
		/// </summary>
		/// <param name="strProc"></param>
		/// <param name="par"></param>
		/// <param name="strCn"></param>
		/// <returns></returns>
		public static DataSet query(String strProc, 
			                        SqlParameter[] par,
			                        String strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				// Blank or whitespace-only strings return null before any connection attempt,
				// whereas a null strCn throws NullReferenceException at Trim.
				if( strCn.Trim() == "") 
					return null;

				SqlCommand cmd = new SqlCommand();

				if( cn.State == ConnectionState.Open )	//如果连接已经打开则先关闭
					cn.Close();
				cn.Open();

				cmd.Connection  = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);

				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				DataSet ds = new DataSet();
				da.Fill(ds);
				// The DataSet holds one DataTable per result set, and a procedure that returns
				// none gives an empty DataSet.
				return ds;
			}
			catch (SqlException ex)
			{
				// Only SqlException is handled, and only to rethrow it; the connection is still
				// closed by finally.
				throw ex;
			}
			finally
			{
				if( cn.State == ConnectionState.Open )
					cn.Close();
			}
		}


		/// <summary>
		/// 查询，不带参数
		/// </summary>
		/// <param name="strProc"></param>
		/// <param name="strCn"></param>
		/// <returns></returns>
		public static DataSet query(string strProc, string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				if( strCn.Trim() == "") 
					return null;

				// No parameters are added, so this overload fits procedures that have no
				// parameters or only optional ones.
				SqlCommand cmd = new SqlCommand();
				if( cn.State == ConnectionState.Open )
					cn.Close();

				cn.Open();

				cmd.Connection  = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				DataSet ds = new DataSet();
				da.Fill(ds);
				return ds;
			}
			catch (SqlException ex)
			{
				throw ex;
			}
			finally
			{
				if( cn.State == ConnectionState.Open )
					cn.Close();
			}			
		}

		#endregion


		#region 执行插入语句

		/// <summary>
		/// 执行插入语句
		/// </summary>
		/// <param name="strProc">插入存储过程名称</param>
		/// <param name="par">插入用参数</param>
		/// <param name="strCn">连接字符串</param>
		/// <returns>改变的行数</returns>
		public static int insert(String strProc, 
			                     SqlParameter[] par,
			                     String strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				// -1 signals a blank connection string, though ExecuteNonQuery can return the same
				// value.
				if( strCn.Trim() == "") 
					return -1;

				SqlCommand cmd = new SqlCommand();

				if( cn.State == ConnectionState.Open )	//如果连接已经打开则先关闭
					cn.Close();
				cn.Open();

				cmd.Connection  = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);

				// The affected-row count reported by the server, for example 1 for one inserted
				// row.
				int ret=	cmd.ExecuteNonQuery();
				// Closes explicitly before returning, so finally then sees Closed and does
				// nothing.
				cn.Close();
				return ret;
			}
			catch (SqlException ex)
			{
				throw ex;
			}
			finally
			{
				if( cn.State == ConnectionState.Open )
					cn.Close();
			}
		}
		
		#endregion


		#region 执行修改语句

		/// <summary>
		/// 执行修改语句
		/// </summary>
		/// <param name="strProc">修改存储过程名称</param>
		/// <param name="par">修改用参数</param>
		/// <param name="strCn">连接字符串</param>
		/// <returns>改变的行数</returns>
		public static int update(string strProc, 
			                     SqlParameter[] par,
			                     string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				// update runs the same steps as insert and returns under the same rules.
				if( strCn.Trim() == "") 
					return -1;

				SqlCommand cmd = new SqlCommand();
				if( cn.State == ConnectionState.Open )
					cn.Close();

				cn.Open();

				cmd.Connection  = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);

				int ret=	cmd.ExecuteNonQuery();
				cn.Close();
				return ret;
			}
			catch (SqlException ex)
			{
				throw ex;
			}
			finally
			{
				if( cn.State == ConnectionState.Open )
					cn.Close();
			}
		}

		#endregion


		#region 执行删除语句

		/// <summary>
		/// 执行删除语句
		/// </summary>
		/// <param name="strProc">删除存储过程名称</param>
		/// <param name="par">删除用参数</param>
		/// <param name="strCn">连接字符串</param>
		/// <returns>改变的行数</returns>
		public static int delete(string strProc,
								 SqlParameter[] par, 
			                     string strCn)
		{
					  
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				// delete too mirrors insert, returning -1 for a blank string and otherwise the
				// affected-row count.
				if( strCn.Trim() == "") 
					return -1;

				SqlCommand cmd = new SqlCommand();
				if( cn.State == ConnectionState.Open )
					cn.Close();

				cn.Open();

				cmd.Connection  = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);

				int ret=	cmd.ExecuteNonQuery();
				cn.Close();
				return ret;
			}
			catch (SqlException ex)
			{
				throw ex;
			}
			finally
			{
				if( cn.State == ConnectionState.Open )
					cn.Close();
			}
		}

		#endregion
	}
}
