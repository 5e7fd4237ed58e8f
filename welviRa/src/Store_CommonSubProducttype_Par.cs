/*
 * Builds SqlParameter objects for stored-procedure calls and runs named procedures against a
 * connection string passed in by the caller. The caller sets Value on the public parameter fields
 * and takes an array from getAllPara or getUpdatePara. getAllPara swaps in a newly generated GUID
 * for @guid, while getUpdatePara sends the guid field as assigned. The caller passes that array, a
 * procedure name and the connection string to one of the static methods. Each static method opens
 * its own connection, runs the procedure and closes the connection in finally, so calls share no
 * connection state.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Each instance owns one set of parameter objects. A SqlParameter can belong to only one command's
/// parameter collection, and the static methods never clear their commands, so passing the same
/// fields to a second call throws ArgumentException; use a fresh instance for each call.
/// </summary>
public class Store_CommonSubProducttype_Par
{
    /// <summary>
    /// Only the SqlDbType is fixed here and Value stays unset until the caller assigns it. The
    /// VarChar fields have no Size, so SqlClient sizes them from the assigned string.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter producttypeid = new SqlParameter("@producttypeid", SqlDbType.VarChar);
    public SqlParameter subproductname = new SqlParameter("@subproductname", SqlDbType.VarChar);
    public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);
    public Store_CommonSubProducttype_Par() { }
    public SqlParameter[] getAllPara()
    {
        // The @guid entry is a new parameter holding Guid.NewGuid().ToString(), so the guid field
        // is never sent from here. Each call yields a different 36-character string, so two calls
        // on one instance send two unrelated values.
        SqlParameter[] par = { id, new SqlParameter("@guid",System.Guid.NewGuid().ToString()), inputempid, inputtime, modifyempid, modifytime, isaction, producttypeid, subproductname, productnum};
        return par;
    }
    public SqlParameter[] getUpdatePara()
    {
        // Unlike getAllPara, this passes the guid field itself, so whatever the caller assigned to
        // guid.Value is sent. @id is included too, giving the same ten names as getAllPara.
        SqlParameter[] par = { id, guid, inputempid, inputtime, modifyempid, modifytime, isaction, producttypeid, subproductname, productnum };
        return par;
    }

    #region Duijie SqlConnection version
    /// <summary>
    /// 使用存储过程进行查询，返回Dataset
    /// </summary>
    /// <param name="strProc">存储过程名</param>
    /// <param name="par">存储过程参数</param>
    /// <returns>执行存储过程后,返回的结果集合</returns>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {
        // The connection is created before the blank test. A null strCn makes Trim throw
        // NullReferenceException, which the SqlException handler does not catch, so it propagates
        // after finally runs.
        SqlConnection cn = new SqlConnection(strCn);

        try
        {
            // A string of only spaces counts as blank. For example, "   " trims to "" and returns
            // null without opening anything.
            if (strCn.Trim() == "") return null;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;

            // With CommandType.StoredProcedure, SqlClient binds parameters by name, so the array
            // order need not match the procedure's declaration. A null par makes AddRange throw
            // ArgumentNullException.
            cmd.Parameters.AddRange(par);

            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;
            DataSet ds = new DataSet();
            // Fill adds one DataTable per result set the procedure returns, named Table, Table1
            // and so on. Because cn is already open, Fill leaves it open for the finally block to
            // close.
            adp.Fill(ds);
            return ds;
        }
        catch (SqlException ex)
        {
            // Only SqlException is caught here and rethrown. Other exceptions pass straight out,
            // and finally runs in both cases.
            throw ex;
        }
        finally
        {
            // Runs on every exit path, including the blank-string return and any exception.
            if (cn.State == ConnectionState.Open) cn.Close();
        }
    }
    /// <summary>
    /// 使用存储过程进行查询，不带参数
    /// </summary>
    /// <param name="strProc">存储过程名</param>
    /// <returns>执行存储过程后,返回的结果集合</returns>
    public static DataSet query(string strProc, string strCn)
    {
        // Follows the same steps as the overload above but adds no parameters. The procedure must
        // therefore take none, or have defaults for all of them, or SQL Server raises an error.
        SqlConnection cn = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "") return null;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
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
            if (cn.State == ConnectionState.Open) cn.Close();
        }
    }
    /// <summary>
    /// 使用存储过程进行添加，返回影响的行数
    /// </summary>
    /// <param name="strProc">存储过程名</param>
    /// <param name="par">存储过程参数</param>
    /// <returns>执行存储过程后,返回影响的行数</returns>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection cn = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "") return -1;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddRange(par);

            // ExecuteNonQuery returns the rows changed by the procedure's statements. If the
            // procedure sets NOCOUNT on, it returns -1, the same value as the blank-string case,
            // so -1 alone does not show which one happened.
            int i = cmd.ExecuteNonQuery();

            // Closing before the return means finally finds the connection closed on success. On
            // an exception, finally does the closing instead.
            cn.Close();
            return i;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open) cn.Close();
        }

    }
    /// <summary>
    /// 使用存储过程进行更新
    /// </summary>
    /// <param name="strProc">存储过程名</param>
    /// <param name="par">存储过程参数</param>
    /// <returns>执行存储过程后,返回影响的行数</returns>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        // Has the same body as insert. Which database action happens depends only on strProc and
        // par, not on which of these methods is called.
        SqlConnection cn = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "") return -1;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddRange(par);

            int i = cmd.ExecuteNonQuery();

            cn.Close();
            return i;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open) cn.Close();
        }

    }
    /// <summary>
    /// 使用存储过程进行删除
    /// </summary>
    /// <param name="strProc">存储过程名</param>
    /// <param name="par">存储过程参数</param>
    /// <returns>执行存储过程后,返回影响的行数</returns>
    public static int delete(string strProc, SqlParameter[] par, string strCn)
    {
        // Has the same flow as insert and update. The count returned is whatever the named
        // procedure reports, or -1 for a blank connection string.
        SqlConnection cn = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "") return -1;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddRange(par);

            int i = cmd.ExecuteNonQuery();

            cn.Close();
            return i;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open) cn.Close();
        }
    }
    #endregion Duijie SqlConnection version
}
