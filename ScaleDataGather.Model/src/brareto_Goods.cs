/*
 * Serializable record for goods with GoodsID, an optional SortID, GoodsDesc, an IsActive flag, an
 * optional CreateDate and a material text. The properties pass straight through to their fields
 * with no checks.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace ScaleDataGather.Model
{
	/// <summary>
	/// With [Serializable], binary serialization copies every private field, including material, so
	/// renaming or removing fields changes the serialized form.
	/// </summary>
	[Serializable]
	public class brareto_Goods
	{
		private int _goodsid;
		
		/// <summary>
		/// Nullable here, unlike the int SortID on brareto_Forms, so a goods record may carry no
		/// sort.
		/// </summary>
		private System.Nullable<int> _sortid;
		
		private string _goodsdesc;
		
		/// <summary>
		/// Defaults to false until IsActive is set.
		/// </summary>
		private bool _isactive;
		
		private System.Nullable<System.DateTime> _createdate;

        private string material;
		
		public brareto_Goods()
		{
		}
			
        /// <summary>
        /// GoodsID
        /// </summary>
		public int GoodsID
		{
			get
			{
				return this._goodsid;
			}
			set
			{
			    _goodsid = value;
			}
		}
			
			/// <summary>
			/// SortID
			/// </summary>
		public System.Nullable<int> SortID
		{
			get
			{
				return this._sortid;
			}
			set
			{
			    _sortid = value;
			}
		}
			
			/// <summary>
			/// GoodsDesc
			/// </summary>
		public string GoodsDesc
		{
			get
			{
				return this._goodsdesc;
			}
			set
			{
			    _goodsdesc = value;
			}
		}
			
			/// <summary>
			/// IsActive
			/// </summary>
		public bool IsActive
		{
			get
			{
				return this._isactive;
			}
			set
			{
			    _isactive = value;
			}
		}
			
			/// <summary>
			/// CreateDate
			/// </summary>
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._createdate;
			}
			set
			{
			    _createdate = value;
			}
		}


        /// <summary>
        /// 物料材质
        /// </summary>
        public string Material
        {
            get { return material; }
            set { material = value; }
        }


	}
}
