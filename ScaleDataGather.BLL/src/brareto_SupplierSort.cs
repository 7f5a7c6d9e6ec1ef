/*
 * Business-layer wrapper for supplier sort records. It passes calls to a factory-created
 * data-access object, caches single records, and converts rows into models inside GetModelList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
using ScaleDataGather.IDAL;
using ScaleDataGather.DALFactory;
using LTP.Common;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// brareto_SupplierSort
	/// </summary>
	public class brareto_SupplierSort
	{
		/// <summary>
		/// Created once per instance by the DataAccess factory.
		/// </summary>
		private readonly Ixmsdd_SupplierSort dal=DataAccess.CreateBrareto_SupplierSort();
		public brareto_SupplierSort()
		{}
		#region  BasicMethod

		/// <summary>
		///是否存在
		/// </summary>
		public bool Exists(int SortID)
		{
			return dal.Exists(SortID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_SupplierSort model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_SupplierSort model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SortID)
		{
			
			dal.Delete(SortID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_SupplierSort GetModel(int SortID)
		{
			
			return dal.GetModel(SortID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_SupplierSort GetModelByCache(int SortID)
		{
			
			// For example, SortID 4 gives the key "brareto_SupplierSortModel-4". This is a
			// separate key space from the goods sort cache, so the same SortID does not collide.
			string CacheKey = "brareto_SupplierSortModel-" + SortID;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(SortID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// Cached for ModelCache minutes from configuration, with absolute expiry.
						// Missing records are not cached.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			// The catch rethrows, so any exception reaches the caller.
			return (ScaleDataGather.Model.brareto_SupplierSort)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_SupplierSort> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ScaleDataGather.Model.brareto_SupplierSort> modelList = new List<ScaleDataGather.Model.brareto_SupplierSort>();
			// Only the first table of the DataSet is read, so at least one table must be returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_SupplierSort model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_SupplierSort();
					if(ds.Tables[0].Rows[n]["SortID"].ToString()!="")
					{
						model.SortID=int.Parse(ds.Tables[0].Rows[n]["SortID"].ToString());
					}
					model.SortDesc=ds.Tables[0].Rows[n]["SortDesc"].ToString();
					if(ds.Tables[0].Rows[n]["IsActive"].ToString()!="")
					{
						// "1" or "true" in any letter case gives true. Any other non-empty text
						// gives false. An empty value leaves the default.
						if((ds.Tables[0].Rows[n]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[n]["IsActive"].ToString().ToLower()=="true"))
						{
							model.IsActive=true;
						}
						else
						{
							model.IsActive=false;
						}
					}
					if(ds.Tables[0].Rows[n]["CreateDate"].ToString()!="")
					{
						// A non-empty CreateDate that is not a date makes Convert.ToDateTime
						// throw, which aborts the whole list.
						model.CreateDate=Convert.ToDateTime(ds.Tables[0].Rows[n]["CreateDate"]);
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

		#endregion  BasicMethod
	}
}
