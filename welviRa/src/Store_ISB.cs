/*
 * Holds one record's values in 16 properties, each a plain get/set over a private field with no
 * checks or conversions. It can be built empty and filled property by property, or built in one
 * call with all 16 values in field order. It holds no id value and has no database code of its
 * own.
 */
using System;

/*
 * Store_ISB实体类
 */
public class Store_ISB
{

		/// <summary>
		/// With the parameterless constructor the fields keep their type defaults: null for the
		/// String ones, 0 for the int ones, DateTime.MinValue for both times and 0m for the two
		/// amounts.
		/// </summary>
		private String _guid;
		private int _inputempid;
		private DateTime _inputtime;
		private DateTime _modifytime;
		private int _modifyempid;
		private int _isaction;
		private String _isbcode;
		private int _customerid;
		private int _storeid;
		private int _isbstate;
		private String _remarke;
		private int _isOsbtui;
		private String _osbcodetui;
		/// <summary>
		/// The two amounts are stored independently; nothing compares them or rejects a negative
		/// value.
		/// </summary>
		private decimal _shallrefund;
		private decimal _actualrefund;
		private String _moneytype;

		public String guid
		{
			 get{
			 	 return _guid;
			 	}
			 set{
			 		_guid =value;
			 	}
			}

		public int inputempid
		{
			 get{
			 	 return _inputempid;
			 	}
			 set{
			 		_inputempid =value;
			 	}
			}

		public DateTime inputtime
		{
			 get{
			 	 return _inputtime;
			 	}
			 set{
			 		_inputtime =value;
			 	}
			}

		public DateTime modifytime
		{
			 get{
			 	 return _modifytime;
			 	}
			 set{
			 		_modifytime =value;
			 	}
			}

		public int modifyempid
		{
			 get{
			 	 return _modifyempid;
			 	}
			 set{
			 		_modifyempid =value;
			 	}
			}

		public int isaction
		{
			 get{
			 	 return _isaction;
			 	}
			 set{
			 		_isaction =value;
			 	}
			}

		public String isbcode
		{
			 get{
			 	 return _isbcode;
			 	}
			 set{
			 		_isbcode =value;
			 	}
			}

		public int customerid
		{
			 get{
			 	 return _customerid;
			 	}
			 set{
			 		_customerid =value;
			 	}
			}

		public int storeid
		{
			 get{
			 	 return _storeid;
			 	}
			 set{
			 		_storeid =value;
			 	}
			}

		public int isbstate
		{
			 get{
			 	 return _isbstate;
			 	}
			 set{
			 		_isbstate =value;
			 	}
			}

		public String remarke
		{
			 get{
			 	 return _remarke;
			 	}
			 set{
			 		_remarke =value;
			 	}
			}

		public int isOsbtui
		{
			 get{
			 	 return _isOsbtui;
			 	}
			 set{
			 		_isOsbtui =value;
			 	}
			}

		public String osbcodetui
		{
			 get{
			 	 return _osbcodetui;
			 	}
			 set{
			 		_osbcodetui =value;
			 	}
			}

		public decimal shallrefund
		{
			 get{
			 	 return _shallrefund;
			 	}
			 set{
			 		_shallrefund =value;
			 	}
			}

		public decimal actualrefund
		{
			 get{
			 	 return _actualrefund;
			 	}
			 set{
			 		_actualrefund =value;
			 	}
			}

		public String moneytype
		{
			 get{
			 	 return _moneytype;
			 	}
			 set{
			 		_moneytype =value;
			 	}
			}

		/// <summary>
		/// Sets nothing, so every property reads its type default until assigned.
		/// </summary>
		public Store_ISB() 
		{
		}

		/// <summary>
		/// Arguments are positional, and many neighbours share a type: inputtime and modifytime are
		/// both DateTime, and customerid, storeid and isbstate are all int. A swapped pair
		/// therefore compiles without error. Note that modifytime comes before modifyempid.
		/// </summary>
		public Store_ISB(
					    
								String par_guid,
								int par_inputempid,
								DateTime par_inputtime,
								DateTime par_modifytime,
								int par_modifyempid,
								int par_isaction,
								String par_isbcode,
								int par_customerid,
								int par_storeid,
								int par_isbstate,
								String par_remarke,
								int par_isOsbtui,
								String par_osbcodetui,
								decimal par_shallrefund,
								decimal par_actualrefund,
								String par_moneytype
		)
		{
		
				_guid = par_guid;
				_inputempid = par_inputempid;
				_inputtime = par_inputtime;
				_modifytime = par_modifytime;
				_modifyempid = par_modifyempid;
				_isaction = par_isaction;
				_isbcode = par_isbcode;
				_customerid = par_customerid;
				_storeid = par_storeid;
				_isbstate = par_isbstate;
				_remarke = par_remarke;
				_isOsbtui = par_isOsbtui;
				_osbcodetui = par_osbcodetui;
				_shallrefund = par_shallrefund;
				_actualrefund = par_actualrefund;
				_moneytype = par_moneytype;
		}

	}
