/*
 * Holds the string key passed to its constructor in a private field, and has no other members.
 */
namespace ScaleDataGather
{
    /// <summary>
    /// 秤的数据处理（按秤号）
    /// </summary>
    public class DataHandle
    {
        private string key;

        public DataHandle(string key)
        {
            this.key = key;
        }
    }
}
