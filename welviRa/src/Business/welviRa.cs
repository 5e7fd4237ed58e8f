/*
 * Wraps SQL Server stored-procedure calls for four record types. Each class pairs a set of named
 * SqlParameter fields with the same static query, insert, update and delete helpers. A caller
 * creates an instance, sets Value on the fields it needs, and takes the array from getAllPara or
 * getUpdatePara. It then passes that array, with a procedure name and connection string, to one of
 * the static helpers. The helpers share no state: each call builds its own SqlConnection and
 * SqlCommand, opens the connection, runs the procedure and closes the connection in a finally
 * block.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Business
{
    /// <summary>
    /// Parameter set for a refund record. Each field's name must match a parameter of the stored
    /// procedure it is passed to, because SqlClient binds stored-procedure parameters by name, not
    /// by their order in the array.
    /// </summary>
    public class Store_RefundTable_Par
	{
		public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);      
		public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);      
		public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);      
		/// <summary>
		/// SQL Server datetime holds only years 1753 through 9999. A Value such as
		/// DateTime.MinValue therefore makes the command throw when it runs, not when Value is set.
		/// </summary>
		public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);      
		public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);      
		public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);      
		public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);      
		public SqlParameter isbcode = new SqlParameter("@isbcode", SqlDbType.VarChar);      
		public SqlParameter actualrefund = new SqlParameter("@actualrefund", SqlDbType.Decimal);      
      
		/// <summary>
		/// The field initializers already create every parameter with a name and type but no Value.
		/// A parameter whose Value stays null is not sent, so the procedure uses its declared
		/// default or reports the parameter as missing. Setting DBNull.Value is what sends SQL
		/// NULL.
		/// </summary>
		public Store_RefundTable_Par()
		{
      
		}
      
		public SqlParameter[] getAllPara()
		{
			// The fresh @guid parameter uses the name-and-value constructor, so its type is
			// inferred from the string value rather than taken from the VarChar guid field.
			SqlParameter[] parameters ={
										   this.id ,
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.inputempid ,
										   this.inputtime ,
										   this.modifyempid ,
										   this.modifytime ,
										   this.isaction ,
										   this.isbcode ,
										   this.actualrefund 										   
									   };
			return(parameters);
		}
      
		public SqlParameter[] getUpdatePara()
		{
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.inputempid ,
										   this.inputtime ,
										   this.modifyempid ,
										   this.modifytime ,
										   this.isaction ,
										   this.isbcode ,
										   this.actualrefund 										   
									   };
			return(parameters);
		}
      
      
		#region ' 数据库操作 '
		/// <summary>
		/// Runs a stored procedure and returns all of its result sets. Returns null without
		/// touching the database when strCn is empty or only whitespace. A null strCn throws
		/// instead of returning null.
		/// </summary>
		public static DataSet query(string strProc,SqlParameter[] par,string strCn)
		{
			// The constructor parses strCn, so a malformed connection string throws here. That
			// happens outside the try, before any connection is opened and before the blank check
			// below.
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				// This check runs after the SqlConnection is already built, so it only guards the
				// Open and the command below.
				if(strCn.Trim()=="")
				{
					return(null);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				// Open can throw SqlException for an unreachable server or a failed login. That
				// exception goes through the catch below, and the finally block then finds the
				// connection not open.
				cn.Open();
				cmd.Connection = cn;
				// With CommandType.StoredProcedure, strProc is sent as a procedure name, so it
				// must not be SQL text. A name that does not exist raises SqlException during
				// Fill.
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				// Every SqlParameter can belong to only one command's parameter collection at a
				// time. The field parameters from one getAllPara or getUpdatePara array stay
				// attached to this command after it returns, so passing them to a second call
				// makes AddRange throw.
				cmd.Parameters.AddRange(par);
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				// Fill names the tables Table, Table1 and so on, so callers can look them up by
				// index or by those names.
				DataSet dsResult = new DataSet();
				// The connection is already open, so Fill leaves it open and the finally block
				// closes it. Each SELECT the procedure returns becomes its own table. For example,
				// two SELECTs give Tables[0] and Tables[1].
				adapter.Fill(dsResult);
                 
				// The DataSet is disconnected, so it stays readable after the finally block closes
				// the connection.
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				// Only SqlException reaches this catch. Other exceptions leave the method without
				// passing through it, and in both cases the finally block still runs.
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}


		/// <summary>
		/// Same as the other query overload, for procedures that take no parameters.
		/// </summary>
		public static DataSet query(string strProc, string strCn)
		{
			// Adds no parameters, so it suits only procedures whose parameters all have defaults.
			// A required parameter makes Fill throw SqlException.
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				// Uses the same blank-string guard as the other overload, so callers must check
				// for null before reading Tables.
				if(strCn.Trim()=="")
				{
					return(null);
				}
		
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
      
		/// <summary>
		/// Runs a stored procedure and returns ExecuteNonQuery's row count. Returns -1 when strCn
		/// is empty or only whitespace. Only SqlException is caught and rethrown. Other exceptions
		/// pass through unchanged, and the finally block closes the connection either way.
		/// </summary>
		public static int insert(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				// A null par makes AddRange throw ArgumentNullException. That is not a
				// SqlException, so it skips the catch, and the finally block closes the connection
				// already opened above.
				cmd.Parameters.AddRange(par);
				// ExecuteNonQuery also gives -1 when the procedure runs with SET NOCOUNT ON or
				// affects no rows through INSERT, UPDATE or DELETE. Callers cannot tell that apart
				// from the empty-connection-string case by the value alone.
				int result = cmd.ExecuteNonQuery();
				// Closing here leaves the connection closed before the finally block runs, so its
				// State check skips the second Close.
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Behaves the same as insert. Only the procedure name and parameters decide what it
		/// changes.
		/// </summary>
		public static int update(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				// When a trigger fires on the changed table, the count includes the rows the
				// trigger affected as well as those of the procedure's own statements.
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
				if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Behaves the same as insert. The return value is the row count, or -1 as described for
		/// insert.
		/// </summary>
		public static int delete(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				// With NOCOUNT off, a delete that matches no rows gives 0. That value differs from
				// the -1 the blank-connection-string guard returns.
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		#endregion
		

		}
}
namespace Business
{
    public class Store_OSDDEL_Par
	{
		public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);     
		public SqlParameter osbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);      
		public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);      
		/// <summary>
		/// SqlDbType.Int maps to a 32-bit integer, so a Value outside Int32 range fails when the
		/// command runs.
		/// </summary>
		public SqlParameter outnum = new SqlParameter("@outnum", SqlDbType.Int);      
		public SqlParameter price = new SqlParameter("@price", SqlDbType.Decimal);      
		public SqlParameter pcode = new SqlParameter("@pcode", SqlDbType.VarChar);      
		public SqlParameter premark = new SqlParameter("@premark", SqlDbType.VarChar);      
		public SqlParameter osbstate= new SqlParameter("@osbstate", SqlDbType.Int);      
      
		/// <summary>
		/// Values start unset. Each field that the procedure requires needs a Value, or
		/// DBNull.Value for NULL, before its array is run.
		/// </summary>
		public Store_OSDDEL_Par()
		{
      
		}
      
		/// <summary>
		/// getAllPara and getUpdatePara build the same eight parameters. Both replace the guid
		/// field with a new Guid string on every call.
		/// </summary>
		public SqlParameter[] getAllPara()
		{
			// Seven of the eight elements are this instance's field objects. Only @guid is built
			// anew on each call.
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.osbcode ,
										   this.productnum ,
										   this.outnum ,
										   this.price ,
										   this.pcode ,
										   this.premark ,
										   this.osbstate 	
									   };
			return(parameters);
		}
      
		/// <summary>
		/// Because this array matches getAllPara's, choosing between the two does not change what
		/// is sent. Only the procedure name passed to a helper does.
		/// </summary>
		public SqlParameter[] getUpdatePara()
		{
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.osbcode ,
										   this.productnum ,
										   this.outnum ,
										   this.price ,
										   this.pcode ,
										   this.premark ,
                                           this.osbstate									   
									   };
			return(parameters);
		}
      
      
		#region ' 数据库操作 '
		/// <summary>
		/// Follows the same flow as Store_RefundTable_Par.query. It returns null on a blank
		/// connection string, and otherwise one DataSet table per result set.
		/// </summary>
		public static DataSet query(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(null);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				// Nothing ties par to this class's fields, so an array built by any of the four
				// classes is accepted here.
				cmd.Parameters.AddRange(par);
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}


		/// <summary>
		/// Parameterless overload. A procedure with required parameters fails in Fill.
		/// </summary>
		public static DataSet query(string strProc, string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(null);
				}
		
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
      
		/// <summary>
		/// Returns ExecuteNonQuery's count, or -1 on a blank connection string, as the refund class
		/// does.
		/// </summary>
		public static int insert(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				// The count includes rows changed by triggers. It is -1 when the procedure sets
				// NOCOUNT on.
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Runs the same steps as insert. Only the procedure named in strProc decides what changes.
		/// </summary>
		public static int update(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
				if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Runs the same steps as insert. A delete matching no rows returns 0 unless NOCOUNT is on.
		/// </summary>
		public static int delete(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		#endregion
		

		}
}
namespace Business
{
    public class Store_ISDDEL_Par
	{
		public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);     
		public SqlParameter isbcode = new SqlParameter("@isbcode", SqlDbType.VarChar);      
		public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);      
		/// <summary>
		/// Int parameter, so the Value must fit a 32-bit integer or the command fails when it runs.
		/// </summary>
		public SqlParameter innum = new SqlParameter("@innum", SqlDbType.Int);      
		public SqlParameter price = new SqlParameter("@price", SqlDbType.Decimal);      
		public SqlParameter pcode = new SqlParameter("@pcode", SqlDbType.VarChar);      
		public SqlParameter premark = new SqlParameter("@premark", SqlDbType.VarChar);      
		public SqlParameter isbstate= new SqlParameter("@isbstate", SqlDbType.Int);      
      
		/// <summary>
		/// Fields start with no Value, so a field left unset is not sent to the procedure.
		/// </summary>
		public Store_ISDDEL_Par()
		{
      
		}
      
		public SqlParameter[] getAllPara()
		{
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.isbcode ,
										   this.productnum ,
                                           this.innum ,
										   this.price ,
										   this.pcode ,
										   this.premark ,
                                           this.isbstate										                                      
									   };
			return(parameters);
		}
      
		/// <summary>
		/// Holds the same eight parameters as getAllPara, so both arrays send identical names.
		/// </summary>
		public SqlParameter[] getUpdatePara()
		{
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.isbcode ,
										   this.productnum ,										   
                                           this.innum ,
                                           this.price ,
										   this.pcode ,
										   this.premark ,
										   this.isbstate	
									   };
			return(parameters);
		}
      
      
		#region ' 数据库操作 '
		/// <summary>
		/// Follows the same flow as the refund class's query: null on a blank connection string,
		/// otherwise a DataSet of every result set.
		/// </summary>
		public static DataSet query(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(null);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				// Any SqlParameter array works here. Binding depends on the parameter names, not
				// on this class.
				cmd.Parameters.AddRange(par);
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}


		/// <summary>
		/// Adds no parameters, so a procedure with required parameters makes Fill throw
		/// SqlException.
		/// </summary>
		public static DataSet query(string strProc, string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(null);
				}
		
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
      
		/// <summary>
		/// Returns ExecuteNonQuery's count, or -1 on a blank connection string.
		/// </summary>
		public static int insert(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				// Counts rows changed by triggers too. The value is -1 under NOCOUNT on.
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Runs the same steps as insert. The procedure name alone decides the effect.
		/// </summary>
		public static int update(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
				if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Runs the same steps as insert. A delete matching no rows gives 0 with NOCOUNT off.
		/// </summary>
		public static int delete(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		#endregion
		

		}
}
namespace Business
{
    public class Store_DBOSD_Par
	{
		public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);     
		public SqlParameter osbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);      
		public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);      
		public SqlParameter outnum = new SqlParameter("@outnum", SqlDbType.Int);      
		public SqlParameter price = new SqlParameter("@price", SqlDbType.Decimal);      
		public SqlParameter pcode = new SqlParameter("@pcode", SqlDbType.VarChar);      
		public SqlParameter premark = new SqlParameter("@premark", SqlDbType.VarChar);      
		public SqlParameter osbstate= new SqlParameter("@osbstate", SqlDbType.Int);
        /// <summary>
        /// Comes last in both arrays. Its position does not affect binding, which goes by name.
        /// </summary>
        public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);   
      
		/// <summary>
		/// Values start unset. A field left with a null Value is not sent to the procedure.
		/// </summary>
		public Store_DBOSD_Par()
		{
      
		}
      
		public SqlParameter[] getAllPara()
		{
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.osbcode ,
										   this.productnum ,
										   this.outnum ,
										   this.price ,
										   this.pcode ,
										   this.premark ,
										   this.osbstate ,
                                           this.isaction 	
									   };
			return(parameters);
		}
      
		/// <summary>
		/// Matches getAllPara element for element, so either array sends the same nine names.
		/// </summary>
		public SqlParameter[] getUpdatePara()
		{
			SqlParameter[] parameters ={
										   new SqlParameter("@guid",Guid.NewGuid().ToString()),
										   this.osbcode ,
										   this.productnum ,
										   this.outnum ,
										   this.price ,
										   this.pcode ,
										   this.premark ,
										   this.osbstate ,
                                           this.isaction									  
									   };
			return(parameters);
		}
      
      
		#region ' 数据库操作 '
		/// <summary>
		/// Follows the same flow as the other classes' query: null on a blank connection string,
		/// otherwise every result set in the DataSet.
		/// </summary>
		public static DataSet query(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(null);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				// Accepts any SqlParameter array. A null par throws ArgumentNullException, which
				// skips the SqlException catch.
				cmd.Parameters.AddRange(par);
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}


		/// <summary>
		/// Parameterless overload. A procedure with required parameters fails in Fill.
		/// </summary>
		public static DataSet query(string strProc, string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(null);
				}
		
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				SqlDataAdapter adapter = new SqlDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet dsResult = new DataSet();
				adapter.Fill(dsResult);
                 
				return(dsResult);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
      
		/// <summary>
		/// Returns ExecuteNonQuery's count, or -1 on a blank connection string.
		/// </summary>
		public static int insert(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				// The count includes trigger-affected rows. It is -1 when the procedure sets
				// NOCOUNT on.
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Runs the same steps as insert. The procedure named in strProc decides the effect.
		/// </summary>
		public static int update(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
				if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		/// <summary>
		/// Runs the same steps as insert. A delete matching no rows returns 0 unless NOCOUNT is on.
		/// </summary>
		public static int delete(string strProc,SqlParameter[] par,string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			
			try
			{
				if(strCn.Trim()=="")
				{
					return(-1);
				}
				
				SqlCommand cmd = new SqlCommand();
				if (cn.State == ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				cmd.Connection = cn;
				cmd.CommandText = strProc;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(par);
				// A procedure error raises SqlException here. The catch passes it on, and the
				// finally block then closes the connection still open from above.
				int result = cmd.ExecuteNonQuery();
				cn.Close();
				return(result);
			}
			catch(SqlException sqlEx)
			{				
				throw sqlEx;
			}
			finally
			{
					if (cn.State == ConnectionState.Open)
					{
						cn.Close();
					}	
			}
		}
		#endregion
		

		}
}
