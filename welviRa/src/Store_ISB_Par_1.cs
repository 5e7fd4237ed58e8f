/*
 * Holds the SqlParameter set for an inbound stock document without the refund fields, and offers
 * the same static stored-procedure helpers as Store_ISB_Par. The caller sets Value on the thirteen
 * public parameter fields, obtains them as an array, and hands that array and a procedure name to
 * insert, update, delete or query. Unlike Store_ISB_Par, the guid sent is the caller's own guid
 * field, and the return-link flag is named @isosbtui in lower case. Each helper uses its own
 * connection, opened and closed within the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

/// <summary>
/// 入库单类
/// </summary>
public class Store_ISB_Par_1
{
    /// <summary>
    /// 参数
    /// </summary>
    /// 
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);//GUID
    /// <summary>
    /// Every field is a per-instance object with a name and type only. No Value, size or direction
    /// is set here, so a parameter the caller never fills has a null Value. SqlClient does not send
    /// such a parameter, leaving the procedure to default it or fail.
    /// </summary>
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);//录入用户编码
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);//录入日期
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);//修改或备注用户编码
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);//修改或备注日期
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);//是否退货：1购销;2退货;4备货
    public SqlParameter isbcode = new SqlParameter("@isbcode", SqlDbType.VarChar);//采购单订单编号
    public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.Int);//采购单号 入库单就是采购单号
    public SqlParameter storeid = new SqlParameter("@storeid", SqlDbType.Int);//仓储编码 物流编码
    public SqlParameter isbstate = new SqlParameter("@isbstate", SqlDbType.Int);//入库单状态: 合格入库1;已经转库3;废品入库9
    public SqlParameter isosbtui = new SqlParameter("@isosbtui", SqlDbType.Int);//是否被退货：1退货;2购销;4备货
    public SqlParameter osbcodetui = new SqlParameter("@osbcodetui", SqlDbType.VarChar);//被退的OSD单编码
    public SqlParameter remarke = new SqlParameter("@remarke", SqlDbType.VarChar);//备注

    /// <summary>
    /// 不带参数的构造方法
    /// </summary>
    public Store_ISB_Par_1()
    { }
    /// <summary>
    /// 返回包含所有参数信息的数组
    /// </summary>
    public SqlParameter[] getAllPara()
    {
        // Returns the thirteen field instances themselves, guid first, so whatever Value the
        // caller assigned to each, including guid, is what gets sent.
        SqlParameter[] insertPara = { guid,
                                        inputempid,
                                        inputtime,
                                        modifyempid,
                                        modifytime,
                                        isaction,
                                        isbcode,
                                        customerid,
                                        storeid,
                                        isbstate,
                                        isosbtui,
                                        osbcodetui,
                                        remarke
                                        };

        // The array holds the field objects rather than copies, so executing it attaches them to a
        // command; adding the same instance's parameters to another command then throws
        // ArgumentException.
        return insertPara;

    }

    /// <summary>
    /// 返回包含修改参数信息的数组
    /// </summary>
    public SqlParameter[] getUpdatePara()
    {
        // Same thirteen objects in the same order as getAllPara; calling both on one instance
        // yields two arrays that share every SqlParameter, so only one of them can be executed.
        SqlParameter[] updatePara ={ guid,
                                        inputempid,
                                        inputtime,
                                        modifyempid,
                                        modifytime,
                                        isaction,
                                        isbcode,
                                        customerid,
                                        storeid,
                                        isbstate,
                                        isosbtui,
                                        osbcodetui,
                                        remarke
                                        };

        return updatePara;

    }
    /// <summary>
    /// 用来执行数据库的查询操作
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">存储过程参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <example>
    ///例：
    ///           SqlParameter[] par=new SqlParameter[2];
    ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
    ///           par[0].Value="0001";
    ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
    ///           par[1].Value="%";
    ///           DataSet ds=Store_ISB_Par_1.query("存储过程名称",par,strCn);
    ///
    /// </example>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {
        // Constructing the connection before checking strCn means a null string reaches Trim and
        // throws NullReferenceException, which escapes the SqlException catch while finally still
        // runs.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            // Empty or whitespace-only connection strings give null instead of a DataSet, so
            // callers must check for null before reading tables.
            if (strCn.Trim() == "")
            {
                return (null);
            }
            SqlCommand comm = new SqlCommand();

            if (cn.State == ConnectionState.Open)
            {

                cn.Close();
            }
            // The just-created connection is always closed at this point, so the state check above
            // never closes anything and Open is the first real connection step.
            cn.Open();
            comm.Connection = cn;
            comm.CommandText = strProc;
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.AddRange(par);
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = comm;
            DataSet ds = new DataSet();
            // Fill returns with the connection still open, since this method opened it; the
            // finally block closes it after the DataSet is complete.
            adapter.Fill(ds);
            return (ds);
        }
        catch (SqlException exp)
        {
            // Only SqlException is caught, and it is thrown on to the caller without being
            // wrapped.
            throw (exp);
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
    /// 用来执行数据库的查询操作
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <example>
    ///例：
    ///           DataSet ds=Store_ISB_Par_1.query("存储过程名称",strCn);
    ///
    /// </example>
    public static DataSet query(string strProc, string strCn)
    {
        // Parameterless overload that uses CommandType.StoredProcedure with no parameters, for
        // procedures that need none or default all of theirs.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return (null);
            }


            SqlCommand comm = new SqlCommand();

            if (cn.State == ConnectionState.Open)
            {

                cn.Close();
            }
            cn.Open();
            comm.Connection = cn;
            comm.CommandText = strProc;
            comm.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = comm;
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return (ds);
        }
        catch (SqlException exp)
        {
            throw (exp);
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
    /// 用来执行数据库的添加操作
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">存储过程参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <example>
    /// 例：
    ///           SqlParameter[] par=new SqlParameter[2];
    ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
    ///           par[0].Value="0001";
    ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
    ///           par[1].Value="%";
    ///           int i=Store_ISB_Par_1.insert("存储过程名称",par,strCn);
    ///
    /// </example>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        // Gives -1 for a blank connection string and otherwise ExecuteNonQuery's affected-row
        // count as reported by the procedure; SET NOCOUNT ON inside the procedure also gives -1.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return (-1);
            }

            SqlCommand comm = new SqlCommand();

            if (cn.State == ConnectionState.Open)
            {

                cn.Close();
            }
            cn.Open();
            comm.Connection = cn;
            comm.CommandText = strProc;
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.AddRange(par);
            int i = comm.ExecuteNonQuery();
            // This close on success and the one in finally together ensure the connection is shut
            // whether ExecuteNonQuery returns or throws.
            cn.Close();
            return (i);
        }
        catch (SqlException exp)
        {
            throw (exp);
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
    /// 用来执行数据库的修改操作
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">存储过程参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <example>
    /// 例：
    ///           SqlParameter[] par=new SqlParameter[2];
    ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
    ///           par[0].Value="0001";
    ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
    ///           par[1].Value="%";
    ///           int i=Store_ISB_Par_1.update("存储过程名称",par,strCn);
    ///
    /// </example>
    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        // Same steps as insert; the stored procedure named by strProc alone determines whether
        // rows are changed.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return (-1);
            }

            SqlCommand comm = new SqlCommand();

            if (cn.State == ConnectionState.Open)
            {

                cn.Close();
            }
            cn.Open();
            comm.Connection = cn;
            comm.CommandText = strProc;
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.AddRange(par);
            int i = comm.ExecuteNonQuery();
            cn.Close();
            return (i);
        }
        catch (SqlException exp)
        {
            throw (exp);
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
    /// 用来执行数据库的删除操作
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">存储过程参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <example>
    /// 例：
    ///           SqlParameter[] par=new SqlParameter[2];
    ///           par[0]=new SqlParameter("@guid",SqlDbType.VarChar,36);
    ///           par[0].Value="0001";
    ///           par[1]=new SqlParameter("@customername",SqlDbType.VarChar,20);
    ///           par[1].Value="%";
    ///           int i=Store_ISB_Par_1.delete("存储过程名称",par,strCn);
    ///
    /// </example>
    public static int delete(string strProc, SqlParameter[] par, string strCn)
    {
        // Same steps as insert; only the method name marks it as a delete.
        SqlConnection cn = new SqlConnection(strCn);
        try
        {
            if (strCn.Trim() == "")
            {
                return (-1);
            }

            SqlCommand comm = new SqlCommand();

            if (cn.State == ConnectionState.Open)
            {

                cn.Close();
            }
            cn.Open();
            comm.Connection = cn;
            comm.CommandText = strProc;
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.AddRange(par);
            int i = comm.ExecuteNonQuery();
            cn.Close();
            return (i);
        }
        catch (SqlException exp)
        {
            throw (exp);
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
