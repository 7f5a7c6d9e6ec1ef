/*
 * Tracks port names in one shared, lazily created instance split into two lists: ports in use
 * (workPort) and found but idle ports (blankOutPort). When names enter only through the add
 * methods, each name sits in at most one list. AddWorkPort moves a name into work, the string
 * overload of AddBlankOutPort moves it back, and the array and list adds insert only unseen names
 * as idle. A separate static table, SelectPortInfo, holds rows of three strings, and
 * RemoveArryPort drops the row whose third column matches a port.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using ScaleDataGather.Model;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 端口实体
    /// </summary>
    public sealed class Ports
    {
        /// <summary>
        /// Set once by GetPorts under syncLock; volatile so the unlocked first check sees a fully
        /// built object.
        /// </summary>
        private static volatile Ports ports = null;
        private static object syncLock = new object();

        /// <summary>
        /// Ports in use; AddWorkPort takes a name out of blankOutPort before adding it here.
        /// </summary>
        private List<string> workPort = new List<string>();
        private List<string> blankOutPort = new List<string>();
        //端口数组
        public static string[,] SelectPortInfo
        {
            get { return _SelectPortInfo; }
            set { _SelectPortInfo = value; }
        }

        private Ports() { }
        //当前端口集合
        public List<string> BlankOutPort
        {
            get { return blankOutPort; }
        }

        /// <summary>
        /// Cache reused by every read of FindPort.
        /// </summary>
        private List<string> findPort = null;

        public List<string> FindPort
        {
            // Rebuilds the cache on each read, work ports first and idle ones after. It returns
            // the same instance each time, so a list obtained earlier is cleared and refilled by
            // the next read.
            get 
            {
                if (findPort == null)
                {
                    findPort = new List<string>();
                }
                else
                {
                    findPort.Clear();
                }
                findPort.AddRange(workPort);
                findPort.AddRange(blankOutPort);

                return findPort;
            }
        }

        /// <summary>
        /// 重置端口
        /// </summary>
        public void RestPorts()
        {
            // Clears only the idle list; Rest also clears the work list.
            if (blankOutPort != null)
            {
                blankOutPort.Clear();
            }
        }

        /// <summary>
        /// 重置端口信息
        /// </summary>
        public void Rest()
        {
            this.RestPorts();
            if (null != workPort)
            {
                workPort.Clear();
            }
        }

        /// <summary>
        /// 是否存在端口
        /// </summary>
        /// <param name="port">端口</param>
        /// <returns>是否存在端口</returns>
        public bool WorkPortsIndexOf(string port)
        {
            // Checks the work list only.
            return workPort.IndexOf(port) >= 0;
        }

        /// <summary>
        /// 判断工作端口 是否存在
        /// </summary>
        /// <param name="port">端口号</param>
        /// <returns>是否存在工作端口</returns>
        public bool FindPortsIndexOf(string port)
        {
            // Despite its summary, this checks both lists through FindPort, rebuilding the cache;
            // IsExistsPort gives the same answer without touching it.
            return FindPort.IndexOf(port) >= 0;
        }

        /// <summary>
        /// 获取端口对象
        /// </summary>
        /// <returns>端口对象</returns>
        public static Ports GetPorts()
        {
            if (ports == null)
            {
                lock (syncLock)
                {
                    if (ports == null)
                    {
                        ports = new Ports();
                    }
                }
            }
            return ports;
        }

        /// <summary>
        /// 检查指定端口是否存在
        /// </summary>
        /// <param name="port">端口</param>
        /// <returns>是否存在</returns>
        public bool IsExistsPort(string port)
        {
            if (blankOutPort.IndexOf(port) >= 0 || workPort.IndexOf(port) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 移除指定端口
        /// </summary>
        /// <param name="port">端口</param>
        public void RemovePort(string port)
        {
            if (blankOutPort.IndexOf(port) >= 0)
            {
                blankOutPort.Remove(port);
            }
            if (workPort.IndexOf(port) >= 0)
            {
                workPort.Remove(port);
            }
        }

        /// <summary>
        /// 添加端口
        /// </summary>
        /// <param name="port">端口</param>
        public void AddBlankOutPort(string[] port)
        {
            foreach (string str in port)
            {
                // Each name is checked against the list after earlier names were added, so
                // {"COM1","COM1"} adds "COM1" once.
                if (blankOutPort.IndexOf(str) < 0 &&  workPort.IndexOf(str) < 0)
                {
                    blankOutPort.Add(str);
                }
            }
        }

        /// <summary>
        /// Same rule as the array overload: unseen names go to the idle list, and names already in
        /// either list stay where they are.
        /// </summary>
        public void AddFindPort(List<string> port)
        {
            foreach (string str in port)
            {
                if (blankOutPort.IndexOf(str) < 0 && workPort.IndexOf(str) < 0)
                {
                    blankOutPort.Add(str);
                }
            }
        }

        /// <summary>
        /// 添加工作端口
        /// </summary>
        /// <param name="port">端口</param>
        public void AddWorkPort(string port)
        {
            // Removing from idle first keeps a name from sitting in both lists.
            if (blankOutPort.IndexOf(port) >= 0)
            {
                blankOutPort.Remove(port);
            }
            if (workPort.IndexOf(port) < 0)
            {
                workPort.Add(port);
            }
        }

        /// <summary>
        /// 侦测端口到可用端口列表中
        /// </summary>
        /// <param name="port">端口</param>
        public void AddBlankOutPort(string port)
        {
            // After the name leaves work, the second check only stops it being added to idle
            // twice.
            if (workPort.IndexOf(port) >= 0)
            {
                workPort.Remove(port);
            }
            if (blankOutPort.IndexOf(port) < 0 && workPort.IndexOf(port) < 0)
            {
                blankOutPort.Add(port);
            }
        }

        //移除工作端口
        public static void RemoveArryPort(string port)
        {
            try
            {
                if (port != null && port != "")
                {
                    // Row count of the table; with zero rows the size i - 1 is negative and array
                    // creation throws, and a null table also throws, both absorbed by the catch.
                    int i = Ports._SelectPortInfo.GetLength(0);
                    string[,] newArry = new string[i - 1, 3];
                    string inedex = null;
                    // Finds the first row whose third column equals port; the index is kept as
                    // text, with null meaning no match.
                    for (int j = 0; j < i; j++)
                    {

                        if (Ports._SelectPortInfo[j, 2] == port)
                        {
                            inedex = j + "";
                            break;
                        }
                    }
                    // With no match the table is left as it was and the new array is dropped.
                    if (inedex != null)
                    {
                        int postion = 0;
                        // Copies every other row in order. For example, removing "COM3" from rows
                        // (a,b,"COM1") and (c,d,"COM3") leaves a one-row table holding the first
                        // row.
                        for (int k = 0; k < i; k++)
                        {
                            if (k != int.Parse(inedex))
                            {
                                newArry[postion, 0] = _SelectPortInfo[k, 0];
                                newArry[postion, 1] = _SelectPortInfo[k, 1];
                                newArry[postion, 2] = _SelectPortInfo[k, 2];
                                postion += 1;
                            }
                        }
                        _SelectPortInfo = newArry;
                    }
                }
            }
            catch (Exception er)
            {
                // The exception message is stored and dropped; _SelectPortInfo is reassigned only
                // at the end, so a failure leaves it unchanged.
                string erStr = er.Message;

            }
        }

        /// <summary>
        /// Null until assigned through SelectPortInfo; RemoveArryPort replaces the array rather
        /// than editing it.
        /// </summary>
        private static string[,] _SelectPortInfo;
    }
}
