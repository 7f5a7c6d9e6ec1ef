/*
 * Gives business-layer access to meter type records keyed by MeterTypeID by passing each call to a
 * data-access object from DataAccess.CreateBrareto_MeterType. It adds a timed per-ID cache in
 * GetModelByCache and converts DataTable rows into models for GetModelList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// brareto_MeterType
	/// </summary>
	public class brareto_MeterType
	{
		/// <summary>
		/// Created once per instance and used by every method.
		/// </summary>
		private readonly ScaleDataGather.IDAL.Ixmsdd_MeterType dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_MeterType();
		public brareto_MeterType()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MeterTypeID)
		{
			return dal.Exists(MeterTypeID);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_MeterType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_MeterType model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int MeterTypeID)
		{
			
			dal.Delete(MeterTypeID);
		}



		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_MeterType GetModel(int MeterTypeID)
		{
			
			return dal.GetModel(MeterTypeID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_MeterType GetModelByCache(int MeterTypeID)
		{
			
			string CacheKey = "brareto_MeterTypeModel-" + MeterTypeID;
			// Same cache scheme as the basic settings: key by ID, no caching of null, errors go
			// on to the caller.
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(MeterTypeID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry lives for the configured ModelCache value in minutes, counted
						// from load time, not from last use.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			return (ScaleDataGather.Model.brareto_MeterType)objModel;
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
		public List<ScaleDataGather.Model.brareto_MeterType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the data set is read, and strWhere is passed on unchanged.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_MeterType> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_MeterType> modelList = new List<ScaleDataGather.Model.brareto_MeterType>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_MeterType model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_MeterType();
					// Null columns become "" through ToString, so an empty MeterTypeID or
					// CreateDate leaves the model's default; other text must parse as an integer
					// or a date or the call throws.
					if(dt.Rows[n]["MeterTypeID"].ToString()!="")
					{
						model.MeterTypeID=int.Parse(dt.Rows[n]["MeterTypeID"].ToString());
					}
					model.MeterTypeDesc=dt.Rows[n]["MeterTypeDesc"].ToString();
					if(dt.Rows[n]["CreateDate"].ToString()!="")
					{
						// Convert.ToDateTime gets the raw column value, so a DateTime column is
						// used directly and a string column is parsed with the current culture.
						model.CreateDate=Convert.ToDateTime(dt.Rows[n]["CreateDate"]);
					}
					modelList.Add(model);
				}
			}
			// Empty input gives an empty list rather than null.
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Same as GetList with an empty filter.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
