/*
 * Business-layer wrapper for template records, which hold a name, sizes, barcode size and
 * position, barcode title and type settings, and binary cutline data. It passes calls to a
 * factory-created data-access object, caches single records, and builds models from rows inside
 * GetModelList. Unlike the other wrappers, it has no Exists method.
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
	/// brareto_Templates
	/// </summary>
	public class brareto_templates
	{
		/// <summary>
		/// One data-access object per instance, created by the DataAccess factory.
		/// </summary>
		private readonly Ixmsdd_templates dal=DataAccess.CreateBrareto_templates();
		public brareto_templates()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_templates model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_templates model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			dal.Delete(id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_templates GetModel(int id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_templates GetModelByCache(int id)
		{
			
			// For example, id 9 gives the key "brareto_templatesModel-9". The database is queried
			// only on a cache miss.
			string CacheKey = "brareto_templatesModel-" + id;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(id);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// Kept for ModelCache minutes from configuration, with absolute expiry.
						// Null results are not stored.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			// The catch rethrows, so data-layer or cache errors reach the caller.
			return (ScaleDataGather.Model.brareto_templates)objModel;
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
		public List<ScaleDataGather.Model.brareto_templates> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ScaleDataGather.Model.brareto_templates> modelList = new List<ScaleDataGather.Model.brareto_templates>();
			// Only the first table of the DataSet is converted, so the data layer must return at
			// least one table.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_templates model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_templates();
					if(ds.Tables[0].Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(ds.Tables[0].Rows[n]["id"].ToString());
					}
					model.tmpName=ds.Tables[0].Rows[n]["tmpName"].ToString();
					// Each size and position column is parsed with int.Parse when non-empty. Null
					// columns read as "" and keep the defaults, while non-numeric text throws.
					if(ds.Tables[0].Rows[n]["sizeX"].ToString()!="")
					{
						model.sizeX=int.Parse(ds.Tables[0].Rows[n]["sizeX"].ToString());
					}
					if(ds.Tables[0].Rows[n]["sizeY"].ToString()!="")
					{
						model.sizeY=int.Parse(ds.Tables[0].Rows[n]["sizeY"].ToString());
					}
					if(ds.Tables[0].Rows[n]["barCodeSizeX"].ToString()!="")
					{
						model.barCodeSizeX=int.Parse(ds.Tables[0].Rows[n]["barCodeSizeX"].ToString());
					}
					if(ds.Tables[0].Rows[n]["barCodeSizeY"].ToString()!="")
					{
						model.barCodeSizeY=int.Parse(ds.Tables[0].Rows[n]["barCodeSizeY"].ToString());
					}
					if(ds.Tables[0].Rows[n]["barCodePostionX"].ToString()!="")
					{
						model.barCodePostionX=int.Parse(ds.Tables[0].Rows[n]["barCodePostionX"].ToString());
					}
					if(ds.Tables[0].Rows[n]["barCodePostionY"].ToString()!="")
					{
						model.barCodePostionY=int.Parse(ds.Tables[0].Rows[n]["barCodePostionY"].ToString());
					}
					if(ds.Tables[0].Rows[n]["BarCodePostion"].ToString()!="")
					{
						model.BarCodePostion=int.Parse(ds.Tables[0].Rows[n]["BarCodePostion"].ToString());
					}
					if(ds.Tables[0].Rows[n]["HasBarCodeTitle"].ToString()!="")
					{
						// "1" or "true" in any letter case turns the barcode title on. Any other
						// non-empty value turns it off.
						if((ds.Tables[0].Rows[n]["HasBarCodeTitle"].ToString()=="1")||(ds.Tables[0].Rows[n]["HasBarCodeTitle"].ToString().ToLower()=="true"))
						{
							model.HasBarCodeTitle=true;
						}
						else
						{
							model.HasBarCodeTitle=false;
						}
					}
					model.BarCodeType=ds.Tables[0].Rows[n]["BarCodeType"].ToString();
					if(ds.Tables[0].Rows[n]["cutline"].ToString()!="")
					{
						// A null column converts to "" and is skipped. Any other value is cast
						// straight to byte[], so a column that holds non-binary data makes the
						// cast throw.
						model.cutline=(byte[])ds.Tables[0].Rows[n]["cutline"];
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}
        /// <summary>
        /// Passes an empty condition to GetList, so the rows returned depend on how the data layer
        /// treats an empty condition.
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }
		#endregion  BasicMethod
	}
}
