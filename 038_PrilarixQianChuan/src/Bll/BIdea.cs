/*
 * Static helpers that read ad creatives ("ideas"), their images and videos, and their report data
 * for one account. Each database query follows the same path: build a Command on a QianChuan
 * table, attach a WhereBuilder filter, then run it against the DBIndex that GetDBIndex() derives
 * from the account id. Some methods hand back an unread DataReader for the caller to iterate;
 * others return a single scalar, a list of ids or a formatted string. GetVideoFileIt and
 * GetImageFileIt instead call the remote material listing and keep its first entry. DisplayColumn
 * and ColumnsReportDetails are shared column sets for building report queries like the one in
 * GetIdeaReport.
 */
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using Prilarix.Data.V3;
// QuaveNor.Toutiao holds a Tools class (the SDK data events): the data layer one is meant here.
using Tools = Prilarix.Data.V3.Tools;
using Prilarix.Common;
using Prilarix.Data.V3.Qianchuan;
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using Prilarix.QianChuan.Helper;
using QuaveNor.Ellanix.V4;

namespace Prilarix.QianChuan.Bll
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    public class BIdea
    {
        private static MemoryCache cache = new MemoryCache(Guid.NewGuid().ToString());

        #region  Select
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="ideaId">创意ID</param>
        /// <returns></returns>
        public static DataReader SelectByPlanId(long accId, long ideaId)
        {
            // Reads only the PlanId column of the IdeaList rows whose IdeaId equals ideaId.
            // Despite the method name, the key is the idea id. The reader is returned without
            // being read, so each row is consumed by the caller.
            Command cmd = QianChuan.IdeaList.Select(QianChuan.IdeaList.PlanId);
            cmd.WhereBuilder = QianChuan.IdeaList.IdeaId == ideaId;
            return cmd.ExecuteDataReader(accId.GetDBIndex());
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="ideaId">创意ID</param>
        /// <returns></returns>
        public static List<Int64> SelectByPlanId(long accId, List<Int64> ideaId)
        {
            // Ids are appended once per qualifying row, so two rows with the same IdeaId put that
            // id in the list twice. When nothing qualifies, the result is an empty list, not null.
            List<Int64> items = new List<long>();
            Command cmd = QianChuan.IdeaList.Select(QianChuan.IdeaList.IdeaId, QianChuan.IdeaList.PlanId, QianChuan.Idea.CreativeMaterialMode);
            // The whole list goes into one filter, so one query covers every requested id.
            cmd.WhereBuilder = QianChuan.IdeaList.IdeaId == ideaId.ToArray();
            // Each row is paired with the IdeaId read on that same row, so the result does not
            // depend on the order in which the reader returns rows.
            foreach (DataReaderItem item in cmd.ExecuteDataReader(accId.GetDBIndex()).Read())
            {

                // An id is kept only when it differs from the PlanId read on the same row and that
                // row's CreativeMaterialMode is 0. With ideaId = [5, 7], the row of idea 5 with PlanId 9
                // and mode 0 keeps 5, while the row of idea 7 with mode 1 drops 7.
                long rowIdeaId = item[QianChuan.IdeaList.IdeaId].ToLong();
                if (rowIdeaId != item[QianChuan.IdeaList.PlanId].ToLong() && item[QianChuan.Idea.CreativeMaterialMode].ToInt() == 0)
                {
                    items.Add(rowIdeaId);
                }
            }
            // The order follows the reader's row order, not the order of ideaId.
            return items;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static DataReader SelectList(long accId, long planId, SqlColumn[] columns)
        {
            // The query starts from Plan with the caller's columns, so columns decides what each
            // row holds. IdeaList is joined to Idea on matching IdeaId. Only rows whose
            // IdeaList.PlanId equals planId are kept.
            Command cmd = QianChuan.Plan.Select(columns);
            WhereBuilder cb = new WhereBuilder();
            cmd.InnerJoin(QianChuan.IdeaList, QianChuan.Idea, new ColumnPair(QianChuan.IdeaList.IdeaId, QianChuan.Idea.IdeaId));
            cb.And(QianChuan.IdeaList.PlanId == planId);
            cmd.WhereBuilder = cb;
            return cmd.ExecuteDataReader(accId.GetDBIndex());
        }
        #endregion
        #region SelectedColumn  
        /// <summary>
        /// A static property, so one value is shared by every caller in the process, and a set from
        /// one place is seen by all others.
        /// </summary>
        public static Column[] SelectedColumn { get; set; }
        #endregion
        /// <summary>
        /// 校验是否有可用图片视频
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetVideoId(MyUriEx uri)
        {
            // Only image/video URIs that carry an account id are looked up. Any other URI returns
            // null without touching the database, because the account id is needed to pick the
            // DBIndex.
            if (uri.Type != EMyUriType.图片视频 || !uri.AccountId.HasValue)
                return null;
            Command cmd = QianChuan.MaterialVideo.Select(QianChuan.MaterialVideo.Id);
            cmd.WhereBuilder = QianChuan.MaterialVideo.Url == uri.Uri;
            // The id is matched by exact Url equality. The null-conditional turns a null scalar
            // into a null string instead of throwing.
            return cmd.ExecuteScalar(uri.AccountId.Value.GetDBIndex())?.ToString();
        }
        /// <summary>
        /// 获取创意里的计划id
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public static bool GetPlanIdByIdea(long accId, long planId)
        {
            return false;
        }
        /// <summary>
        /// 获取图片ID
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetImageId(long accId, string uri)
        {
            // Same shape as GetVideoId on the image table, except the account id comes in
            // directly, so there is no type or account guard.
            Command cmd = QianChuan.MaterialImage.Select(QianChuan.MaterialImage.Id);
            cmd.WhereBuilder = QianChuan.MaterialImage.Url == uri;
            return cmd.ExecuteScalar(accId.GetDBIndex())?.ToString();
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static object GetIdea(long accId, long ideaId, params SqlColumn[] columns)
        {
            DBIndex dbindex = accId.GetDBIndex();
            Command cmd = QianChuan.Idea.Select(columns);
            WhereBuilder cb = new WhereBuilder();
            cb.And(QianChuan.Idea.IdeaId == ideaId);
            cmd.WhereBuilder = cb;
            // Only the caller's params columns are selected. With several columns, the result is
            // whatever single value ExecuteScalar returns for the query.
            var obj = Operation.ExecuteScalar(dbindex, cmd);
            // A DBNull result is mapped to null so callers test one value. A null from
            // ExecuteScalar also ends up as null, because obj itself is returned.
            if (obj != DBNull.Value)
                return obj;
            return null;
        }
        /// <summary>
        /// 查询创意列表
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public static DataReader SelectByGroup(long accId, long planId)
        {
            return null;
        }
        /// <summary>
        /// 根据创意状态
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static object SelectGroupStatus(long accId, long planId, params SqlColumn[] columns)
        {
            Command cmd = QianChuan.Idea.Select(columns);
            WhereBuilder cb = new WhereBuilder();
            // The filter is on Plan.PlanId while the command is built from Idea. Unlike GetIdea, a
            // DBNull result is passed back unchanged.
            cb.And(QianChuan.Plan.PlanId == planId);
            cmd.WhereBuilder = cb;
            return Operation.ExecuteScalar(accId.GetDBIndex(), cmd);
        }
        /// <summary>
        /// 获取图片ID对应的分辨率和素材名称的组合
        /// </summary>
        /// <param name="m_AccountId"></param>
        /// <param name="imageIds"></param>
        /// <returns></returns>
        public static string GetImageName(long m_AccountId, string imageIds)
        {
            var cmd = QianChuan.MaterialImage.Select(QianChuan.MaterialImage.Filename, QianChuan.MaterialImage.Width, QianChuan.MaterialImage.Height);
            WhereBuilder cb = new WhereBuilder();
            // imageIds is compared as one string against MaterialId, as a single key.
            cb.And(QianChuan.MaterialImage.MaterialId == imageIds);
            cmd.WhereBuilder = cb;
            var v = Operation.ExecuteDataReader(m_AccountId.GetDBIndex(), cmd);
            // Returns null for a null or empty reader, so a missing image gives null rather than
            // an empty label.
            if (v != null && v.Count > 0)
            {
                // The loop returns on its first row, so at most one row is used even if several
                // match.
                foreach (DataReaderItem item in v.Read())
                {
                    var Filename = item[QianChuan.MaterialImage.Filename].ToString();
                    var Width = item[QianChuan.MaterialImage.Width].ToString();
                    var Height = item[QianChuan.MaterialImage.Height].ToString();
                    // Builds the label from the first row. For example, Width 1080, Height 1920
                    // and Filename a.jpg give "分辨率:1080*1920 素材名称:a.jpg".
                    return "分辨率:" + (Width ?? string.Empty) + "*" + (Height ?? string.Empty) + " 素材名称:" + (Filename ?? string.Empty);
                }
            }
            return null;
        }
        /// <summary>
        /// 获取视频的详细信息
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="videoId"></param>
        /// <returns></returns>
        public static VideoFileInfo GetVideoFileIt(long accId, string videoId)
        {
            // The single video id is wrapped in a one-element list for the batch call. An entry is
            // returned only when the status is OK and Datas holds at least one item; an error
            // status or an empty result gives null.
            var list = QuaveNor.Toutiao.Material.VideoListByVideoId(accId, new List<string> {videoId});
            if (list.Status == EStatus.OK && list.Datas != null && list.Datas.Length > 0)
                return list.Datas[0];
            return null;
        }
        /// <summary>
        /// 获取图片视频的详细信息
        /// </summary>
        /// <param name="tarAccountId"></param>
        /// <param name="imageId"></param>
        /// <returns></returns>
        public static ImageFileInfo GetImageFileIt(long tarAccountId, string imageId)
        {
            // Same rule as GetVideoFileIt, using the image listing: first entry on an OK,
            // non-empty result, otherwise null.
            var list = QuaveNor.Toutiao.Material.ImageListByImageId(tarAccountId, new List<string> {imageId});
            if (list.Status == EStatus.OK && list.Datas != null && list.Datas.Length > 0)
                return list.Datas[0];
            return null;
        }

        /// <summary>
        /// 获取创意报表
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="itemKey"></param>
        /// <returns></returns>
        public static DataReader GetIdeaReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey,SqlColumn[] columns)
        {
            // A null or empty key set returns an empty DataReader without running a query, so
            // callers can iterate the result without a null check.
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
                return new DataReader();

            // Both dates are turned into the day numbers stored in IdeaReport.Day. The filter
            // below compares with >= and <=, so both end days are included.
            int b = Tools.GetDay(bdate);
            int e = Tools.GetDay(edate);
            List<Value> idList = new List<Value>();
            // Each long key is added to a List<Value>, so the id filter receives one array of
            // values.
            foreach (long item in itemKey.keys)
            {
                idList.Add(item);
            }
            WhereBuilder cb = new WhereBuilder();
            // The three conditions are joined with &, so a row must have one of the listed ids and
            // a Day inside the range.
            cb.And(QianChuan.IdeaList.IdeaId == idList.ToArray() & QianChuan.IdeaReport.Day >= b & QianChuan.IdeaReport.Day <= e);
            Command cmd = QianChuan.IdeaList.Select(columns);
            cmd.WhereBuilder = cb;
            // The DBIndex comes from itemKey.accId, so all keys are assumed to belong to that one
            // account's database.
            return Operation.ExecuteDataReader(itemKey.accId.GetDBIndex(), cmd);
        }
        #region  筛选要报表的字段

        /// <summary>
        /// Maps each report header label to the column that supplies it. The collection initializer
        /// adds entries one by one, so a repeated label would throw when the class is first
        /// initialized. readonly fixes only the reference; entries can still be changed at run
        /// time.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn> {

            { "广告ID", QianChuan.Account.AccountId},
            { "广告账户", QianChuan.Account.AccountName },
            { "创意ID", QianChuan.Idea.IdeaId },
            { "计划ID", QianChuan.IdeaList.PlanId },
            { "广告计划", QianChuan.PlanList.PlanName },
            { "广告组别", QianChuan.PlanList.GroupId },
            { "投放部位", QianChuan.GroupList.GroupName },
            { "创意名称", QianChuan.IdeaList.IdeaContent },
            { "创意状态", QianChuan.Idea.Status },
            { "暂停状态", QianChuan.Idea.Pause },
            { "素材类型修改", QianChuan.Idea.CreativeMaterialMode },
            { "展示数", QianChuan.IdeaReportStatis.Display },
            { "点击数", QianChuan.IdeaReportStatis.Click },
            { "消耗", QianChuan.IdeaReportStatis.Cost },
            { "点击率", QianChuan.IdeaReportStatis.CTR },
            { "平均点击单价", QianChuan.IdeaReportStatis.CPC },
            { "平均千次展现花费", QianChuan.IdeaReportStatis.CPM },
            { "成交订单数", QianChuan.IdeaReportStatis.PayOrderCount },
            { "下单订单金额", QianChuan.IdeaReportStatis.CreateOrderAmount},
            { "下单订单数", QianChuan.IdeaReportStatis.CreateOrderCount},
            { "成交订单金额", QianChuan.IdeaReportStatis.PayOrderAmount},
            { "成交ROI",     QianChuan.IdeaReportStatis.CreateOrderRoi},
            { "粉丝数", QianChuan.IdeaReportStatis.DyFollow },
            { "预售订单ROI", QianChuan.IdeaReportStatis.PrepayAndPayOrderRoi },
            { "预售订单数", QianChuan.IdeaReportStatis.PrepayOrderCount },
            { "预售订单金额", QianChuan.IdeaReportStatis.PrepayOrderAmount },
            { "转化数", QianChuan.IdeaReportStatis.Conv},
            { "转化成本", QianChuan.IdeaReportStatis.ConvCost },
            { "转化率", QianChuan.IdeaReportStatis.ConvRatio},
            { "视频下载数", QianChuan.IdeaReportStatis.DyShare},
            { "视频评论数", QianChuan.IdeaReportStatis.DyComment},
            { "视频点赞数", QianChuan.IdeaReportStatis.DyLike},
            { "直播间转化成本", QianChuan.IdeaReportStatis.LivePayOrderCostPerOrder},
            { "直播间进入人数", QianChuan.IdeaReportStatis.LubanLiveEnterCnt},
            { "直播间停留1秒以上人数", QianChuan.IdeaReportStatis.LiveWatchOneMinuteCount},
            { "直播间加入粉丝团人数", QianChuan.IdeaReportStatis.LiveFansClubJoinCnt},
            { "直播间曝光人数", QianChuan.IdeaReportStatis.LubanLiveSlidecartClickCnt},
            { "直播间点击转化商品人数", QianChuan.IdeaReportStatis.LubanLiveClickProductCnt},
            { "直播间评论人数", QianChuan.IdeaReportStatis.LubanLiveCommentCnt},
            {"直播间分享人数", QianChuan.IdeaReportStatis.LubanLiveShareCnt},
            {"直播间打赏人数", QianChuan.IdeaReportStatis.LubanLiveGiftCnt},
            {"直播间打赏金额", QianChuan.IdeaReportStatis.LubanLiveGiftAmount},
            {"视频播放数", QianChuan.IdeaReportStatis.TotalPlay},
            { "视频播放3秒数", QianChuan.IdeaReportStatis.PlayDuration3s},
            { "5s视频播放25%进度数", QianChuan.IdeaReportStatis.Play25FeedBreak},
            { "10s视频播放25%进度数", QianChuan.IdeaReportStatis.Play50FeedBreak},
            { "15s视频播放25%进度数", QianChuan.IdeaReportStatis.Play75FeedBreak},
            { "15s视频播放完成数", QianChuan.IdeaReportStatis.PlayOver},
            { "视频播放完成比例", QianChuan.IdeaReportStatis.PlayOverRatio},
        };

        /// <summary>
        /// A fixed list of detail-report columns: day and identifying columns (account, group,
        /// plan, idea) come first, then the metrics. It is a non-readonly static list, so any
        /// change is visible to every caller.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn> {
            QianChuan.IdeaReport.Day,
            QianChuan.Account.AccountId,
            QianChuan.Account.AccountName,
            QianChuan.GroupList.GroupId,
            QianChuan.GroupList.GroupName,
            QianChuan.PlanList.PlanId,
            QianChuan.PlanList.PlanName,
            QianChuan.IdeaList.IdeaId,
            QianChuan.IdeaList.Title,
            QianChuan.IdeaReportStatis.Display,
            QianChuan.IdeaReportStatis.Click,
            QianChuan.IdeaReportStatis.Cost,
            QianChuan.IdeaReportStatis.CTR,
            QianChuan.IdeaReportStatis.CPC,
            QianChuan.IdeaReportStatis.CPM,
            QianChuan.IdeaReportStatis.PayOrderCount,
            QianChuan.IdeaReportStatis.CreateOrderAmount,
            QianChuan.IdeaReportStatis.CreateOrderCount,
            QianChuan.IdeaReportStatis.PayOrderAmount,
            QianChuan.IdeaReportStatis.CreateOrderRoi,
            QianChuan.IdeaReportStatis.DyFollow,
            QianChuan.IdeaReportStatis.PrepayAndPayOrderRoi,
            QianChuan.IdeaReportStatis.PrepayOrderCount,
            QianChuan.IdeaReportStatis.PrepayOrderAmount,
            QianChuan.IdeaReportStatis.Conv,
            QianChuan.IdeaReportStatis.ConvCost,
            QianChuan.IdeaReportStatis.ConvRatio,
            QianChuan.IdeaReportStatis.DyShare,
            QianChuan.IdeaReportStatis.DyComment,
            QianChuan.IdeaReportStatis.DyLike,
            QianChuan.IdeaReportStatis.LivePayOrderCostPerOrder,
            QianChuan.IdeaReportStatis.LubanLiveEnterCnt,
            QianChuan.IdeaReportStatis.LiveWatchOneMinuteCount,
            QianChuan.IdeaReportStatis.LiveFansClubJoinCnt,
            QianChuan.IdeaReportStatis.LubanLiveSlidecartClickCnt,
            QianChuan.IdeaReportStatis.LubanLiveClickProductCnt,
            QianChuan.IdeaReportStatis.LubanLiveCommentCnt,
            QianChuan.IdeaReportStatis.LubanLiveShareCnt,
            QianChuan.IdeaReportStatis.LubanLiveGiftCnt,
            QianChuan.IdeaReportStatis.LubanLiveGiftAmount,
            QianChuan.IdeaReportStatis.TotalPlay,
            QianChuan.IdeaReportStatis.PlayDuration3s,
            QianChuan.IdeaReportStatis.Play25FeedBreak,
            QianChuan.IdeaReportStatis.Play50FeedBreak,
            QianChuan.IdeaReportStatis.Play75FeedBreak,
            QianChuan.IdeaReportStatis.PlayOver,
            QianChuan.IdeaReportStatis.PlayOverRatio,
        };

        #endregion

    }
}
