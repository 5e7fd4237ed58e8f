/*
 * Holds a customer record in memory as private fields behind get/set properties. The id has no
 * setter and is given a value only by the full constructor. No property checks or converts what it
 * stores, and nothing here reads or writes the database.
 */
#region Program using List

using System;
using System.Data.SqlClient;
#endregion





public class Store_Customer 
{
    /// <summary>
    /// With the parameterless constructor, ints start at 0, strings at null and DateTimes at
    /// DateTime.MinValue. That DateTime value lies below the range of SQL Server's datetime type.
    /// </summary>
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    private string _companyname;
    private string _address;
    private string _postcode;
    private string _phone;
    private string _fax;
    private string _httpurl;
    private string _linkman;
    private string _linkphone;
    private string _linkmob;
    private string _linkqq;
    private string _linkmsn;
    private string _email;
    private int _customertype;


    #region Get And Set
    /// <summary>
    /// Read-only: with no setter, id keeps whatever the constructor gave it, which is 0 for objects
    /// made with the default constructor.
    /// </summary>
    public int id
    {
            get
            {
                return _id;
            }
    }
    /// <summary>
    /// guid is kept as a plain string with no format check.
    /// </summary>
    public string guid
    {
        set
        {
            _guid = value;
       }
            get
            {
                return _guid;
            }
    }
    public int inputempid
    {
        set
        {
            _inputempid = value;
       }
            get
            {
                return _inputempid;
            }
    }
    /// <summary>
    /// The time is stored exactly as given. No clock is read here, so the caller supplies inputtime
    /// and modifytime.
    /// </summary>
    public DateTime inputtime
    {
        set
        {
            _inputtime = value;
       }
            get
            {
                return _inputtime;
            }
    }
    public int modifyempid
    {
        set
        {
            _modifyempid = value;
       }
            get
            {
                return _modifyempid;
            }
    }
   
    public DateTime modifytime
    {
        set
        {
            _modifytime = value;
       }
            get
            {
                return _modifytime;
            }
    }
    /// <summary>
    /// isaction is an int in this class, and any value is accepted.
    /// </summary>
    public int isaction
    {
        set
        {
            _isaction = value;
       }
            get
            {
                return _isaction;
            }
    }
    public string companyname
    {
        set
        {
            _companyname = value;
       }
            get
            {
                return _companyname;
            }
    }
    public string address
    {
        set
        {
            _address = value;
       }
            get
            {
                return _address;
            }
    }
    public string postcode
    {
        set
        {
            _postcode = value;
       }
            get
            {
                return _postcode;
            }
    }
    public string phone
    {
        set
        {
            _phone = value;
       }
            get
            {
                return _phone;
            }
    }
    public string fax
    {
        set
        {
            _fax = value;
       }
            get
            {
                return _fax;
            }
    }
    public string httpurl
    {
        set
        {
            _httpurl = value;
       }
            get
            {
                return _httpurl;
            }
    }
    public string linkman
    {
        set
        {
            _linkman = value;
       }
            get
            {
                return _linkman;
            }
    }
    public string linkphone
    {
        set
        {
            _linkphone = value;
       }
            get
            {
                return _linkphone;
            }
    }
    public string linkmob
    {
        set
        {
            _linkmob = value;
       }
            get
            {
                return _linkmob;
            }
    }
    public string linkqq
    {
        set
        {
            _linkqq = value;
       }
            get
            {
                return _linkqq;
            }
    }
    public string linkmsn
    {
        set
        {
            _linkmsn = value;
       }
            get
            {
                return _linkmsn;
            }
    }
    public string email
    {
        set
        {
            _email = value;
       }
            get
            {
                return _email;
            }
    }
    /// <summary>
    /// customertype is a bare int code with no range check.
    /// </summary>
    public int customertype
    {
        set
        {
            _customertype = value;
       }
            get
            {
                return _customertype;
            }
    }

    #endregion

    #region Construct

    /// <summary>
    /// Used when fields are filled one by one through the setters, which leaves id at 0.
    /// </summary>
    public Store_Customer()
	{
    }
   
    
    /// <summary>
    /// Copies the twenty arguments straight into the fields, with no null or range checks, and is
    /// the only way to give id a value. The run of string arguments from companyname to email is
    /// positional, so two swapped strings still compile. Here modifyempid comes before modifytime.
    /// </summary>
    public Store_Customer( int  par_id,string  par_guid,int  par_inputempid,DateTime  par_inputtime,int  par_modifyempid,DateTime  par_modifytime,int  par_isaction,string  par_companyname,string  par_address,string  par_postcode,string  par_phone,string  par_fax,string  par_httpurl,string  par_linkman,string  par_linkphone,string  par_linkmob,string  par_linkqq,string  par_linkmsn,string  par_email,int  par_customertype )
    {
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifyempid = par_modifyempid;
        _modifytime = par_modifytime;
        _isaction = par_isaction;
        _companyname = par_companyname;
        _address = par_address;
        _postcode = par_postcode;
        _phone = par_phone;
        _fax = par_fax;
        _httpurl = par_httpurl;
        _linkman = par_linkman;
        _linkphone = par_linkphone;
        _linkmob = par_linkmob;
        _linkqq = par_linkqq;
        _linkmsn = par_linkmsn;
        _email = par_email;
        _customertype = par_customertype;



    }
    #endregion
}
