using System;


/// <summary>
/// Store_Product 的摘要说明。
/// ------------------------------------------------------------------------------
/// 以下代码为模板生成的代码，在修改时请根据实际情况修改数据库字段类型和长度
/// ------------------------------------------------------------------------------
///</summary>
public class Store_Product {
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
    /// productname
    /// </summary>
    private string _productname;
    /// <summary>
    /// productpy
    /// </summary>
    private string _productpy;
    /// <summary>
    /// productnum
    /// </summary>
    private string _productnum;
    /// <summary>
    /// probarcode39
    /// </summary>
    private string _probarcode39;
    /// <summary>
    /// probarcodeena
    /// </summary>
    private string _probarcodeena;
    /// <summary>
    /// producttype
    /// </summary>
    private int _producttype;
    /// <summary>
    /// productstandard
    /// </summary>
    private string _productstandard;
    /// <summary>
    /// description
    /// </summary>
    private string _description;
    /// <summary>
    /// customerid
    /// </summary>
    private int _customerid;
    /// <summary>
    /// unitid
    /// </summary>
    private int _unitid;
    /// <summary>
    /// productprice
    /// </summary>
    private decimal _productprice;
    /// <summary>
    /// imgpath
    /// </summary>
    private string _imgpath;
    /// <summary>
    /// initnum
    /// </summary>
    private int _initnum;
    /// <summary>
    /// curnum
    /// </summary>
    private int _curnum;
    /// <summary>
    /// upbounds
    /// </summary>
    private int _upbounds;
    /// <summary>
    /// downbounds
    /// </summary>
    private int _downbounds;
    /// <summary>
    /// pothera
    /// </summary>
    private string _pothera;
    /// <summary>
    /// potherb
    /// </summary>
    private string _potherb;
    /// <summary>
    /// potherc
    /// </summary>
    private string _potherc;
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
    /// productname
    /// </summary>
    public string productname { get { return _productname; } set { _productname = value; } }

    /// <summary>
    /// productpy
    /// </summary>
    public string productpy { get { return _productpy; } set { _productpy = value; } }

    /// <summary>
    /// productnum
    /// </summary>
    public string productnum { get { return _productnum; } set { _productnum = value; } }

    /// <summary>
    /// probarcode39
    /// </summary>
    public string probarcode39 { get { return _probarcode39; } set { _probarcode39 = value; } }

    /// <summary>
    /// probarcodeena
    /// </summary>
    public string probarcodeena { get { return _probarcodeena; } set { _probarcodeena = value; } }

    /// <summary>
    /// producttype
    /// </summary>
    public int producttype { get { return _producttype; } set { _producttype = value; } }

    /// <summary>
    /// productstandard
    /// </summary>
    public string productstandard { get { return _productstandard; } set { _productstandard = value; } }

    /// <summary>
    /// description
    /// </summary>
    public string description { get { return _description; } set { _description = value; } }

    /// <summary>
    /// customerid
    /// </summary>
    public int customerid { get { return _customerid; } set { _customerid = value; } }

    /// <summary>
    /// unitid
    /// </summary>
    public int unitid { get { return _unitid; } set { _unitid = value; } }

    /// <summary>
    /// productprice
    /// </summary>
    public decimal productprice { get { return _productprice; } set { _productprice = value; } }

    /// <summary>
    /// imgpath
    /// </summary>
    public string imgpath { get { return _imgpath; } set { _imgpath = value; } }

    /// <summary>
    /// initnum
    /// </summary>
    public int initnum { get { return _initnum; } set { _initnum = value; } }

    /// <summary>
    /// curnum
    /// </summary>
    public int curnum { get { return _curnum; } set { _curnum = value; } }

    /// <summary>
    /// upbounds
    /// </summary>
    public int upbounds { get { return _upbounds; } set { _upbounds = value; } }

    /// <summary>
    /// downbounds
    /// </summary>
    public int downbounds { get { return _downbounds; } set { _downbounds = value; } }

    /// <summary>
    /// pothera
    /// </summary>
    public string pothera { get { return _pothera; } set { _pothera = value; } }

    /// <summary>
    /// potherb
    /// </summary>
    public string potherb { get { return _potherb; } set { _potherb = value; } }

    /// <summary>
    /// potherc
    /// </summary>
    public string potherc { get { return _potherc; } set { _potherc = value; } }


    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_Product() { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public Store_Product(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_productname, string par_productpy, string par_productnum, string par_probarcode39, string par_probarcodeena, int par_producttype, string par_productstandard, string par_description, int par_customerid, int par_unitid, decimal par_productprice, string par_imgpath, int par_initnum, int par_curnum, int par_upbounds, int par_downbounds, string par_pothera, string par_potherb, string par_potherc) {
        // Twenty-six arguments in field order, and id is set only here because its property has no
        // setter. Adjacent arguments of one type compile when swapped and silently land in the
        // wrong field. Examples are the five strings from par_productname to par_probarcodeena and
        // the four ints from par_initnum to par_downbounds.
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        // The parameterless constructor leaves inputtime and modifytime at DateTime.MinValue. That
        // is below the SQL Server datetime range, so assign them before writing.
        _inputtime = par_inputtime;
        _modifyempid = par_modifyempid;
        _modifytime = par_modifytime;
        _isaction = par_isaction;
        // Strings are kept as given. Nulls stay null, and empty strings are not turned into null.
        _productname = par_productname;
        _productpy = par_productpy;
        _productnum = par_productnum;
        _probarcode39 = par_probarcode39;
        _probarcodeena = par_probarcodeena;
        _producttype = par_producttype;
        _productstandard = par_productstandard;
        _description = par_description;
        // customerid and unitid are another adjacent pair of ints, and nothing here checks them
        // against any table.
        _customerid = par_customerid;
        _unitid = par_unitid;
        // productprice is decimal, so an amount like 19.99 keeps its exact cents. It is stored
        // with no rounding and no sign check.
        _productprice = par_productprice;
        _imgpath = par_imgpath;
        // No ordering among initnum, curnum, upbounds and downbounds is enforced here. Any int
        // values, negatives included, are accepted.
        _initnum = par_initnum;
        _curnum = par_curnum;
        _upbounds = par_upbounds;
        _downbounds = par_downbounds;
        // pothera, potherb and potherc are free strings, stored as given with null included.
        _pothera = par_pothera;
        _potherb = par_potherb;
        _potherc = par_potherc;
    }
}
