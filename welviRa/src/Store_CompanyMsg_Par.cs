/*
 * Runs SQL Server stored procedures for company contact records and supplies the named parameter
 * objects they take. An instance holds one SqlParameter per field of Store_CompanyMsg. Callers set
 * each parameter's Value, take the array from getAllPara or getUpdatePara, and pass it with a
 * procedure name and a connection string to the static query, insert, update or delete method.
 * Each static method opens its own connection, runs the procedure and closes the connection in
 * finally, so no connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

/// <summary>
///Store_CompanyMsg_Par 的摘要说明
/// Store_CompanyMsg持久对象存储过程参数操作类
/// modifytime：2013-07-16 13:46:55
/// remarks : 该类由代码生成器工具自从生成，修改的时候请备份.
/// </summary>
public class Store_CompanyMsg_Par
{
    #region 自动生成参数
    /// <summary>
    /// The names carry the @ prefix the procedure declares. The commands use
    /// CommandType.StoredProcedure, so SqlClient sends the parameters by name and array order need
    /// not match the procedure. The VarChar parameters have no Size, so SqlClient infers it from
    /// each value.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int);
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    public SqlParameter CompanyName = new SqlParameter("@CompanyName", SqlDbType.VarChar);
    public SqlParameter CompanyMsgAdr = new SqlParameter("@CompanyMsgAdr", SqlDbType.VarChar);
    public SqlParameter CompanyMsgTel = new SqlParameter("@CompanyMsgTel", SqlDbType.VarChar);
    public SqlParameter CompanyMsgFax = new SqlParameter("@CompanyMsgFax", SqlDbType.VarChar);
    public SqlParameter CompanyMsgMobile = new SqlParameter("@CompanyMsgMobile", SqlDbType.VarChar);
    public SqlParameter CompanyMsgUrl = new SqlParameter("@CompanyMsgUrl", SqlDbType.VarChar);
    #endregion

    public Store_CompanyMsg_Par()
    {

    }
    /// <summary>
    /// Builds a new array on each call, but it holds the same objects as the fields, so setting a
    /// field's Value changes every array already returned.
    /// </summary>
    public SqlParameter[] getAllPara()
    {
        SqlParameter[] arras = new SqlParameter[]{
                                                     id,
guid,
inputempid,
inputtime,
modifyempid,
modifytime,
isaction,
CompanyName,
CompanyMsgAdr,
CompanyMsgTel,
CompanyMsgFax,
CompanyMsgMobile,
CompanyMsgUrl,
                                                 };
        return arras;
    }
    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] arras = new SqlParameter[]{
                                                     guid,
inputempid,
inputtime,
modifyempid,
modifytime,
isaction,
CompanyName,
CompanyMsgAdr,
CompanyMsgTel,
CompanyMsgFax,
CompanyMsgMobile,
CompanyMsgUrl,
                                                 };
        return arras;
    }

    /// <summary>
    /// Returns one DataTable per result set the procedure returns. It returns null when strCn is
    /// blank or whitespace, and that check runs before any connection is opened.
    /// </summary>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
                return null;
            SqlCommand cmd;
            //1.创建connection对象
            cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open)
                cn.Close();
            cn.Open();
            //2.创建command对象
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            // The command is never cleared, so these parameter objects stay attached to it.
            // SqlClient lets a parameter belong to only one collection, so passing the same
            // objects to a second call throws ArgumentException.
            cmd.Parameters.AddRange(par);
            //3.创建dataAdapter对象
            SqlDataAdapter da = new SqlDataAdapter();
            // The connection is already open, so Fill leaves it open, and the finally block closes
            // it.
            da.SelectCommand = cmd;
            //4.创建dateset对象
            DataSet ds = new DataSet();
            //5.使用fill方法进行订制过滤ds的数据集
            da.Fill(ds);
            //6.访问数据集
            return ds;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open)
                cn.Close();
        }
    }
    /// <summary>
    /// Same steps as the overload above, but no parameters are added.
    /// </summary>
    public static DataSet query(string strProc, string strCn)
    {
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
                return null;
            SqlCommand cmd;
            //1.创建connection对象
            cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open)
                cn.Close();
            cn.Open();
            //2.创建command对象
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            //3.创建dataAdapter对象
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            //4.创建dateset对象
            DataSet ds = new DataSet();
            //5.使用fill方法进行订制过滤ds的数据集
            da.Fill(ds);
            //6.访问数据集
            return ds;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open)
                cn.Close();
        }
    }
    /// <summary>
    /// Returns the affected-row count from ExecuteNonQuery, or -1 for a blank strCn.
    /// ExecuteNonQuery also reports -1 when the procedure sets NOCOUNT ON.
    /// </summary>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
                return -1;
            SqlCommand cmd;
            //1.创建connection对象
            cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open)
                cn.Close();
            cn.Open();
            //2.创建command对象
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(par);
            //3.执行sql语句返回影响的行数
            int result = cmd.ExecuteNonQuery();
            // Closing here covers the success path; finally still closes the connection if
            // ExecuteNonQuery throws.
            cn.Close();
            return result;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open)
                cn.Close();
        }
    }
    /// <summary>
    /// Runs exactly like insert; the procedure named in strProc alone decides what changes.
    /// </summary>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
                return -1;
            SqlCommand cmd;
            //1.创建connection对象
            cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open)
                cn.Close();
            cn.Open();
            //2.创建command对象
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(par);
            //3.执行sql语句返回影响的行数
            int result = cmd.ExecuteNonQuery();
            cn.Close();
            return result;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open)
                cn.Close();
        }
    }
    /// <summary>
    /// Runs exactly like insert, with the same -1 return for a blank connection string.
    /// </summary>
    public static int delete(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
                return -1;
            SqlCommand cmd;
            //1.创建connection对象
            cmd = new SqlCommand();
            if (cn.State == ConnectionState.Open)
                cn.Close();
            cn.Open();
            //2.创建command对象
            cmd.Connection = cn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(par);
            //3.执行sql语句返回影响的行数
            int result = cmd.ExecuteNonQuery();
            cn.Close();
            return result;
        }
        catch (SqlException ex)
        {
            throw ex;
        }
        finally
        {
            if (cn.State == ConnectionState.Open)
                cn.Close();
        }
    }
}
