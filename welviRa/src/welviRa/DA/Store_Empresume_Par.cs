/*
 * Pairs a set of named, typed SqlParameter fields, one per column including id, with static
 * helpers that run a stored procedure by name over a fresh SqlConnection. Callers set the fields'
 * Value, then take the fields as an array from getAllPara (all fourteen) or getUpdatePara
 * (thirteen, without id). They pass that array, a procedure name and a connection string to query,
 * insert, update or delete. Every helper opens and closes its own connection, so the only state
 * shared across calls is the SqlParameter objects held by an instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace welviRa.DA
{
	/// <summary>
	/// Store_Empresume_Par 的摘要说明。///
	/// ------------------------------------------------------------------------------
	/// 以下代码为模板生成的代码，在修改时请根据实际情况修改数据库字段类型和长度
	/// ------------------------------------------------------------------------------
	///</summary>	
	public class Store_Empresume_Par
	{
		/// <summary>
		/// id
		/// </summary>
		public SqlParameter id = new SqlParameter("@id",SqlDbType.Int);
		/// <summary>
		/// guid
		/// </summary>
		public SqlParameter guid = new SqlParameter("@guid",SqlDbType.VarChar);
		/// <summary>
		/// inputempid
		/// </summary>
		public SqlParameter inputempid = new SqlParameter("@inputempid",SqlDbType.Int);
		/// <summary>
		/// inputtime
		/// </summary>
		public SqlParameter inputtime = new SqlParameter("@inputtime",SqlDbType.DateTime);
		/// <summary>
		/// modifytime
		/// </summary>
		public SqlParameter modifytime = new SqlParameter("@modifytime",SqlDbType.DateTime);
		/// <summary>
		/// modifyempid
		/// </summary>
		public SqlParameter modifyempid = new SqlParameter("@modifyempid",SqlDbType.Int);
		/// <summary>
		/// isaction
		/// </summary>
		public SqlParameter isaction = new SqlParameter("@isaction",SqlDbType.VarChar);
		/// <summary>
		/// empid
		/// </summary>
		public SqlParameter empid = new SqlParameter("@empid",SqlDbType.Int);
		/// <summary>
		/// empcode
		/// </summary>
		public SqlParameter empcode = new SqlParameter("@empcode",SqlDbType.VarChar);
		/// <summary>
		/// empstarttime
		/// </summary>
		public SqlParameter empstarttime = new SqlParameter("@empstarttime",SqlDbType.DateTime);
		/// <summary>
		/// empfinishedtime
		/// </summary>
		public SqlParameter empfinishedtime = new SqlParameter("@empfinishedtime",SqlDbType.DateTime);
		/// <summary>
		/// empargueman
		/// </summary>
		public SqlParameter empargueman = new SqlParameter("@empargueman",SqlDbType.VarChar);
		/// <summary>
		/// unitsaddress
		/// </summary>
		public SqlParameter unitsaddress = new SqlParameter("@unitsaddress",SqlDbType.VarChar);
		/// <summary>
		/// oldduty
		/// </summary>
		public SqlParameter oldduty = new SqlParameter("@oldduty",SqlDbType.Int);
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Store_Empresume_Par()
		{
		}

		/// <summary>
		/// 获取sqlparameter数组,要求添加所有参数
		/// </summary>
		/// <returns></returns>
		public SqlParameter[] getAllPara()
		{
			// Gives fourteen parameters in declaration order. The array is new on each call but
			// holds the instance's own SqlParameter objects, so Value changes on the fields show
			// through.
			SqlParameter[] parameters = {
		                                    id,
		                                    guid,
		                                    inputempid,
		                                    inputtime,
		                                    modifytime,
		                                    modifyempid,
		                                    isaction,
		                                    empid,
		                                    empcode,
		                                    empstarttime,
		                                    empfinishedtime,
		                                    empargueman,
		                                    unitsaddress,
		                                    oldduty
		                                };
			return parameters;
		}
		
		/// <summary>
		/// 获取sqlparameter数组,仅包含当前类存在的属性，数据库中未添加的应该屏蔽
		/// </summary>
		/// <returns></returns>
		public SqlParameter[] getUpdatePara()
		{
			// Leaves out only id, giving thirteen parameters, so a procedure run with this array
			// gets no @id from it. Arguments are matched by name under
			// CommandType.StoredProcedure, so order does not matter here.
			SqlParameter[] parameters = {
		                                    guid,
		                                    inputempid,
		                                    inputtime,
		                                    modifytime,
		                                    modifyempid,
		                                    isaction,
		                                    empid,
		                                    empcode,
		                                    empstarttime,
		                                    empfinishedtime,
		                                    empargueman,
		                                    unitsaddress,
		                                    oldduty
		                                };
			return parameters;
		}
		/// <summary>
		/// 查询，返回DataSet
		/// </summary>
		/// <param name="strProc">存储过程名称</param>
		/// <param name="par">SQL参数</param>
		/// <param name="strCn">数据库连接字符串</param>
		/// <returns>DataSet</returns>
		public static DataSet query (string strProc, SqlParameter[] par , string strCn)
		{
			// An empty or whitespace-only strCn returns null after the connection object is built
			// but before anything is opened; finally then finds it closed.
			SqlConnection myConnection =new SqlConnection (strCn);
			try
			{
				if(strCn.Trim().Equals(""))
				{
					return null;
				}
				SqlCommand myCommand = new SqlCommand();

				if (myConnection.State == ConnectionState.Open) myConnection.Close();
				// The connection is opened explicitly, so Fill below uses it as is and leaves it
				// open; finally closes it.
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType =CommandType.StoredProcedure;

				// Each element of par joins this command's parameter collection and is still there
				// when the method returns. ADO.NET lets a SqlParameter belong to only one
				// collection at a time.
				myCommand.Parameters.AddRange(par);

				SqlDataAdapter myAdapter = new SqlDataAdapter();
				myAdapter.SelectCommand = myCommand;
				DataSet myDataSet = new DataSet();
				// Fill adds one DataTable per result set the procedure returns, named Table,
				// Table1 and so on. A procedure with no result set leaves the DataSet without
				// tables.
				myAdapter.Fill(myDataSet);
				return myDataSet;
			}
			catch (SqlException oe)
			{
				// Only SqlException is caught and thrown on; other exception types pass through
				// untouched. In every case finally still closes the connection.
				throw oe;
			}
			finally
			{
				if (myConnection.State == ConnectionState.Open) myConnection.Close();
			}
		}

		/// <summary>
		/// 查询，返回DataSet
		/// </summary>
		/// <param name="strProc">存储过程名称</param>
		/// <param name="strCn">数据库连接字符串</param>
		/// <returns>DataSet</returns>
		public static DataSet query (string strProc, string strCn)
		{
			// The overload for procedures that take no arguments: the command gets no parameters,
			// otherwise the steps match the overload above.
			SqlConnection myConnection =new SqlConnection (strCn);
			try
			{
				if(strCn.Trim().Equals(""))
				{
					return null;
				}
				SqlCommand myCommand = new SqlCommand();

				if (myConnection.State == ConnectionState.Open) myConnection.Close();
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType =CommandType.StoredProcedure;

				SqlDataAdapter myAdapter = new SqlDataAdapter();
				myAdapter.SelectCommand = myCommand;
				DataSet myDataSet = new DataSet();
				myAdapter.Fill(myDataSet);
				return myDataSet;
			}
			catch (SqlException oe)
			{
				throw oe;
			}
			finally
			{
				if (myConnection.State == ConnectionState.Open) myConnection.Close();
			}
		}

		/// <summary>
		/// 添加，返回受影响的行数
		/// </summary>
		/// <param name="strProc">存储过程名称</param>
		/// <param name="par">SQL参数</param>
		/// <param name="strCn">数据库连接字符串</param>
		/// <returns>int 受影响行数</returns>
		public static int insert (string strProc, SqlParameter[] par,string strCn)
		{
			SqlConnection myConnection =new SqlConnection (strCn);
			try
			{
				// Returns -1 for an empty or whitespace-only connection string. ExecuteNonQuery
				// also yields -1 when the procedure suppresses row counts, for example with SET
				// NOCOUNT ON.
				if(strCn.Trim().Equals(""))
				{
					return -1;
				}
				SqlCommand myCommand =  new SqlCommand();

				if (myConnection.State == ConnectionState.Open) myConnection.Close();
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType =CommandType.StoredProcedure;

				myCommand.Parameters.AddRange(par);
				// Returns the total number of rows changed by the procedure's INSERT, UPDATE and
				// DELETE statements.
				int result = myCommand.ExecuteNonQuery();
				// The connection is closed before returning, so finally sees it closed and skips
				// the second close. On an exception, finally does the closing instead.
				myConnection.Close();
				return result;
			}
			catch (SqlException oe)
			{
				throw oe;
			}
			finally
			{
				if (myConnection.State == ConnectionState.Open) myConnection.Close();
			}
		}

		/// <summary>
		/// 修改，返回受影响的行数
		/// </summary>
		/// <param name="strProc">存储过程名称</param>
		/// <param name="par">SQL参数</param>
		/// <param name="strCn">数据库连接字符串</param>
		/// <returns>int 受影响行数 </returns>
		public static int update (string strProc, SqlParameter[] par ,string strCn)
		{
			// Runs exactly the same steps as insert. Which kind of change happens depends only on
			// the procedure named in strProc, not on this method.
			SqlConnection myConnection =new SqlConnection (strCn);
			try
			{
				if(strCn.Trim().Equals(""))
				{
					return -1;
				}
				SqlCommand myCommand =  new SqlCommand();

				if (myConnection.State == ConnectionState.Open) myConnection.Close();
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType =CommandType.StoredProcedure;
			
				myCommand.Parameters.AddRange(par);
				int result = myCommand.ExecuteNonQuery();
				myConnection.Close();
				return result;
			}
			catch (SqlException oe)
			{
				throw oe;
			}
			finally
			{
				if (myConnection.State == ConnectionState.Open) myConnection.Close();
			}
		}

		/// <summary>
		/// 删除，返回受影响的行数
		/// </summary>
		/// <param name="strProc">存储过程名称</param>
		/// <param name="par">SQL参数</param>
		/// <param name="strCn">数据库连接字符串</param>
		/// <returns>int 受影响行数</returns>
		public static int delete (string strProc, SqlParameter[] par ,string strCn)
		{
			// Same steps as insert and update: -1 for an empty connection string, otherwise the
			// affected-row count from ExecuteNonQuery.
			SqlConnection myConnection =new SqlConnection (strCn);
			try
			{
				if(strCn.Trim().Equals(""))
				{
					return -1;
				}
				SqlCommand myCommand =  new SqlCommand();

				if (myConnection.State == ConnectionState.Open) myConnection.Close();
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType =CommandType.StoredProcedure;

				myCommand.Parameters.AddRange(par);
				
				int result = myCommand.ExecuteNonQuery();
				myConnection.Close();
				return result;
			}
			catch (SqlException oe)
			{
				throw oe;
			}
			finally
			{
				// Runs on every exit path, including the early -1 return, and closes only a
				// connection that is still open.
				if (myConnection.State == ConnectionState.Open) myConnection.Close();
			}
		}
	}//The class end
}
