/*
 * Builds SqlParameter objects for a user-record stored-procedure call and runs named procedures
 * over connections opened and closed within each call. Callers set Value on the public fields and
 * take either getAllPara (eleven entries, id first) or getUpdatePara (the same ten without id).
 * They pass the array with a procedure name and connection string to a static method. query
 * returns a filled DataSet, insert, update and delete return ExecuteNonQuery's count, and a blank
 * connection string yields null or -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Use a new instance for each call. The static methods leave their parameters attached to the
/// command they built, and adding the same SqlParameter to another command throws
/// ArgumentException.
/// </summary>
public class Store_Users_Par
{
    /// <summary>
    /// Value is left unset. A parameter still holding null is sent without a value, so the
    /// procedure's default applies or SQL Server reports it missing; DBNull.Value sends SQL NULL.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter empid = new SqlParameter("@empid", SqlDbType.Int);
    public SqlParameter empcode = new SqlParameter("@empcode", SqlDbType.VarChar);
    public SqlParameter postname = new SqlParameter("@postname", SqlDbType.VarChar);
    public SqlParameter userpwd = new SqlParameter("@userpwd", SqlDbType.VarChar);
    public Store_Users_Par() { }
    public SqlParameter[] getAllPara()
    {
        // Here modifytime precedes modifyempid, but because parameters bind by name this order has
        // no effect on the call.
        SqlParameter[] par = { id, guid, inputempid, inputtime, modifytime, modifyempid, isaction, empid, empcode, postname, userpwd };
        return par;
    }
    public SqlParameter[] getUpdatePara()
    {
        // Drops @id and keeps the rest in getAllPara's order. Unlike the insert array, @id reaches
        // the procedure only as its declared default.
        SqlParameter[] par = { guid, inputempid, inputtime, modifytime, modifyempid, isaction, empid, empcode, postname, userpwd };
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
            // Both blank and null connection strings stop here. Blank returns null, while null
            // throws NullReferenceException from Trim, which is not a SqlException and so
            // propagates.
            if (strCn.Trim() == "") return null;

            SqlCommand cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;

            // Named binding applies under CommandType.StoredProcedure, so par can be in any order.
            // A null array makes AddRange throw ArgumentNullException.
            cmd.Parameters.AddRange(par);

            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = cmd;
            DataSet ds = new DataSet();
            // Fill reads every result set into its own DataTable (Table, Table1, ...). It leaves
            // the already-open connection open, so finally does the closing.
            adp.Fill(ds);
            return ds;
        }
        catch (SqlException ex)
        {
            // Catches only SqlException and rethrows it. Other exceptions skip this block, but
            // finally still closes the connection.
            throw ex;
        }
        finally
        {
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
        // Same pattern without parameters. It works only for procedures that need no arguments or
        // default all of them.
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

            // Holds the affected-row count. A procedure with NOCOUNT on reports -1, the same
            // number the blank-string check returns.
            int i = cmd.ExecuteNonQuery();

            // Success closes here. The finally check then finds nothing open and only acts when an
            // exception skipped this line.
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
        // Same body as insert; the method name does not change what runs, only strProc does.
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
        // Follows the same sequence as insert and update and returns the procedure's reported
        // count or -1.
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
