/*
 * Does for a 12-column record what Store_Emp_Par does: it keeps typed SqlParameter fields per
 * instance. getAllPara() returns all 12 with @id first, and getUpdatePara() returns the other 11.
 * Static helpers each open a SqlConnection from the given string, run one stored procedure and
 * close the connection in finally. Callers fill Value on the fields, pick an array and pass it
 * with a procedure name; the parameter objects are the only state the calls share.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

/*
 * Store_Empcredit 参数()类
 */
public class Store_Empcredit_Par
{
		/// <summary>
		/// Each field starts with a name and type but a null Value. A null Value is left out of the
		/// procedure call, so any field never set falls back to the procedure's default for it.
		/// </summary>
		public SqlParameter id =new SqlParameter("@id",SqlDbType.Int); 
		public SqlParameter guid =new SqlParameter("@guid",SqlDbType.VarChar); 
		public SqlParameter inputempid =new SqlParameter("@inputempid",SqlDbType.Int); 
		public SqlParameter inputtime =new SqlParameter("@inputtime",SqlDbType.DateTime); 
		public SqlParameter modifytime =new SqlParameter("@modifytime",SqlDbType.DateTime); 
		public SqlParameter modifyempid =new SqlParameter("@modifyempid",SqlDbType.Int); 
		public SqlParameter isaction =new SqlParameter("@isaction",SqlDbType.Int); 
		public SqlParameter empid =new SqlParameter("@empid",SqlDbType.Int); 
		public SqlParameter empcode =new SqlParameter("@empcode",SqlDbType.VarChar); 
		public SqlParameter empgettime =new SqlParameter("@empgettime",SqlDbType.DateTime); 
		public SqlParameter empgettitle =new SqlParameter("@empgettitle",SqlDbType.VarChar); 
		public SqlParameter awardunits =new SqlParameter("@awardunits",SqlDbType.VarChar); 
		/// <summary>
		/// Adds nothing beyond the field initializers, so each instance owns separate parameter
		/// objects.
		/// </summary>
		public Store_Empcredit_Par()
		{
		}

		/*
		 * 获取Store_Empcredit的所有参数
		 */
		public SqlParameter[] getAllPara()
		{
			// The array holds the field objects themselves, so values set after this call are
			// still sent. Each object can be attached to only one command, so hand an instance's
			// arrays to a single helper call.
			SqlParameter[] sqlPara = {
		                             	id,
		                             	guid,
		                             	inputempid,
		                             	inputtime,
		                             	modifytime,
		                             	modifyempid,
		                             	isaction,
		                             	empid,
		                             	empcode,
		                             	empgettime,
		                             	empgettitle,
		                             	awardunits};
			return sqlPara;
		}
		
		/*
		 * 返回Store_Empcredit实体的更新参数数组
		 */
		public SqlParameter[] getUpdatePara()
		{
			// Drops @id, leaving 11 entries; index 0 is guid here but id in getAllPara, so code
			// that indexes into these arrays must know which one it holds.
			SqlParameter[] sqlPara = {
					                 	guid,
					                 	inputempid,
					                 	inputtime,
					                 	modifytime,
					                 	modifyempid,
					                 	isaction,
					                 	empid,
					                 	empcode,
					                 	empgettime,
					                 	empgettitle,
					                 	awardunits};
			return sqlPara;
		}
		
		
		
		
		
		/*-----------数据库操作类---------------*/
		
		public static DataSet query(String strProc,SqlParameter[] par,string strCn)
		{
			// A null strCn gets past the constructor and throws NullReferenceException at Trim,
			// which the SqlException catch lets through.
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					// The result for an empty connection string is null, not an empty DataSet.
					return null;
				}
				
				SqlCommand sqlComm = new SqlCommand();
	
				//检查连接是否已打开
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}
				conn.Open();
				sqlComm.Connection = conn;
				sqlComm.CommandText = strProc;
				sqlComm.CommandType = CommandType.StoredProcedure;
				sqlComm.Parameters.AddRange(par);

				SqlDataAdapter sqlDap = new SqlDataAdapter();
				sqlDap.SelectCommand = sqlComm;
				DataSet ds = new DataSet();
				// The connection was opened above, so Fill leaves it open for the finally block to
				// close; each result set the procedure returns becomes one table in ds.
				sqlDap.Fill(ds);

				return ds;
			}
			catch (SqlException exp)
			{
	
				throw exp;

			}
			finally
			{
				//关闭连接
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}

			}
		}
	
		/// <summary>
		/// Sends no parameters at all, so SQL Server rejects the call if the procedure declares any
		/// without a default.
		/// </summary>
		public static DataSet query(String strProc,string strCn)
		{
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					return null;
				}
				
				SqlCommand sqlComm = new SqlCommand();
	
				//检查连接是否已打开
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}
				conn.Open();
				sqlComm.Connection = conn;
				sqlComm.CommandText = strProc;
				sqlComm.CommandType = CommandType.StoredProcedure;

				SqlDataAdapter sqlDap = new SqlDataAdapter();
				sqlDap.SelectCommand = sqlComm;
				DataSet ds = new DataSet();
				sqlDap.Fill(ds);

				return ds;
			}
			catch (SqlException exp)
			{
	
				throw exp;

			}
			finally
			{
				//关闭连接
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}

			}
		}
		
		
		/// <summary>
		/// insert, update and delete differ only in name. Each returns ExecuteNonQuery's count, or
		/// -1 for an empty connection string, and ExecuteNonQuery itself also returns -1 when the
		/// procedure uses SET NOCOUNT ON.
		/// </summary>
		public static int insert(String strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					return -1;
				}
				
				SqlCommand sqlComm = new SqlCommand();
	
				//检查连接是否已打开
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}
				conn.Open();
				sqlComm.Connection = conn;
				sqlComm.CommandText = strProc;
				sqlComm.CommandType = CommandType.StoredProcedure;
				sqlComm.Parameters.AddRange(par);

				int i = sqlComm.ExecuteNonQuery();
				// On success this close makes the finally check a no-op.
				conn.Close();

				return i;
			}
			catch (SqlException exp)
			{
	
				throw exp;

			}
			finally
			{
				//关闭连接
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}

			}

		}
	
		public static int update(String strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					return -1;
				}
				
				SqlCommand sqlComm = new SqlCommand();
	
				//检查连接是否已打开
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}
				conn.Open();
				sqlComm.Connection = conn;
				sqlComm.CommandText = strProc;
				sqlComm.CommandType = CommandType.StoredProcedure;
				sqlComm.Parameters.AddRange(par);

				int i = sqlComm.ExecuteNonQuery();
				conn.Close();

				return i;


			}
			catch (SqlException exp)
			{
	
				throw exp;

			}
			finally
			{
				//关闭连接
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}

			}

		}

		public static int delete(String strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					return -1;
				}
				
				SqlCommand sqlComm = new SqlCommand();
	
				//检查连接是否已打开
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}
				conn.Open();
				sqlComm.Connection = conn;
				sqlComm.CommandText = strProc;
				sqlComm.CommandType = CommandType.StoredProcedure;
				// par must contain only parameters the procedure declares; an extra one such as
				// @awardunits sent to a procedure without it makes SQL Server reject the call.
				sqlComm.Parameters.AddRange(par);
				int i = sqlComm.ExecuteNonQuery();
				conn.Close();

				return i;


			}
			catch (SqlException exp)
			{
	
				throw exp;

			}
			finally
			{
				//关闭连接
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}

			}


		}

}
