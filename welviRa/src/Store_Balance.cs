/*
 * Holds one balance record as plain fields behind get/set properties, with no logic or validation
 * of its own. A record is filled field by field through the setters, or all at once through the
 * nine-argument constructor. id has no setter, so that constructor is the only way to give it a
 * value other than 0.
 */
using System;

public class Store_Balance
{

    #region Model

    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    private string _customerid;
    private decimal _balance;
    /// <summary>
    /// Read-only, so an object made with the empty constructor always reports id 0.
    /// </summary>
    public int id
    {
        get { return _id; }
    }


    public string guid
    {
        set { _guid = value; }
        get { return _guid; }
    }


    public int inputempid
    {
        set { _inputempid = value; }
        get { return _inputempid; }
    }


    public DateTime inputtime
    {
        set { _inputtime = value; }
        get { return _inputtime; }
    }


    public int modifyempid
    {
        set { _modifyempid = value; }
        get { return _modifyempid; }
    }


    public DateTime modifytime
    {
        set { _modifytime = value; }
        get { return _modifytime; }
    }


    public int isaction
    {
        set { _isaction = value; }
        get { return _isaction; }
    }


    public string customerid
    {
        set { _customerid = value; }
        get { return _customerid; }
    }


    public decimal balance
    {
        set { _balance = value; }
        get { return _balance; }
    }

    #endregion Model
    #region Construction
    public Store_Balance() { }//构造器

    /// <summary>
    /// Copies each argument to its field in parameter order; modifyempid comes before modifytime,
    /// so positional callers must follow this order.
    /// </summary>
    public Store_Balance(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_customerid, decimal par_balance)
    {
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifyempid = par_modifyempid;
        _modifytime = par_modifytime;
        _isaction = par_isaction;
        _customerid = par_customerid;
        _balance = par_balance;
    }
    #endregion Construction
}
