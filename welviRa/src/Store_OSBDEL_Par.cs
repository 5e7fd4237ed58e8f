/*
 * Wraps stored-procedure calls against SQL Server and holds the parameter and value shapes for a
 * sixteen-column record. Store_OSBDEL_Par keeps one SqlParameter per column as public fields. A
 * caller sets their Value, takes an array from getAllPara or getUpdatePara, and passes it with a
 * procedure name and connection string to the static query, insert, update or delete methods. Each
 * of those methods opens its own connection, runs the procedure, and closes the connection in
 * finally. Store_OSB carries the same sixteen values as properties, and Store_ISDDEL is a separate
 * eight-value holder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Every array this object builds reuses these field instances, so a Value set once on a field
/// appears in both getAllPara and getUpdatePara results until it is changed.
/// </summary>
public class Store_OSBDEL_Par
{
    #region SqlParameter

    /// <summary>
    /// Only getUpdatePara reads this field; getAllPara sends its own fresh value under the same
    /// name. With no Value assigned, SqlClient leaves the parameter out of the call, so the
    /// procedure's default applies or it reports the parameter missing; assign DBNull.Value to send
    /// SQL NULL.
    /// </summary>
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int);
    /// <summary>
    /// The VarChar fields carry no Size, so SqlClient takes the length from the assigned string
    /// when the command runs.
    /// </summary>
    public SqlParameter osbcode = new SqlParameter("@osbcode", SqlDbType.VarChar);
    public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.Int);
    public SqlParameter storeid = new SqlParameter("@storeid", SqlDbType.Int);
    public SqlParameter osbstate = new SqlParameter("@osbstate", SqlDbType.Int);
    public SqlParameter remarke = new SqlParameter("@remarke", SqlDbType.VarChar);
    public SqlParameter isIsbtui = new SqlParameter("@isIsbtui", SqlDbType.Int);
    public SqlParameter isbcodetui = new SqlParameter("@isbcodetui", SqlDbType.VarChar);
    /// <summary>
    /// Precision and scale are not set here, so SqlClient derives them from the assigned decimal
    /// value.
    /// </summary>
    public SqlParameter amountspayable = new SqlParameter("@amountspayable", SqlDbType.Decimal);
    public SqlParameter amountpaid = new SqlParameter("@amountpaid", SqlDbType.Decimal);
    public SqlParameter moneytype = new SqlParameter("@moneytype", SqlDbType.VarChar);

    #endregion

    #region SqlParameterArray

    public SqlParameter[] getAllPara()
    {
        SqlParameter[] pars = { new SqlParameter("@guid",System.Guid.NewGuid().ToString()), inputempid, inputtime, modifytime, modifyempid, isaction, osbcode, customerid, storeid, osbstate, remarke,isIsbtui, isbcodetui, amountspayable, amountpaid, moneytype };
        return pars;
    }

    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] pars = { guid, inputempid, inputtime, modifytime, modifyempid, isaction, osbcode, customerid, storeid, osbstate, remarke, isIsbtui, isbcodetui, amountspayable, amountpaid, moneytype };


        return pars;
    }

    #endregion

    #region Sql操作调用

    /// <summary>
    /// Runs strProc as a stored procedure and returns every result set it produces, one DataTable
    /// per set in result order. An empty or whitespace-only connection string returns null before
    /// any connection is opened. A null string makes Trim throw NullReferenceException, which the
    /// SqlException handler does not catch. SqlClient binds stored-procedure parameters by name, so
    /// the array's order does not matter, but every name must match the procedure.
    /// </summary>
    public static DataSet query(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection conn = new SqlConnection(strCn);
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        try
        {
            if (strCn.Trim() == "")
            {
                return null;
            }
            cmd = new SqlCommand();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }

            conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            // AddRange attaches the array's SqlParameter objects to this command. A SqlParameter
            // can belong to only one command's collection at a time, and a null array throws
            // ArgumentNullException.
            cmd.Parameters.AddRange(par);
            da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            ds = new DataSet();
            // Fill leaves the connection open because it was already open when called, so the
            // finally block is what closes it.
            da.Fill(ds);

            return ds;
        }
        catch (SqlException e)
        {
            // Only SqlException reaches this handler, and it is rethrown to the caller. Other
            // exceptions pass straight out, and in both cases finally still runs.
            throw e;
        }
        finally
        {
            // This runs on every exit path, including the early return and exceptions, so no
            // connection opened here stays open after the call.
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }

    /// <summary>
    /// Follows the same flow as the other query overload, for procedures that take no parameters.
    /// Nothing is added to Parameters, so a procedure parameter with no default makes SQL Server
    /// raise an error, which arrives as SqlException.
    /// </summary>
    public static DataSet query(string strProc, string strCn)
    {
        SqlConnection conn = new SqlConnection(strCn);
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        try
        {
            if (strCn.Trim() == "")
            {
                return null;
            }
            cmd = new SqlCommand();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }

            conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            ds = new DataSet();
            da.Fill(ds);

            return ds;
        }
        catch (SqlException e)
        {
            throw e;
        }
        finally
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }

    /// <summary>
    /// Runs the procedure with ExecuteNonQuery and returns its count of affected rows, or -1 when
    /// the connection string is empty or whitespace. If the procedure sets NOCOUNT ON,
    /// ExecuteNonQuery also returns -1, so the result alone does not distinguish that case from the
    /// empty-string one.
    /// </summary>
    public static int insert(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection conn = new SqlConnection(strCn);
        SqlCommand cmd;
        int iret;
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
            cmd = new SqlCommand();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }

            conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(par);
            iret = cmd.ExecuteNonQuery();
            // On success the connection is closed here, and the finally check then finds it closed
            // and does nothing.
            conn.Close();
            return iret;
        }
        catch (SqlException e)
        {
            throw e;
        }
        finally
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }

    public static int update(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection conn = new SqlConnection(strCn);
        SqlCommand cmd;
        int iret;
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
            cmd = new SqlCommand();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }

            conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(par);
            iret = cmd.ExecuteNonQuery();
            conn.Close();
            return iret;
        }
        catch (SqlException e)
        {
            throw e;
        }
        finally
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }

    /// <summary>
    /// Has the same flow and return values as insert and update: the affected-row count, or -1 for
    /// an empty or whitespace connection string.
    /// </summary>
    public static int delete(string strProc, SqlParameter[] par, string strCn)
    {
        SqlConnection conn = new SqlConnection(strCn);
        SqlCommand cmd;
        int iret;
        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
            cmd = new SqlCommand();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }

            conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = strProc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddRange(par);
            iret = cmd.ExecuteNonQuery();
            conn.Close();
            return iret;
        }
        catch (SqlException e)
        {
            throw e;
        }
        finally
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }

    #endregion
}

/// <summary>
/// Plain value holder whose sixteen properties match the parameter fields of Store_OSBDEL_Par by
/// name and order; it copies nothing into those parameters itself. A default-constructed instance
/// has null strings, zero numbers and DateTime.MinValue times.
/// </summary>
public class Store_OSB
{
    #region Field
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private DateTime _modifytime;
    private int _modifyempid;
    private int _isaction;
    private string _osbcode;
    private int _customerid;
    private int _storeid;
    private int _osbstate;
    private string _remarke;
    private int _isIsbtui;
    private string _isbcodetui;
    private decimal _amountspayable;
    private decimal _amountpaid;
    private string _moneytype;
    #endregion

    #region Public
    public string guid
    {
        get { return _guid; }
        set { _guid = value; }
    }
    public int inputempid
    {
        get { return _inputempid; }
        set { _inputempid = value; }
    }
    public DateTime inputtime
    {
        get { return _inputtime; }
        set { _inputtime = value; }
    }
    public DateTime modifytime
    {
        get { return _modifytime; }
        set { _modifytime = value; }
    }
    public int modifyempid
    {
        get { return _modifyempid; }
        set { _modifyempid = value; }
    }
    public int isaction
    {
        get { return _isaction; }
        set { _isaction = value; }
    }
    public string osbcode
    {
        get { return _osbcode; }
        set { _osbcode = value; }
    }
    public int customerid
    {
        get { return _customerid; }
        set { _customerid = value; }
    }
    public int storeid
    {
        get { return _storeid; }
        set { _storeid = value; }
    }
    public int osbstate
    {
        get { return _osbstate; }
        set { _osbstate = value; }
    }
    public string remarke
    {
        get { return _remarke; }
        set { _remarke = value; }
    }
    public int isIsbtui
    {
        get { return _isIsbtui; }
        set { _isIsbtui = value; }
    }
    public string isbcodetui
    {
        get { return _isbcodetui; }
        set { _isbcodetui = value; }
    }
    public decimal amountspayable
    {
        get { return _amountspayable; }
        set { _amountspayable = value; }
    }
    public decimal amountpaid
    {
        get { return _amountpaid; }
        set { _amountpaid = value; }
    }
    public string moneytype
    {
        get { return _moneytype; }
        set { _moneytype = value; }
    }
    #endregion

    #region Constructor
    public Store_OSB() { }
    /// <summary>
    /// Assigns each argument to its backing field without checks, so null strings and any numeric
    /// values are stored as given.
    /// </summary>
    public Store_OSB(string par_guid, int par_inputempid, DateTime par_inputtime, DateTime par_modifytime, int par_modifyempid,
      int par_isaction, string par_osbcode, int par_customerid,
      int par_storeid, int par_osbstate, string par_remarke,
      int par_isIsbtui, string par_isbcodetui, decimal par_amountspayable,
      decimal par_amountpaid, string par_moneytype)
    {
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifytime = par_modifytime;
        _modifyempid = par_modifyempid;
        _isaction = par_isaction;
        _osbcode = par_osbcode;
        _customerid = par_customerid;
        _storeid = par_storeid;
        _osbstate = par_osbstate;
        _remarke = par_remarke;
        _isIsbtui = par_isIsbtui;
        _isbcodetui = par_isbcodetui;
        _amountspayable = par_amountspayable;
        _amountpaid = par_amountpaid;
        _moneytype = par_moneytype;
    }
    #endregion
}

/// <summary>
/// Eight-value holder built on the same pattern as Store_OSB. Its properties only read and write
/// their backing fields, with no validation.
/// </summary>
public class Store_ISDDEL
{
    #region Field
    private string _guid;
    private string _isbcode;
    private string _productnum;
    private int _innum;
    private decimal _price;
    private string _pcode;
    private string _premark;
    private int _isbstate;

    #endregion

    #region Public

    public string guid
    {
        get { return _guid; }
        set { _guid = value; }
    }
    public string isbcode
    {
        get { return _isbcode; }
        set { _isbcode = value; }
    }
    public string productnum
    {
        get { return _productnum; }
        set { _productnum = value; }
    }
    public int innum
    {
        get { return _innum; }
        set { _innum = value; }
    }
    public decimal price
    {
        get { return _price; }
        set { _price = value; }
    }
    public string pcode
    {
        get { return _pcode; }
        set { _pcode = value; }
    }
    public string premark
    {
        get { return _premark; }
        set { _premark = value; }
    }
    public int isbstate
    {
        get { return _isbstate; }
        set { _isbstate = value; }
    }

    #endregion

    #region Constructor
    public Store_ISDDEL() { }
    /// <summary>
    /// Copies each argument straight into its field; innum and price are not range-checked.
    /// </summary>
    public Store_ISDDEL(string par_guid, string par_isbcode, string par_productnum, int par_innum,
      decimal par_price, string par_pcode, string par_premark, int par_isbstate)
    {
        _guid = par_guid;
        _isbcode = par_isbcode;
        _productnum = par_productnum;
        _innum = par_innum;
        _price = par_price;
        _pcode = par_pcode;
        _premark = par_premark;
        _isbstate = par_isbstate;
    }
    #endregion
}
