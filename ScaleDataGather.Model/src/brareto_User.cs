/*
 * Serializable record of an application user. It holds an ID, a name, password text, registration
 * and last-login dates, a login flag, and a list of brareto_UserPower entries. Neither constructor
 * creates that list, so UserPower reads null until a list is assigned.
 */
using System;
using System.Collections.Generic;

namespace ScaleDataGather.Model
{
    [Serializable]
    public class brareto_User
    {
        private int _id;
        private string _username;
        private string _upwd;
        private DateTime? _regdate;
        private DateTime? _lastlogin;
        /// <summary>
        /// Reads false until set.
        /// </summary>
        private bool _IsLogin;

        /// <summary>
        /// 是否登录
        /// </summary>
        public bool IsLogin
        {
            get { return _IsLogin; }
            set { _IsLogin = value; }
        }

        List<brareto_UserPower> userPower;

        public List<brareto_UserPower> UserPower
        {
            get { return userPower; }
            set { userPower = value; }
        }


        public brareto_User()
        { }

        /// <summary>
        /// Sets only the user name; every other field keeps its default.
        /// </summary>
        public brareto_User(string username)
        {
            _username = username;
        }

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public string uPwd
        {
            set { _upwd = value; }
            get { return _upwd; }
        }
        public DateTime? RegDate
        {
            set { _regdate = value; }
            get { return _regdate; }
        }
        public DateTime? LastLogin
        {
            set { _lastlogin = value; }
            get { return _lastlogin; }
        }
    }
}
