/// <summary>
/// 出库单CODE自定义字段号
/// </summary>
public class Store_OSDDEL
{

    /// <summary>
    /// Backing fields for the properties below; a new instance leaves the strings null and outnum,
    /// price and osbstate at zero until they are set.
    /// </summary>
    private string _guid;
    private string _osbcode;
    private string _productnum;
    private int _outnum;
    private decimal _price;
    private string _pcode;
    private string _premark;
    private int _osbstate;




    /// <summary>
    /// Each property reads and writes its field directly, with no trimming, range check or null
    /// check, so any value set is kept exactly as given.
    /// </summary>
    public string guid
    {
        get
        {
            return this._guid;
        }
        set
        {
            _guid = value;
        }
    }

    public string osbcode
    {
        get
        {
            return this._osbcode;
        }
        set
        {
            _osbcode = value;
        }
    }

    public string productnum
    {
        get
        {
            return this._productnum;
        }
        set
        {
            _productnum = value;
        }
    }

    /// <summary>
    /// outnum is an int and price a decimal; neither rejects negative or zero values.
    /// </summary>
    public int outnum
   {
       get
       {
           return this._outnum;
       }
       set
       {
           _outnum = value;
       }
   }

    public decimal price 
    {
        get
        {
            return this._price;
        }
        set
        {
            _price = value;
        }
    }



    public string pcode
    {
        get
        {
            return this._pcode;
        }
        set
        {
            _pcode = value;
        }
    }


 


    public string premark
    {
        get
        {
            return this._premark;
        }
        set
        {
            _premark = value;
        }
    }

    public int osbstate
    {
        get
        {
            return this._osbstate;
        }
        set
        {
            _osbstate = value;
        }
    }

    /// <summary>
    /// Constructor for filling the object through its setters; every field keeps its default until
    /// assigned.
    /// </summary>
    public Store_OSDDEL()
    { }


    /// <summary>
    /// Arguments map to fields strictly by position, so swapping two string arguments, such as
    /// pcode and premark, still compiles but stores each value in the other field.
    /// </summary>
    public Store_OSDDEL(
        string par_guid
    , string par_osbcode
    , string par_productnum
    , int par_outnum
    , decimal par_price
    , string par_pcode
    , string par_premark
    , int par_osbstate
    )
    {
        _guid = par_guid;
        _osbcode = par_osbcode;
        _productnum = par_productnum;
        _outnum = par_outnum;
        _price = par_price;
        _pcode = par_pcode;
        _premark = par_premark;
        _osbstate = par_osbstate;
    }

}
