/*
 * Holds the values of one record as a plain data object: ten private fields, each exposed through
 * a property, with no database access of its own. Values come in either one by one through the
 * setters or all at once through the full constructor.
 */
using System;
using System.Data.SqlClient;

namespace welviRa
{
    public class Store_CommonSubProducttype
    {
        /// <summary>
        /// _id has no setter, so an instance built with the parameterless constructor keeps 0 here
        /// for its whole life.
        /// </summary>
        private int _id;
		private string _guid;
		private int _inputempid;
		/// <summary>
		/// DateTime is a value type, so without the full constructor this and _modifytime hold
		/// DateTime.MinValue rather than null.
		/// </summary>
		private System.DateTime _inputtime;
		private int _modifyempid;
		private System.DateTime _modifytime;
		private int _isaction;
		private string _producttypeid;
		private string _subproductname;
		private string _productnum;

        #region 列名属性
        /// <summary>
        /// id
        /// </summary>
		public int id{
			get{ return _id;}
		}

        /// <summary>
        /// guid
        /// </summary>
		public string guid{
			get{ return _guid;}
			set{_guid=value;}
		}

        /// <summary>
        /// inputempid
        /// </summary>
		public int inputempid{
			get{ return _inputempid;}
			set{_inputempid=value;}
		}

        /// <summary>
        /// inputtime
        /// </summary>
		public System.DateTime inputtime{
			get{ return _inputtime;}
			set{_inputtime=value;}
		}

        /// <summary>
        /// modifyempid
        /// </summary>
		public int modifyempid{
			get{ return _modifyempid;}
			set{_modifyempid=value;}
		}

        /// <summary>
        /// modifytime
        /// </summary>
		public System.DateTime modifytime{
			get{ return _modifytime;}
			set{_modifytime=value;}
		}

        /// <summary>
        /// isaction
        /// </summary>
		public int isaction{
			get{ return _isaction;}
			set{_isaction=value;}
		}

        /// <summary>
        /// producttypeid
        /// </summary>
		public string producttypeid{
			get{ return _producttypeid;}
			set{_producttypeid=value;}
		}

        /// <summary>
        /// subproductname
        /// </summary>
		public string subproductname{
			get{ return _subproductname;}
			set{_subproductname=value;}
		}

        /// <summary>
        /// productnum
        /// </summary>
		public string productnum{
			get{ return _productnum;}
			set{_productnum=value;}
		}
    	
		#endregion
        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
		public Store_CommonSubProducttype()
		{}
		
		/// <summary>
		/// 全参构造函数
		/// </summary>
		public Store_CommonSubProducttype(int par_id, string par_guid, int par_inputempid, System.DateTime par_inputtime, int par_modifyempid, System.DateTime par_modifytime, int par_isaction, string par_producttypeid, string par_subproductname, string par_productnum)
		{
			// This is the only place _id is assigned. Arguments are stored exactly as given with
			// no checks, so null strings stay null.
			_id = par_id;
			_guid = par_guid;
			_inputempid = par_inputempid;
			_inputtime = par_inputtime;
			_modifyempid = par_modifyempid;
			_modifytime = par_modifytime;
			_isaction = par_isaction;
			_producttypeid = par_producttypeid;
			_subproductname = par_subproductname;
			_productnum = par_productnum;
		}
		#endregion
	}

}
