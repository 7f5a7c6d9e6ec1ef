using System.Collections.Generic;
using ScaleDataGather.Model;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 界面显示文字设置
    /// </summary>
    public class InterfaceSettings
    {
        /// <summary>
        /// Stays null until SetInterFaceSettingsList is called; callers read entries by position.
        /// </summary>
        List<brareto_InterfaceSetting> list;

        /// <summary>
        /// 界面显示文字列表
        /// </summary>
        /// <returns></returns>
        public List<brareto_InterfaceSetting> GetInterFaceSettingsList()
        {
            return this.list;
        }

        /// <summary>
        /// 界面显示文字列表
        /// </summary>
        /// <param name="l"></param>
        public void SetInterFaceSettingsList(List<brareto_InterfaceSetting> l)
        {
            // Sorted by ID so that the position in the list is the index the callers read.
            l.Sort(delegate(brareto_InterfaceSetting a, brareto_InterfaceSetting b) { return a.ID.CompareTo(b.ID); });
            this.list = l;
        }

        private InterfaceSettings()
        {
        }

        private static volatile InterfaceSettings interfaceSettings = null;

        private static object syncLock = new object();

        /// <summary>
        /// 界面显示文字设置
        /// </summary>
        /// <returns></returns>
        public static InterfaceSettings GetInterfaceSettings()
        {
            if (interfaceSettings == null)
            {
                lock (syncLock)
                {
                    if (interfaceSettings == null)
                    {
                        interfaceSettings = new InterfaceSettings();
                    }
                }
            }
            return interfaceSettings;
        }
    }
}
