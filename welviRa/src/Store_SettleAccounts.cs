/*
 * Holds one Store_SettleAccounts record: the same seven leading fields as Store_Emp, followed by a
 * string osbcode and a decimal amountpaid. Each property is a direct read or write of its field.
 * id, lacking a setter, can only be fixed through the nine-argument constructor; the empty
 * constructor leaves it 0.
 */
using System;

public class Store_SettleAccounts 
{
      private int _id;

    // Declare Store_SettleAccounts Fields
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    private string _osbcode;
    /// <summary>
    /// decimal keeps amounts in exact base-10 form, so 0.10m + 0.20m is exactly 0.30m, where double
    /// would give 0.30000000000000004. No sign check is made, so negative amounts are stored as
    /// given; the default is 0m.
    /// </summary>
    private decimal _amountpaid;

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
		 * Get/Set osbcode
		 * 
		 */
    public string osbcode
    {
        get { return _osbcode; }
        set { _osbcode = value; }
    }

    /**  
		 * Get/Set amountpaid
		 * 
		 */
    public decimal amountpaid
    {
        get { return _amountpaid; }
        set { _amountpaid = value; }
    }

    // constructors
    public Store_SettleAccounts() 
    {
    }

    /// <summary>
    /// Copies each argument to its field in order; par_amountpaid is stored without rounding or
    /// scaling.
    /// </summary>
    public Store_SettleAccounts(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_osbcode, decimal par_amountpaid) 
    {
        this._id = par_id;
        this._guid = par_guid;
        this._inputempid = par_inputempid;
        this._inputtime = par_inputtime;
        this._modifyempid = par_modifyempid;
        this._modifytime = par_modifytime;
        this._isaction = par_isaction;
        this._osbcode = par_osbcode;
        this._amountpaid = par_amountpaid;
    }
}
