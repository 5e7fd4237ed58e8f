/*
 * Holds one Store_Stores record: the seven leading fields shared with Store_Emp, then storename,
 * remark and two DateTimes, mktime and closetime. Properties pass values straight through to their
 * fields. id is get-only and set only by the eleven-argument constructor, so an instance from new
 * Store_Stores() keeps id 0.
 */
using System;

public class Store_Stores 
{  
     /// <summary>
     /// Written only by the full constructor and read through the get-only id property.
     /// </summary>
     private int _id;

    // Declare Store_Stores Fields
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    private string _storename;
    private string _remark;
    /// <summary>
    /// _mktime and _closetime are value-type DateTimes that default to DateTime.MinValue. Nothing
    /// here requires _closetime to follow _mktime, so an unset closetime is never later than any
    /// mktime.
    /// </summary>
    private DateTime _mktime;
    private DateTime _closetime;


    /**  
		 * Get id
		 * 
		 */
    public int id
    {
        get { return _id; }
    }

    /**  
		 * Get/Set guid
		 * 
		 */
    public string guid
    {
        get { return _guid; }
        set { _guid = value; }
    }

    /**  
		 * Get/Set inputempid
		 * 
		 */
    public int inputempid
    {
        get { return _inputempid; }
        set { _inputempid = value; }
    }

    /**  
		 * Get/Set inputtime
		 * 
		 */
    public DateTime inputtime
    {
        get { return _inputtime; }
        set { _inputtime = value; }
    }

    /**  
		 * Get/Set modifyempid
		 * 
		 */
    public int modifyempid
    {
        get { return _modifyempid; }
        set { _modifyempid = value; }
    }

    /**  
		 * Get/Set modifytime
		 * 
		 */
    public DateTime modifytime
    {
        get { return _modifytime; }
        set { _modifytime = value; }
    }

    /**  
		 * Get/Set isaction
		 * 
		 */
    public int isaction
    {
        get { return _isaction; }
        set { _isaction = value; }
    }

    /**  
		 * Get/Set storename
		 * 
		 */
    public string storename
    {
        get { return _storename; }
        set { _storename = value; }
    }

    /**  
		 * Get/Set remark
		 * 
		 */
    public string remark
    {
        get { return _remark; }
        set { _remark = value; }
    }

    /**  
		 * Get/Set mktime
		 * 
		 */
    public DateTime mktime
    {
        get { return _mktime; }
        set { _mktime = value; }
    }

    /**  
		 * Get/Set closetime
		 * 
		 */
    public DateTime closetime
    {
        get { return _closetime; }
        set { _closetime = value; }
    }

    // constructors
    public Store_Stores() 
    {
    }

    /// <summary>
    /// Assigns the eleven arguments in declaration order. par_storename and par_remark are both
    /// strings, and par_mktime and par_closetime are both DateTimes, so swapped arguments compile
    /// but fill the wrong fields.
    /// </summary>
    public Store_Stores(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_storename, string par_remark, DateTime par_mktime, DateTime par_closetime) 
    {
        this._id = par_id;
        this._guid = par_guid;
        this._inputempid = par_inputempid;
        this._inputtime = par_inputtime;
        this._modifyempid = par_modifyempid;
        this._modifytime = par_modifytime;
        this._isaction = par_isaction;
        this._storename = par_storename;
        this._remark = par_remark;
        this._mktime = par_mktime;
        this._closetime = par_closetime;
    }
}
