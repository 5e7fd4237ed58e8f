/*
 * Holds one SqlParameter per column of a dictionary-value record, and offers static helpers that
 * run a named stored procedure against a connection string passed in on each call. A caller sets
 * the Value of the instance's parameter fields, takes the array from getAllPara or getUpdatePara,
 * and hands it with a procedure name to insert, update, delete or query. Each helper opens its own
 * connection, runs one command and closes the connection in finally. A blank connection string
 * makes query return null and the other helpers return -1 without touching the database, and a
 * SqlException is passed on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Category_list.DA;
namespace Category_list.DA
{
    public class Dictionaryvalue_Par
    {


        /// <summary>
        /// These fields belong to one instance, and ADO.NET will not add a SqlParameter to a second
        /// command's collection while it still belongs to an earlier one. Passing the same
        /// instance's array to two calls therefore throws, so build a new Dictionaryvalue_Par for
        /// each call.
        /// </summary>
        public SqlParameter GUID = new SqlParameter("@GUID", System.Data.SqlDbType.VarChar);//@GUID
        public SqlParameter inputempid = new SqlParameter("@inputempid", System.Data.SqlDbType.Int);//@inputempid
        public SqlParameter inputtime = new SqlParameter("@inputtime", System.Data.SqlDbType.DateTime);//@inputtime
        public SqlParameter modifyempid = new SqlParameter("@modifyempid", System.Data.SqlDbType.Int);//@modifyempid
        public SqlParameter modifytime = new SqlParameter("@modifytime", System.Data.SqlDbType.DateTime);//@modifytime
        public SqlParameter isaction = new SqlParameter("@isaction", System.Data.SqlDbType.Int);//@isaction
        public SqlParameter categoryGUID = new SqlParameter("@categoryGUID", System.Data.SqlDbType.VarChar);//@categoryGUID
        public SqlParameter serialnumber = new SqlParameter("@serialnumber", System.Data.SqlDbType.VarChar);//@serialnumber
        public SqlParameter itemvalue = new SqlParameter("@itemvalue", System.Data.SqlDbType.VarChar);//@itemvalue
        public SqlParameter sortorder = new SqlParameter("@sortorder", System.Data.SqlDbType.VarChar);//@sortorder
        public SqlParameter remark = new SqlParameter("@remark", System.Data.SqlDbType.VarChar);//@remark


        /// <summary>
        /// Get all Parameters
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] getAllPara()
        {
            // A new GUID string is made on every call, so each insert gets its own key and any
            // value set on the GUID field is ignored here. Parameters of a stored-procedure
            // command are matched by name, so their order in the array does not matter.
            SqlParameter[] sqlpar = { new SqlParameter("@GUID",System.Guid.NewGuid().ToString()),inputempid,inputtime,modifyempid,modifytime,isaction,categoryGUID,serialnumber,itemvalue,sortorder,remark };
            return sqlpar;
        }
        /// <summary>
        /// Get Update Parameters
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        public SqlParameter[] getUpdatePara()
        {
            // Built like getAllPara, but with the GUID field: it names the row to update.
            SqlParameter[] sqlpar = { GUID,inputempid,inputtime,modifyempid,modifytime,isaction,categoryGUID,serialnumber,itemvalue,sortorder,remark };
            return sqlpar;
        }
        /// <summary>
        /// Search
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <param name="par">Parameters</param>
        /// <returns>DataSet</returns>
        public static DataSet query(string strProc, SqlParameter[] par, string strCn)
        {
            // The connection is created before the blank check so that finally can always test its
            // state. A null strCn throws NullReferenceException at Trim, which the SqlException
            // catch does not handle.
            SqlConnection rb = new SqlConnection(strCn);
            try
            {
                // Trim makes a string of only spaces count as blank, so "  " returns null just as
                // "" does.
                if (strCn.Trim() == "")
                { return null; }

                SqlCommand rd = new SqlCommand();
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
                rb.Open();
                rd.Connection = rb;
                rd.CommandText = strProc;
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                // The caller's array is attached as given, so every parameter the procedure needs
                // must already carry its Value.
                rd.Parameters.AddRange(par);
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = rd;
                DataSet ds = new DataSet();
                // Fill adds one DataTable to ds for each result set the procedure returns, in
                // order. A procedure that returns no rows still yields a DataSet, only with empty
                // or missing tables.
                sda.Fill(ds);

                return ds;
            }
            catch (SqlException sqlErr)
            {

                throw sqlErr;
            }
            finally
            {
                // This runs on both the return path and the exception path, so the connection is
                // closed whether or not Fill succeeds.
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
            }
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <returns>DataSet</returns>
        public static DataSet query(string strProc, string strCn)
        {
            // Same steps as the overload above, but for procedures that take no parameters; none
            // are added to the command.
            SqlConnection rb = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                { return null; }

                SqlCommand rd = new SqlCommand();
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
                rb.Open();
                rd.Connection = rb;
                rd.CommandText = strProc;
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = rd;
                DataSet ds = new DataSet();
                sda.Fill(ds);
                return ds;
            }
            catch (SqlException sqlErr)
            {

                throw sqlErr;
            }
            finally
            {
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }


            }
        }
        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <param name="par">Parameters</param>
        /// <returns>Number of Effect Rows</returns>
        public static int insert(string strProc, SqlParameter[] par, string strCn)
        {
            // Returns the count that ExecuteNonQuery reports. That count is -1 when the procedure
            // sets NOCOUNT ON, the same value a blank connection string gives, so -1 alone does
            // not show whether the procedure ran.
            SqlConnection rb = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                { return -1; }


                SqlCommand rd = new SqlCommand();
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
                rb.Open();
                rd.Connection = rb;
                rd.CommandText = strProc;
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                rd.Parameters.AddRange(par);
                int result = rd.ExecuteNonQuery();
                // The connection is closed before returning, so the check in finally only closes
                // it again when ExecuteNonQuery throws.
                rb.Close();
                return result;
            }
            catch (SqlException sqlErr)
            {

                throw sqlErr;
            }
            finally
            {
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
            }
        }





        /// <summary>
        /// Update
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <param name="par">Parameters</param>
        /// <returns>Number of Effect Rows</returns>
        public static int update(string strProc, SqlParameter[] par, string strCn)
        {
            // Same flow as insert. It is meant for the array from getUpdatePara, where the GUID
            // field's value names the row the procedure changes.
            SqlConnection rb = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                { return -1; }

                SqlCommand rd = new SqlCommand();
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
                rb.Open();
                rd.Connection = rb;
                rd.CommandText = strProc;
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                rd.Parameters.AddRange(par);
                int result = rd.ExecuteNonQuery();
                rb.Close();
                return result;
            }
            catch (SqlException sqlErr)
            {

                throw sqlErr;
            }
            finally
            {
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
            }
        }
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="strProc">Stored Procedure Name</param>
        /// <param name="par">Parameters</param>
        /// <returns>Number of Effect Rows</returns>
        public static int delete(string strProc, SqlParameter[] par, string strCn)
        {
            // Same flow as insert and update; the procedure decides which parameters it reads to
            // choose the rows it removes.
            SqlConnection rb = new SqlConnection(strCn);
            try
            {
                if (strCn.Trim() == "")
                { return -1; }

                SqlCommand rd = new SqlCommand();
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
                rb.Open();
                rd.Connection = rb;
                rd.CommandText = strProc;
                rd.CommandType = System.Data.CommandType.StoredProcedure;
                rd.Parameters.AddRange(par);
                // Only the affected-row count comes back, so a delete that matches no row returns
                // 0 rather than raising an error.
                int result = rd.ExecuteNonQuery();
                rb.Close();
                return result;
            }
            catch (SqlException sqlErr)
            {

                throw sqlErr;
            }
            finally
            {
                if (rb.State == ConnectionState.Open)
                {
                    rb.Close();
                }
            }
        }




    }
}
