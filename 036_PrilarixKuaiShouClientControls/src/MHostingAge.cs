namespace Prilarix.KuaiShou.Client.Controls
{
    using Prilarix.Common;
    using QuaveNor.Feed.Kuaishou.Model;

    /// <summary>
    /// 代表一个年龄定向管理器
    /// </summary>
    public class MHostingAge
    {
        /// <summary>
        /// 类型
        /// </summary>
        public int AgeType { get; set; }

        /// <summary>
        /// 年龄数组
        /// </summary>
        public Age[] Age { get; set; }
    }
}
