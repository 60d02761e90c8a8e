/*
 * Models a plan's promotion link and the promoted app. Each type's GetCopy returns a new object
 * whose nested link and action-type data come from their own GetCopy or constructor rather than
 * being shared.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    /// <summary>
    /// 计划链接
    /// </summary>
    public class GroupLinkData
    {
        /// <summary>
        /// 链接类型
        /// </summary>
        public int LinkType { get; set; }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string LinkUrl { get; set; }
        /// <summary>
        /// 落地页类型
        /// </summary>
        public KeyValueItem LandingPage { get; set; }

        /// <summary>
        /// 创意加载速度
        /// </summary>
        public bool VideoLandingPage { get; set; }

        internal GroupLinkData GetCopy()
        {
            // LinkType, LinkUrl and VideoLandingPage are value types or immutable strings, so
            // plain assignment needs no deeper copy.
            return new GroupLinkData
            {
                LinkType = this.LinkType,
                LinkUrl = this.LinkUrl,
                LandingPage = new KeyValueItem(this.LandingPage),
                VideoLandingPage = this.VideoLandingPage,
            };
        }
    }

    /// <summary>
    /// 推广链接和推广应用数据
    /// </summary>
    public class GroupLinkAppData
    {
        /// <summary>
        /// 计划推广链接
        /// </summary>
        public GroupLinkData Link { get; set; }

        /// <summary>
        /// 推广应用ID
        /// </summary>
        public long AppId { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName { get; set; }



        /// <summary>
        /// 投放
        /// </summary>
        public MOcpxActionType OcpxActionTypeData { get; set; }

        public GroupLinkAppData GetCopy()
        {
            var result = new GroupLinkAppData();
            // A null Link is left null on the copy instead of calling GetCopy on it.
            if (this.Link != null)
            {
                result.Link = this.Link.GetCopy();
            }
            result.AppId = this.AppId;
            result.AppName = this.AppName;

            // OcpxActionTypeData is used without a null check, so it must be set before GetCopy
            // runs.
            result.OcpxActionTypeData = this.OcpxActionTypeData.GetCopy();

            return result;
        }
    }
}
