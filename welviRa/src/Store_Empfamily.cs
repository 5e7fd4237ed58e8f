using System;


/// <summary>
/// Store_Empfamily 的摘要说明。
/// ------------------------------------------------------------------------------
/// 以下代码为模板生成的代码，在修改时请根据实际情况修改数据库字段类型和长度
/// ------------------------------------------------------------------------------
///</summary>
public class Store_Empfamily {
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
    /// modifytime
    /// </summary>
    private DateTime _modifytime;
    /// <summary>
    /// modifyempid
    /// </summary>
    private int _modifyempid;
    /// <summary>
    /// isaction
    /// </summary>
    private int _isaction;
    /// <summary>
    /// empid
    /// </summary>
    private int _empid;
    /// <summary>
    /// empcode
    /// </summary>
    private string _empcode;
    /// <summary>
    /// familyname
    /// </summary>
    private string _familyname;
    /// <summary>
    /// familyconnection
    /// </summary>
    private int _familyconnection;
    /// <summary>
    /// familyunits
    /// </summary>
    private string _familyunits;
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
    /// modifytime
    /// </summary>
    public DateTime modifytime { get { return _modifytime; } set { _modifytime = value; } }

    /// <summary>
    /// modifyempid
    /// </summary>
    public int modifyempid { get { return _modifyempid; } set { _modifyempid = value; } }

    /// <summary>
    /// isaction
    /// </summary>
    public int isaction { get { return _isaction; } set { _isaction = value; } }

    /// <summary>
    /// empid
    /// </summary>
    public int empid { get { return _empid; } set { _empid = value; } }

    /// <summary>
    /// empcode
    /// </summary>
    public string empcode { get { return _empcode; } set { _empcode = value; } }

    /// <summary>
    /// familyname
    /// </summary>
    public string familyname { get { return _familyname; } set { _familyname = value; } }

    /// <summary>
    /// familyconnection
    /// </summary>
    public int familyconnection { get { return _familyconnection; } set { _familyconnection = value; } }

    /// <summary>
    /// familyunits
    /// </summary>
    public string familyunits { get { return _familyunits; } set { _familyunits = value; } }


    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_Empfamily() { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_Empfamily(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, DateTime par_modifytime, int par_modifyempid, int par_isaction, int par_empid, string par_empcode, string par_familyname, int par_familyconnection, string par_familyunits) {
        // id is set only here, because its property has no setter. An object from the
        // parameterless constructor keeps id 0, and its DateTime fields keep DateTime.MinValue,
        // which SQL Server datetime does not accept.
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        // Arguments follow field order, which puts modifytime before modifyempid. This is the
        // reverse of Store_OSBXSet and Store_Product. Mixing them up fails to compile because the
        // types differ.
        _modifytime = par_modifytime;
        _modifyempid = par_modifyempid;
        _isaction = par_isaction;
        // empid and empcode are stored separately, and nothing here keeps them consistent with
        // each other.
        _empid = par_empid;
        _empcode = par_empcode;
        _familyname = par_familyname;
        // familyname and familyunits are both strings passed by position. Swapping them still
        // compiles and silently fills the wrong field.
        _familyconnection = par_familyconnection;
        _familyunits = par_familyunits;
    }
}
