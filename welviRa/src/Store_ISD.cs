/*
 * Holds the values of one detail record as a plain object: eight private fields, each exposed by a
 * get/set property with no checks. The object can be filled one property at a time or all at once
 * through the eight-argument constructor.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
/// <summary>
///Store_ISD 的摘要说明
///Fuction:对tb_instockD各字段进行赋值
/// </summary>
public class Store_ISD
{
    //tb_instockD的字段
    private string _guid;	//入库单号
    private string _isbcode;	//书籍编号
    private string _productnum; //书籍编号
    /// <summary>
    /// With the parameterless constructor, innum and isbstate start at 0, price at 0m, and the
    /// string fields at null.
    /// </summary>
    private int _innum;	//入库数量
    private decimal _price;	//书籍价格
    private string _pcode;	//货位
    private string _premark;	//备注
    private int _isbstate;	//书籍状态
    //对tb_instockD各字段进行赋值
    public string guid
    {
        set { _guid = value; }
        get { return _guid; }
    }
    public string isbcode
    {
        set { _isbcode = value; }
        get { return _isbcode; }
    }
    public string productnum
    {
        set { _productnum = value; }
        get { return _productnum; }
    }
    public int innum
    {
        set { _innum = value; }
        get { return _innum; }
    }
    public decimal price
    {
        set { _price = value; }
        get { return _price; }
    }
    public string pcode
    {
        set { _pcode = value; }
        get { return _pcode; }
    }
    public string premark
    {
        set { _premark = value; }
        get { return _premark; }
    }
    public int isbstate
    {
        set { _isbstate = value; }
        get { return _isbstate; }
    }
	//构造函数
    public Store_ISD()
    {

    }
    //为各字段赋值的构造函数
    public Store_ISD(string par_guid, string par_isbcode, string par_productnum, int par_innum, decimal par_price, string par_pcode, string par_premark, int par_isbstate)
    {
        // Copies each argument straight into its backing field with no validation. Null strings,
        // and negative innum or price values, are kept exactly as given.
        _guid = par_guid;
        _isbcode = par_isbcode;
        _productnum = par_productnum;
        _innum = par_innum;	
        _price = par_price;	
        _pcode = par_pcode;	
        _premark = par_premark;	
        _isbstate = par_isbstate;
    }
}
