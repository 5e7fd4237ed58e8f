/*
 * Holds a record with an isbcode string and an actualrefund decimal, plus creation and
 * modification stamps, as get/set properties with no logic or checks. Values come in through the
 * setters or through the nine-argument constructor.
 */
using System;

public class Store_RefundTable
{

	#region Model
	
    private int _id;
    private string _guid;
    private int _inputempid;
    private DateTime _inputtime;
    private int _modifyempid;
    private DateTime _modifytime;
    private int _isaction;
    private string _isbcode;
    private decimal _actualrefund;		
	/// <summary>
	/// Only the full constructor can set id; the empty constructor leaves it 0.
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
	
	
	public string isbcode
	{
		set		
		{
			 _isbcode = value;
		}
		get
		{
			return _isbcode;
		}
	}
	
	
	/// <summary>
	/// A decimal, so sums of values such as 0.1 stay exact; nothing here checks the sign or range.
	/// </summary>
	public decimal actualrefund
	{
		set		
		{
			 _actualrefund = value;
		}
		get
		{
			return _actualrefund;
		}
	}		
	
			
	#endregion Model
	#region Construction
	public Store_RefundTable() {}//构造器

	/// <summary>
	/// Uses the same argument order as Store_Balance, with isbcode and actualrefund in place of
	/// customerid and balance.
	/// </summary>
	public Store_RefundTable( int par_id,string par_guid,int par_inputempid,DateTime par_inputtime,int par_modifyempid,DateTime par_modifytime,int par_isaction,string par_isbcode,decimal par_actualrefund)
	{		
		 _id = par_id;		
		 _guid = par_guid;		
		 _inputempid = par_inputempid;		
		 _inputtime = par_inputtime;		
		 _modifyempid = par_modifyempid;		
		 _modifytime = par_modifytime;		
		 _isaction = par_isaction;		
		 _isbcode = par_isbcode;		
		 _actualrefund = par_actualrefund;		
	}
	#endregion Construction
}
