using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 批量修改落地页使用的
    /// </summary>
    public class MuiltyLandingUrl
    {
        /// <summary>
        /// 修改的类型
        /// 属性/图片
        /// </summary>
        public EditLandingType EditType { get; set; }

        /// <summary>
        /// 落地页类型
        /// 百度源站/自定义
        /// </summary>
        public LandingUrlType LandingUrlType { get; set; }

        /// <summary>
        /// 通用的落地页类型
        /// </summary>
        public List<string> CommonUrls;

        /// <summary>
        /// 通用的站点Id列表
        /// </summary>
        public List<KeyValueItem> CommonSiteIds { get; set; }

        /// <summary>
        /// 单独落地页，一个创意单独 一个落地页
        /// 数量应该是 创意个数的两倍 第一个创意的第一个落地页，第一个创意的第二个落地页，第二个创意的第一个....
        /// </summary>
        public List<List<string>> MuiltyUrls { get; set; }

        /// <summary>
        /// 单独站点Id
        /// </summary>
        public Dictionary<long, List<KeyValueItem>> MuiltySiteIds { get; set; }




    }
}
