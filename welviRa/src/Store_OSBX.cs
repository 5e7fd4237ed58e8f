/*
 * Holds one Store_OSBX record: the seven id, guid, input, modify and isaction fields also found in
 * Store_Emp, plus two strings, osbguid and xinfo. Properties read and write their fields directly.
 * id is get-only and is set only by the nine-argument constructor, so new Store_OSBX() leaves id
 * at 0, strings null and times at DateTime.MinValue.
 */
using System;

public class Store_OSBX 
{
      private int _id;

    // Declare Store_OSBX Fields
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    /// <summary>
    /// _osbguid and _xinfo are stored exactly as assigned; no format or length is checked, and null
    /// is allowed.
    /// </summary>
    private string _osbguid;
    private string _xinfo;
    
    
    /**  
		 * Get id
		 * 
		 */
    public int id
    {
        // Get-only; reflects whatever the nine-argument constructor stored, or 0.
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
		 * Get/Set osbguid
		 * 
		 */
    public string osbguid
    {
        get { return _osbguid; }
        set { _osbguid = value; }
    }

    /**  
		 * Get/Set xinfo
		 * 
		 */
    public string xinfo
    {
        get { return _xinfo; }
        set { _xinfo = value; }
    }
    

    // constructors
    public Store_OSBX() 
    {
    }

    /// <summary>
    /// Assigns the nine arguments to their fields in declaration order; par_osbguid and par_xinfo
    /// are both strings, so swapping them compiles without complaint.
    /// </summary>
    public Store_OSBX(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_osbguid, string par_xinfo) 
    {
        this._id = par_id;
        this._guid = par_guid;
        this._inputempid = par_inputempid;
        this._inputtime = par_inputtime;
        this._modifyempid = par_modifyempid;
        this._modifytime = par_modifytime;
        this._isaction = par_isaction;
        this._osbguid = par_osbguid;
        this._xinfo = par_xinfo;
    }
}
