/*
 * Holds a record that pairs an int customer id with an xinfo string, plus creation and
 * modification stamps, as get/set properties with no logic. Values enter through the setters or
 * through the nine-argument constructor. id has no setter, so only that constructor assigns it.
 */
using System;

public class Store_CustomerX
{

	#region Model
	
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    /// <summary>
    /// This is an int, while Store_Balance keeps customerid as a string, so moving values between
    /// the two needs a conversion.
    /// </summary>
    private int _customerid;
    private string _xinfo;		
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
	
	
	public int customerid
	{
		set		
		{
			 _customerid = value;
		}
		get
		{
			return _customerid;
		}
	}
	
	
	/// <summary>
	/// Free text; this class makes no length or format check.
	/// </summary>
	public string xinfo
	{
		set		
		{
			 _xinfo = value;
		}
		get
		{
			return _xinfo;
		}
	}		
	
			
	#endregion Model
	#region Construction
	public Store_CustomerX() {}//构造器

	/// <summary>
	/// Copies each argument to its field in parameter order. The empty constructor instead leaves
	/// id 0, strings null and dates at DateTime.MinValue.
	/// </summary>
	public Store_CustomerX( int par_id,string par_guid,int par_inputempid,DateTime par_inputtime,int par_modifyempid,DateTime par_modifytime,int par_isaction,int par_customerid,string par_xinfo)
	{		
		 _id = par_id;		
		 _guid = par_guid;		
		 _inputempid = par_inputempid;		
		 _inputtime = par_inputtime;		
		 _modifyempid = par_modifyempid;		
		 _modifytime = par_modifytime;		
		 _isaction = par_isaction;		
		 _customerid = par_customerid;		
		 _xinfo = par_xinfo;		
	}
	#endregion Construction
}
