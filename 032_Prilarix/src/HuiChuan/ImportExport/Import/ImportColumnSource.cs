/*
 * Holds static column tables used when importing data, shared by every caller through the type
 * rather than through instances. One string-keyed dictionary of ImportColumnItem exists for each
 * of two platforms, and there is a list of Column definitions for each search-ad senior layout
 * variant, from hunter mode through nebula banner. All of these fields are readonly, so their
 * references are fixed once type initialization ends, but the collections they point to can still
 * be changed. GetColumns is the lookup entry point for callers that have a platform value, and
 * AccountErrorHeader supplies captions for an account error listing.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// 导入列来源
    /// </summary>
    public partial class ImportColumnSource
    {
        #region 惠川
        /// <summary>惠川</summary>
        static public readonly Dictionary<string, ImportColumnItem> HuiChuanColumn;
        #endregion

        #region 搜索广告高级版
        /// <summary>猎手模式</summary>
        static public readonly List<Column> SEMSeniorHunterAllColumns;
        /// <summary>标签摘要</summary>
        static public readonly List<Column> SEMSeniorTagAbstractAllColumns;
        /// <summary>卡片副链</summary>
        static public readonly List<Column> SEMSeniorCardSubChainAllColumns;
        /// <summary>副链</summary>
        static public readonly List<Column> SEMSeniorSubChainAllColumns;
        /// <summary>安卓卡片</summary>
        static public readonly List<Column> SEMSeniorAndroidAllColumns;
        /// <summary>安卓详情</summary>
        static public readonly List<Column> SEMSeniorAndroidDetailAllColumns;
        /// <summary>IOS卡片</summary>
        static public readonly List<Column> SEMSeniorIosAppAllColumns;
        /// <summary>IOS详情</summary>
        static public readonly List<Column> SEMSeniorIosDetailAllColumns;
        /// <summary>图片链接</summary>
        static public readonly List<Column> SEMSeniorImgLinkAllColumns;
        /// <summary>黄金思维</summary>
        static public readonly List<Column> SEMSeniorGoldenzoneAllColumns;
        /// <summary>标签文本</summary>
        static public readonly List<Column> SEMSeniorLabeltextAllColumns;
        /// <summary>热门专区</summary>
        static public readonly List<Column> SEMSeniorPopularBoothAllColumns;
        /// <summary>图文列表</summary>
        static public readonly List<Column> SEMSeniorPTMixedAllColumns;
        /// <summary>橱窗卡片</summary>
        static public readonly List<Column> SEMSeniorWindowAllColumns;
        /// <summary>行业焦点图</summary>
        static public readonly List<Column> SEMSeniorIndustrySeniorAllColumns;
        /// <summary>产品详情</summary>
        static public readonly List<Column> SEMSeniorProductDetailsAllColumns;
        /// <summary>全景链接</summary>
        static public readonly List<Column> SEMSeniorPanoramaAllColumns;
        /// <summary>商品全息卡片</summary>
        static public readonly List<Column> SEMSeniorGoodsHologramAllColumns;
        /// <summary>图文圈选</summary>
        static public readonly List<Column> SEMSeniorTitleAtlasAllColumns;
        /// <summary>热词全景卡</summary>
        static public readonly List<Column> SEMSeniorAtlasAllColumns;
        /// <summary>信源最高位</summary>
        static public readonly List<Column> SEMSeniorSupremeAllColumns;
        /// <summary>导航最高位</summary>
        static public readonly List<Column> SEMSeniorNavigationSupremeAllColumns;
        /// <summary>文章详情</summary>
        static public readonly List<Column> SEMSeniorArticleDetailsAllColumns;
        /// <summary>角标</summary>
        static public readonly List<Column> SEMSeniorCardAllColumns;
        /// <summary>热区</summary>
        static public readonly List<Column> SEMSeniorHotspotAllColumns;
        /// <summary>服务号</summary>
        static public readonly List<Column> SEMSeniorServerBookAllColumns;
        /// <summary>星云banner</summary>
        static public readonly List<Column> SEMSeniorNebulaBannerAllColumns;
        #endregion

        #region 百度
        /// <summary>百度</summary>
        static public readonly Dictionary<string, ImportColumnItem> BaiDuColumn;
        /// <summary>
        /// Two header captions, account ID then account name, in that order. Unlike the tables
        /// above, this field is not readonly, so any code can replace the list or add to it, and
        /// every user sees the same shared instance.
        /// </summary>
        static public List<string> AccountErrorHeader = new List<string>() { "账号ID", "账号名称" };
        #endregion

        #region 方法
        /// <summary>
        /// 获取列表
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static public Dictionary<string, ImportColumnItem> GetColumns(Prilarix.Common.EPlatform aType)
        {
            // The aType argument is never read, so every EPlatform value returns the same
            // HuiChuanColumn dictionary, including the platform that has its own BaiDuColumn
            // table. The caller gets the shared instance itself, not a copy. NoInlining keeps the
            // JIT from inlining this call.
            return HuiChuanColumn;
        }
        #endregion
    }
}
