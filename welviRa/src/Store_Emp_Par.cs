/*
 * Builds typed SQL Server parameters for a 37-column record and runs stored procedures with them
 * through ADO.NET. A caller creates an instance and sets Value on the fields it needs. It then
 * takes getAllPara() (every field, @id first) or getUpdatePara() (every field except @id) and
 * passes that array, a procedure name and a connection string to one of the static methods. Each
 * static method opens its own SqlConnection, runs the procedure and closes the connection in a
 * finally block, so no connection is shared between calls. The only shared state is the instance's
 * parameter objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

/*
 * Store_Emp 参数()类
 */
public class Store_Emp_Par
    {
       
        	/// <summary>
        	/// Each field is created per instance with a name and SQL type only: no Value, and no
        	/// Size on the VarChar ones, so SqlClient sizes a string from the value it receives. A
        	/// field whose Value stays null is not sent to the procedure at all, so the procedure
        	/// then needs a default for it; DBNull.Value is what sends SQL NULL.
        	/// </summary>
        	public SqlParameter id =new SqlParameter("@id",SqlDbType.Int); 
        
        	public SqlParameter guid =new SqlParameter("@guid",SqlDbType.VarChar); 
        
        	public SqlParameter inputempid =new SqlParameter("@inputempid",SqlDbType.Int); 
        
        	public SqlParameter inputtime =new SqlParameter("@inputtime",SqlDbType.DateTime); 
        
        	public SqlParameter modifyempid =new SqlParameter("@modifyempid",SqlDbType.Int); 
        
        	public SqlParameter modifytime =new SqlParameter("@modifytime",SqlDbType.DateTime); 
        
        	public SqlParameter isaction =new SqlParameter("@isaction",SqlDbType.Int); 
        
        	public SqlParameter empcode =new SqlParameter("@empcode",SqlDbType.VarChar); 
        
        	public SqlParameter empname =new SqlParameter("@empname",SqlDbType.VarChar); 
        
        	public SqlParameter empgender =new SqlParameter("@empgender",SqlDbType.Int); 
        
        	public SqlParameter empbirthday =new SqlParameter("@empbirthday",SqlDbType.DateTime); 
        
        	public SqlParameter emppid =new SqlParameter("@emppid",SqlDbType.VarChar); 
        
        	public SqlParameter empdiploma =new SqlParameter("@empdiploma",SqlDbType.VarChar); 
        
        	public SqlParameter empschool =new SqlParameter("@empschool",SqlDbType.VarChar); 
        
        	public SqlParameter empspeciality =new SqlParameter("@empspeciality",SqlDbType.VarChar); 
        
        	public SqlParameter empdpt =new SqlParameter("@empdpt",SqlDbType.Int); 
        
        	public SqlParameter empduty =new SqlParameter("@empduty",SqlDbType.Int); 
        
        	public SqlParameter emptel =new SqlParameter("@emptel",SqlDbType.VarChar); 
        
        	public SqlParameter empemail =new SqlParameter("@empemail",SqlDbType.VarChar); 
        
        	public SqlParameter empadr =new SqlParameter("@empadr",SqlDbType.VarChar); 
        
        	public SqlParameter emppic =new SqlParameter("@emppic",SqlDbType.VarChar); 
        
        	public SqlParameter empstate =new SqlParameter("@empstate",SqlDbType.Int); 
        
        	public SqlParameter empin =new SqlParameter("@empin",SqlDbType.DateTime); 
        
        	public SqlParameter empout =new SqlParameter("@empout",SqlDbType.DateTime); 
        
        	public SqlParameter empbirthplace =new SqlParameter("@empbirthplace",SqlDbType.VarChar); 
        
        	public SqlParameter empcoding =new SqlParameter("@empcoding",SqlDbType.VarChar); 
        
        	public SqlParameter emphealth =new SqlParameter("@emphealth",SqlDbType.Int); 
        
        	public SqlParameter empmarriage =new SqlParameter("@empmarriage",SqlDbType.Int); 
        
        	public SqlParameter empnation =new SqlParameter("@empnation",SqlDbType.Int); 
        
        	public SqlParameter empgovernment =new SqlParameter("@empgovernment",SqlDbType.Int); 
        
        	public SqlParameter empdutyname =new SqlParameter("@empdutyname",SqlDbType.Int); 
        
        	public SqlParameter empunits =new SqlParameter("@empunits",SqlDbType.VarChar); 
        
        	public SqlParameter emporigin =new SqlParameter("@emporigin",SqlDbType.Int); 
        
        	public SqlParameter empygxs =new SqlParameter("@empygxs",SqlDbType.Int); 
        
        	public SqlParameter empbargainbegin =new SqlParameter("@empbargainbegin",SqlDbType.DateTime); 
        
        	public SqlParameter empbargainover =new SqlParameter("@empbargainover",SqlDbType.DateTime); 
        
        	public SqlParameter empremark =new SqlParameter("@empremark",SqlDbType.VarChar); 
        
		/// <summary>
		/// Does nothing beyond the field initializers, so every new instance gets its own fresh set
		/// of parameter objects.
		/// </summary>
		public Store_Emp_Par()
		{
		}

		/*
		 * 获取Store_Emp的所有参数
		 */
		public SqlParameter[] getAllPara()
		{
			// Returns the 37 field objects themselves, not copies, so a Value set on a field after
			// this call still reaches the array. Order has no effect on binding: with
			// CommandType.StoredProcedure, SqlClient matches each parameter to the procedure by
			// its @name.
			SqlParameter[] sqlPara = {
	                                	id,
	                                	guid,
	                                	inputempid,
	                                	inputtime,
	                                	modifyempid,
	                                	modifytime,
	                                	isaction,
	                                	empcode,
	                                	empname,
	                                	empgender,
	                                	empbirthday,
	                                	emppid,
	                                	empdiploma,
	                                	empschool,
	                                	empspeciality,
	                                	empdpt,
	                                	empduty,
	                                	emptel,
	                                	empemail,
	                                	empadr,
	                                	emppic,
	                                	empstate,
	                                	empin,
	                                	empout,
	                                	empbirthplace,
	                                	empcoding,
	                                	emphealth,
	                                	empmarriage,
	                                	empnation,
	                                	empgovernment,
	                                	empdutyname,
	                                	empunits,
	                                	emporigin,
	                                	empygxs,
	                                	empbargainbegin,
	                                	empbargainover,
	                                	empremark};
			return sqlPara;
		}
		
		/*
		 * 返回Store_Emp实体的更新参数数组
		 */
		public SqlParameter[] getUpdatePara()
		{
			// Same objects as getAllPara minus @id, 36 in all, so a procedure given this array has
			// to find its row without an @id parameter. Index 0 is @guid here but @id in
			// getAllPara.
			SqlParameter[] sqlPara = {
	                           				  guid,
	                           				  inputempid,
	                           				  inputtime,
	                           				  modifyempid,
	                           				  modifytime,
	                           				  isaction,
	                           				  empcode,
	                           				  empname,
	                           				  empgender,
	                           				  empbirthday,
	                           				  emppid,
	                           				  empdiploma,
	                           				  empschool,
	                           				  empspeciality,
	                           				  empdpt,
	                           				  empduty,
	                           				  emptel,
	                           				  empemail,
	                           				  empadr,
	                           				  emppic,
	                           				  empstate,
	                           				  empin,
	                           				  empout,
	                           				  empbirthplace,
	                           				  empcoding,
	                           				  emphealth,
	                           				  empmarriage,
	                           				  empnation,
	                           				  empgovernment,
	                           				  empdutyname,
	                           				  empunits,
	                           				  emporigin,
	                           				  empygxs,
	                           				  empbargainbegin,
	                           				  empbargainover,
	                           				  empremark};
			return sqlPara;
		}
		
		
		
		
		
		/*-----------数据库操作类---------------*/
		
		/*
		 * 根据sql语句返回DataSet
		 * 针对单一的查询集
		 * 每个datatable列名根据查询sql语句决定
		 * strProc 存储过程名称
		 * par 参数集
		 * strCn 连接字符串
		 */
		public static DataSet query(String strProc,SqlParameter[] par,string strCn)
		{
			// The connection is built before the emptiness test, so a null strCn gets this far and
			// then throws NullReferenceException at Trim. The SqlException handler does not catch
			// that, but the finally block still runs.
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					// An empty connection string yields null rather than a DataSet, so callers
					// must null-check the result before reading Tables.
					return null;
				}
				
				SqlCommand sqlComm = new SqlCommand();
	
				//检查连接是否已打开
				if (conn.State == ConnectionState.Open)
				{
					conn.Close();
				}
				// The connection is opened here, before Fill, so Fill leaves it open when it
				// finishes, because Fill only closes connections it opened itself. Closing
				// therefore falls to the finally block.
				conn.Open();
				sqlComm.Connection = conn;
				sqlComm.CommandText = strProc;
				sqlComm.CommandType = CommandType.StoredProcedure;
				// A null par throws ArgumentNullException here. A SqlParameter can belong to only
				// one command's collection at a time, and this command is never cleared, so use a
				// new instance for each call rather than passing the same objects twice.
				sqlComm.Parameters.AddRange(par);

				SqlDataAdapter sqlDap = new SqlDataAdapter();
				sqlDap.SelectCommand = sqlComm;
				DataSet ds = new DataSet();
				// Fill adds one DataTable per result set the procedure returns, named Table,
				// Table1 and so on, with columns taken from each result. A procedure that returns
				// no result set leaves ds with no tables.
				sqlDap.Fill(ds);

				return ds;
			}
			catch (SqlException exp)
			{
	
				// The caller receives the same SqlException object, and the finally block closes
				// the connection before it leaves the method.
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
	
		/*
		 * 根据sql语句返回DataSet
		 * 针对单一的查询集
		 * 每个datatable列名根据查询sql语句决定
		 * strProc 存储过程名称
		 * strCn 连接字符串
		 */
		public static DataSet query(String strProc,string strCn)
		{
			// Same steps as the overload above but adds no parameters, so it suits only procedures
			// that declare none or give all of theirs defaults.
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
		
		
		/*
		 * 针对表进行的插入、创建操作
		 * strProc 存储过程名称
		 * par 参数集
		 * strCn 连接字符串
		 */
		public static int insert(String strProc,SqlParameter[] par,string strCn)
		{
			// insert, update and delete run identical steps, so what happens to the table depends
			// only on the stored procedure named in strProc.
			SqlConnection conn = new SqlConnection(strCn);
			try
			{
				//连接字符串为空
				if(strCn.Trim()=="")
				{
					// -1 marks an empty connection string, but ExecuteNonQuery also returns -1
					// when the procedure runs with SET NOCOUNT ON, so the two cases give the same
					// number.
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

				// ExecuteNonQuery returns the rows affected by the procedure's INSERT, UPDATE and
				// DELETE statements, so a procedure that changes nothing returns 0.
				int i = sqlComm.ExecuteNonQuery();
				// Closing here leaves the finally check with nothing to do on success; that check
				// matters only when ExecuteNonQuery throws.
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
	
		/*
		 * 针对表进行的更新操作
		 * strProc 存储过程名称
		 * par 参数集
		 * strCn 连接字符串
		 */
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

	/*
	 * 针对表进行的删除操作
	 * strProc 存储过程名称
	 * par 参数集
	 * strCn 连接字符串
	 */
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
				// par must list only parameters the procedure declares. SQL Server rejects a call
				// with extra ones, for example the full 37-item getAllPara array sent to a
				// procedure that takes just @id, reporting too many arguments.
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
