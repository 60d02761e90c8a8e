/*
 * Declares the PlanEditorObjective table layout as twenty-six Column handles. They cover landing
 * and scheme links, site and app keys, conversion targets, downloadable app details, tracking
 * parameters and goods or shop identifiers. Each handle lives in a private readonly field and is
 * returned unchanged by a read-only property of the same name, whose getter is marked NoInlining.
 * The class inherits from Table, defines no methods and holds no state beyond these references.
 * PlanEditorTargeting declares PlanId and TargetIndex with the same names, so code handling both
 * tables meets identical column names there.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库表PlanEditorObjective定义.
    /// </summary>
    public class PlanEditorObjective : Table
    {
        /// <summary>
        /// The field order follows the property order below. Each field is readonly, so it can only
        /// receive its Column during construction and keeps that reference for the life of the
        /// instance.
        /// </summary>
        private readonly Column planId;
        private readonly Column targetIndex;
        private readonly Column targetUrl;
        private readonly Column schemeUrl;
        private readonly Column siteId;
        private readonly Column appKey;
        private readonly Column packageKey;
        private readonly Column appName;
        private readonly Column convertType;
        private readonly Column adConvertId;
        private readonly Column deepConvertType;
        private readonly Column downloadUrl;
        private readonly Column packageName;
        private readonly Column versionName;
        private readonly Column developer;
        private readonly Column permission;
        private readonly Column privacy;
        private readonly Column appUpdateTime;
        private readonly Column appLogo;
        private readonly Column appLogoMd5;
        private readonly Column trackingparamsH1;
        private readonly Column seriesId;
        private readonly Column goodsUrl;
        private readonly Column goodsId;
        private readonly Column shopId;
        private readonly Column groupTargetUrl;

        /// <summary>
        /// .
        /// PlanId
        /// </summary>
        public Column PlanId
        {
            // As with every getter in this class, NoInlining keeps this accessor a real call
            // instead of letting the JIT copy the field read into the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
        /// <summary>
        /// .
        /// TargetIndex
        /// </summary>
        public Column TargetIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return targetIndex; }
        }
        /// <summary>
        /// .
        /// TargetUrl
        /// </summary>
        public Column TargetUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return targetUrl; }
        }
        /// <summary>
        /// .
        /// 吊起链接
        /// </summary>
        public Column SchemeUrl
        {
            // SchemeUrl sits beside TargetUrl as a distinct column, so one plan row can carry both
            // a target link and a separate scheme link.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return schemeUrl; }
        }
        /// <summary>
        /// .
        /// 站点id
        /// </summary>
        public Column SiteId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return siteId; }
        }
        /// <summary>
        /// .
        /// 应用宝唤醒key
        /// </summary>
        public Column AppKey
        {
            // AppKey and PackageKey are distinct columns despite their similar names. Their doc
            // comments give them different roles, so neither should be used in place of the other.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appKey; }
        }
        /// <summary>
        /// .
        /// 包体的key-用于对账
        /// </summary>
        public Column PackageKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return packageKey; }
        }
        /// <summary>
        /// .
        /// 应用名称
        /// </summary>
        public Column AppName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appName; }
        }
        /// <summary>
        /// .
        /// 转化目标，"制定"表示自定义，"NORMAL"- 站内自动获取 DEEP_CONVERT - 应用内转化ORGANIC_CONVERT - 自然流量+稍后转化转化类型为"站内自动获取"时,下层数据不体现转化类型批量操作“保持不变”时对转化类型 不进行操作
        /// </summary>
        public Column ConvertType
        {
            // ConvertType and DeepConvertType are separate columns. A plan's main conversion
            // target and its deep conversion target are therefore stored independently, and one
            // can change without touching the other.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convertType; }
        }
        /// <summary>
        /// .
        /// 转化id，转化目标为软件下载类和应用下载类时，当转化目标为 "站外重定向有效转化"时 参数取值为 "EXTERNAL_ADVERTISER_DIRECTWEB"
        /// </summary>
        public Column AdConvertId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return adConvertId; }
        }
        /// <summary>
        /// .
        /// 深度转化目标，"制定"表示自我定义，"DEEP_CONVERT_PORTRAIT"- 站内自动获取 DEEP_SIGNUP
        /// </summary>
        public Column DeepConvertType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepConvertType; }
        }
        /// <summary>
        /// .
        /// 下载链接
        /// </summary>
        public Column DownloadUrl
        {
            // DownloadUrl through AppLogoMd5 form a run of nine app detail columns. They are plain
            // handles with no link between them in code, so keeping them consistent is up to
            // whoever writes the rows.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return downloadUrl; }
        }
        /// <summary>
        /// .
        /// 包名
        /// </summary>
        public Column PackageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return packageName; }
        }
        /// <summary>
        /// .
        /// 版本名
        /// </summary>
        public Column VersionName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return versionName; }
        }
        /// <summary>
        /// .
        /// developer
        /// </summary>
        public Column Developer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return developer; }
        }
        /// <summary>
        /// .
        /// permission
        /// </summary>
        public Column Permission
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return permission; }
        }
        /// <summary>
        /// .
        /// privacy
        /// </summary>
        public Column Privacy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return privacy; }
        }
        /// <summary>
        /// .
        /// appUpdateTime
        /// </summary>
        public Column AppUpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appUpdateTime; }
        }
        /// <summary>
        /// .
        /// appLogo
        /// </summary>
        public Column AppLogo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appLogo; }
        }
        /// <summary>
        /// .
        /// appLogoMd5
        /// </summary>
        public Column AppLogoMd5
        {
            // AppLogoMd5 is a column of its own beside AppLogo, so nothing here recomputes it when
            // the logo value changes. Both must be written together to stay in step.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appLogoMd5; }
        }
        /// <summary>
        /// .
        /// 回广告参数
        /// </summary>
        public Column TrackingparamsH1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return trackingparamsH1; }
        }
        /// <summary>
        /// .
        /// 微剧ID
        /// </summary>
        public Column SeriesId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return seriesId; }
        }
        /// <summary>
        /// .
        /// 商品链接
        /// </summary>
        public Column GoodsUrl
        {
            // GoodsUrl, GoodsId, ShopId and GroupTargetUrl close the table. Like the rest, they
            // only expose handles and impose no rule on which of them a given row fills.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return goodsUrl; }
        }
        /// <summary>
        /// .
        /// 商品id
        /// </summary>
        public Column GoodsId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return goodsId; }
        }
        /// <summary>
        /// .
        /// 店铺id
        /// </summary>
        public Column ShopId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return shopId; }
        }
        /// <summary>
        /// .
        /// 商品组链接
        /// </summary>
        public Column GroupTargetUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return groupTargetUrl; }
        }
    }
}
