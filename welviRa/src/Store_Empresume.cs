/*
 * Holds a record in memory with audit fields, an employee reference given as empid and empcode,
 * and a period given by a start and finish time. It also has two text fields and an int oldduty.
 * Properties store and return values unchanged. The id has no setter and is set only by the full
 * constructor.
 */
#region Program using List

using System;
using System.Data.SqlClient;
#endregion





public class Store_Empresume 
{
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private DateTime _modifytime;
    private int _modifyempid;
    /// <summary>
    /// isaction is a string here, while Store_Customer, Store_Empcredit and Store_ProductXSet hold
    /// it as an int. Values moving between them need a conversion.
    /// </summary>
    private string _isaction;
    private int _empid;
    private string _empcode;
    private DateTime _empstarttime;
    private DateTime _empfinishedtime;
    private string _empargueman;
    private string _unitsaddress;
    private int _oldduty;


    #region Get And Set
    /// <summary>
    /// No setter, so the default constructor leaves id at 0.
    /// </summary>
    public int id
    {
            get
            {
                return _id;
            }
    }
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
    public string isaction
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
    /// <summary>
    /// empid and empcode are stored independently, and nothing here checks that they agree.
    /// </summary>
    public int empid
    {
        set
        {
            _empid = value;
       }
            get
            {
                return _empid;
            }
    }
   
    public string empcode
    {
        set
        {
            _empcode = value;
       }
            get
            {
                return _empcode;
            }
    }

  
    public DateTime empstarttime
    {
        set
        {
            _empstarttime = value;
       }
            get
            {
                return _empstarttime;
            }
    }
  
    /// <summary>
    /// Nothing checks that empfinishedtime is later than empstarttime. Both default to
    /// DateTime.MinValue when unset.
    /// </summary>
    public DateTime empfinishedtime
    {
        set
        {
            _empfinishedtime = value;
       }
            get
            {
                return _empfinishedtime;
            }
    }
    public string empargueman
    {
        set
        {
            _empargueman = value;
       }
            get
            {
                return _empargueman;
            }
    }
    public string unitsaddress
    {
        set
        {
            _unitsaddress = value;
       }
            get
            {
                return _unitsaddress;
            }
    }
    /// <summary>
    /// oldduty is a bare int, and any value is stored.
    /// </summary>
    public int oldduty
    {
        set
        {
            _oldduty = value;
       }
            get
            {
                return _oldduty;
            }
    }

    #endregion


    #region Construct

    public Store_Empresume()
	{
    }
   
    
    /// <summary>
    /// Copies fourteen arguments into the fields in order, with no checks. isaction is taken as a
    /// string, matching its field.
    /// </summary>
    public Store_Empresume( int  par_id,string  par_guid,int  par_inputempid,DateTime  par_inputtime,DateTime  par_modifytime,int  par_modifyempid,string  par_isaction,int  par_empid,string  par_empcode,DateTime  par_empstarttime,DateTime  par_empfinishedtime,string  par_empargueman,string  par_unitsaddress,int  par_oldduty )
    {
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifytime = par_modifytime;
        _modifyempid = par_modifyempid;
        _isaction = par_isaction;
        _empid = par_empid;
        _empcode = par_empcode;
        _empstarttime = par_empstarttime;
        _empfinishedtime = par_empfinishedtime;
        _empargueman = par_empargueman;
        _unitsaddress = par_unitsaddress;
        _oldduty = par_oldduty;



    }



    #endregion
   
}
