/// <summary>
/// 存储过程名Store_Col_OSD_DEL的中间表
/// </summary>
public class Store_DBOSD_DEL
{
    /// <summary>
    /// Unlike the other record classes here, there is no id and there are no creation or
    /// modification stamps; guid is the only identifier field.
    /// </summary>
    private string _guid;
    private string _osbcode;
    private string _productnum;
    /// <summary>
    /// A float quantity next to a decimal price. Multiplying them needs an explicit conversion, and
    /// a float keeps only about seven significant digits.
    /// </summary>
    private float _outnum;
    private decimal _price;
    private string _pcode;
    private string _premark;
    /// <summary>
    /// Plain int; nothing here limits its range.
    /// </summary>
    private int _osbstate;
    private int _isaction;

    public string guid
    {
        set { _guid = value; }
        get { return _guid; }
    }
    public string osbcode
    {
        set { _osbcode = value; }
        get { return _osbcode; }
    }
    public string productnum
    {
        set { _productnum = value; }
        get { return _productnum; }
    }
    public float outnum
    {
        set { _outnum = value; }
        get { return _outnum; }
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
    public int osbstate
    {
        set { _osbstate = value; }
        get { return _osbstate; }
    }
    public int isaction
    {
        set { _isaction = value; }
        get { return _isaction; }
    }

    /// <summary>
    /// Leaves strings null and numbers 0 for the setters to fill.
    /// </summary>
    public Store_DBOSD_DEL()
    { }
    /// <summary>
    /// Assigns all nine fields in parameter order and validates none of the arguments.
    /// </summary>
    public Store_DBOSD_DEL(string par_guid, string par_osbcode, string par_productnum, float par_outnum, decimal par_price
        , string par_pcode, string par_premark, int par_osbstate, int par_isaction)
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
