/*
 * Holds one company contact record in memory: an id, a guid string, who created it and last
 * changed it and when, an int flag, and name, address, telephone, fax, mobile and URL strings. All
 * state lives in the private fields. Every property except id reads and writes its field directly,
 * and id gets a value only through the thirteen-argument constructor. The class is marked
 * [Serializable], so a formatter saves and restores these private fields.
 */
using System;

/// <summary>
///Store_CompanyMsg 的摘要说明
/// Store_CompanyMsg持久对象实体类
/// modifytime：2013-07-16 13:46:55
/// remarks : 该类要实现序列化,必须通过自动生成器生成
/// </summary>
[Serializable]
public class Store_CompanyMsg
{
    #region 自动生成成员变量
    /// <summary>
    /// The id property has no setter, so this value is fixed once the object is built; objects made
    /// with the empty constructor keep 0.
    /// </summary>
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    /// <summary>
    /// Stored as an int, not a bool; no range is checked, so any integer passes through.
    /// </summary>
    private int _isaction;
    private string _CompanyName;
    private string _CompanyMsgAdr;
    private string _CompanyMsgTel;
    private string _CompanyMsgFax;
    private string _CompanyMsgMobile;
    private string _CompanyMsgUrl;

    #endregion

    #region 自动生成属性
    public int id
    {
        get { return _id; }

    }

    public string guid
    {
        get { return _guid; }
        set { this._guid = value; }
    }

    public int inputempid
    {
        get { return _inputempid; }
        set { this._inputempid = value; }
    }

    public DateTime inputtime
    {
        get { return _inputtime; }
        set { this._inputtime = value; }
    }

    public int modifyempid
    {
        get { return _modifyempid; }
        set { this._modifyempid = value; }
    }

    public DateTime modifytime
    {
        get { return _modifytime; }
        set { this._modifytime = value; }
    }

    public int isaction
    {
        get { return _isaction; }
        set { this._isaction = value; }
    }

    public string CompanyName
    {
        get { return _CompanyName; }
        set { this._CompanyName = value; }
    }

    public string CompanyMsgAdr
    {
        get { return _CompanyMsgAdr; }
        set { this._CompanyMsgAdr = value; }
    }

    public string CompanyMsgTel
    {
        get { return _CompanyMsgTel; }
        set { this._CompanyMsgTel = value; }
    }

    public string CompanyMsgFax
    {
        get { return _CompanyMsgFax; }
        set { this._CompanyMsgFax = value; }
    }

    public string CompanyMsgMobile
    {
        get { return _CompanyMsgMobile; }
        set { this._CompanyMsgMobile = value; }
    }

    public string CompanyMsgUrl
    {
        get { return _CompanyMsgUrl; }
        set { this._CompanyMsgUrl = value; }
    }


    #endregion

    #region 自动生成构造函数

    /// <summary>
    /// Leaves every field at its default, to be filled through the setters: ints are 0, DateTime
    /// fields are DateTime.MinValue and strings are null.
    /// </summary>
    public Store_CompanyMsg()
    {

    }

    /// <summary>
    /// Copies each argument into its matching field without checks, so null strings and any int
    /// values are stored as given.
    /// </summary>
    public Store_CompanyMsg(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_CompanyName, string par_CompanyMsgAdr, string par_CompanyMsgTel, string par_CompanyMsgFax, string par_CompanyMsgMobile, string par_CompanyMsgUrl)
    {
        _id = par_id;

        _guid = par_guid;

        _inputempid = par_inputempid;

        _inputtime = par_inputtime;

        _modifyempid = par_modifyempid;

        _modifytime = par_modifytime;

        _isaction = par_isaction;

        _CompanyName = par_CompanyName;

        _CompanyMsgAdr = par_CompanyMsgAdr;

        _CompanyMsgTel = par_CompanyMsgTel;

        _CompanyMsgFax = par_CompanyMsgFax;

        _CompanyMsgMobile = par_CompanyMsgMobile;

        _CompanyMsgUrl = par_CompanyMsgUrl;

    }

    #endregion

}
