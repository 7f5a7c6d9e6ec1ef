/*
 * Plain record of a database version entry with an id, version and lan strings, and two
 * timestamps. Each value is a field behind a get/set property with no validation.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace ScaleDataGather.Model
{
	public class brareto_DBVersion
	{
		/// <summary>
		/// Defaults to 0 until set, and nothing here assigns or checks it.
		/// </summary>
		private int _id;
		
		private string _version;
		
		private string _lan;
		
		/// <summary>
		/// Both dates are non-nullable DateTime, so an unset value reads as DateTime.MinValue
		/// rather than null.
		/// </summary>
		private System.DateTime _verdate;
		
		private System.DateTime _updatedate;
		

        public brareto_DBVersion() {
        }
			
			/// <summary>
			/// id
			/// </summary>
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
			    _id = value;
			}
		}
			
			/// <summary>
			/// version
			/// </summary>
		public string version
		{
			get
			{
				return this._version;
			}
			set
			{
			    _version = value;
			}
		}
			
			/// <summary>
			/// lan
			/// </summary>
		public string lan
		{
			get
			{
				return this._lan;
			}
			set
			{
			    _lan = value;
			}
		}
			
			/// <summary>
			/// verDate
			/// </summary>
		public System.DateTime verDate
		{
			get
			{
				return this._verdate;
			}
			set
			{
			    _verdate = value;
			}
		}
			
			/// <summary>
			/// updateDate
			/// </summary>
		public System.DateTime updateDate
		{
			get
			{
				return this._updatedate;
			}
			set
			{
			    _updatedate = value;
			}
		}
	}
}
