/*
 * Builds one SqlParameter per field and runs stored procedures with them. A caller creates an
 * instance and sets the Value of each public parameter. It then takes either the full array or the
 * array without @id, and passes it with a procedure name and connection string to one of the
 * static methods. Each static method opens its own connection, runs the procedure once and closes
 * the connection in its finally block. query returns a DataSet, while insert, update and delete
 * return the count from ExecuteNonQuery.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace welviRa
{
    public class Store_CustomerX_Par
    {
        /// <summary>
        /// ADO.NET lets a SqlParameter belong to only one parameter collection, and no static
        /// method here clears the command's collection afterwards. So each instance's parameters
        /// can feed a single call, and passing the same objects to a second call throws
        /// ArgumentException.
        /// </summary>
        public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
        public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
        public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
        public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
        public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
        public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
        public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
        public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.Int);
        public SqlParameter xinfo = new SqlParameter("@xinfo", SqlDbType.VarChar);
        public Store_CustomerX_Par()
        { }
        /// <summary>
        /// 获取表Store_CustomerX的所有参数
        /// </summary>
		public SqlParameter[] getAllPara()
		{
			// Nine parameters in field order with @id first, for procedures that take every
			// column.
			SqlParameter[] paraArray = {
									   id,guid,inputempid,inputtime,modifyempid,modifytime,isaction,customerid,xinfo
			                       };
			return paraArray;
		}
		
        /// <summary>
        /// 获取表Store_CustomerX的除主键外的参数
        /// </summary>
		public SqlParameter[] getUpdatePara()
		{
			// Same order as getAllPara without @id, eight entries. Each call builds a new array,
			// but the SqlParameter objects inside are the same ones.
			SqlParameter[] paraArray = {
               						guid,inputempid,inputtime,modifyempid,modifytime,isaction,customerid,xinfo
								};
			return paraArray;
		}
        /// <summary>
        /// Runs strProc as a stored procedure with the given parameters and returns everything it
        /// selects. Each result set becomes its own DataTable in the DataSet, named Table, Table1
        /// and so on.
        /// </summary>
        public static DataSet query(string strProc, SqlParameter[] par, string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				// A blank or whitespace-only connection string ends the call with null before any
				// connection is opened. The finally block still runs but finds the connection
				// closed.
				if (strCn.Trim() == "")
				{
					return null;
				}
				SqlCommand sqlCmd = new SqlCommand();
				if (cn.State==ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				
				sqlCmd.Connection = cn;
				sqlCmd.CommandText = strProc;
				sqlCmd.CommandType = CommandType.StoredProcedure;
				sqlCmd.Parameters.AddRange(par);

				SqlDataAdapter dataAdapter = new SqlDataAdapter();
				dataAdapter.SelectCommand = sqlCmd;
				DataSet ds= new DataSet();
				// Fill runs the command on the connection already opened above and leaves it open,
				// so the finally block is what closes it.
				dataAdapter.Fill(ds);
				return ds;
			}	
			catch(SqlException eSql)
			{
				throw eSql;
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
		/// Same steps as the other overload, for procedures that take no parameters; nothing is
		/// added to the command.
		/// </summary>
		public static DataSet query(string strProc, string strCn)
		{
			SqlConnection cn = new SqlConnection(strCn);
			try
			{
				if (strCn.Trim() == "")
				{
					return null;
				}
				SqlCommand sqlCmd = new SqlCommand();
				if (cn.State==ConnectionState.Open)
				{
					cn.Close();
				}
				cn.Open();
				
				sqlCmd.Connection = cn;
				sqlCmd.CommandText = strProc;
				sqlCmd.CommandType = CommandType.StoredProcedure;
			
				SqlDataAdapter dataAdapter = new SqlDataAdapter();
				dataAdapter.SelectCommand = sqlCmd;
				DataSet ds= new DataSet();
				dataAdapter.Fill(ds);
				return ds;
			}	
			catch(SqlException eSql)
			{
				throw eSql;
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
        /// Executes strProc once and returns ExecuteNonQuery's count of affected rows, or -1 when
        /// strCn is blank. ExecuteNonQuery also gives -1 when the procedure reports no row counts,
        /// as under SET NOCOUNT ON.
        /// </summary>
        public static int insert(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return -1;
                }
                SqlCommand sqlCmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                cn.Open();

                sqlCmd.Connection = cn;
                sqlCmd.CommandText = strProc;
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.AddRange(par);
                int nret = sqlCmd.ExecuteNonQuery();
                // Closing here before returning leaves the finally check with nothing to do on
                // success. When an exception is thrown, the finally block does the close instead.
                cn.Close();
                return nret;
            }
            catch (SqlException eSql)
            {
                throw eSql;	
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
        /// The body matches insert step for step. Which rows change depends only on strProc and the
        /// parameters, for example an array from getUpdatePara.
        /// </summary>
        public static int update(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return -1;
                }
                SqlCommand sqlCmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                cn.Open();

                sqlCmd.Connection = cn;
                sqlCmd.CommandText = strProc;
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.AddRange(par);
                int nret = sqlCmd.ExecuteNonQuery();
                cn.Close();
                return nret;
            }
            catch (SqlException eSql)
            {
                throw eSql;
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
        /// Same steps as insert and update. The result is the affected-row count, or -1 when strCn
        /// is blank.
        /// </summary>
        public static int delete(string strProc, SqlParameter[] par, string strCn)
        {
            SqlConnection cn = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                {
                    return -1;
                }
                SqlCommand sqlCmd = new SqlCommand();
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                cn.Open();

                sqlCmd.Connection = cn;
                sqlCmd.CommandText = strProc;
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.AddRange(par);
                int nret = sqlCmd.ExecuteNonQuery();
                cn.Close();
                return nret;
            }
            catch (SqlException eSql)
            {
                throw eSql;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }
        }
    }
}
