/*
 * Holds one record of employee details as fields behind get/set properties, with no checks or
 * transformation. The details are a code, name, contact data, schooling, a post name and a
 * password string, plus creation and modification stamps. Values go in through the setters or the
 * 21-argument constructor and come out unchanged through the getters. id has only a getter, so
 * only that constructor can set it.
 */
using System;

public class Store_CommonUsers
{

	#region Model
	
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private DateTime _modifytime;
    private int _modifyempid;
    /// <summary>
    /// The other record classes in this document keep isaction as an int, but this one is a string,
    /// so values are not interchangeable with theirs without conversion.
    /// </summary>
    private string _isaction;
    private string _empcode;
    private string _postname;
    private string _userpwd;
    private string _empname;
    /// <summary>
    /// Stored as a plain int; nothing here limits it to particular values.
    /// </summary>
    private int _empgender;
    /// <summary>
    /// Non-nullable, so an unset birthday reads back as DateTime.MinValue, not null.
    /// </summary>
    private DateTime _empbirthday;
    private string _emppid;
    private string _empdiploma;
    private string _empschool;
    private string _empspeciality;
    private string _emptel;
    private string _empemail;
    private string _empadr;
    private string _empremark;		
	/// <summary>
	/// There is no setter, so objects built with the empty constructor always report 0.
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
	
	
	public string postname
	{
		set		
		{
			 _postname = value;
		}
		get
		{
			return _postname;
		}
	}
	
	
	/// <summary>
	/// Kept exactly as assigned; this class does no hashing, comparison or masking of the value.
	/// </summary>
	public string userpwd
	{
		set		
		{
			 _userpwd = value;
		}
		get
		{
			return _userpwd;
		}
	}
	
	
	public string empname
	{
		set		
		{
			 _empname = value;
		}
		get
		{
			return _empname;
		}
	}
	
	
	public int empgender
	{
		set		
		{
			 _empgender = value;
		}
		get
		{
			return _empgender;
		}
	}
	
	
	public DateTime empbirthday
	{
		set		
		{
			 _empbirthday = value;
		}
		get
		{
			return _empbirthday;
		}
	}
	
	
	public string emppid
	{
		set		
		{
			 _emppid = value;
		}
		get
		{
			return _emppid;
		}
	}
	
	
	public string empdiploma
	{
		set		
		{
			 _empdiploma = value;
		}
		get
		{
			return _empdiploma;
		}
	}
	
	
	public string empschool
	{
		set		
		{
			 _empschool = value;
		}
		get
		{
			return _empschool;
		}
	}
	
	
	public string empspeciality
	{
		set		
		{
			 _empspeciality = value;
		}
		get
		{
			return _empspeciality;
		}
	}
	
	
	public string emptel
	{
		set		
		{
			 _emptel = value;
		}
		get
		{
			return _emptel;
		}
	}
	
	
	public string empemail
	{
		set		
		{
			 _empemail = value;
		}
		get
		{
			return _empemail;
		}
	}
	
	
	public string empadr
	{
		set		
		{
			 _empadr = value;
		}
		get
		{
			return _empadr;
		}
	}
	
	
	public string empremark
	{
		set		
		{
			 _empremark = value;
		}
		get
		{
			return _empremark;
		}
	}		
	
			
	#endregion Model
	#region Construction
	/// <summary>
	/// Leaves strings null, numbers 0 and dates at DateTime.MinValue until the setters are used.
	/// </summary>
	public Store_CommonUsers() {}//构造器

	/// <summary>
	/// Here modifytime comes before modifyempid, the reverse of Store_Balance, Store_CustomerX and
	/// Store_RefundTable. Check the order when calling positionally. Because the two types differ
	/// (DateTime and int), swapping them fails to compile instead of going unnoticed.
	/// </summary>
	public Store_CommonUsers( int par_id,string par_guid,int par_inputempid,DateTime par_inputtime,DateTime par_modifytime,int par_modifyempid,string par_isaction,string par_empcode,string par_postname,string par_userpwd,string par_empname,int par_empgender,DateTime par_empbirthday,string par_emppid,string par_empdiploma,string par_empschool,string par_empspeciality,string par_emptel,string par_empemail,string par_empadr,string par_empremark)
	{		
		 _id = par_id;		
		 _guid = par_guid;		
		 _inputempid = par_inputempid;		
		 _inputtime = par_inputtime;		
		 _modifytime = par_modifytime;		
		 _modifyempid = par_modifyempid;		
		 _isaction = par_isaction;		
		 _empcode = par_empcode;		
		 _postname = par_postname;		
		 _userpwd = par_userpwd;		
		 _empname = par_empname;		
		 _empgender = par_empgender;		
		 _empbirthday = par_empbirthday;		
		 _emppid = par_emppid;		
		 _empdiploma = par_empdiploma;		
		 _empschool = par_empschool;		
		 _empspeciality = par_empspeciality;		
		 _emptel = par_emptel;		
		 _empemail = par_empemail;		
		 _empadr = par_empadr;		
		 _empremark = par_empremark;		
	}
	#endregion Construction
}
