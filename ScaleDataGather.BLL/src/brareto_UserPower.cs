/*
 * Passes user-permission work to a data-access object from DALFactory and turns the DataTable it
 * returns into a list of models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// 用户权限表
	/// </summary>
	public class brareto_UserPower
	{
		/// <summary>
		/// The implementation comes from DataAccess.CreateBrareto_UserPower when each instance is
		/// created, and is only used through the Ixmsdd_UserPower interface.
		/// </summary>
		private readonly ScaleDataGather.IDAL.Ixmsdd_UserPower dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_UserPower();
		public brareto_UserPower()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加或更新一条数据（按用户名与权限ID）
		/// </summary>
		public void InsertOrUpdate(ScaleDataGather.Model.brareto_UserPower model)
		{
			dal.InsertOrUpdate(model);
		}

		/// <summary>
		/// 获得数据列表（按PopedomID排序：调用方按位置取权限）
		/// </summary>
		public List<ScaleDataGather.Model.brareto_UserPower> GetModelList(string strWhere)
		{
			// A Top of 0 is passed so the Access implementation adds no TOP clause and returns
			// every matching row.
			DataSet ds = dal.GetList(0, strWhere, "PopedomID");
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_UserPower> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_UserPower> modelList = new List<ScaleDataGather.Model.brareto_UserPower>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_UserPower model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_UserPower();
					if(dt.Rows[n]["ID"].ToString()!="")
					{
						model.ID=int.Parse(dt.Rows[n]["ID"].ToString());
					}
					model.UserName=dt.Rows[n]["UserName"].ToString();
					if(dt.Rows[n]["PopedomID"].ToString()!="")
					{
						model.PopedomID=int.Parse(dt.Rows[n]["PopedomID"].ToString());
					}
					if(dt.Rows[n]["UpdateTime"].ToString()!="")
					{
						model.UpdateTime=Convert.ToDateTime(dt.Rows[n]["UpdateTime"]);
					}
					// An empty IsActive keeps the model's default; otherwise only "1" or a
					// case-insensitive "true" sets it to true.
					if(dt.Rows[n]["IsActive"].ToString()!="")
					{
						model.IsActive=(dt.Rows[n]["IsActive"].ToString()=="1")||(dt.Rows[n]["IsActive"].ToString().ToLower()=="true");
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
