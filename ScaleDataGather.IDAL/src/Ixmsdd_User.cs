/*
 * Contract for user records keyed by user name: existence, add, update, delete, model and list
 * reads, and a name listing. It also has a login check that returns an int and two further
 * deletes, one for registration data and one for all of a user's data.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层User
	/// </summary>
	public interface Ixmsdd_User
	{
		bool Exists(string UserName);
		DataSet GetUserName();
		int Add(brareto_User model);
		void Update(brareto_User model);
		int GetUserLoginInfo(string UserName, string PassWord);
		void Delete(string UserName);
		void DeleteUserRegInfo(string username);
		void DeleteUserALLInfo(string username);
		brareto_User GetModel(string UserName);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
	}
}
