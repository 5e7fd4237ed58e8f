/*
 * Plain data holder for one record. It has sixteen get/set properties, each backed by a private
 * field. They are filled one by one after the empty constructor or all at once by the full
 * constructor. No code checks or converts the values; whatever is assigned is stored as given.
 */
using System;

public class Store_OSBDEL
{
    private string _guid;

    public string guid
    {
        get { return _guid; }
        set { _guid = value; }
    }
    private int _inputempid;

    public int inputempid
    {
        get { return _inputempid; }
        set { _inputempid = value; }
    }
    private DateTime _inputtime;

    public DateTime inputtime
    {
        get { return _inputtime; }
        set { _inputtime = value; }
    }
    private DateTime _modifytime;

    public DateTime modifytime
    {
        get { return _modifytime; }
        set { _modifytime = value; }
    }
    private int _modifyempid;

    public int modifyempid
    {
        get { return _modifyempid; }
        set { _modifyempid = value; }
    }
    private int _isaction;

    public int isaction
    {
        get { return _isaction; }
        set { _isaction = value; }
    }
    private string _osbcode;

    public string osbcode
    {
        get { return _osbcode; }
        set { _osbcode = value; }
    }
    private int _customerid;

    public int customerid
    {
        get { return _customerid; }
        set { _customerid = value; }
    }
    private int _storeid;

    public int storeid
    {
        get { return _storeid; }
        set { _storeid = value; }
    }
    private int _osbstate;

    public int osbstate
    {
        get { return _osbstate; }
        set { _osbstate = value; }
    }
    private string _remarke;

    public string remarke
    {
        get { return _remarke; }
        set { _remarke = value; }
    }
    private int _isIsbtui;

    public int isIsbtui
    {
        get { return _isIsbtui; }
        set { _isIsbtui = value; }
    }
    private string _isbcodetui;

    public string isbcodetui
    {
        get { return _isbcodetui; }
        set { _isbcodetui = value; }
    }
    /// <summary>
    /// Both amounts are decimal, so they keep exact base-10 values with no floating-point rounding.
    /// </summary>
    private decimal _amountspayable;

    public decimal amountspayable
    {
        get { return _amountspayable; }
        set { _amountspayable = value; }
    }
    private decimal _amountpaid;

    public decimal amountpaid
    {
        get { return _amountpaid; }
        set { _amountpaid = value; }
    }
    private string _moneytype;

    public string moneytype
    {
        get { return _moneytype; }
        set { _moneytype = value; }
    }

    /// <summary>
    /// Leaves the strings null, the ints 0, the decimals 0 and both DateTime fields at
    /// DateTime.MinValue until they are set.
    /// </summary>
    public Store_OSBDEL()
    { }

    /// <summary>
    /// Copies each argument to its field in declaration order. Several neighbouring arguments share
    /// a type, such as two DateTimes, runs of ints and two decimals, so swapping them still
    /// compiles and stores values in the wrong fields.
    /// </summary>
    public Store_OSBDEL(
          string par_guid
        , int par_inputempid
        , DateTime par_inputtime
        , DateTime par_modifytime
        , int par_modifyempid
        , int par_isaction
        , string par_osbcode
        , int par_customerid
        , int par_storeid
        , int par_osbstate
        , string par_remarke
        , int par_isIsbtui
        , string par_isbcodetui
        , decimal par_amountspayable
        , decimal par_amountpaid
        , string par_moneytype
    )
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
}
