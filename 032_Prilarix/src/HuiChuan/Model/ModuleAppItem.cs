namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 模块组件应用项
    /// </summary>
    public class ModuleAppItem
    {
        /// <summary>
        /// 投放目标
        /// </summary>
        public SDK.Feed.Lanmenia.EObjectiveType ObjectiveType { get; set; }

        /// <summary>
        /// 应用url，支持http/https/ftp协议
        /// </summary>
        public string targeturl { get; set; }

        /// <summary>
        /// schemeUrl，表示z应用直接启动Deeplink URL
        ///  任务分三类来处理：
        ///  1） 组件设置投放目标为“立即下载”，或当前广告位投放时持广告仅有清单包
        ///  2） 组件设置投放目标为“立即启动”，或持广告位投放时同时有清单和schemeUrl时
        ///  3） 组件设置投放目标为“表单”、“电话”、“微信”、“普通落地页”的任意一种，或当前为网页投放，
        ///  或当前为网页广告的扩量方式
        /// </summary>
        public string schemeUrl { get; set; }

        /// <summary>
        /// 轻应用id对应的站点id
        /// </summary>
        public long siteId { get; set; }

        /// <summary>
        /// 特定应用标识
        /// </summary>
        public long appKey { get; set; }

        /// <summary>
        /// 多渠道的情况下，返回代码中appKey对应的数据，实际下载应用或检查安装情况时应使用该字段
        /// </summary>
        public long packageKey { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        public string appName { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string downloadUrl { get; set; }

        /// <summary>
        /// 包名
        /// </summary>
        public string packageName { get; set; }

        /// <summary>
        /// 版本名
        /// </summary>
        public string versionName { get; set; }

        /// <summary>
        /// 开发公司
        /// </summary>
        public string developer { get; set; }

        /// <summary>
        /// 应用权限备案页面url地址
        /// </summary>
        public string permission { get; set; }

        /// <summary>
        /// 隐私协议备案页面url地址
        /// </summary>
        public string privacy { get; set; }

        /// <summary>
        /// 文件更新时间
        /// </summary>
        public string updateTime { get; set; }

        /// <summary>
        /// 产品图片链接地址
        /// </summary>
        public string appLogo { get; set; }


    }
}
