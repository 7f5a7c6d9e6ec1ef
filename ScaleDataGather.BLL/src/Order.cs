using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace ScaleDataGather.BLL
{
   public  class Order
    {
       /// <summary>
       /// 正式获取 command 将参数填入模板
       /// </summary>
       /// <param name="guid"></param>
       /// <returns></returns>
       public static string GetOrder(string guid, string attribute, string operation)
       {
           string reStr = "";

           string temp_struct = "\u0002{0}{1}{2}{3}{4}\u0003";
           string len = "";
           // The count is the system default encoding's byte length of guid, operation and
           // attribute plus one extra character, zero-padded to at least three digits; e.g. guid
           // "ABC", attribute "X", operation "SET" gives 3+3+1+1 = 8, so len is "008". A count
           // above 999 keeps all its digits.
           int byteCount = System.Text.Encoding.Default.GetByteCount(guid + operation + attribute + "1");
           len = byteCount.ToString();
           while (len.Length < 3) len = "0" + len;

           // Fields are written as length, guid, attribute, operation, check, and the check covers
           // that same text in that order, without STX and ETX.
           reStr = string.Format(temp_struct, len, guid, attribute, operation, GetCheck(len + guid + attribute + operation));


           return reStr;
       }

       /// <summary>
       /// 校验称台 
       /// </summary>
       /// <param name="str">传入字符串</param>
       /// <param name="ScaleID">ScaleID[out]</param>
       /// <returns></returns>
       public static bool ScaleCheck(string str, ref string ScaleID)
       {
           if (str == null || str == string.Empty) { return false; }//验证传入参数
           // Trimming comes first, so surrounding whitespace neither shifts the marker position
           // nor counts toward the length test.
           str = str.Trim();
           // The reply must hold "GUID:" and at least the 11 characters of the ID after it.
           if (str.IndexOf("GUID:") >= 0 && str.Length >= str.IndexOf("GUID:") + 5 + 11)//验证标签数据
           {
               // For the reply "xxGUID:12345678901" the marker is at index 2, the length must be
               // at least 2+5+11 = 18, and ScaleID becomes "12345678901"; on failure ScaleID keeps
               // whatever the caller passed in.
               ScaleID = str.Substring(str.IndexOf("GUID:") + 5, 11);
               return true;
           }
           return false;


       }

       /// <summary>
       /// 公用指令
       /// </summary>
       /// <returns></returns>
       public static string GetGUID()
       {

           // Unlike GetOrder this frame has no length field: it is STX, "GUID", the check, ETX,
           // with check 0x47^0x55^0x49^0x44 = 0x1F.
           string Order_struct = "\u0002{0}{1}\u0003";

           string operation = "GUID";



           Order_struct = string.Format(Order_struct, operation, GetCheck(operation));


           return Order_struct;

       }



       /// <summary>
       /// Returns a one-character string holding the XOR of every character of str, starting from
       /// '\0', so "AB" gives 0x41^0x42 = 0x03; null or whitespace-only input returns the single
       /// character '\0'.
       /// </summary>
       private static string GetCheck(string str)
       {
           char cr = '\0';//8位的字符0
           if (!(str == null || "".Equals(str.Trim())))
           {
               foreach (char ch in str)
               {
                   if (cr.ToString().Equals(""))
                   {
                       cr = ch;
                   }


                   else
                   {
                       cr = (char)(cr ^ ch);

                   }
               }
           }


           return cr.ToString();



       }



       #region 读取配置文件
       private static List<Model.Order> LoadCommonGaininformation()
       {
           return LoadXML("common", "GAININFORMATION");
       }

       /// <summary>
       /// Each call reads OrderFile.xml from disk again; common entries come first, then weighing
       /// entries, each in file order.
       /// </summary>
       public static List<Model.Order> LoadWeightingGaininformation()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonGaininformation());

           list.AddRange(LoadXML("weighing", "GAININFORMATION"));

           return list;
       }

       public static List<Model.Order> LoadCountingGaininformation()
       {

           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonGaininformation());

           list.AddRange(LoadXML("counting", "GAININFORMATION"));

           return list;

       }

       /// <summary>
       /// Reads the file three times and joins the common, weighing and counting entries in that
       /// order, with no removal of duplicates.
       /// </summary>
       public static List<Model.Order> LoadAllGaininformation()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonGaininformation());

           list.AddRange(LoadXML("weighing", "GAININFORMATION"));
           list.AddRange(LoadXML("counting", "GAININFORMATION"));

           return list;
       }


     

       private static List<Model.Order> LoadCommonSiocgifhwaddr()
       {
           return LoadXML("common", "SIOCGIFHWADDR");
       }

       public static List<Model.Order> LoadWeightingSiocgifhwaddr()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonSiocgifhwaddr());

           list.AddRange(LoadXML("weighing", "SIOCGIFHWADDR"));

           return list;
       }

       public static List<Model.Order> LoadCountingSiocgifhwaddr()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonSiocgifhwaddr());

           list.AddRange(LoadXML("counting", "SIOCGIFHWADDR"));

           return list;
       }

       public static List<Model.Order> LoadAllSiocgifhwaddr()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonSiocgifhwaddr());

           list.AddRange(LoadXML("weighing", "SIOCGIFHWADDR"));
           list.AddRange(LoadXML("counting", "SIOCGIFHWADDR"));

           return list;
       }



       private static List<Model.Order> LoadCommonSet()
       {
           return LoadXML("common", "SET");
       }

       public static List<Model.Order> LoadWeightingSet()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonSet());

           list.AddRange(LoadXML("weighing", "SET"));

           return list;
       }

       public static List<Model.Order> LoadCountingSet()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonSet());

           list.AddRange(LoadXML("counting", "SET"));

           return list;
       }

       public static List<Model.Order> LoadAllSet()
       {
           List<Model.Order> list = new List<Model.Order>();

           list.AddRange(LoadCommonSet());

           list.AddRange(LoadXML("weighing", "SET"));
           list.AddRange(LoadXML("counting", "SET"));

           return list;
       }



       /// <summary>
       /// 加载xml文件
       /// </summary>
       /// <param name="SingleNode"></param>
       /// <param name="type"></param>
       /// <returns></returns>
       private static List<Model.Order> LoadXML(string SingleNode,string type)
       {
           // Returns an empty list when no group in the section has a matching type; a missing
           // section, a group with no type attribute, or an entry with no name or value attribute
           // makes the calls below throw.
           List<Model.Order> list = new List<Model.Order>();
           XmlDocument doc = new XmlDocument();
           doc.Load(System.Windows.Forms.Application.StartupPath + "/XML/OrderFile.xml");
           // The root is taken to be the document's second top-level node, so exactly one node,
           // such as the XML declaration, must come before the root element; the section is then
           // found by element name.
           XmlNodeList nodelist = doc.ChildNodes[1].SelectSingleNode(SingleNode).ChildNodes;


           Model.Order order = null;




           foreach (XmlNode node in nodelist)
           {

               // Types match case-insensitively, so type="Set" matches "SET", and every matching
               // group adds its children.
               if (node.Attributes["type"].Value.ToLower() == type.ToLower())
               {
                   XmlElement xe = (XmlElement)node;
                   foreach (XmlNode node1 in xe)
                   {
                       order = new Model.Order();

                       order.Name = node1.Attributes["name"].Value;
                       order.Value = node1.Attributes["value"].Value;
                       order.Rema = node1.InnerText;

                       list.Add(order);

                   }

               }

           }




           return list;



       }

       #endregion
    }
}
