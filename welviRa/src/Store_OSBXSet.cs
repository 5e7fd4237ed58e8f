using System;


/// <summary>
/// Store_OSBXSet 的摘要说明。
/// ------------------------------------------------------------------------------
/// 以下代码为模板生成的代码，在修改时请根据实际情况修改数据库字段类型和长度
/// ------------------------------------------------------------------------------
///</summary>
public class Store_OSBXSet {
    /// <summary>
    /// id
    /// </summary>
    private int _id;
    /// <summary>
    /// guid
    /// </summary>
    private string _guid;
    /// <summary>
    /// inputempid
    /// </summary>
    private int _inputempid;
    /// <summary>
    /// inputtime
    /// </summary>
    private DateTime _inputtime;
    /// <summary>
    /// modifyempid
    /// </summary>
    private int _modifyempid;
    /// <summary>
    /// modifytime
    /// </summary>
    private DateTime _modifytime;
    /// <summary>
    /// isaction
    /// </summary>
    private int _isaction;
    /// <summary>
    /// xsetinfo
    /// </summary>
    private string _xsetinfo;
    /// <summary>
    /// id
    /// </summary>
    public int id { get { return _id; } }

    /// <summary>
    /// guid
    /// </summary>
    public string guid { get { return _guid; } set { _guid = value; } }

    /// <summary>
    /// inputempid
    /// </summary>
    public int inputempid { get { return _inputempid; } set { _inputempid = value; } }

    /// <summary>
    /// inputtime
    /// </summary>
    public DateTime inputtime { get { return _inputtime; } set { _inputtime = value; } }

    /// <summary>
    /// modifyempid
    /// </summary>
    public int modifyempid { get { return _modifyempid; } set { _modifyempid = value; } }

    /// <summary>
    /// modifytime
    /// </summary>
    public DateTime modifytime { get { return _modifytime; } set { _modifytime = value; } }

    /// <summary>
    /// isaction
    /// </summary>
    public int isaction { get { return _isaction; } set { _isaction = value; } }

    /// <summary>
    /// xsetinfo
    /// </summary>
    public string xsetinfo { get { return _xsetinfo; } set { _xsetinfo = value; } }


    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_OSBXSet() { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_OSBXSet( int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_xsetinfo) {
        // This is the only place _id is set, because the id property has no setter. An object
        // built with the parameterless constructor keeps id 0.
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        // If inputtime and modifytime are left unset they hold DateTime.MinValue. That lies below
        // the range of the SQL Server datetime type, so an SqlDbType.DateTime parameter rejects
        // it.
        _inputtime = par_inputtime;
        _modifyempid = par_modifyempid;
        _modifytime = par_modifytime;
        _isaction = par_isaction;
        // xsetinfo is stored as given, and a null stays null.
        _xsetinfo = par_xsetinfo;
    }
}
