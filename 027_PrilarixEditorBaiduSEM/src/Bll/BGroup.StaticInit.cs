/*
 * Builds, once, the column lists and table handles that BGroup keeps in static fields, so every
 * instance and call of the class shares them. The column lists are near-copies of one another.
 * Each one picks a different mix of group-editor, group-list, group and plan columns: the full
 * set, the set with the plan name, the import set, the ID pair, the copy set, the stored group
 * fields and the tag set.
 */
namespace Prilarix.Editor.BaiduSEM.Bll
{
    using System;
    using System.Collections.Generic;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.Sem;

    public partial class BGroup
    {
        /// <summary>
        /// Runs once, before BGroup is first used. If any line here throws, the type fails to
        /// initialise and every later use of BGroup fails too.
        /// </summary>
        static BGroup()
        {
            // Holds the editor fields for a group together with its own group and plan IDs, with
            // no plan-level columns.
            mAllSource = new List<SqlColumn>
            {
                GroupEditor.Tag,
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PriceRatio,
                GroupEditor.Pause,
                GroupEditor.RepeatTag,
                GroupEditor.Repeat,
                GroupEditor.LocalStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupList.GroupId,
                GroupList.PlanId,
            };
            // Same as mAllSource, except that PlanEditor.PlanName is placed first, so each row
            // also carries the name of its plan.
            mTarUrlColumn = new List<SqlColumn>
            {
                PlanEditor.PlanName,
                GroupEditor.Tag,
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PriceRatio,
                GroupEditor.Pause,
                GroupEditor.RepeatTag,
                GroupEditor.Repeat,
                GroupEditor.LocalStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupList.GroupId,
                GroupList.PlanId,
            };
            // Differs from mAllSource in two ways: GroupList.PlanId is left out, and three
            // plan-level columns are added at the end. Two of those are the plan's PC and mobile
            // price ratios, renamed with As so their names do not collide with the group's own
            // PcPriceRatio and PriceRatio.
            mImportSource = new List<SqlColumn>
            {
                GroupEditor.Tag,
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PriceRatio,
                GroupEditor.Pause,
                GroupEditor.RepeatTag,
                GroupEditor.Repeat,
                GroupEditor.LocalStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupList.GroupId,
                PlanEditor.PcPriceRatio.As("PC出价比例"),
                PlanEditor.PriceRatio.As("移动出价比例"),
                PlanEditor.BidPrefer,
            };
            // Just the two keys needed to identify a group and the plan it belongs to.
            mIdColumns = new List<SqlColumn>
            {
                GroupList.GroupId,
                GroupList.PlanId,
            };
            // Opens with the plan ID and name, then the group's ID, name and settings. It omits
            // Tag, RepeatTag, Repeat and LocalStatus, so those editor fields are not part of this
            // set.
            mCopyColumn = new List<SqlColumn>
            {
                PlanList.PlanId,
                PlanEditor.PlanName,
                GroupList.GroupId,
                GroupEditor.GroupName,
                GroupEditor.Pause,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PriceRatio,
            };
            // Reads from the Group table rather than GroupEditor. Only the name comes from
            // GroupList. It includes UpdateTime but has no ID or tag columns.
            mGroupColumns = new List<SqlColumn>
            {
                GroupList.GroupName,
                Group.MaxPrice,
                Group.NegativeWords,
                Group.ExactNegativeWords,
                Group.PriceRatio,
                Group.Pause,
                Group.Repeat,
                Group.NegativeWordsCount,
                Group.ExactNegativeWordsCount,
                Group.UpdateTime,
                Group.PcFinalUrl,
                Group.PcTrackParam,
                Group.MobileFinalUrl,
                Group.MobileTrackParam,
                Group.SegmentRecommendStatus,
                Group.PcPriceRatio,
            };
            // A narrow tag set. The group ID here comes from GroupEditor, while the other lists
            // take it from GroupList.
            mTagColumns = new List<SqlColumn>
            {
                GroupEditor.Tag,
                GroupList.PlanId,
                GroupEditor.GroupId,
                GroupEditor.LocalStatus,
                GroupEditor.RepeatTag,
                GroupEditor.GroupName,
            };
            // Table handles are created once and reused, rather than rebuilt on each query.
            mGroupReportTable = Sql.Table<GroupReport>();
            mGroupTable = Sql.Table<Group>();
            mViewGroupTable = Sql.Table<View_Group>();
            // Gives the cache a fresh GUID name, so it is a separate MemoryCache instance rather
            // than MemoryCache.Default. Its entries live only in process memory.
            mCache = new System.Runtime.Caching.MemoryCache(Guid.NewGuid().ToString());
            mGroupTagTable = Sql.Table<GroupTag>();
            mGroupSoftWordTable = Sql.Table<GroupSoftWord>();
            mGroupSoftWordPersonManageTable = Sql.Table<GroupSoftWordPersonManage>();
        }
    }
}
