using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    /// <summary>
    /// Sets one network type, passed as a string, for all listed ad units.
    /// </summary>
    public class HcNetEdit
    {
        /// <summary>
        /// 操作对象
        /// </summary>
        public long[] Ids { get; set; }
        
        /// <summary>
        /// 网络
        /// </summary>
        public string Net { get; set; }
    }
}
