/*
 * Wraps the parameters of one customer-record stored procedure and runs stored procedures through
 * SqlClient. A caller creates an instance and sets the Value of each field it needs. It then
 * passes getAllPara or getUpdatePara, with a procedure name and a connection string, to one of the
 * static methods. Each static method opens its own connection, runs the procedure and closes the
 * connection in finally. The only shared state is the instance itself: both arrays hold references
 * to the same field objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

public class Store_Customer_Par
{
    /// <summary>
    /// Each field has a parameter name and SQL type but no value. The VarChar and Char fields have
    /// no size, so SqlClient sizes them from the value that is assigned.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter companyname = new SqlParameter("@companyname", SqlDbType.VarChar);
    public SqlParameter address = new SqlParameter("@address", SqlDbType.VarChar);
    public SqlParameter postcode = new SqlParameter("@postcode", SqlDbType.Char);
    public SqlParameter phone = new SqlParameter("@phone", SqlDbType.VarChar);
    public SqlParameter fax = new SqlParameter("@fax", SqlDbType.VarChar);
    public SqlParameter httpurl = new SqlParameter("@httpurl", SqlDbType.VarChar);
    public SqlParameter linkman = new SqlParameter("@linkman", SqlDbType.VarChar);
    public SqlParameter linkphone = new SqlParameter("@linkphone", SqlDbType.VarChar);
    public SqlParameter linkmob = new SqlParameter("@linkmob", SqlDbType.VarChar);
    public SqlParameter linkqq = new SqlParameter("@linkqq", SqlDbType.VarChar);
    public SqlParameter linkmsn = new SqlParameter("@linkmsn", SqlDbType.VarChar);
    public SqlParameter email = new SqlParameter("@email", SqlDbType.VarChar);
    public SqlParameter customertype = new SqlParameter("@customertype", SqlDbType.Int);

    public Store_Customer_Par()
    {
    }

    /// <summary>
    /// Builds a new array of all twenty field parameters on each call, but the SqlParameter objects
    /// are the same ones every time. SqlClient lets a parameter belong to only one command's
    /// collection, and the static methods leave them attached. Passing arrays from the same
    /// instance to a second call therefore throws ArgumentException, so use a fresh instance for
    /// each call.
    /// </summary>
    public SqlParameter[] getAllPara()
    {
        SqlParameter[] par = {
				    id,

				    guid,

				    inputempid,

				    inputtime,

				    modifyempid,

				    modifytime,

				    isaction,

				    companyname,

				    address,

				    postcode,

				    phone,

				    fax,

				    httpurl,

				    linkman,

				    linkphone,

				    linkmob,

				    linkqq,

				    linkmsn,

				    email,

				    customertype
                            };

        return par;
    }

    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] par = {
				    guid,

				    inputempid,

				    inputtime,

				    modifyempid,

				    modifytime,

				    isaction,

				    companyname,

				    address,

				    postcode,

				    phone,

				    fax,

				    httpurl,

				    linkman,

				    linkphone,

				    linkmob,

				    linkqq,

				    linkmsn,

				    email,

				    customertype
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
        // The connection is built before the blank check, so a blank or whitespace-only strCn
        // returns null without opening it. strCn must not be null, because Trim is called on it
        // inside the try.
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
            // AddRange attaches every element of par to this command, and the attachment lasts
            // after the method returns.
            Cmd.Parameters.AddRange(par);
            SqlDataAdapter da_pa = new SqlDataAdapter();
            da_pa.SelectCommand = Cmd;
            DataSet ds_pa = new DataSet();
            // Fill adds one DataTable for each result set the procedure returns, named Table,
            // Table1 and so on. A procedure that returns no result set gives an empty DataSet. The
            // connection is already open, so Fill leaves it open and finally closes it.
            da_pa.Fill(ds_pa);
            return ds_pa;
        }
        catch (SqlException ex) { throw ex; }
        finally
        {
            // Runs on success, on the blank-string return and on any exception, so the connection
            // is closed on every path.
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
        // Same flow as the overload above, but adds no parameters, for procedures that take none.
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
        // Same connection handling as query, but runs the procedure with ExecuteNonQuery and
        // returns a count instead of data.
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
            // Returns the rows affected by the procedure, or -1 when the procedure reports no
            // count, for example under SET NOCOUNT ON. The blank connection string also returns
            // -1, so the value alone cannot tell these cases apart.
            int i_result = Cmd.ExecuteNonQuery();
            // On success this close leaves the finally check with nothing to do. After an
            // exception this line is skipped and finally closes the connection.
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
        // Matches insert line for line; the named procedure alone decides what changes in the
        // database.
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
            // Same count rules as insert: rows affected, or -1 for no count or a blank strCn.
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
        // Also identical to insert. The effect depends only on the procedure named in strProc.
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
