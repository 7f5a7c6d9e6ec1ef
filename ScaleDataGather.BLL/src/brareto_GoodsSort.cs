/*
 * Business-layer wrapper for goods sort records. Each call is passed to a data-access object built
 * by the DataAccess factory. On top of that, the class adds a cached single-record lookup and
 * converts DataTable rows into model objects.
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
	/// brareto_GoodsSort
	/// </summary>
	public class brareto_GoodsSort
	{
		/// <summary>
		/// One data-access object per instance, created by the factory when this class is
		/// constructed.
		/// </summary>
		private readonly Ixmsdd_GoodsSort dal=DataAccess.CreateBrareto_GoodsSort();
		public brareto_GoodsSort()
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
		public int Add(ScaleDataGather.Model.brareto_GoodsSort model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_GoodsSort model)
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
		public ScaleDataGather.Model.brareto_GoodsSort GetModel(int SortID)
		{
			
			return dal.GetModel(SortID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_GoodsSort GetModelByCache(int SortID)
		{
			
			// For example, SortID 5 gives the key "brareto_GoodsSortModel-5". On a cache hit the
			// database is not queried at all.
			string CacheKey = "brareto_GoodsSortModel-" + SortID;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(SortID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry expires ModelCache minutes from now, a value read from
						// configuration. TimeSpan.Zero means there is no sliding expiration. A
						// null result is never cached, so a missing id queries the database on
						// every call.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Because the empty catch swallows any error from the data layer or the cache, a
			// failure returns null, the same as a record that does not exist.
			return (ScaleDataGather.Model.brareto_GoodsSort)objModel;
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
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_GoodsSort> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Assumes the returned DataSet contains at least one table. Only the first table is
			// converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_GoodsSort> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_GoodsSort> modelList = new List<ScaleDataGather.Model.brareto_GoodsSort>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_GoodsSort model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_GoodsSort();
					// DBNull converts to an empty string, so null columns leave the model's
					// default values. Any non-empty SortID that is not an integer makes int.Parse
					// throw.
					if(dt.Rows[n]["SortID"].ToString()!="")
					{
						model.SortID=int.Parse(dt.Rows[n]["SortID"].ToString());
					}
					model.SortDesc=dt.Rows[n]["SortDesc"].ToString();
					if(dt.Rows[n]["IsActive"].ToString()!="")
					{
						// "1" or "true" in any letter case gives true. Any other non-empty value,
						// such as "0", gives false.
						if((dt.Rows[n]["IsActive"].ToString()=="1")||(dt.Rows[n]["IsActive"].ToString().ToLower()=="true"))
						{
							model.IsActive=true;
						}
						else
						{
							model.IsActive=false;
						}
					}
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

		#endregion  BasicMethod
	}
}
