/*
 * Response model for a paged package-list query, where PageInfo carries the paging state and list
 * holds one DownloadItem for each package returned.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定制化接口返回分包列表的对象体
    /// </summary>
    public class ToolsAdvertiserPackageGetRsp
    {
        /// <summary>
        /// 页码信息
        /// </summary>
        public PageInfo PageInfo { get; set; }
        /// <summary>
        /// 包列表
        /// </summary>
        public List<DownloadItem> list { get; set; }
    }
    /// <summary>
    /// 输出列表中的包对象
    /// </summary>
    public class DownloadItem
    {
        public long Id { get; set; }
        /// <summary>
        /// AccountId links the package to its owning account, while Id identifies the package
        /// itself.
        /// </summary>
        public long AccountId { get; set; }
        public string CdnUrl { get; set; }
        public string TosUrl { get; set; }
        public string Name { get; set; }
        public string PackageName { get; set; }
        /// <summary>
        /// Size is held as text rather than a number, so it must be parsed before any arithmetic or
        /// comparison.
        /// </summary>
        public string Size { get; set; }
        public string Version { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ChannelCode { get; set; }
    }
}
