/*
 * A grid row type for the site page selector. Each row holds one page with its product, URL,
 * mini-program data, display type and jump types. The grid reads cell values by column name
 * through GetColumnValue and identifies rows through GetKey, which ModuleObjectLinkSelectorItem's
 * single-page mode also uses as the page id.
 */
using Prilarix.ExControl;


using static lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 推广计划页面和产品
    /// </summary>
    public class ModuleSitePageItem : ExGridMemItem
    {

        /// <summary>
        /// 页面ID
        /// </summary>
        public long? PageId { get; set; }

        /// <summary>
        /// 页面名称
        /// </summary>
        public string PageName { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 站点地址
        /// </summary>
        public string OnlineUrl { get; set; }

        /// <summary>
        /// 小程序App key
        /// </summary>
        public string XcxAppKey { get; set; }

        /// <summary>
        /// 小程序路径
        /// </summary>
        public string XcxPagePath { get; set; }

        /// <summary>
        /// 展现方式
        /// </summary>
        public int? ShowType { get; set; }

        /// <summary>
        /// 跳转类型
        /// </summary>
        public int[] TransTypes { get; set; }


        /// <summary>
        /// 获取对应的列的列值
        /// </summary>
        /// <param name="aColumnName">列名记作:cl_xxx</param>
        /// <returns></returns>
        public override object GetColumnValue(string aColumnName)
        {
            // Each case returns the property whose column key comes from m2PHFy83bwN with a fixed
            // argument. Any column name that matches no case returns null, so the cell is empty.
            // TransTypes is returned as the whole array.
            switch (aColumnName)
            {
                case var _ when aColumnName == m2PHFy83bwN(53496):
                    return PageId;
                case var _ when aColumnName == m2PHFy83bwN(53512):
                    return PageName;
                case var _ when aColumnName == m2PHFy83bwN(53532):
                    return SiteId;
                case var _ when aColumnName == m2PHFy83bwN(53548):
                    return SiteName;
                case var _ when aColumnName == m2PHFy83bwN(53568):
                    return OnlineUrl;
                case var _ when aColumnName == m2PHFy83bwN(53590):
                    return XcxAppKey;
                case var _ when aColumnName == m2PHFy83bwN(53612):
                    return XcxPagePath;
                case var _ when aColumnName == m2PHFy83bwN(53638):
                    return ShowType;
                case var _ when aColumnName == m2PHFy83bwN(53658):
                    return TransTypes;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The row key is the page id. PageId is nullable, so a row with no page id gets Nullable's
        /// ToString result, an empty string. Rows that share a PageId share a key.
        /// </summary>
        public override string GetKey()
        {
            return PageId.ToString();
        }


    }

}
