/*
 * Holds one process-wide brareto_BasicSettings value behind a lazily created singleton. Callers
 * get the shared instance through GetBasicSettings and store the value with SetBasicSettings.
 * Until that store happens, GetBraretoBasicSettings returns null.
 */
using ScaleDataGather.Model;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 系统初始化参数
    /// </summary>
    public class BasicSettings
    {
        brareto_BasicSettings bs;

        /// <summary>
        /// 重量基本设置
        /// </summary>
        /// <returns></returns>
        public brareto_BasicSettings GetBraretoBasicSettings()
        {
            return this.bs;
        }

        /// <summary>
        /// 重量基本设置
        /// </summary>
        /// <param name="b"></param>
        public void SetBasicSettings(brareto_BasicSettings b)
        {
            this.bs = b;
        }

        private BasicSettings()
        {
        }

        private static volatile BasicSettings basicSettings = null;

        private static object syncLock = new object();

        /// <summary>
        /// 重量基本设置
        /// </summary>
        /// <returns></returns>
        public static BasicSettings GetBasicSettings()
        {
            if (basicSettings == null)
            {
                lock (syncLock)
                {
                    // The second null test runs inside the lock, so two threads that both saw null
                    // outside it still create only one instance. The volatile field makes the
                    // published reference visible to every thread.
                    if (basicSettings == null)
                    {
                        basicSettings = new BasicSettings();
                    }
                }
            }
            return basicSettings;
        }
    }
}
