/*
 * Holds a record in memory with audit fields, an employee reference given both as empid and
 * empcode, a date, a title and an awardunits text. Properties store and return values unchanged.
 * The id has no setter and is set only by the full constructor.
 */
#region Program using List

using System;
using System.Data.SqlClient;
#endregion





public class Store_Empcredit 
{
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private DateTime _modifytime;
    private int _modifyempid;
    private int _isaction;
    private int _empid;
    private string _empcode;
    private DateTime _empgettime;
    private string _empgettitle;
    private string _awardunits;


    #region Get And Set
    /// <summary>
    /// No setter exists, so an object from the default constructor keeps id at 0.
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
    /// <summary>
    /// isaction is an int here, and any value is accepted.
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
    /// <summary>
    /// empid and empcode are stored separately, so nothing keeps them referring to the same
    /// employee.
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
    /// <summary>
    /// An unset empgettime is DateTime.MinValue rather than null, because the field is a
    /// non-nullable DateTime.
    /// </summary>
    public DateTime empgettime
    {
        set
        {
            _empgettime = value;
       }
            get
            {
                return _empgettime;
            }
    }
    public string empgettitle
    {
        set
        {
            _empgettitle = value;
       }
            get
            {
                return _empgettitle;
            }
    }
    public string awardunits
    {
        set
        {
            _awardunits = value;
       }
            get
            {
                return _awardunits;
            }
    }

    #endregion


    #region Construct

    /// <summary>
    /// Fields keep their type defaults until set through the properties.
    /// </summary>
    public Store_Empcredit()
	{
    }
   
    
    /// <summary>
    /// Copies twelve arguments into the fields without checks. modifytime comes before modifyempid
    /// here, the reverse of the Store_Customer constructor.
    /// </summary>
    public Store_Empcredit( int  par_id,string  par_guid,int  par_inputempid,DateTime  par_inputtime,DateTime  par_modifytime,int  par_modifyempid,int  par_isaction,int  par_empid,string  par_empcode,DateTime  par_empgettime,string  par_empgettitle,string  par_awardunits )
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
        _empgettime = par_empgettime;
        _empgettitle = par_empgettitle;
        _awardunits = par_awardunits;



    }



    #endregion
   
}
