/*
 * Holds typed parameters for one stored procedure and static helpers that run a stored procedure
 * over a new connection for each call. Callers set Values on the fields, take an array from
 * getAllPara or getUpdatePara, and pass it with a procedure name and connection string to query,
 * insert, update or delete. Both arrays put a newly generated GUID string into @guid on every
 * call, so repeated calls never send the same @guid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

public class Store_DBOSD_DEL_Par
{
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter osbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);
    public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);
    public SqlParameter outnum = new SqlParameter("@outnum", SqlDbType.Float);
    public SqlParameter price = new SqlParameter("@price", SqlDbType.Decimal);
    public SqlParameter pcode = new SqlParameter("@pcode", SqlDbType.VarChar);
    public SqlParameter premark = new SqlParameter("@premark", SqlDbType.VarChar);
    public SqlParameter osbstate = new SqlParameter("@osbstate", SqlDbType.Int);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);

    public Store_DBOSD_DEL_Par()
    {
    }

    public SqlParameter[] getAllPara()
    {
        SqlParameter[] par ={
				    new SqlParameter("@guid",Guid.NewGuid().ToString()),

				    osbcode,

				    productnum,

				    outnum,

				    price,

				    pcode,

				    premark,

				    osbstate,

				    isaction
                            };

        return par;
    }

    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] par ={
				    new SqlParameter("@guid",Guid.NewGuid().ToString()),

				    osbcode,

				    productnum,

				    outnum,

				    price,

				    pcode,

				    premark,

				    osbstate,

				    isaction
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
            // A blank strCn gives null before any connection is opened; a null strCn fails at
            // Trim.
            if (strCn.Trim() == "") return null;
            SqlCommand Cmd = new SqlCommand();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = strProc;
            Cmd.CommandType = CommandType.StoredProcedure;
            // The parameters stay attached to this command, so they cannot be added to another one
            // later.
            Cmd.Parameters.AddRange(par);
            SqlDataAdapter da_pa = new SqlDataAdapter();
            da_pa.SelectCommand = Cmd;
            DataSet ds_pa = new DataSet();
            // Each result set of the procedure becomes one DataTable in the returned DataSet.
            da_pa.Fill(ds_pa);
            return ds_pa;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            // Runs on every exit, including exceptions rethrown from the catch, and closes the
            // connection only if it was opened.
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
        // Parameterless variant, for procedures that take no arguments.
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
            // Rows affected, or -1 when the procedure suppresses the count; a blank strCn also
            // yields -1.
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
    /// 执行存储过程,修改表中的值
    /// 参数说明：
    /// 　strProc：要执行的存储过程名
    ///   par：SqlParameter[] 语句参数
    ///   strCn：连接字符串
    /// </summary>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        // Same body as insert; only the procedure named in strProc decides the effect.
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
        // Same body as insert and update; a blank strCn returns -1 without connecting.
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
