/*
 * Holds one Store_Emp record in 37 private fields, each surfaced by a property whose accessors
 * only read or write that field, with no validation, conversion or change tracking. The
 * parameterless constructor leaves every field at its language default: strings null, ints 0,
 * DateTimes DateTime.MinValue. The full constructor copies its 37 arguments straight into the
 * fields in declaration order. It is the only way to give id a value, since id has no setter. The
 * first seven fields, id through isaction, match by name and type the opening fields of
 * Store_OSBX, Store_SettleAccounts and Store_Stores.
 */
using System;

public class Store_Emp 
{
      
    /// <summary>
    /// Backing field for the get-only id property. Apart from the 37-argument constructor nothing
    /// in the class assigns it, so an instance made with new Store_Emp() keeps id 0 for its whole
    /// life, and setting the other properties never changes that.
    /// </summary>
    private int _id;

    // Declare Store_Emp Fields
    private string _guid;
    private int _inputempid;
    /// <summary>
    /// DateTime is a value type, so this and the other time fields can never be null. A time that
    /// was never assigned reads back as DateTime.MinValue, which is the value to test for when a
    /// caller needs to tell an unset time apart.
    /// </summary>
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    /// <summary>
    /// Plain int with no range enforced; whatever integer is assigned, negative or zero included,
    /// is kept unchanged.
    /// </summary>
    private int _isaction;
    private string _empcode;
    private string _empname;
    /// <summary>
    /// _empgender and the other int-coded fields below (_empdpt, _empduty, _empstate, _emphealth
    /// and so on) hold numbers whose meaning is not defined in this class; the setters accept any
    /// int.
    /// </summary>
    private int _empgender;
    private DateTime _empbirthday;
    private string _emppid;
    private string _empdiploma;
    private string _empschool;
    private string _empspeciality;
    private int _empdpt;
    private int _empduty;
    private string _emptel;
    private string _empemail;
    private string _empadr;
    private string _emppic;
    private int _empstate;
    /// <summary>
    /// _empin and _empout are independent: nothing requires _empout to fall after _empin, and both
    /// default to DateTime.MinValue, so an unassigned pair compares equal.
    /// </summary>
    private DateTime _empin;
    private DateTime _empout;
    private string _empbirthplace;
    private string _empcoding;
    private int _emphealth;
    private int _empmarriage;
    private int _empnation;
    private int _empgovernment;
    private int _empdutyname;
    private string _empunits;
    private int _emporigin;
    private int _empygxs;
    /// <summary>
    /// As with _empin and _empout, _empbargainbegin and _empbargainover are stored separately and
    /// no ordering between them is checked.
    /// </summary>
    private DateTime _empbargainbegin;
    private DateTime _empbargainover;
    private string _empremark;


