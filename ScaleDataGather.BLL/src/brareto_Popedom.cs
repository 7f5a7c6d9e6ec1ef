/*
 * Business layer for permission records, forwarding each call to the Ixmsdd_Popedom accessor from
 * DALFactory. GetModelByCache keeps found models in DataCache under a key built from PopedomID.
 * GetModelList and DataTableToList turn the rows of a query into models holding an ID, a
 * description and a creation date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// 权限表
	/// </summary>
	public class brareto_Popedom
	{
		private readonly ScaleDataGather.IDAL.Ixmsdd_Popedom dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_Popedom();
		public brareto_Popedom()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PopedomID)
		{
			return dal.Exists(PopedomID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(ScaleDataGather.Model.brareto_Popedom model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Popedom model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int PopedomID)
		{
			
			dal.Delete(PopedomID);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Popedom GetModel(int PopedomID)
		{
			
			return dal.GetModel(PopedomID);
		}
		
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_Popedom GetModelByCache(int PopedomID)
		{
			
			// Keys carry the entity name as a prefix, so PopedomID 5 gives
			// "brareto_PopedomModel-5" and does not collide with a goods or serial number entry
			// with the same ID.
			string CacheKey = "brareto_PopedomModel-" + PopedomID;
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// A failed load goes on to the caller, so null means only a missing record.
				try
				{
					objModel = dal.GetModel(PopedomID);
					// Only non-null models are stored, so a missing ID is fetched again next time.
					// The lifetime is ModelCache minutes from configuration, read at each store.
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			return (ScaleDataGather.Model.brareto_Popedom)objModel;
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
		public List<ScaleDataGather.Model.brareto_Popedom> GetModelList(string strWhere)
		{
			// Only the first table in the DataSet is mapped.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_Popedom> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_Popedom> modelList = new List<ScaleDataGather.Model.brareto_Popedom>();
			// With zero rows the loop is skipped and an empty list is returned.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_Popedom model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_Popedom();
					// PopedomID and CreateDate keep their defaults when the column is DBNull,
					// whose text is empty; PopedomDesc then becomes an empty string.
					if(dt.Rows[n]["PopedomID"].ToString()!="")
					{
						model.PopedomID=int.Parse(dt.Rows[n]["PopedomID"].ToString());
					}
					model.PopedomDesc=dt.Rows[n]["PopedomDesc"].ToString();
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
			// Passes an empty condition to GetList(string); what that selects is decided by the
			// data layer.
			return GetList("");
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		#endregion  ExtensionMethod
	}
}
