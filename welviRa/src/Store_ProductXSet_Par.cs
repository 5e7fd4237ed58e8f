/*
 * Holds typed parameters for one stored procedure and static helpers that run a stored procedure
 * over its own connection. A caller sets Values on the fields and takes getAllPara, with @id, or
 * getUpdatePara, without it. It passes that array with a procedure name and connection string to
 * query, insert, update or delete. Each helper opens, runs and closes a connection within the
 * call. Both arrays share the instance's SqlParameter objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

public class Store_ProductXSet_Par
{
    /// <summary>
    /// Only names and SQL types are set here. The VarChar fields have no size, so SqlClient sizes
    /// each one from the value assigned before the call.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter producttype = new SqlParameter("@producttype", SqlDbType.Int);
    public SqlParameter xsetinfo = new SqlParameter("@xsetinfo", SqlDbType.VarChar);

    public Store_ProductXSet_Par()
    {
    }

    /// <summary>
    /// Returns the nine field objects themselves in a new array. They stay attached to whichever
    /// command receives them, so a second call with the same instance's parameters throws
    /// ArgumentException; create a new instance for each call.
    /// </summary>
    public SqlParameter[] getAllPara()
    {
        SqlParameter[] par = {
				    id,

				    guid,

				    inputempid,

				    inputtime,

				    modifytime,

				    modifyempid,

				    isaction,

				    producttype,

				    xsetinfo
                            };

        return par;
    }

    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] par = {
				    guid,

				    inputempid,

				    inputtime,

				    modifytime,

				    modifyempid,

				    isaction,

				    producttype,

				    xsetinfo
                            };

        return par;
    }

    /// <summary>
    /// 执行存储过程,传参数，可传入存储过程返回值，返回一个表
    /// 参数说明：
    /// 　strProc：要执行的存储过程名
    ///   par：SqlParameter[] 语句参数
    ///   strCn：连接字符串
    /// </summary>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection Conn = new SqlConnection(strCn);
        try
        {
            // A blank strCn returns null with no connection opened; a null strCn fails at Trim
            // with NullReferenceException.
            if (strCn.Trim() == "") return null;
            SqlCommand Cmd = new SqlCommand();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = strProc;
            Cmd.CommandType = CommandType.StoredProcedure;
            // After this, the parameters belong to this command's collection.
            Cmd.Parameters.AddRange(par);
            SqlDataAdapter da_pa = new SqlDataAdapter();
            da_pa.SelectCommand = Cmd;
            DataSet ds_pa = new DataSet();
            // Fill makes one DataTable per result set. The connection stays open after Fill
            // because it was opened here, and finally closes it.
            da_pa.Fill(ds_pa);
            return ds_pa;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            // Closes the connection on every exit path, whether success, blank-string return or
            // exception.
            if (Conn.State == ConnectionState.Open) Conn.Close();
        }
    }

    /// <summary>
    /// 执行存储过程，返回一个表
    /// 参数说明：
    /// 　strProc：要执行的存储过程名
    ///   strCn：连接字符串
    /// </summary>
    public static DataSet query(string strProc, string strCn)
    {
        // No-parameter variant for procedures that take no arguments; otherwise the same as the
        // overload above.
        SqlConnection Conn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "") return null;
            SqlCommand Cmd = new SqlCommand();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = strProc;
            Cmd.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter da_pa = new SqlDataAdapter();
            da_pa.SelectCommand = Cmd;
            DataSet ds_pa = new DataSet();
            da_pa.Fill(ds_pa);
            return ds_pa;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            if (Conn.State == ConnectionState.Open) Conn.Close();
        }
    }

    /// <summary>
    /// 执行存储过程,把值插入表中
    /// 参数说明：
    /// 　strProc：要执行的存储过程名
    ///   par：SqlParameter[] 语句参数
    ///   strCn：连接字符串
    /// </summary>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        // Same connection handling as query, but returns the count from ExecuteNonQuery instead of
        // a DataSet.
        SqlConnection Conn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "") return -1;
            SqlCommand Cmd = new SqlCommand();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = strProc;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.AddRange(par);
            // Rows affected, or -1 when the procedure sends no count. A blank strCn also returns
            // -1, so -1 alone does not tell the cause.
            int i_result = Cmd.ExecuteNonQuery();
            // On success, finally finds the connection closed. On an exception, finally performs
            // the close instead.
            Conn.Close();
            return i_result;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            if (Conn.State == ConnectionState.Open) Conn.Close();
        }
    }

    /// <summary>
    /// 执行存储过程,修改表中的值
    /// 参数说明：
    /// 　strProc：要执行的存储过程名
    ///   par：SqlParameter[] 语句参数
    ///   strCn：连接字符串
    /// </summary>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        // Body identical to insert; the named procedure alone decides what changes.
        SqlConnection Conn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "") return -1;
            SqlCommand Cmd = new SqlCommand();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = strProc;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.AddRange(par);
            int i_result = Cmd.ExecuteNonQuery();
            Conn.Close();
            return i_result;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            if (Conn.State == ConnectionState.Open) Conn.Close();
        }
    }

    /// <summary>
    /// 执行存储过程,删除表中的值
    /// 参数说明：
    /// 　strProc：要执行的存储过程名
    ///   par：SqlParameter[] 语句参数
    ///   strCn：连接字符串
    /// </summary>
    public static int delete(string strProc, SqlParameter[] par, string strCn)
    {
        // Body identical to insert and update; the stored procedure decides what is removed.
        SqlConnection Conn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "") return -1;
            SqlCommand Cmd = new SqlCommand();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = strProc;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.AddRange(par);
            int i_result = Cmd.ExecuteNonQuery();
            Conn.Close();
            return i_result;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            if (Conn.State == ConnectionState.Open) Conn.Close();
        }
    }
}
