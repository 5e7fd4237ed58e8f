/*
 * Data holder for one user account record. Its id can be set only through the full constructor;
 * the other ten properties have public setters.
 */
using System;

public class Store_Users
{
    private int _id;

    /// <summary>
    /// No setter, so an instance made with the empty constructor keeps id 0.
    /// </summary>
    public int id
    {
        get { return _id; }
    }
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
    private int _empid;

    public int empid
    {
        get { return _empid; }
        set { _empid = value; }
    }
    private string _empcode;

    public string empcode
    {
        get { return _empcode; }
        set { _empcode = value; }
    }
    private string _postname;

    public string postname
    {
        get { return _postname; }
        set { _postname = value; }
    }
    /// <summary>
    /// Stores whatever string is assigned, unchanged.
    /// </summary>
    private string _userpwd;

    public string userpwd
    {
        get { return _userpwd; }
        set { _userpwd = value; }
    }

    /// <summary>
    /// Leaves id 0, the strings null and both DateTime fields at DateTime.MinValue.
    /// </summary>
    public Store_Users()
    { }

    /// <summary>
    /// Copies all eleven arguments to their fields in order. This is the only way to give _id a
    /// value.
    /// </summary>
    public Store_Users(
          int par_id
        , string par_guid
        , int par_inputempid
        , DateTime par_inputtime
        , DateTime par_modifytime
        , int par_modifyempid
        , int par_isaction
        , int par_empid
        , string par_empcode
        , string par_postname
        , string par_userpwd
    )
    {
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifytime = par_modifytime;
        _modifyempid = par_modifyempid;
        _isaction = par_isaction;
        _empid = par_empid;
        _empcode = par_empcode;
        _postname = par_postname;
        _userpwd = par_userpwd;
    }
}
