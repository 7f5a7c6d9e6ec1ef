/*
 * Gives business-layer access to user records keyed by user name by passing each call to a
 * data-access object from DataAccess.CreateBrareto_User. GetModel also loads the user's power
 * entries through brareto_UserPower. GetModelList converts DataTable rows into models, and
 * GetUserName gathers the names into an array.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.BLL
{
	/// <summary>
	/// brareto_User
	/// </summary>
	public class brareto_User
	{
		/// <summary>
		/// One data-access object per instance, used by every method.
		/// </summary>
		private readonly ScaleDataGather.IDAL.Ixmsdd_User dal=ScaleDataGather.DALFactory.DataAccess.CreateBrareto_User();
		public brareto_User()
		{}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string UserName)
		{
			return dal.Exists(UserName);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ScaleDataGather.Model.brareto_User model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ScaleDataGather.Model.brareto_User model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string UserName)
		{
			
			dal.Delete(UserName);
		}

        /// <summary>
        /// 删除用户注册表权限
        /// </summary>
        public void DeleteUserRegInfo(string username)
        {
            // Both removals are left entirely to the data layer; this class adds no checks or
            // ordering of its own.
            dal.DeleteUserRegInfo(username);
        }

        public void DeleteUserALLInfo(string username)
        {
            dal.DeleteUserALLInfo(username);
        }
        /// <summary>
        /// 用户登录验证
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="PassWord"></param>
        /// <returns></returns>
        public int GetUserLoginInfo(string UserName, string PassWord)
        {
            // The integer result comes straight from the data layer, and the password is passed on
            // as given.
            return dal.GetUserLoginInfo(UserName, PassWord);
        }
        
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ScaleDataGather.Model.brareto_User GetModel(string UserName)
		{
			
			// If no user is found the data layer returns null, and so does this method.
			ScaleDataGather.Model.brareto_User model=dal.GetModel(UserName);
			//这里对子表进行设置
            if (model != null)
                model.UserPower = new ScaleDataGather.BLL.brareto_UserPower().GetModelList(" UserName='" + (model.UserName ?? "").Replace("'", "''") + "' ");
            
			// A found user comes back with UserPower filled through a filter on its user name in
			// which each single quote is doubled, so a'b is matched as 'a''b'; a null user name is
			// treated as empty.
			return model;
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
		public List<ScaleDataGather.Model.brareto_User> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ScaleDataGather.Model.brareto_User> DataTableToList(DataTable dt)
		{
			List<ScaleDataGather.Model.brareto_User> modelList = new List<ScaleDataGather.Model.brareto_User>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ScaleDataGather.Model.brareto_User model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ScaleDataGather.Model.brareto_User();
					// Null columns become "" through ToString, so an empty ID, RegDate or
					// LastLogin leaves the model's default; text that does not parse throws.
					if(dt.Rows[n]["ID"].ToString()!="")
					{
						model.ID=int.Parse(dt.Rows[n]["ID"].ToString());
					}
					model.UserName=dt.Rows[n]["UserName"].ToString();
					// uPwd is copied exactly as it is stored in the table.
					model.uPwd=dt.Rows[n]["uPwd"].ToString();
					if(dt.Rows[n]["RegDate"].ToString()!="")
					{
						model.RegDate=Convert.ToDateTime(dt.Rows[n]["RegDate"]);
					}
					if(dt.Rows[n]["LastLogin"].ToString()!="")
					{
						model.LastLogin=Convert.ToDateTime(dt.Rows[n]["LastLogin"]);
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 获得用户表用户名
        /// </summary>
        /// <returns></returns>
        public string[] GetUserName()
        {

            // Stays null, not an empty array, when the first table has no rows.
            string[] UserNameList = null;

            DataSet ds = dal.GetUserName();
            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                int count = ds.Tables[0].Rows.Count;

                UserNameList = new string[count];

                for (int i = 0; i < count; i++)
                {
                    // Names keep the row order of the first table the data layer returns.
                    UserNameList[i] = ds.Tables[0].Rows[i]["UserName"].ToString();

                }


            }



            return UserNameList;

        }




		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Same as GetList with an empty filter.
			return GetList("");
		}

        #endregion
    }
}
