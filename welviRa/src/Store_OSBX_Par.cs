/*
 * Builds SqlParameter objects for stored-procedure calls and runs named procedures through
 * short-lived connections. Callers assign Value on the public fields and take an array from
 * getAllPara (all nine fields, id first) or getUpdatePara (the same list without id). They pass
 * that array, a procedure name and a connection string to a static method. Each static method
 * opens a new connection, runs the procedure and closes it in finally. query returns a filled
 * DataSet, and the other three return ExecuteNonQuery's count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// A SqlParameter cannot sit in two commands' collections at once, and commands built below keep
/// theirs. Reusing one instance's fields for a second call therefore throws ArgumentException, so
/// create a new instance per call.
/// </summary>
public class Store_OSBX_Par
{
    /// <summary>
    /// A field whose Value stays null is sent without a value. The procedure must then declare a
    /// default for it or it raises an error; assign DBNull.Value to pass SQL NULL.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter osbguid = new SqlParameter("@osbguid", SqlDbType.VarChar);
    public SqlParameter xinfo = new SqlParameter("@xinfo", SqlDbType.VarChar);
    public Store_OSBX_Par() { }
    public SqlParameter[] getAllPara()
    {
        // Here @guid is the guid field itself, so the caller supplies its value for this array as
        // well; nothing is generated in this class.
        SqlParameter[] par = { id, guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbguid, xinfo };
        return par;
    }
    public SqlParameter[] getUpdatePara()
    {
        // Leaves out @id and keeps the other eight in getAllPara's order. A procedure called with
        // this array receives @id only through its own declared default.
        SqlParameter[] par = { guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbguid, xinfo };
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
        SqlConnection cn = new SqlConnection(strCn);

        try
        {
            // A null strCn fails at Trim with NullReferenceException, which escapes the
            // SqlException handler. A string of spaces, such as "  ", returns null before opening.
            if (strCn.Trim() == "") return null;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;

            // Parameters bind by name because CommandType is StoredProcedure, so the order of par
            // does not matter. A null par throws ArgumentNullException.
            cmd.Parameters.AddRange(par);

            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;
            DataSet ds = new DataSet();
            // Each result set from the procedure becomes one DataTable (Table, Table1, ...). An
            // empty DataSet comes back if the procedure returns no result set.
            adp.Fill(ds);
            return ds;
        }
        catch (SqlException ex)
        {
            // Only SqlException passes through this handler, and it is rethrown. Any other
            // exception type bypasses it, and finally still runs.
            throw ex;
        }
        finally
        {
            // Covers the normal return, the blank-string return and every exception.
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
        // Adds no parameters. It suits only procedures that take none or have defaults for all of
        // them.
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

            // This is the number of rows the procedure's statements changed, or -1 when the
            // procedure sets NOCOUNT on. That -1 cannot be told apart from the blank-string
            // result.
            int i = cmd.ExecuteNonQuery();

            // Closing here leaves nothing for finally on success. finally still closes the
            // connection when an exception interrupts.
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
        // Identical to insert apart from its name. The procedure named by strProc decides what
        // actually changes.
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
        // Same steps as insert and update. It returns the reported row count, or -1 for a blank
        // connection string.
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
