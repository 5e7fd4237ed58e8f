/*
 * Keeps one reusable set of named, typed SqlParameter objects and offers static helpers that run a
 * stored procedure, named by the caller, against a given connection string. A caller sets Value on
 * the public fields, gets them as an array from getAllPara or getUpdatePara, and passes that array
 * with a procedure name to query, insert, update or delete. Each helper opens its own connection,
 * binds the array, runs the procedure and closes the connection in finally. No connection is
 * shared between calls; only the SqlParameter objects held by an instance are shared.
 */
using System;
using System.Data;
using System.Data.SqlClient;


/// <summary>
/// Store_ISD_Par 的摘要说明。
/// ------------------------------------------------------------------------------
/// 以下代码为模板生成的代码，在修改时请根据实际情况修改数据库字段类型和长度
/// ------------------------------------------------------------------------------
///</summary>	
public class Store_ISD_Par {
    /// <summary>
    /// guid
    /// </summary>
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    /// <summary>
    /// isbcode
    /// </summary>
    public SqlParameter isbcode = new SqlParameter("@isbcode", SqlDbType.VarChar);
    /// <summary>
    /// productnum
    /// </summary>
    public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);
    /// <summary>
    /// innum
    /// </summary>
    public SqlParameter innum = new SqlParameter("@innum", SqlDbType.Int);
    /// <summary>
    /// price
    /// </summary>
    public SqlParameter price = new SqlParameter("@price", SqlDbType.Decimal);
    /// <summary>
    /// pcode
    /// </summary>
    public SqlParameter pcode = new SqlParameter("@pcode", SqlDbType.VarChar);
    /// <summary>
    /// premark
    /// </summary>
    public SqlParameter premark = new SqlParameter("@premark", SqlDbType.VarChar);
    /// <summary>
    /// isbstate
    /// </summary>
    public SqlParameter isbstate = new SqlParameter("@isbstate", SqlDbType.Int);
    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_ISD_Par() { }

    /// <summary>
    /// 获取sqlparameter数组,要求添加所有参数
    /// </summary>
    /// <returns></returns>
    public SqlParameter[] getAllPara() {
        // Builds a new eight-element array on each call, but the elements are the same
        // SqlParameter objects held in the fields. Any Value set on a field is therefore what the
        // command sees. No Value is assigned in this class, and a VarChar parameter left without a
        // Size gets its size inferred from its Value when the command runs.
        SqlParameter[] parameters = {
		                                    guid,
                                            isbcode,
                                            productnum,
                                            innum,
                                            price,
                                            pcode,
                                            premark,
                                            isbstate
		                                };
        return parameters;
    }

    /// <summary>
    /// 获取sqlparameter数组,仅包含当前类存在的属性，数据库中未添加的应该屏蔽
    /// </summary>
    /// <returns></returns>
    public SqlParameter[] getUpdatePara() {
        // Returns the same eight parameters in the same order as getAllPara. Under
        // CommandType.StoredProcedure, arguments are matched by parameter name, so order does not
        // decide which procedure argument gets which value.
        SqlParameter[] parameters = {
		                                    guid,
                                            isbcode,
                                            productnum,
                                            innum,
                                            price,
                                            pcode,
                                            premark,
                                            isbstate
		                                };
        return parameters;
    }
    /// <summary>
    /// 查询，返回DataSet
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">SQL参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <returns>DataSet</returns>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn) {
        // The connection object is built before the check below. An empty or whitespace-only strCn
        // makes query return null without opening anything, and finally then finds the connection
        // closed.
        SqlConnection myConnection = new SqlConnection(strCn);
        try {
            if (strCn.Trim().Equals("")) {
                return null;
            }
            SqlCommand myCommand = new SqlCommand();

            if (myConnection.State == ConnectionState.Open) myConnection.Close();
            // The connection is opened here, so SqlDataAdapter.Fill below finds it open and leaves
            // it open; closing is left to finally.
            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;

            // AddRange attaches every element of par to this command's collection, and ADO.NET
            // lets a SqlParameter sit in only one collection at a time.
            myCommand.Parameters.AddRange(par);

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = myCommand;
            DataSet myDataSet = new DataSet();
            // Fill creates one DataTable per result set the procedure returns, named Table, Table1
            // and so on. A procedure that returns no result set gives a DataSet with no tables.
            myAdapter.Fill(myDataSet);
            // Detaches the parameters from this command, so the same SqlParameter fields can be
            // added to the command of a later call.
            myCommand.Parameters.Clear();
            return myDataSet;
        }
        catch (SqlException oe) {
            // Only SqlException is caught and thrown on. Any other exception passes straight
            // through, and finally still closes the connection in both cases.
            throw oe;
        }
        finally {
            if (myConnection.State == ConnectionState.Open) myConnection.Close();
        }
    }

    /// <summary>
    /// 查询，返回DataSet
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <returns>DataSet</returns>
    public static DataSet query(string strProc, string strCn) {
        // Same flow as the overload above, for procedures called without arguments: nothing is
        // added to the parameter collection, so nothing needs clearing.
        SqlConnection myConnection = new SqlConnection(strCn);
        try {
            if (strCn.Trim().Equals("")) {
                return null;
            }
            SqlCommand myCommand = new SqlCommand();

            if (myConnection.State == ConnectionState.Open) myConnection.Close();
            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = myCommand;
            DataSet myDataSet = new DataSet();
            myAdapter.Fill(myDataSet);
            return myDataSet;
        }
        catch (SqlException oe) {
            throw oe;
        }
        finally {
            if (myConnection.State == ConnectionState.Open) myConnection.Close();
        }
    }

    /// <summary>
    /// 添加，返回受影响的行数
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">SQL参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <returns>int 受影响行数</returns>
    public static int insert(string strProc, SqlParameter[] par, string strCn) {
        // Returns -1 for an empty or whitespace-only connection string. ExecuteNonQuery also
        // reports -1 when the procedure suppresses row counts, for example with SET NOCOUNT ON.
        SqlConnection myConnection = new SqlConnection(strCn);
        try {
            if (strCn.Trim().Equals("")) {
                return -1;
            }
            SqlCommand myCommand = new SqlCommand();

            if (myConnection.State == ConnectionState.Open) myConnection.Close();
            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;

            myCommand.Parameters.AddRange(par);
            // Gives the number of rows changed by the procedure's INSERT, UPDATE and DELETE
            // statements taken together.
            int result = myCommand.ExecuteNonQuery();
            myCommand.Parameters.Clear();
            // The connection is closed before returning, so finally sees it closed and does
            // nothing; on an exception path, finally does the closing.
            myConnection.Close();
            return result;
        }
        catch (SqlException oe) {
            throw oe;
        }
        finally {
            if (myConnection.State == ConnectionState.Open) myConnection.Close();
        }
    }

    /// <summary>
    /// 修改，返回受影响的行数
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">SQL参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <returns>int 受影响行数 </returns>
    public static int update(string strProc, SqlParameter[] par, string strCn) {
        // Same steps as insert. The code does not check what kind of statement strProc runs.
        SqlConnection myConnection = new SqlConnection(strCn);
        try {
            if (strCn.Trim().Equals("")) {
                return -1;
            }
            SqlCommand myCommand = new SqlCommand();

            if (myConnection.State == ConnectionState.Open) myConnection.Close();
            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;

            myCommand.Parameters.AddRange(par);
            int result = myCommand.ExecuteNonQuery();
            myCommand.Parameters.Clear();
            myConnection.Close();
            return result;
        }
        catch (SqlException oe) {
            throw oe;
        }
        finally {
            if (myConnection.State == ConnectionState.Open) myConnection.Close();
        }
    }

    /// <summary>
    /// 删除，返回受影响的行数
    /// </summary>
    /// <param name="strProc">存储过程名称</param>
    /// <param name="par">SQL参数</param>
    /// <param name="strCn">数据库连接字符串</param>
    /// <returns>int 受影响行数</returns>
    public static int delete(string strProc, SqlParameter[] par, string strCn) {
        // Same steps as insert and update: -1 for an empty connection string, otherwise the
        // affected-row count, with the parameters detached afterwards.
        SqlConnection myConnection = new SqlConnection(strCn);
        try {
            if (strCn.Trim().Equals("")) {
                return -1;
            }
            SqlCommand myCommand = new SqlCommand();

            if (myConnection.State == ConnectionState.Open) myConnection.Close();
            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;

            myCommand.Parameters.AddRange(par);

            int result = myCommand.ExecuteNonQuery();
            myCommand.Parameters.Clear();
            myConnection.Close();
            return result;
        }
        catch (SqlException oe) {
            throw oe;
        }
        finally {
            if (myConnection.State == ConnectionState.Open) myConnection.Close();
        }
    }
}
