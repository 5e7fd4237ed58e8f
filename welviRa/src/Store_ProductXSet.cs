/*
 * Holds a record in memory with audit fields, an int producttype and a free-text xsetinfo string.
 * Properties store and return values unchanged. The id has no setter and is set only by the full
 * constructor.
 */
#region Program using List

using System;
using System.Data.SqlClient;
#endregion





public class Store_ProductXSet 
{
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private DateTime _modifytime;
    private int _modifyempid;
    private int _isaction;
    private int _producttype;
    private string _xsetinfo;


    #region Get And Set
    /// <summary>
    /// Read-only, so objects from the default constructor keep id at 0.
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
    /// producttype is a bare int with no range check.
    /// </summary>
    public int producttype
    {
        set
        {
            _producttype = value;
       }
            get
            {
                return _producttype;
            }
    }
    /// <summary>
    /// xsetinfo is kept as one unparsed string, and no structure inside it is checked here.
    /// </summary>
    public string xsetinfo
    {
        set
        {
            _xsetinfo = value;
       }
            get
            {
                return _xsetinfo;
            }
    }

    #endregion


    #region Construct

    /// <summary>
    /// Fields keep their type defaults until the setters fill them.
    /// </summary>
    public Store_ProductXSet()
	{
    }
   
    
    /// <summary>
    /// Copies nine arguments into the fields in order, with no checks. This is the only way to set
    /// id.
    /// </summary>
    public Store_ProductXSet( int  par_id,string  par_guid,int  par_inputempid,DateTime  par_inputtime,DateTime  par_modifytime,int  par_modifyempid,int  par_isaction,int  par_producttype,string  par_xsetinfo )
    {
        _id = par_id;
        _guid = par_guid;
        _inputempid = par_inputempid;
        _inputtime = par_inputtime;
        _modifytime = par_modifytime;
        _modifyempid = par_modifyempid;
        _isaction = par_isaction;
        _producttype = par_producttype;
        _xsetinfo = par_xsetinfo;



    }



    #endregion
   
}
