/*
 * Business layer for weighing forms. Each method forwards to the Ixmsdd_Forms accessor that
 * DALFactory creates for each instance, and the class adds only row-to-model mapping, a cache in
 * front of GetModel(FormID, ID) and a paged query through a separate view-page accessor over
 * V_Forms. Records are identified either by the pair FormID and ID or by ID alone, and the cache
 * uses the pair. Condition and ordering strings are passed to the data layer as given.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// 称重信息表(所有信息都从这个表保存)
	/// </summary>
	public class brareto_Forms
	{
		/// <summary>
		/// Created in the field initializer, so each brareto_Forms instance holds its own accessor
		/// for its lifetime.
		/// </summary>
		private readonly ScaleDataGather.IDAL.Ixmsdd_Forms dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_Forms();
		public brareto_Forms()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string FormID,int ID)
		{
			return dal.Exists(FormID,ID);
		}

		public int HasCount(string username)
		{
			return dal.HasCount(username);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(ScaleDataGather.Model.brareto_Forms model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_Forms model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string FormID,int ID)
		{
			
			dal.Delete(FormID,ID);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModel(string FormID,int ID)
		{
			
			// There are two lookups, one by the FormID and ID pair here and one by ID alone below.
			// Only the pair form has a cached counterpart.
			return dal.GetModel(FormID,ID);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ScaleDataGather.Model.brareto_Forms GetModel(int ID)
        {

            return dal.GetModel(ID);
        }

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ScaleDataGather.Model.brareto_Forms GetModelByCache(string FormID,int ID)
		{
			
			// FormID and ID are joined with a separator, so "A1"+2 and "A"+12 give different keys.
			string CacheKey = "brareto_FormsModel-" + FormID+"-"+ID;
			// A cache hit returns the stored object without reading through dal; only a miss goes
			// to the data layer.
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// A failing read goes on to the caller.
				try
				{
					objModel = dal.GetModel(FormID,ID);
					// Only found records are cached, so a missing FormID and ID pair is queried
					// again on every call. The entry gets an absolute expiry ModelCache minutes
					// ahead, read from configuration at each store, and a zero sliding span.
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{ throw; }
			}
			return (ScaleDataGather.Model.brareto_Forms)objModel;
		}

        /// <summary>
        /// 根据FormID获取表单信息
        /// </summary>
        public ScaleDataGather.Model.brareto_Forms GetModelByFormID(string FormID)
        {
            // Looks a form up by FormID alone, without ID and without the cache.
            return dal.GetModelByFormID(FormID);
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
		public List<ScaleDataGather.Model.brareto_Forms> GetModelList(string strWhere)
		{
			// Only the first table of the result is read. With no rows the list comes back empty
			// rather than null.
			DataSet ds = dal.GetList(strWhere);
			List<ScaleDataGather.Model.brareto_Forms> modelList = new List<ScaleDataGather.Model.brareto_Forms>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_Forms model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_Forms();
					// Numeric, date and flag columns are assigned only when their text is
					// non-empty, so a DBNull leaves the model's default in place. Text columns
					// such as FormID are copied as their string form, which is empty for DBNull.
					if(ds.Tables[0].Rows[n]["ID"].ToString()!="")
					{
						model.ID=int.Parse(ds.Tables[0].Rows[n]["ID"].ToString());
					}
					model.FormID=ds.Tables[0].Rows[n]["FormID"].ToString();
					if(ds.Tables[0].Rows[n]["MeterID"].ToString()!="")
					{
						model.MeterID=int.Parse(ds.Tables[0].Rows[n]["MeterID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["SortID"].ToString()!="")
					{
						model.SortID=int.Parse(ds.Tables[0].Rows[n]["SortID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["GoodsID"].ToString()!="")
					{
						model.GoodsID=int.Parse(ds.Tables[0].Rows[n]["GoodsID"].ToString());
					}
					model.UserName=ds.Tables[0].Rows[n]["UserName"].ToString();
					if(ds.Tables[0].Rows[n]["WeightID"].ToString()!="")
					{
						model.WeightID=int.Parse(ds.Tables[0].Rows[n]["WeightID"].ToString());
					}
					model.Gross=ds.Tables[0].Rows[n]["Gross"].ToString();
					model.Tare=ds.Tables[0].Rows[n]["Tare"].ToString();
					model.Suttle=ds.Tables[0].Rows[n]["Suttle"].ToString();
					model.Unit=ds.Tables[0].Rows[n]["Unit"].ToString();
					if(ds.Tables[0].Rows[n]["Price"].ToString()!="")
					{
						model.Price=decimal.Parse(ds.Tables[0].Rows[n]["Price"].ToString());
					}
					if(ds.Tables[0].Rows[n]["TotalValue"].ToString()!="")
					{
						model.TotalValue=decimal.Parse(ds.Tables[0].Rows[n]["TotalValue"].ToString());
					}
					if(ds.Tables[0].Rows[n]["Amount"].ToString()!="")
					{
						model.Amount=decimal.Parse(ds.Tables[0].Rows[n]["Amount"].ToString());
					}
					if(ds.Tables[0].Rows[n]["recTypeID"].ToString()!="")
					{
						// The flag is true for "1" or any casing of "true"; any other non-empty
						// text, such as "0", sets it to false.
						if((ds.Tables[0].Rows[n]["recTypeID"].ToString()=="1")||(ds.Tables[0].Rows[n]["recTypeID"].ToString().ToLower()=="true"))
						{
						model.recTypeID=true;
						}
						else
						{
							model.recTypeID=false;
						}
					}
					if(ds.Tables[0].Rows[n]["CreateTime"].ToString()!="")
					{
						model.CreateTime=Convert.ToDateTime(ds.Tables[0].Rows[n]["CreateTime"]);
					}
					if(ds.Tables[0].Rows[n]["isactive"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["isactive"].ToString()=="1")||(ds.Tables[0].Rows[n]["isactive"].ToString().ToLower()=="true"))
						{
						model.isactive=true;
						}
						else
						{
							model.isactive=false;
						}
					}
					if(ds.Tables[0].Rows[n]["SupplierID"].ToString()!="")
					{
						model.SupplierID=int.Parse(ds.Tables[0].Rows[n]["SupplierID"].ToString());
					}
					model.UnitWeight=ds.Tables[0].Rows[n]["UnitWeight"].ToString();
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
        /// <summary>
        /// 根据条件查询
        /// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}

        public DataSet GetList()
        {
            return null;
        }

		#endregion  BasicMethod

        /// <summary>
        /// 分页从数据库中取数据
        /// </summary>
        /// <param name="strWhere">查询条件([条件1] and [条件2] and ...)</param>
        /// <param name="strOrder">排序字段名([字段1] desc,[字段2] asc,[字段3])</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="PageIndex">页码,值从1开始</param>
        /// <param name="TotalCount">返回总记录数</param>
        /// <param name="TotalPageCount">返回总页数(如总记录数为0则返回值为0)</param>
        public DataSet GetList(string strWhere, string strOrder, int PageSize, int PageIndex, out int TotalCount, out int TotalPageCount)
        {
            // The paged query reads view V_Forms, pages by its FormID key and returns all columns.
            // TotalCount and TotalPageCount are filled by the view-page accessor, which DALFactory
            // creates anew on each call.
            string ViewName = "V_Forms";
            string PkName = "FormID";
            string ShowFields = " * ";
            return DALFactory.DataAccess.CreateBrareto_ViewPage().GetList(ViewName, PkName, ShowFields, strWhere, strOrder, PageSize, PageIndex, out TotalCount, out TotalPageCount);
        }

        /// <summary>
        /// 激活不激活称重单数据
        /// </summary>
        public void Active(int id, string fromID, bool isActive)
        {
            dal.Active(id, fromID, isActive);
        }
	}
}
