/*
 * Holds four settlement parameters as public SqlParameter fields; callers set their values and
 * pass them in an array to insert. insert opens a connection from the given string, runs the named
 * stored procedure with that array and returns the affected-row count, closing the connection on
 * success and on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 结算类型 Store_SettleAccountsTypes 的参数集：按货币类型登记的客户付款，静态方法运行存储过程。
/// </summary>
public class Store_SettleAccountsTypes_Par
{
    #region 参数初始化(传统方式)
    public SqlParameter billcode = new SqlParameter("@billcode", SqlDbType.VarChar);
    public SqlParameter realpayables = new SqlParameter("@realpayables", SqlDbType.Decimal);
    public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.Int);
    public SqlParameter moneytype = new SqlParameter("@moneytype", SqlDbType.VarChar);
    public Store_SettleAccountsTypes_Par()
    {
    }
    #endregion

    #region 操作(SM)
    /// <summary>
    /// 运行存储过程 strProc，返回 ExecuteNonQuery 的行数；strCn 为空时返回 -1。
    /// </summary>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        //操作
        SqlConnection MyConnection = new SqlConnection(strCn);
        try
        {
            // The -1 return still runs finally, where the connection that was never opened is left
            // alone.
            if (strCn.Trim() == "")
            {
                return -1;
            }
            SqlCommand MyCommand = new SqlCommand();
            MyConnection.Open();
            MyCommand.Connection = MyConnection;
            MyCommand.CommandText = strProc;
            MyCommand.CommandType = CommandType.StoredProcedure;
            // AddRange attaches these same parameter objects to this command, and ADO.NET allows a
            // parameter in only one command's collection at a time.
            MyCommand.Parameters.AddRange(par);
            int i = MyCommand.ExecuteNonQuery();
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
