using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Promotion target of a campaign: landing links, app details and conversion types. Every
    /// member is nullable, so a value left unset stays null and is told apart from zero or an empty
    /// string. Unlike ScheduleType and BidType, this class has no Copy method, so reusing it for
    /// another campaign shares the same instance.
    /// </summary>
    public class Objective
    {
        /// <summary>
        /// 目标地址。注意：需在OCEAN-引擎【账户-直投网址白名单】
        /// </summary>
        public String TargetUrl { get; set; }

        /// <summary>
        /// 唤端协议跳转链接
        /// </summary>
        public String SchemeUrl { get; set; }

        /// <summary>
        /// 连接分站ID
        /// </summary>
        public Int64? SiteId { get; set; }

        /// <summary>
        /// APP_KEY #appKey#
        /// </summary>
        public Int64? AppKey { get; set; }

        /// <summary>
        /// 应用key
        /// </summary>
        public Int64? PackageKey { get; set; }

        /// <summary>
        /// 应用名称 #appName#
        /// </summary>
        public String AppName { get; set; }

        /// <summary>
        /// 回传类型 #convertType#
        /// </summary>
        public Int32? ConvertType { get; set; }

        /// <summary>
        /// 链接广告位ID；监测链接宏替换字段适配广告位ID
        /// </summary>
        public Int64? AdConvertId { get; set; }

        /// <summary>
        /// 深度转化类型 #deepConvertType#
        /// </summary>
        public Int32? DeepConvertType { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public String DownloadUrl { get; set; }

        /// <summary>
        /// 包名 #pkgName#
        /// </summary>
        public String PackageName { get; set; }

        /// <summary>
        /// 版本名 #versionName#
        /// </summary>
        public String VersionName { get; set; }

        /// <summary>
        /// 开发者
        /// </summary>
        public String Developer { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public String Permission { get; set; }

        /// <summary>
        /// 隐私
        /// </summary>
        public String Privacy { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public String UpdateTime { get; set; }

        /// <summary>
        /// 应用logo 该字段传图片地址，非长链地址
        /// </summary>
        public String AppLogo { get; set; }


    }
}
