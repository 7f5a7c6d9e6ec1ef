/*
 * Business layer for goods records. It forwards queries and changes to the Ixmsdd_Goods accessor
 * from DALFactory, maps DataTable rows to models in DataTableToList, and puts a cache in front of
 * GetModel. GetModelList reuses DataTableToList on the first table of GetList's result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// 商品信息表
	/// </summary>
	public class brareto_Goods
	{
		private readonly ScaleDataGather.IDAL.Ixmsdd_Goods dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_Goods();
		public brareto_Goods()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int GoodsID)
		{
			return dal.Exists(GoodsID);
		}

        /// <summary>
        /// 商品条码是否存在
        /// </summary>
        public bool GoodMaterialIsExists(string materialNo)
        {
            // Checks existence by a material number string instead of by GoodsID.
            return dal.GoodMaterialIsExists(materialNo);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(ScaleDataGather.Model.brareto_Goods model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Goods model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int GoodsID)
		{
			
			dal.Delete(GoodsID);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Goods GetModel(int GoodsID)
		{
			
			return dal.GetModel(GoodsID);
		}
		
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_Goods GetModelByCache(int GoodsID)
		{
			
			// The key is the prefix plus GoodsID, so each goods ID has its own entry, kept apart
			// by prefix from the other entity caches.
			string CacheKey = "brareto_GoodsModel-" + GoodsID;
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any exception from the load or the cache store is discarded, so a null result
				// covers both a missing goods ID and a failed read. Only non-null models are
				// cached, for ModelCache minutes taken from configuration.
				try
				{
					objModel = dal.GetModel(GoodsID);
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (ScaleDataGather.Model.brareto_Goods)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_Goods> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_Goods> DataTableToList(DataTable dt)
		{
			// An empty table gives an empty list, never null.
			List<ScaleDataGather.Model.brareto_Goods> modelList = new List<ScaleDataGather.Model.brareto_Goods>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_Goods model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_Goods();
					// GoodsID, SortID, IsActive and CreateDate are set only when their text is
					// non-empty, which leaves the defaults for DBNull. GoodsDesc and Material are
					// copied as text, which is empty for DBNull.
					if(dt.Rows[n]["GoodsID"].ToString()!="")
					{
						model.GoodsID=int.Parse(dt.Rows[n]["GoodsID"].ToString());
					}
					if(dt.Rows[n]["SortID"].ToString()!="")
					{
						model.SortID=int.Parse(dt.Rows[n]["SortID"].ToString());
					}
					model.GoodsDesc=dt.Rows[n]["GoodsDesc"].ToString();
					if(dt.Rows[n]["IsActive"].ToString()!="")
					{
						// IsActive is true for "1" or "true" in any case, and false for any other
						// non-empty value.
						if((dt.Rows[n]["IsActive"].ToString()=="1")||(dt.Rows[n]["IsActive"].ToString().ToLower()=="true"))
						{
						model.IsActive=true;
						}
						else
						{
							model.IsActive=false;
						}
					}
					model.Material=dt.Rows[n]["Material"].ToString();
					if(dt.Rows[n]["CreateDate"].ToString()!="")
					{
						model.CreateDate=Convert.ToDateTime(dt.Rows[n]["CreateDate"]);
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		#endregion  ExtensionMethod
	}
}
