/*
 * Collects one typed SqlParameter per column of a record and runs named stored procedures against
 * SQL Server with them. A caller sets each field's Value, takes the array from getAllPara or
 * getUpdatePara, and passes it to one of the static methods along with a procedure name and a
 * connection string. Each static method opens its own SqlConnection from that string, binds the
 * array to a StoredProcedure command, executes it and closes the connection in finally, so no
 * connection is shared between calls. query returns the filled DataSet, while insert, update and
 * delete return ExecuteNonQuery's count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Save
{
	/// <summary>
	/// Store_ISBDEL_Par 的摘要说明。
	/// </summary>
	public class Store_ISBDEL_Par
	{
        /// <summary>
        /// Parameters are created without a Value. One left null is sent as not supplied, so the
        /// procedure either uses its default or fails; to pass SQL NULL, set DBNull.Value instead.
        /// </summary>
        public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
       
        public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);

        public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);

        public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);

        public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);

        public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);

        public SqlParameter isbcode = new SqlParameter("@isbcode", SqlDbType.VarChar);

        public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.Int);

        public SqlParameter storeid = new SqlParameter("@storeid", SqlDbType.Int);

        public SqlParameter isbstate = new SqlParameter("@isbstate", SqlDbType.Int);

        public SqlParameter remarke = new SqlParameter("@remarke", SqlDbType.VarChar);

        public SqlParameter isOsbtui = new SqlParameter("@isOsbtui", SqlDbType.Int);

        public SqlParameter osbcodetui = new SqlParameter("@osbcodetui", SqlDbType.VarChar);

        public SqlParameter shallrefund = new SqlParameter("@shallrefund", SqlDbType.Decimal);

        public SqlParameter actualrefund = new SqlParameter("@actualrefund", SqlDbType.Decimal);

        public SqlParameter moneytype = new SqlParameter("@moneytype", SqlDbType.VarChar);


		#region  构造方法
		
		/// <summary>
		/// 构造方法
		/// </summary>
		public Store_ISBDEL_Par()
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
            // Unlike the other fifteen entries, @guid is a new SqlParameter built from
            // Guid.NewGuid(). The guid field is therefore ignored, and each call yields a
            // different 36-character string whose type is inferred from the string value rather
            // than set to VarChar.
            SqlParameter[] sp_para = {	
										 new SqlParameter("@guid",System.Guid.NewGuid().ToString()),
          								 this.inputempid,
                                         this.inputtime,
                                         this.modifytime,
                                         this.modifyempid,
                                         this.isaction,
                                         this.isbcode,
                                         this.customerid,
                                         this.storeid,
                                         this.isbstate,
                                         this.remarke,
                                         this.isOsbtui,
                                         this.osbcodetui,
                                         this.shallrefund,
                                         this.actualrefund,
                                        this.moneytype
        							  };
					
			// The other entries are the field objects themselves, so a Value changed after this
			// call still reaches the command.
			return sp_para;
		}

		/// <summary>
		/// 取用于修改的参数
		/// </summary>
		/// <returns>修改参数</returns>
		public SqlParameter[] getUpdatePara()
		{
            // Builds the same sixteen parameters as getAllPara, except that @guid is this.guid.
            // The procedure therefore receives the key the caller set in this.guid.
            SqlParameter[] sp_up_para = {
                                           this.guid,
                                            this.inputempid,
                                            this.inputtime,
                                            this.modifytime,
                                            this.modifyempid,
                                            this.isaction,
                                            this.isbcode,
                                            this.customerid,
                                            this.storeid,
                                            this.isbstate,
                                            this.remarke,
                                            this.isOsbtui,
                                            this.osbcodetui,
                                            this.shallrefund,
                                            this.actualrefund,
                                           this.moneytype
                                        };
			
		    	// With CommandType.StoredProcedure the parameters are matched to the procedure by
		    	// name, so the order of this array carries no meaning for the call.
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
			// The connection is created before the emptiness check. A null strCn makes
			// strCn.Trim() throw NullReferenceException, which the SqlException handler does not
			// catch.
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				// A blank or whitespace-only connection string returns null without touching the
				// database, so callers must check for null before reading tables.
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
				// Because the connection is already open, Fill leaves it open. Each result set
				// becomes one DataTable, named Table, Table1 and so on.
				da.Fill(ds);
				return ds;
			}
			catch (SqlException ex)
			{
				// Only SqlException is caught, and it is rethrown to the caller; finally still
				// runs either way.
				throw ex;
			}
			finally
			{
				// Closes the connection on every exit path, including the early null return and
				// any thrown exception.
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
			// Follows the same steps as the parameterised overload but adds no parameters, so it
			// suits only procedures that take none or have defaults for all of them.
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				if( strCn.Trim() == "") 
					return null;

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
				// Returns -1 for a blank connection string. ExecuteNonQuery also returns -1 when
				// the procedure reports no row counts, so the two cases share one value.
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

				// Returns the rows affected as reported by the server, for example 1 when the
				// procedure inserts one row.
				int ret=	cmd.ExecuteNonQuery();
				// Closing here means the finally check sees Closed and does not close again.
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
				// update differs from insert only in its name; the -1 and null-handling rules are
				// the same.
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
				// delete also follows insert step for step, returning the server's affected-row
				// count, or -1 for a blank string.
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
