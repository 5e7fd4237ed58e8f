/*
 * Holds one inbound stock (入库) document record as a plain data object, with a get/set property per
 * private field and no validation. The thirteen-argument constructor fills every field in
 * parameter order. The default constructor leaves the fields at their type defaults for later
 * property assignment.
 */
using System;

/// <summary>
/// 入库单类
/// </summary>
public class Store_ISB_1
{
    /// <summary>
    /// Nothing in this class creates a guid value; it stays null until the constructor or the
    /// setter supplies one.
    /// </summary>
    private string _guid;
    //录入用户编码
    private int _inputempid;
    //录入日期
    private DateTime _inputtime;
    //修改或备注用户编码
    private int _modifyempid;
    //修改或备注日期
    private DateTime _modifytime;
    //是否退货：1退货;2购销;4备货
    private int _isaction;
    //采购单订单编号
    private string _isbcode;
    //采购单号 入库单就是采购单号
    private int _customerid;
    //仓储编码 物流编码
    private int _storeid;
    //入库单状态: 合格入库1;已经转库3;废品入库9
    private int _isbstate;
    //是否被退货：1退货;2购销;4备货
    private int _isosbtui;
    //被退的OSD单编码
    private string _osbcodetui;
    //备注
    private string _remarke;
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
    public int modifyempid
    {
        get { return _modifyempid; }
        set { _modifyempid = value; }
    }
    public DateTime modifytime
    {
        get { return _modifytime; }
        set { _modifytime = value; }
    }
    public int isaction
    {
        get { return _isaction; }
        set { _isaction = value; }
    }
    /// <summary>
    /// 采购单订单编号
    /// </summary>
    public string isbcode
    {
        get { return _isbcode; }
        set { _isbcode = value; }
    }
    /// <summary>
    /// 采购单号 入库单就是采购单号
    /// </summary>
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
    /// <summary>
    /// 入库单状态: 合格入库1;已经转库3;废品入库9
    /// </summary>
    public int isbstate
    {
        // The listed state codes are 1, 3 and 9 with gaps between them; the property does not
        // restrict values to those codes.
        get { return _isbstate; }
        set { _isbstate = value; }
    }
    /// <summary>
    /// 是否被退货：1退货;2购销;4备货
    /// </summary>
    public int isosbtui
    {
        get { return _isosbtui; }
        set { _isosbtui = value; }
    }
    /// <summary>
    /// 被退的OSD单编码
    /// </summary>
    public string osbcodetui
    {
        get { return _osbcodetui; }
        set { _osbcodetui = value; }
    }
    /// <summary>
    /// 备注
    /// </summary>
    public string remarke
    {
        get { return _remarke; }
        set { _remarke = value; }
    }
    /// <summary>
    /// With the default constructor, inputtime and modifytime are DateTime.MinValue and all int
    /// fields are 0, so a caller that skips a setter passes those defaults on.
    /// </summary>
    public Store_ISB_1()
    { }
    /// <summary>
    /// 根据实体类，构造查询参数
    /// </summary>
    public Store_ISB_1(string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid,
                    DateTime par_modifytime, int par_isaction, string par_isbcode, int par_customerid,
                    int par_storeid, int par_isbstate, int par_isosbtui, string par_osbcodetui, string par_remarke)
    {
        // Seven of the thirteen parameters are ints and two are DateTimes, so arguments passed in
        // the wrong position still compile and land in the wrong field; the assignments here
        // follow the parameter list exactly.
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifyempid = par_modifyempid;
        _modifytime = par_modifytime;
        _isaction = par_isaction;
        _isbcode = par_isbcode;
        _customerid = par_customerid;
        _storeid = par_storeid;
        _isbstate = par_isbstate;
        _isosbtui = par_isosbtui;
        _osbcodetui = par_osbcodetui;
        _remarke = par_remarke;
    }
}
