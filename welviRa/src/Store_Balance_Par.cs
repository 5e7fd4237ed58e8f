/*
 * Declares one parameter slot per column of a customer balance row, plus static runners that
 * execute stored procedures with them. Callers set Value on the fields, take an array from
 * getAllPara or getUpdatePara, and pass it with a procedure name and connection string to query,
 * insert, update or delete. Each runner opens its own connection, binds the array to a
 * stored-procedure command and closes the connection in finally. The commands are never cleared,
 * so a parameter object stays in the collection it joined and cannot be added to a second command.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Holds one reusable SqlParameter per column. Callers set Value on these fields and pass the
/// arrays to the static runners below.
/// </summary>
public class Store_Balance_Par
{
    /// <summary>
    /// These fields carry only a name and a type. Value stays null until set, and a null Value lets
    /// the procedure fall back to its declared default, so DBNull.Value is what sends SQL NULL.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime );
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime );
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.VarChar);
    public SqlParameter balance = new SqlParameter("@balance", SqlDbType.Decimal);
  

    public Store_Balance_Par()
    {

    }

    public SqlParameter[] getAllPara()
    {
        SqlParameter[] para ={ 
				  id,
				  new SqlParameter("@guid", System.Guid.NewGuid().ToString()),
                  inputempid,     
                  inputtime,    
                  modifyempid,  
                  modifytime,   
                  isaction,     
                  customerid,
                  balance	

                  };
        return para;
    }

    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] para ={  
				   
				  guid,
                  inputempid,     
                  inputtime,    
                  modifyempid,  
                  modifytime,   
                  isaction,     
                  customerid,
                  balance	
            };
        return para;
    }

    /// <summary>
    /// strProc is a procedure name, not SQL text. Returns null for a blank connection string. A
    /// SqlException reaches the caller, and the finally block closes the connection either way.
    /// </summary>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {

        // The connection is built before the try so that finally can check it. A null strCn gets
        // past the constructor but makes Trim throw NullReferenceException, which the SqlException
        // catch does not take.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return null;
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
            // AddRange throws ArgumentNullException for a null array, which is what the derived
            // builders return when Common.PostID is empty.
            cmd.Parameters.AddRange(par);

            // The adapter finds the connection already open and leaves it open after Fill, so
            // closing falls to the finally block.
            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;

            DataSet ds = new DataSet();
            // Each result set from the procedure becomes its own table, in order: Table, Table1
            // and so on.
            adp.Fill(ds);
            return ds;
        }
        catch (SqlException ex)
        {

            // Only SqlException is caught and rethrown; other failures leave directly, and finally
            // runs in both cases.
            throw ex;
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
    /// Same as the overload above, for procedures that take no parameters.
    /// </summary>
    public static DataSet query(string strProc, string strCn)
    {

        // Runs the same steps as the overload above without AddRange, so a procedure with required
        // parameters fails here with SqlException.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return null;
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


            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;

            DataSet ds = new DataSet();
            adp.Fill(ds);
            return ds;
        }
        catch (SqlException ex)
        {

            throw ex;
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
    /// Returns the rows affected, or -1 for a blank connection string. ExecuteNonQuery also returns
    /// -1 when the procedure turns row counts off, so -1 alone does not show that nothing ran.
    /// </summary>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        // Follows query's open, bind and close sequence, but runs ExecuteNonQuery instead of
        // filling a DataSet.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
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
            int temp = cmd.ExecuteNonQuery();
            // Closing here and again in finally is harmless, because the finally check sees the
            // closed state and skips.
            cn.Close();
            return temp;

        }
        catch (SqlException ex)
        {

            throw ex;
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
    /// Same return contract as insert.
    /// </summary>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        // update and delete repeat insert line for line; only the procedure named by the caller
        // differs.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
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
            int temp = cmd.ExecuteNonQuery();
            cn.Close();
            return temp;

        }
        catch (SqlException ex)
        {

            throw ex;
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
    /// Same return contract as insert.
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
            // A delete that matches no row returns 0 rather than -1, unless the procedure turns
            // row counts off.
            int temp = cmd.ExecuteNonQuery();
            cn.Close();
            return temp;
        }
        catch (SqlException ex)
        {

            throw ex;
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
