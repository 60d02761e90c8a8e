/*
 * Two plain data holders carry an asset transfer record: the first holds the source asset, target
 * user and kind code, and the second repeats these and adds the asset's own ID, name and content.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 资产分享出去的视频汇川信息
    /// </summary>
    public class AssetShareFeedItem
    {
        public long SrcAssetId { get; set; }
        public long ToUserId { get; set; }
        /// <summary>
        /// 1.资产转出 2.资产被分享转移 3.资产转入
        /// </summary>
        public int Type { get; set; }
    }

    public class AssetShareFeedInfo
    {
        public long SrcAssetId { get; set; }
        public long ToUserId { get; set; }
        /// <summary>
        /// 1.资产转出 2.资产被分享转移 3.资产转入
        /// </summary>
        public int Type { get; set; }
        public long AssetId { get; set; }
        /// <summary>
        /// Name and content start as empty strings, so they read as non-null unless null is
        /// assigned.
        /// </summary>
        public string AssetName { get; set; } = string.Empty;
        public string AssetContent { get; set; } = string.Empty;

    }
}
