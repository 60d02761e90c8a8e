using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Media.Animation;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 推荐词包
    /// </summary>
    public class RecommendWord : Recommend
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public RecommendWord() : base(ERecType.推荐词包)
        {

        }
    }

    /// <summary>
    /// 推荐关键词（原智能拓词）
    /// </summary>
    public class RecommendUrl : Recommend
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public RecommendUrl() : base(ERecType.智能拓词包)
        {
        }
    }

    /// <summary>
    /// 应用推荐词包
    /// </summary>
    public class RecommendApp : Recommend
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public RecommendApp() : base(ERecType.应用推荐词包)
        {
        }

    }
}
