/*
 * Holds the logged-in user in one shared instance created on first use. GetLoginUser builds it
 * with double-checked locking on syncLock, and the field is volatile so other threads see the
 * finished object. SetUser and GetUser store and read one brareto_User, which is null until
 * SetUser runs.
 */
namespace ScaleDataGather.Model
{
    /// <summary>
    /// 登录用户辅助类
    /// </summary>
    public sealed class LoginUser
    {
        private LoginUser() { }

        /// <summary>
        /// 获取登录用户实例
        /// </summary>
        public static LoginUser GetLoginUser()
        {
            if (loginUser == null)
            {
                lock (syncLock)
                {
                    if (loginUser == null)
                    {
                        loginUser = new LoginUser();
                    }
                }
            }
            return loginUser;
        }

        brareto_User user;

        /// <summary>
        /// 获取登录用户
        /// </summary>
        public brareto_User GetUser()
        {
            return user;
        }

        public void SetUser(brareto_User us)
        {
            user = us;
        }

        private static volatile LoginUser loginUser = null;
        private static object syncLock = new object();
    }
}
