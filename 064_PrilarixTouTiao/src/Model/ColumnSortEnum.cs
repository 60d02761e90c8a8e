/*
 * Names the categories that column sorting is kept for, with the same Chinese labels as
 * ColumnConfigEnum but its own numbering. Account to Keyword run from 0 to 5, 6 is skipped, and
 * Show to IdeaReport run from 7 to 14.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using Prilarix.Common;

namespace Prilarix.TouTiao.Model
{
    public enum ColumnSortEnum
    {
        [AttachBinderData("账户属性")]                  Account,
        [AttachBinderData("推广组属性")]                Group,
        [AttachBinderData("计划属性")]                  Plan,
        [AttachBinderData("创意属性")]                  Idea,
        [AttachBinderData("程序化创意属性")]            ProceduralIdea,
        [AttachBinderData("关键词属性")]                Keyword,
        [AttachBinderData("基础报告")]                  Show = 7,
        [AttachBinderData("互动数据")]                  Interact,
        [AttachBinderData("应用下载数据")]              AppDown,
        [AttachBinderData("落地页转化数据")]            LandingPage,

        [AttachBinderData("账户报告属性")]              AccountReport,
        [AttachBinderData("推广组报告属性")]            GroupReport,
        [AttachBinderData("计划报告属性")]              PlanReport,
        [AttachBinderData("创意报告属性")]              IdeaReport,

        /// <summary>
        /// From here the two types differ: KeywordReport is 16 in both, but Searchword,
        /// RegionReport and LiveRoomReport are 17, 18 and 19 here against 6, 17 and 18 there, so a
        /// cast by number between the types lands on other members.
        /// </summary>
        [AttachBinderData("关键词报告属性")] KeywordReport = 16,
        [AttachBinderData("搜索词报告属性")] Searchword,
        [AttachBinderData("地域报告属性")] RegionReport,
        [AttachBinderData("直播间报告属性")] LiveRoomReport,
    }
}
