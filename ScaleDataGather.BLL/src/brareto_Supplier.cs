/*
 * Business-layer wrapper for supplier records. It passes calls to a factory-created data-access
 * object, caches single records, and builds supplier models directly inside GetModelList.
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
	/// brareto_Supplier
	/// </summary>
	public class brareto_Supplier
	{
		/// <summary>
		/// Data-access object from the DataAccess factory, one per instance.
		/// </summary>
		private readonly Ixmsdd_Supplier dal=DataAccess.CreateBrareto_Supplier();
		public brareto_Supplier()
		{}
		#region  BasicMethod

		/// <summary>
		///是否存在
		/// </summary>
		public bool Exists(int SupplierID)
		{
			return dal.Exists(SupplierID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_Supplier model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Supplier model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int SupplierID)
		{
			
			dal.Delete(SupplierID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Supplier GetModel(int SupplierID)
		{
			
			return dal.GetModel(SupplierID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_Supplier GetModelByCache(int SupplierID)
		{
			
			// For example, SupplierID 7 gives the key "brareto_SupplierModel-7". On a miss the
			// record is loaded and, if found, cached.
			string CacheKey = "brareto_SupplierModel-" + SupplierID;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(SupplierID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry lasts ModelCache minutes, read from configuration, with
						// absolute expiry. A null record is not cached.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			// The catch rethrows, so errors propagate to the caller instead of turning into null.
			return (ScaleDataGather.Model.brareto_Supplier)objModel;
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
		public List<ScaleDataGather.Model.brareto_Supplier> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ScaleDataGather.Model.brareto_Supplier> modelList = new List<ScaleDataGather.Model.brareto_Supplier>();
			// Rows are converted inline from the first table of the DataSet, so the data layer
			// must return at least one table.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_Supplier model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_Supplier();
					if(ds.Tables[0].Rows[n]["SupplierID"].ToString()!="")
					{
						// A null column reads as "" and keeps the default value. Non-numeric text
						// makes int.Parse throw.
						model.SupplierID=int.Parse(ds.Tables[0].Rows[n]["SupplierID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["SortID"].ToString()!="")
					{
						model.SortID=int.Parse(ds.Tables[0].Rows[n]["SortID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["IsActive"].ToString()!="")
					{
						// "1" or "true" in any letter case sets IsActive to true. Any other
						// non-empty value sets it to false.
						if((ds.Tables[0].Rows[n]["IsActive"].ToString()=="1")||(ds.Tables[0].Rows[n]["IsActive"].ToString().ToLower()=="true"))
						{
							model.IsActive=true;
						}
						else
						{
							model.IsActive=false;
						}
					}
					// Text fields are copied as they stand. A null column becomes an empty string.
					model.Supplier=ds.Tables[0].Rows[n]["Supplier"].ToString();
					model.LinkMan=ds.Tables[0].Rows[n]["LinkMan"].ToString();
					model.Address=ds.Tables[0].Rows[n]["Address"].ToString();
					model.Tel=ds.Tables[0].Rows[n]["Tel"].ToString();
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
