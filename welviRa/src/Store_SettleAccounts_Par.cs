/*
 * Prepares parameter lists for a record with an osbcode and an amountpaid, and runs stored
 * procedures against SQL Server. An instance owns one typed SqlParameter per column as public
 * fields; callers set their Value, then pass getAllPara() or getUpdatePara() to a static helper.
 * Each helper opens a new connection from the given string, binds the array, runs the procedure
 * and closes the connection in finally. A SqlParameter can belong to only one command's collection
 * at a time, so the helpers clear that collection after a run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

public class Store_SettleAccounts_Par
{
    #region 参数初始化(传统方式)
    /// <summary>
    /// Both getters share these fields, so a value set once appears in every array built afterwards
    /// from this instance.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter osbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);
    public SqlParameter amountpaid = new SqlParameter("@amountpaid", SqlDbType.Decimal);
    public Store_SettleAccounts_Par()
    {
    }
    public SqlParameter[] getAllPara()
    {
        return new SqlParameter[] { 
			id,
            new SqlParameter("@guid",Guid.NewGuid().ToString()),
			inputempid,
			inputtime,
			modifyempid,
			modifytime,
			isaction,
			osbcode,
			amountpaid};
    }
    public SqlParameter[] getUpdatePara()
    {
        return new SqlParameter[] {
                        new SqlParameter("@guid",Guid.NewGuid().ToString()) ,
                        inputempid,
                        inputtime,
                        modifyempid,
                        modifytime,
                        isaction,
                        osbcode,
                        amountpaid};
    }
    #endregion

    #region 操作(SM)

    /// <summary>
    /// Returns a DataSet with one table per result set the procedure returns, or null when strCn is
    /// blank. A null strCn throws NullReferenceException at Trim. The connection is already open
    /// when Fill runs, so the adapter leaves it open and finally closes it.
    /// </summary>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {
        //操作
        SqlConnection MyConnection = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return null;
            }
            SqlCommand MyCommand = new SqlCommand();
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
            MyConnection.Open();
            MyCommand.Connection = MyConnection;
            MyCommand.CommandText = strProc;
            MyCommand.CommandType = CommandType.StoredProcedure;

            // Adding a parameter that another command's collection still holds throws
            // ArgumentException, which is why the collection is cleared after Fill.
            MyCommand.Parameters.AddRange(par);
            SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
            MyDataAdapter.SelectCommand = MyCommand;
            DataSet ds = new DataSet();
            MyDataAdapter.Fill(ds);
            MyCommand.Parameters.Clear();
            return ds;

        }
        catch (SqlException err)
        {
            // A SqlException passes on to the caller, and finally still closes the connection
            // first.
            throw err;
        }
        finally
        {
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
        }
    }
    /// <summary>
    /// Works like the overload above but for procedures without parameters, so there is no
    /// collection to clear.
    /// </summary>
    public static DataSet query(string strProc, string strCn)
    {
        //操作
        SqlConnection MyConnection = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return null;
            }
            SqlCommand MyCommand = new SqlCommand();
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
            MyConnection.Open();
            MyCommand.Connection = MyConnection;
            MyCommand.CommandText = strProc;
            MyCommand.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
            MyDataAdapter.SelectCommand = MyCommand;
            DataSet ds = new DataSet();
            MyDataAdapter.Fill(ds);
            return ds;

        }
        catch (SqlException err)
        {
            throw err;
        }
        finally
        {
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
        }
    }
    /// <summary>
    /// Returns ExecuteNonQuery's count of affected rows, or -1 when strCn is blank. A procedure
    /// that sets NOCOUNT ON also yields -1, so -1 alone does not show which case occurred.
    /// </summary>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        //操作
        SqlConnection MyConnection = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
            SqlCommand MyCommand = new SqlCommand();
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
            MyConnection.Open();
            MyCommand.Connection = MyConnection;
            MyCommand.CommandText = strProc;
            MyCommand.CommandType = CommandType.StoredProcedure;
            MyCommand.Parameters.AddRange(par);
            int i = MyCommand.ExecuteNonQuery();
            // Detaches the parameters so the same SqlParameter objects can join a later command
            // without ArgumentException.
            MyCommand.Parameters.Clear();
            // Closed here on success; finally covers the path where ExecuteNonQuery throws.
            MyConnection.Close();
            return i;
        }
        catch (SqlException err)
        {
            throw err;
        }
        finally
        {
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
        }
    }
    /// <summary>
    /// Identical to insert apart from its name; the procedure name passed in decides what happens.
    /// </summary>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        //操作
        SqlConnection MyConnection = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
            SqlCommand MyCommand = new SqlCommand();
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
            MyConnection.Open();
            MyCommand.Connection = MyConnection;
            MyCommand.CommandText = strProc;
            MyCommand.CommandType = CommandType.StoredProcedure;
            MyCommand.Parameters.AddRange(par);
            int i = MyCommand.ExecuteNonQuery();
            MyCommand.Parameters.Clear();
            MyConnection.Close();
            return i;
        }
        catch (SqlException err)
        {
            throw err;
        }
        finally
        {
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
        }
    }

    /// <summary>
    /// Also identical to insert; for example, a procedure that deletes two rows without NOCOUNT
    /// returns 2.
    /// </summary>
    public static int delete(string strProc, SqlParameter[] par, string strCn)
    {
        //操作
        SqlConnection MyConnection = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
            SqlCommand MyCommand = new SqlCommand();
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
            MyConnection.Open();
            MyCommand.Connection = MyConnection;
            MyCommand.CommandText = strProc;
            MyCommand.CommandType = CommandType.StoredProcedure;
            MyCommand.Parameters.AddRange(par);
            int i = MyCommand.ExecuteNonQuery();
            MyCommand.Parameters.Clear();
            MyConnection.Close();
            return i;
        }
        catch (SqlException err)
        {
            throw err;
        }
        finally
        {
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
        }
    }

    #endregion

}
