/*
 * Holds one detail row of an OSB document as a plain data object. Each private field is reached
 * through a get/set property that stores the value with no checks. The nine-argument constructor
 * copies its arguments straight into the fields in parameter order. Nothing here reads or writes a
 * database, and the state and action codes listed in the comments are kept as plain ints that
 * accept any value.
 */
using System;


/// <summary>
/// Store_DBOSD 提要说明
/// OSB单据详情表
/// </summary>
public class Store_DBOSD
{
    private string _guid;
    //OSB单据编号
    private string _osbcode;
    //货品编码
    private string _productnum;
    //下单数量
    private int _outnum;
    //单价
    private Decimal _price;
    //山寨货品
    private string _pcode;
    private string _premark;
    //OSD单详情状态:1新单,2备货单,3合格品,4不合格品,5不需备货退货,6在途,7在仓,8到货单,9入库单
    private int _osbstate;
    //是否退货：1购销;2退货;4备货;8经销
    private int _isaction;

    public string guid
    {
        get { return _guid; }
        set { _guid = value; }
    }
    /// <summary>
    /// OSB单据编号
    /// </summary>
    public string osbcode
    {
        get { return _osbcode; }
        set { _osbcode = value; }
    }
    /// <summary>
    /// 货品编码
    /// </summary>
    public string productnum
    {
        get { return _productnum; }
        set { _productnum = value; }
    }
    /// <summary>
    /// 下单数量
    /// </summary>
    public int outnum
    {
        get { return _outnum; }
        set { _outnum = value; }
    }
    /// <summary>
    /// 单价
    /// </summary>
    public Decimal price
    {
        get { return _price; }
        set { _price = value; }
    }
    /// <summary>
    /// 山寨货品
    /// </summary>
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
    /// <summary>
    /// OSD单详情状态:1新单,2备货单,3合格品,4不合格品,5不需备货退货,
    /// 6在途,7在仓,8到货单,9入库单
    /// </summary>
    public int osbstate
    {
        get { return _osbstate; }
        set { _osbstate = value; }
    }
    /// <summary>
    /// 是否退货：1购销;2退货;4备货;8经销
    /// </summary>
    public int isaction
    {
        get { return _isaction; }
        set { _isaction = value; }
    }
    /// <summary>
    /// A default-constructed row has null strings and 0 for outnum, price, osbstate and isaction; 0
    /// is not among the listed state or action codes.
    /// </summary>
    public Store_DBOSD()
    { }
    /// <summary>
    /// 根据实体类，构造查询参数
    /// </summary>
    public Store_DBOSD(string par_guid, string par_osbcode, string par_productnum, int par_outnum,
                        Decimal par_price, string par_pcode, string par_premark,
                        int par_osbstate, int par_isaction)
    {
        _guid = par_guid;
        _osbcode = par_osbcode;
        _productnum = par_productnum;
        _outnum = par_outnum;
        _price = par_price;
        _pcode = par_pcode;
        _premark = par_premark;
        _osbstate = par_osbstate;
        _isaction = par_isaction;
    }
}