    /**  
		 * Get id
		 * 
		 */
    public int id
    {
        // There is no set accessor, so neither callers nor object initializers can assign id; the
        // only route to a nonzero id is the 37-argument constructor.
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
		 * Get/Set empcode
		 * 
		 */
    public string empcode
    {
        get { return _empcode; }
        set { _empcode = value; }
    }

    /**  
		 * Get/Set empname
		 * 
		 */
    public string empname
    {
        get { return _empname; }
        set { _empname = value; }
    }

    /**  
		 * Get/Set empgender
		 * 
		 */
    public int empgender
    {
        get { return _empgender; }
        set { _empgender = value; }
    }

    /**  
		 * Get/Set empbirthday
		 * 
		 */
    public DateTime empbirthday
    {
        // Returns DateTime.MinValue, not null, when _empbirthday was never assigned.
        get { return _empbirthday; }
        set { _empbirthday = value; }
    }

    /**  
		 * Get/Set emppid
		 * 
		 */
    public string emppid
    {
        get { return _emppid; }
        set { _emppid = value; }
    }

    /**  
		 * Get/Set empdiploma
		 * 
		 */
    public string empdiploma
    {
        get { return _empdiploma; }
        set { _empdiploma = value; }
    }

    /**  
		 * Get/Set empschool
		 * 
		 */
    public string empschool
    {
        get { return _empschool; }
        set { _empschool = value; }
    }

    /**  
		 * Get/Set empspeciality
		 * 
		 */
    public string empspeciality
    {
        get { return _empspeciality; }
        set { _empspeciality = value; }
    }

    /**  
		 * Get/Set empdpt
		 * 
		 */
    public int empdpt
    {
        get { return _empdpt; }
        set { _empdpt = value; }
    }

    /**  
		 * Get/Set empduty
		 * 
		 */
    public int empduty
    {
        get { return _empduty; }
        set { _empduty = value; }
    }

    /**  
		 * Get/Set emptel
		 * 
		 */
    public string emptel
    {
        get { return _emptel; }
        set { _emptel = value; }
    }

    /**  
		 * Get/Set empemail
		 * 
		 */
    public string empemail
    {
        get { return _empemail; }
        set { _empemail = value; }
    }

    /**  
		 * Get/Set empadr
		 * 
		 */
    public string empadr
    {
        get { return _empadr; }
        set { _empadr = value; }
    }

    /**  
		 * Get/Set emppic
		 * 
		 */
    public string emppic
    {
        get { return _emppic; }
        set { _emppic = value; }
    }

    /**  
		 * Get/Set empstate
		 * 
		 */
    public int empstate
    {
        get { return _empstate; }
        // Setters like this one copy the value with no side effects, so assigning a property and
        // reading it back round-trips exactly.
        set { _empstate = value; }
    }



    /**  
		 * Get/Set empin
		 * 
		 */
    public DateTime empin
    {
        get { return _empin; }
        set { _empin = value; }
    }

    /**  
		 * Get/Set empout
		 * 
		 */
    public DateTime empout
    {
        get { return _empout; }
        set { _empout = value; }
    }

    /**  
		 * Get/Set empbirthplace
		 * 
		 */
    public string empbirthplace
    {
        get { return _empbirthplace; }
        set { _empbirthplace = value; }
    }

    /**  
		 * Get/Set empcoding
		 * 
		 */
    public string empcoding
    {
        get { return _empcoding; }
        set { _empcoding = value; }
    }



    /**  
		 * Get/Set emphealth
		 * 
		 */
    public int emphealth
    {
        get { return _emphealth; }
        set { _emphealth = value; }
    }

    /**  
		 * Get/Set empmarriage
		 * 
		 */
    public int empmarriage
    {
        get { return _empmarriage; }
        set { _empmarriage = value; }
    }

    /**  
		 * Get/Set empnation
		 * 
		 */
    public int empnation
    {
        get { return _empnation; }
        set { _empnation = value; }
    }

    /**  
		 * Get/Set empgovernment
		 * 
		 */
    public int empgovernment
    {
        get { return _empgovernment; }
        set { _empgovernment = value; }
    }

    /**  
		 * Get/Set empdutyname
		 * 
		 */
    public int empdutyname
    {
        get { return _empdutyname; }
        set { _empdutyname = value; }
    }

    /**  
		 * Get/Set empunits
		 * 
		 */
    public string empunits
    {
        get { return _empunits; }
        set { _empunits = value; }
    }

    /**  
		 * Get/Set emporigin
		 * 
		 */
    public int emporigin
    {
        get { return _emporigin; }
        set { _emporigin = value; }
    }

    /**  
		 * Get/Set empygxs
		 * 
		 */
    public int empygxs
    {
        get { return _empygxs; }
        set { _empygxs = value; }
    }

    /**  
		 * Get/Set empbargainbegin
		 * 
		 */
    public DateTime empbargainbegin
    {
        get { return _empbargainbegin; }
        set { _empbargainbegin = value; }
    }

    /**  
		 * Get/Set empbargainover
		 * 
		 */
    public DateTime empbargainover
    {
        get { return _empbargainover; }
        set { _empbargainover = value; }
    }

    /**  
		 * Get/Set empremark
		 * 
		 */
    public string empremark
    {
        get { return _empremark; }
        set { _empremark = value; }
    }

    // constructors
    public Store_Emp()
    {
    }

    /// <summary>
    /// Copies each argument into the field of the same name, in declaration order. Several
    /// neighbouring parameters share a type: par_empdpt and par_empduty are both int, and par_empin
    /// and par_empout are both DateTime. Arguments passed in swapped positions therefore still
    /// compile and land in each other's fields, so callers must follow this exact order.
    /// </summary>
    public Store_Emp(int par_id, string par_guid, int par_inputempid, DateTime par_inputtime, int par_modifyempid, DateTime par_modifytime, int par_isaction, string par_empcode, string par_empname, int par_empgender, DateTime par_empbirthday, string par_emppid, string par_empdiploma, string par_empschool, string par_empspeciality, int par_empdpt, int par_empduty, string par_emptel, string par_empemail, string par_empadr, string par_emppic, int par_empstate, DateTime par_empin, DateTime par_empout, string par_empbirthplace, string par_empcoding, int par_emphealth, int par_empmarriage, int par_empnation, int par_empgovernment, int par_empdutyname, string par_empunits, int par_emporigin, int par_empygxs, DateTime par_empbargainbegin, DateTime par_empbargainover, string par_empremark)
    {
        // The only assignment to _id in the class; afterward the value can be read through id but
        // not changed.
        this._id = par_id;
        this._guid = par_guid;
        this._inputempid = par_inputempid;
        this._inputtime = par_inputtime;
        this._modifyempid = par_modifyempid;
        this._modifytime = par_modifytime;
        this._isaction = par_isaction;
        this._empcode = par_empcode;
        this._empname = par_empname;
        this._empgender = par_empgender;
        this._empbirthday = par_empbirthday;
        this._emppid = par_emppid;
        this._empdiploma = par_empdiploma;
        this._empschool = par_empschool;
        this._empspeciality = par_empspeciality;
        this._empdpt = par_empdpt;
        this._empduty = par_empduty;
        this._emptel = par_emptel;
        this._empemail = par_empemail;
        this._empadr = par_empadr;
        this._emppic = par_emppic;
        this._empstate = par_empstate;
        this._empin = par_empin;
        this._empout = par_empout;
        this._empbirthplace = par_empbirthplace;
        this._empcoding = par_empcoding;
        this._emphealth = par_emphealth;
        this._empmarriage = par_empmarriage;
        this._empnation = par_empnation;
        this._empgovernment = par_empgovernment;
        this._empdutyname = par_empdutyname;
        this._empunits = par_empunits;
        this._emporigin = par_emporigin;
        this._empygxs = par_empygxs;
        this._empbargainbegin = par_empbargainbegin;
        this._empbargainover = par_empbargainover;
        this._empremark = par_empremark;
    }
}
