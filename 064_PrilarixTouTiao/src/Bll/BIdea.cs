/*
 * Creates procedural creatives through the remote Toutiao API and reads back per-account creative,
 * material and report data from the database. AddProcedural submits the creatives and reads each
 * returned plan back once. If that read shows no images, it puts a retry job on the static FIFO
 * queue, and the job calls the caller's refresh action once images appear. The query methods pick
 * the account's database with DBKeyHelper.GetDBIndex(accId), build a Command with a WhereBuilder
 * filter and return a DataReader, a scalar or a formatted string. The material methods wrap
 * single-id remote lookups and return the first item or null. DisplayColumn and
 * ColumnsReportDetails are static column sets for report screens, and GetIdeaReport queries a day
 * range for the selected creative ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Helper;
using System.Runtime.Caching;
using PlanIdeaInfo = global::QuaveNor.Model.IdeaTtInfo;
using IdeaList = global::QuaveNor.Model.IdeaTtList;
using File = global::QuaveNor.Toutiao.Material;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;


namespace Prilarix.TouTiao.Bll
{
    using TouTiao = global::Prilarix.Data.V3.TouTiao;

    public partial class BIdea
    {

        /// <summary>
        /// Static queue shared by every AddProcedural call. The image retry work is handed to it as
        /// an Action&lt;object&gt; plus a state array, so it is not run inline inside the loop over
        /// returned creatives.
        /// </summary>
        static FIFOTaskQueueManager FIFOTask = new FIFOTaskQueueManager();
        /// <summary>
        /// Named with a fresh GUID so its name cannot clash with another MemoryCache instance.
        /// Passing null for the config collection gives the default cache settings.
        /// </summary>
        static MemoryCache IdeaCache = new MemoryCache(Guid.NewGuid().ToString(), null);
        /// <summary>
        /// Returns the remote creation result unchanged, whether or not the later image check
        /// succeeds. refreshData is never called directly here. Only the queued retry job calls it,
        /// and only after a read-back finds a non-empty image list.
        /// </summary>
        public static ReturnArray<PlanIdeaInfo> AddProcedural(long accountId, IdeaEdit[] datas, Action refreshData)
        {
            // Sends all edits for the account in one remote call. The per-plan read-back below
            // depends on the PlanId values in the returned Datas.
            var returns = QuaveNor.Toutiao.Idea.AddProcedural(accountId, datas);
            // On any status other than success, nothing is read back or queued, and the failed
            // result goes straight to the caller.
            if (returns.Status == EStatus.成功)
            {
                // Reads back each created item with EDataType.Insert. If the images are already
                // present on this first read, no retry job is queued for that plan.
                foreach (var item in returns.Datas)
                {
                    //新增成功，获取是否要获取云端除图片外的属性
                    var result = QuaveNor.Toutiao.Idea.ListReadV2(accountId, new IdeaList { PlanId = item.PlanId }, QuaveNor.EDataType.Insert);
                    //检查是否所有都成功获取，有就没必要继续了
                    if (result.Data.ImageList == null || result.Data.ImageList.Count == 0)
                    {
                        // The state array is unpacked by position in the lambda: data[0] is the
                        // account id, data[1] is the plan id and data[2] is the callback. A null
                        // PlanId becomes 0 through GetValueOrDefault. The array order must stay in
                        // step with those casts.
                        FIFOTask.AddTask(new FIFOTaskItem(new Action<object>((o) =>
                        {
                            // The state arrives typed as object, so it is cast back to the array
                            // built below before the values are unpacked.
                            object[] data = o as object[];
                            //进入重试机制
                            if (OperManager.ExecuteAutoRetry(() =>
                            {
                                //进行重试
                                var retryResult = QuaveNor.Toutiao.Idea.ListReadV2((long)data[0], new IdeaList { PlanId = (long)data[1] }, QuaveNor.EDataType.Insert);
                                // An empty or missing image list counts as a failed attempt. The
                                // method waits, then returns false so that
                                // OperManager.ExecuteAutoRetry, called with 3, can try again.
                                if (retryResult.Data.ImageList == null || retryResult.Data.ImageList.Count == 0)
                                {
                                    // A 1200 ms pause between attempts gives the remote side time
                                    // to attach the images before the next read.
                                    System.Threading.Thread.Sleep(1200);
                                    return false;
                                }
                                // true means the images have arrived. Only in that case does the
                                // queued job invoke refreshData.
                                return true;
                            }, 3))
                            {
                                ((Action)data[2])();
                            }
                        }), new object[] { accountId, item.PlanId.GetValueOrDefault(), refreshData }));
                    }
                }
            }
            // The caller gets the original creation result even though image retries may still be
            // pending on the queue.
            return returns;
        }

        /// <summary>
        /// Despite the name, this filters IdeaList by IdeaId and selects only its PlanId column. It
        /// returns the plan id or ids linked to one creative, read from the account's database.
        /// </summary>
        public static DataReader SelectByPlanId(long accId, long ideaId)
        {
            Command cmd =
               TouTiao.IdeaList.Select(TouTiao.IdeaList.PlanId);
            cmd.WhereBuilder = TouTiao.IdeaList.IdeaId == ideaId;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Reads the caller's columns from PlanIdea, IdeaList and Idea together, limited to one
        /// plan. The columns may come from any of the three joined tables.
        /// </summary>
        public static DataReader SelectList(long accId, long planId, SqlColumn[] columns)
        {

            //获取关联表
            var cmd = TouTiao.PlanIdea.Select(columns);
            WhereBuilder builder = new WhereBuilder();
            // Only the plan filter is added. Every idea joined to that plan comes back, with no
            // status or date limit.
            builder.And(TouTiao.PlanIdea.PlanId == planId);

            cmd.WhereBuilder = builder;
            // PlanIdea links to IdeaList through a shared PlanId. A plan with no IdeaList rows
            // therefore yields no rows at all, because this is an inner join.
            cmd.InnerJoin(TouTiao.PlanIdea, TouTiao.IdeaList, new Data.V3.ColumnPair(TouTiao.PlanIdea.PlanId, TouTiao.IdeaList.PlanId));
            // The second inner join keeps only IdeaList rows that have a matching Idea record by
            // IdeaId.
            cmd.InnerJoin(TouTiao.IdeaList, TouTiao.Idea, new Data.V3.ColumnPair(TouTiao.IdeaList.IdeaId, TouTiao.Idea.IdeaId));

            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Returns null for any uri that is not of the video type or has no account id, without
        /// touching the database. Otherwise it looks up the stored video material whose Url exactly
        /// equals the uri.
        /// </summary>
        public static string GetVideoId(MyUriEx uri)
        {
            if (uri.Type != EMyUriType.视频 || !uri.AccountId.HasValue)
            {
                return null;
            }
            var cmd = TouTiao.MaterialVideo.Select(TouTiao.MaterialVideo.Id);
            cmd.WhereBuilder = TouTiao.MaterialVideo.Url == uri.Uri;
            // Concatenating with an empty string turns the scalar into text, so a missing row
            // yields an empty string here, not null. Callers must tell that apart from the null
            // returned above.
            return cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(uri.AccountId.Value)) + "";
        }


        /// <summary>
        /// Answers whether any PlanIdea row for the plan has CreativeMaterialMode 0. It returns
        /// false when the plan has no rows, or when every value is non-zero or does not convert to
        /// an int.
        /// </summary>
        public static bool GetPlanIdByIdea(long accId, long planId)
        {
            bool isFindType0 = false;
            Command cmd = TouTiao.PlanIdea.Select(TouTiao.PlanIdea.CreativeMaterialMode);
            cmd.WhereBuilder = TouTiao.PlanIdea.PlanId == planId;
            DataReader reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Scans rows in reader order and stops at the first match, so later rows are not
            // examined once a 0 is found.
            foreach (var item in reader.Read())
            {
                var type = Prilarix.Common.MyConvert.ToNullableInt(item[TouTiao.PlanIdea.CreativeMaterialMode]);
                // The lifted comparison on int? treats a null conversion result as not equal to 0,
                // so empty or non-numeric values never set the flag.
                if (type == 0)
                {
                    isFindType0 = true;
                    break;
                }
            }
            return isFindType0;
        }

        /// <summary>
        /// Finds the stored image material id by exact Url match in the account's database. As in
        /// GetVideoId, the concatenation returns text instead of null when nothing matches.
        /// </summary>
        public static string GetImageId(long accId, string uri)
        {
            var cmd = TouTiao.MaterialImage.Select(TouTiao.MaterialImage.Id);
            cmd.WhereBuilder = TouTiao.MaterialImage.Url == uri;
            return cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accId)) + "";
        }

        /// <summary>
        /// Returns one scalar value from the Idea row with the given IdeaId, using the caller's
        /// columns. A database null is turned into a C# null, so callers need only one null check.
        /// </summary>
        public static object GetIdea(long accId, long ideaId, params SqlColumn[] columns)
        {
            var accountDBKey = DBKeyHelper.GetDBIndex(accId);
            Command cmd =
               TouTiao.Idea.Select(columns);

            WhereBuilder builder = new WhereBuilder();
            builder.And(TouTiao.Idea.IdeaId == ideaId);
            cmd.WhereBuilder = builder;
            var result = Data.V3.Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), cmd);
            // DBNull.Value is a single shared instance, so a reference comparison is enough to
            // detect a database null.
            if (result != DBNull.Value)
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Selects only PlanId from PlanIdea rows with that PlanId. The rows returned show which
        /// link rows exist for the plan, not any of their other data.
        /// </summary>
        public static DataReader SelectByGroup(long accId, long planId)
        {
            Command cmd =
              TouTiao.PlanIdea.Select(TouTiao.PlanIdea.PlanId);
            cmd.WhereBuilder = TouTiao.PlanIdea.PlanId == planId;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }


        /// <summary>
        /// Selects the caller's columns from Idea under a filter on Plan.PlanId. Unlike GetIdea,
        /// the raw scalar is returned, so a database null reaches the caller as DBNull.Value.
        /// </summary>
        public static object SelectGroupStatus(long accId, long planId, params SqlColumn[] columns)
        {
            Command cmd =
               TouTiao.Idea.Select(columns);

            WhereBuilder builder = new WhereBuilder();
            builder.And(TouTiao.Plan.PlanId == planId);
            cmd.WhereBuilder = builder;

            return Data.V3.Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), cmd);
        }

        /// <summary>
        /// Builds a label for one image material, matched by MaterialId equal to the given string.
        /// For example, width 1280, height 720 and filename a.jpg give "[1280x720] a.jpg". The
        /// method returns null when the reader is null or has no rows.
        /// </summary>
        public static string GetImageName(long m_AccountId, string imageIds)
        {
            Command cmd =
                TouTiao.MaterialImage.Select(TouTiao.MaterialImage.Filename, TouTiao.MaterialImage.Width, TouTiao.MaterialImage.Height);
            WhereBuilder builder = new WhereBuilder();
            builder.And(TouTiao.MaterialImage.MaterialId == imageIds);
            cmd.WhereBuilder = builder;

            DataReader reader = Data.V3.Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(m_AccountId), cmd);
            if (reader != null && reader.Count > 0)
            {
                foreach (var materialItem in reader.Read())
                {
                    // Each field is turned into text by concatenation, so a null width or height
                    // shows as an empty slot inside the brackets.
                    string filename = materialItem[TouTiao.MaterialImage.Filename] + "";
                    string width = materialItem[TouTiao.MaterialImage.Width] + "";
                    string height = materialItem[TouTiao.MaterialImage.Height] + "";
                    // Returning inside the loop means only the first matching row is used, even if
                    // several rows share the MaterialId.
                    return "[" + width + "x" + height + "] " + filename;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks the remote material API about a single video id. It returns the first item only
        /// when the status is success and Datas holds at least one entry, and null otherwise.
        /// </summary>
        public static VideoFileInfo GetVideoFileIt(long accId, string videoId)
        {

            var returns = QuaveNor.Toutiao.Material.VideoListByVideoId(accId, new List<string> { videoId });
            if (returns.Status == EStatus.成功 && returns.Datas != null && returns.Datas.Length > 0)
            {
                return returns.Datas[0];
            }
            return null;
        }
        /// <summary>
        /// The image counterpart of GetVideoFileIt, with the same rule: the first item on a
        /// successful, non-empty reply, and null otherwise.
        /// </summary>
        public static ImageFileInfo GetImageFileIt(long tarAccountId, string imageId)
        {
            var returns = QuaveNor.Toutiao.Material.ImageListByImageId(tarAccountId, new List<string> { imageId });
            if (returns.Status == EStatus.成功 && returns.Datas != null && returns.Datas.Length > 0)
            {
                return returns.Datas[0];
            }
            return null;
        }

        /// <summary>
        /// Uses the Material list call under the File alias. The account id is passed both as the
        /// argument and inside the FileVideoAdGet filter. The result is the first item on a
        /// successful, non-empty reply, and null otherwise.
        /// </summary>
        public static VideoInfo GetVideoFileItem(long m_AccountId, string videoId)
        {
            var videoIds = new List<string> { videoId };
            var returns = File.ListVideos(m_AccountId, new FileVideoAdGet { AccountId = m_AccountId, VideoIds = videoIds });
            if (returns.Status == EStatus.成功 && returns.Datas != null && returns.Datas.Length > 0)
            {
                return returns.Datas[0];
            }
            return null;
        }

        /// <summary>
        /// Maps the user-facing Chinese labels to columns. The hierarchy columns come from Account,
        /// Idea, IdeaList, PlanList and GroupList, and the metrics come from IdeaReportStatis. The
        /// collection initializer calls Add for each entry, so a duplicated label throws while the
        /// class is initialised and makes every member of BIdea unusable.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "账号ID",TouTiao.Account.AccountId},
            { "账户名称",TouTiao.Account.AccountName},
            { "创意ID",TouTiao.Idea.IdeaId},
            { "广告计划ID",TouTiao.IdeaList.PlanId},
            { "广告计划名称",TouTiao.PlanList.PlanName},
            { "推广组ID",TouTiao.PlanList.GroupId},
            { "推广组名称",TouTiao.GroupList.GroupName},
            { "创意名称",TouTiao.IdeaList.Title},
            { "创意状态",TouTiao.Idea.Status},
            { "健康度",TouTiao.Idea.Pause},
            { "创意类型",TouTiao.Idea.ImageMode},

            { "展示",TouTiao.IdeaReportStatis.Display},
            { "点击",TouTiao.IdeaReportStatis.Click},
            { "消耗",TouTiao.IdeaReportStatis.Cost},
            { "完成下载",TouTiao.IdeaReportStatis.DownloadFinish},
            { "激活",TouTiao.IdeaReportStatis.Active},
            { "应用内表单提交数",TouTiao.IdeaReportStatis.Form},
            { "应用内注册数",TouTiao.IdeaReportStatis.Register},
            { "转化量",TouTiao.IdeaReportStatis.Conv},
            { "深度转化量",TouTiao.IdeaReportStatis.DeepConv},
            { "更新时间",TouTiao.IdeaReportStatis.UpdateTime},
            { "分享",TouTiao.IdeaReportStatis.Share},
            { "应用内评论数",TouTiao.IdeaReportStatis.Comment},
            { "应用内点赞数",TouTiao.IdeaReportStatis.Like},
            { "关注",TouTiao.IdeaReportStatis.Follow},
            { "下载开始数",TouTiao.IdeaReportStatis.DownloadStart},
            { "点击安装数",TouTiao.IdeaReportStatis.ClickInstall},
            { "次留数",TouTiao.IdeaReportStatis.Install},
            { "次日打开",TouTiao.IdeaReportStatis.AttributionNextDayOpenCnt},
            { "游戏成瘾行为",TouTiao.IdeaReportStatis.GameAddiction},
            { "付费次数",TouTiao.IdeaReportStatis.PayCount},
            { "贷款完成数",TouTiao.IdeaReportStatis.LoanCompletion},
            { "预授信申请数",TouTiao.IdeaReportStatis.PreLoanCredit},
            { "授信申请数",TouTiao.IdeaReportStatis.LoanCredit},
            { "应用内产生UV",TouTiao.IdeaReportStatis.InAppUv},
            { "应用内产生商品详情页UV",TouTiao.IdeaReportStatis.InAppDetailUv},
            { "应用内加购数",TouTiao.IdeaReportStatis.InAppCart},
            { "应用内支付数",TouTiao.IdeaReportStatis.InAppPay},
            { "应用内下单数",TouTiao.IdeaReportStatis.InAppOrder},
            { "点击拨打电话量",TouTiao.IdeaReportStatis.Phone},
            { "点击地图查询量",TouTiao.IdeaReportStatis.MapSearch},
            { "点击图标",TouTiao.IdeaReportStatis.Button},
            { "详情页面次数",TouTiao.IdeaReportStatis.View},
            { "下载中心页面次数",TouTiao.IdeaReportStatis.Download},
            { "添加QQ好友",TouTiao.IdeaReportStatis.Qq},
            { "参与抽奖",TouTiao.IdeaReportStatis.Lottery},
            { "参与投票",TouTiao.IdeaReportStatis.Vote},
            { "私信消息数",TouTiao.IdeaReportStatis.Message},
            { "外部落地页数量",TouTiao.IdeaReportStatis.Redirect},
            { "表单提交量-咨询",TouTiao.IdeaReportStatis.Consult},
            { "微信添加量",TouTiao.IdeaReportStatis.Wechat},
            { "二次确认手机量",TouTiao.IdeaReportStatis.PhoneConfirm},
            { "电话接通量",TouTiao.IdeaReportStatis.PhoneConnect},
            { "有效咨询量",TouTiao.IdeaReportStatis.ConsultEffective},
            { "领取优惠券量",TouTiao.IdeaReportStatis.Coupon},
            { "详情页领取优惠券量",TouTiao.IdeaReportStatis.CouponSinglePage},
            { "视频播放量",TouTiao.IdeaReportStatis.TotalPlay},
            { "有效播放量（弃用）",TouTiao.IdeaReportStatis.ValidPlay},
            { "25%进度播放量",TouTiao.IdeaReportStatis.Play25FeedBreak},
            { "50%进度播放量",TouTiao.IdeaReportStatis.Play50FeedBreak},
            { "75%进度播放量",TouTiao.IdeaReportStatis.Play75FeedBreak},
            { "100%进度播放量",TouTiao.IdeaReportStatis.Play100FeedBreak},
            { "次均播放时长",TouTiao.IdeaReportStatis.AveragePlayTimePerPlay},
            { "WIFI下播放量",TouTiao.IdeaReportStatis.WifiPlay},
            { "播放总时长",TouTiao.IdeaReportStatis.PlayDurationSum},
            { "电话按钮点击",TouTiao.IdeaReportStatis.AdvancedCreativePhoneClick},
            { "点击打电话",TouTiao.IdeaReportStatis.AdvancedCreativeCounselClick},
            { "点击表单按钮",TouTiao.IdeaReportStatis.AdvancedCreativeFormClick},
            { "推荐优惠券增加活动素材项",TouTiao.IdeaReportStatis.AdvancedCreativeCouponAddition},
            { "主页访问量",TouTiao.IdeaReportStatis.HomeVisited},
            { "话题挑战贴纸点击量",TouTiao.IdeaReportStatis.IesChallengeClick},
            { "音乐贴纸点击量",TouTiao.IdeaReportStatis.IesMusicClick},
            { "位置贴纸点击量",TouTiao.IdeaReportStatis.LocationClick},
            { "点击购物车量",TouTiao.IdeaReportStatis.Shopping},
            { "点击率",TouTiao.IdeaReportStatis.CTR},
            { "平均点击单价",TouTiao.IdeaReportStatis.CPC},
            { "平均展示单价",TouTiao.IdeaReportStatis.CPM},
            { "转化率",TouTiao.IdeaReportStatis.ConvRatio},
            { "点击购物车数成本",TouTiao.IdeaReportStatis.ShoppingCost},
            { "转化数成本",TouTiao.IdeaReportStatis.ConvCost},
            { "激活数成本",TouTiao.IdeaReportStatis.ActiveCost},
            { "应用内注册成本",TouTiao.IdeaReportStatis.RegisterCost},
            { "应用内注册转化率",TouTiao.IdeaReportStatis.RegisterRatio},
            { "点击购物车率",TouTiao.IdeaReportStatis.ShoppingRatio},
            { "深度转化率",TouTiao.IdeaReportStatis.DeepConvRatio},
            { "深度转化成本",TouTiao.IdeaReportStatis.DeepConvCost},
            { "下载开始率",TouTiao.IdeaReportStatis.DownloadStartRatio},
            { "下载开始成本",TouTiao.IdeaReportStatis.DownloadStartCost},
            { "下载完成率",TouTiao.IdeaReportStatis.DownloadRatio},
            { "下载完成成本",TouTiao.IdeaReportStatis.DownloadCost},
            { "应用内安装成本",TouTiao.IdeaReportStatis.InstallCost},
            { "应用内安装转化率",TouTiao.IdeaReportStatis.InstallRatio},
            { "应用内激活转化率",TouTiao.IdeaReportStatis.ActiveRatio},
            { "新增转化量",TouTiao.IdeaReportStatis.AttributionConvert},
            { "新增深度转化量",TouTiao.IdeaReportStatis.AttributionDeepConvert},
            { "新增转化成本",TouTiao.IdeaReportStatis.AttributionConvertCost},
            { "新增深度转化成本",TouTiao.IdeaReportStatis.AttributionDeepConvertCost},
            { "新增次日打开成本",TouTiao.IdeaReportStatis.AttributionNextDayOpenCost},
            { "新增次日打开转化率",TouTiao.IdeaReportStatis.AttributionNextDayOpenRatio},
            { "新增微信授权登录数1天",TouTiao.IdeaReportStatis.AttributionWechatLogin30dCount},
            { "微信授权登录数",TouTiao.IdeaReportStatis.WechatLoginCount},
            { "直播间支付订单量（运表）",TouTiao.IdeaReportStatis.LubanLivePayOrderStatCost},
            { "直播间支付订单金额（运表）",TouTiao.IdeaReportStatis.LubanLivePayOrderCount},
            { "直播间商品点击量（运表）",TouTiao.IdeaReportStatis.LubanLiveClickProductCnt},
            { "直播间购物车点击量（运表）",TouTiao.IdeaReportStatis.LubanLiveSlidecartClickCnt},
            { "直播间礼物价值（运表）",TouTiao.IdeaReportStatis.LubanLiveGiftAmount},
            { "直播间礼物打赏数（运表）",TouTiao.IdeaReportStatis.LubanLiveGiftCnt},
            { "直播间分享量（运表）",TouTiao.IdeaReportStatis.LubanLiveShareCnt},
            { "直播间评论量（运表）",TouTiao.IdeaReportStatis.LubanLiveCommentCnt},
            { "直播间加入粉丝团量（运表）",TouTiao.IdeaReportStatis.LiveFansClubJoinCnt},
            { "直播间关注量（运表）",TouTiao.IdeaReportStatis.LubanLiveFollowCnt},
            { "直播间有效观看次数（运表）",TouTiao.IdeaReportStatis.LiveWatchOneMinuteCount},
            { "直播间进入量（运表）",TouTiao.IdeaReportStatis.LubanLiveEnterCnt},
            { "直播间ROI（运表）",TouTiao.IdeaReportStatis.LubanOrderRoi},
            { "直播间订单金额（运表）",TouTiao.IdeaReportStatis.LubanOrderStatAmount},
            { "直播间订单量（运表）",TouTiao.IdeaReportStatis.LubanOrderCnt},
            { "查看地址量",TouTiao.IdeaReportStatis.PoiAddressClick},
            { "收藏夹收藏量",TouTiao.IdeaReportStatis.PoiCollect},
            { "引导访问商家量",TouTiao.IdeaReportStatis.RedirectToShop},
            { "新增游戏充值次数",TouTiao.IdeaReportStatis.AttributionGamePay7dCount},
            { "新增游戏充值成本",TouTiao.IdeaReportStatis.AttributionGamePay7dCost},
            { "新增激活充值人均次数",TouTiao.IdeaReportStatis.AttributionActivePay7dPerCount},
            { "游戏成瘾行为成本",TouTiao.IdeaReportStatis.GameAddictionCost},
            { "游戏成瘾行为转化率",TouTiao.IdeaReportStatis.GameAddictionRation},
            { "激活付费成本",TouTiao.IdeaReportStatis.ActivePayCost},
            { "激活付费转化率",TouTiao.IdeaReportStatis.ActivePayRatio},
            { "贷款完成成本",TouTiao.IdeaReportStatis.LoanCompletionCost},
            { "贷款完成转化率",TouTiao.IdeaReportStatis.LoanCompletionRatio},
            { "预授信申请成本",TouTiao.IdeaReportStatis.PreLoanCreditCost},
            { "授信申请金额",TouTiao.IdeaReportStatis.LoanCreditCost},
            { "授信申请转化率",TouTiao.IdeaReportStatis.LoanCreditRatio},
            { "付费成本",TouTiao.IdeaReportStatis.GamePayCost},
            { "支付人数",TouTiao.IdeaReportStatis.GamePayCount},
            { "微信授权登录数成本",TouTiao.IdeaReportStatis.WechatLoginCost},
            { "新增30天微信授权登录成本",TouTiao.IdeaReportStatis.AttributionWechatLogin30dCost},
            { "微信首次充值支付人数",TouTiao.IdeaReportStatis.WechatFirstPayCount},
            { "新增30天微信首次充值支付人数",TouTiao.IdeaReportStatis.AttributionWechatFirstPay30dCount},
            { "微信首次充值支付成本",TouTiao.IdeaReportStatis.WechatFirstPayCost},
            { "新增30天微信首次充值支付成本",TouTiao.IdeaReportStatis.AttributionWechatFirstPay30dCost},
            { "微信首次充值支付转化率",TouTiao.IdeaReportStatis.WechatFirstPayRatio},
            { "新增30天微信首次充值支付转化率",TouTiao.IdeaReportStatis.AttributionWechatFirstPay30dRatio},
            { "微信充值金额",TouTiao.IdeaReportStatis.WechatPayAmount},
            { "新增30天微信支付金额",TouTiao.IdeaReportStatis.AttributionWechatPay30dAmount},
            { "新增30天微信支付ROI",TouTiao.IdeaReportStatis.AttributionWechatPay30dRoi},
            { "号码通量",TouTiao.IdeaReportStatis.PhoneEffective},
            { "播放成本",TouTiao.IdeaReportStatis.ValidPlayCost},
            { "播放/平台展示（2S）",TouTiao.IdeaReportStatis.ValidPlayRatio},
            { "WIFI下播放占比",TouTiao.IdeaReportStatis.WifiPlayRatio},
            { "播放完成/播放量",TouTiao.IdeaReportStatis.PlayOverRatio},
            { "卡片提交量",TouTiao.IdeaReportStatis.AdvancedCreativeFormSubmit},
            { "卡片展示量",TouTiao.IdeaReportStatis.CardShow},
            { "私信互动量",TouTiao.IdeaReportStatis.MessageAction},
            { "点击落地页",TouTiao.IdeaReportStatis.ClickLandingPage},
            { "点击橱窗",TouTiao.IdeaReportStatis.ClickShopwindow},
            { "点击头像昵称跳转抖音主页",TouTiao.IdeaReportStatis.ClickWebsite},
            { "组件内点击下载应用",TouTiao.IdeaReportStatis.ClickDownload},
            { "组件内点击拨打电话",TouTiao.IdeaReportStatis.ClickCallDy},
            { "组件内点击量",TouTiao.IdeaReportStatis.LiveComponentClickCount},
            { "组件内点击成本",TouTiao.IdeaReportStatis.LiveComponentClickCost},
            { "组件内点击率",TouTiao.IdeaReportStatis.LiveComponentClickRate},
            { "挂车过单数",TouTiao.IdeaReportStatis.ApprovalCount},
            { "首日新用户租卖片订单量",TouTiao.IdeaReportStatis.FirstRentalOrderCount},
            { "首单订单量",TouTiao.IdeaReportStatis.FirstOrderCount},
            { "首日新用户随心用支付订单量",TouTiao.IdeaReportStatis.CommuteFirstPayCount},
            { "提交认证单量",TouTiao.IdeaReportStatis.SubmitCertificationCount}
        };

        /// <summary>
        /// 获取所选项的方法(仅查询)
        /// </summary>
        public static Column[] SelectedColumn { get; set; }

        /// <summary>
        /// The per-day detail column set. It starts with IdeaReport.Day, followed by the account,
        /// group, plan and creative ids and names, then the IdeaReport metric columns. The field is
        /// public, static and not readonly, so a change made by any caller affects every later user
        /// of the list.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails =
        new List<SqlColumn>
        {
            //数据列
             TouTiao.IdeaReport.Day,
            //账户层级
            TouTiao.Account.AccountId,
            TouTiao.Account.AccountName,
            //推广组层级
            TouTiao.GroupList.GroupId,
            TouTiao.GroupList.GroupName,
            //计划层级
            TouTiao.PlanList.PlanId,
            TouTiao.PlanList.PlanName,
             //创意层级
            TouTiao.IdeaList.IdeaId,TouTiao.IdeaList.Title,
            TouTiao.IdeaReport.Display,
            TouTiao.IdeaReport.Click,
            TouTiao.IdeaReport.Cost,
            TouTiao.IdeaReport.DownloadFinish,
            TouTiao.IdeaReport.Active,
            TouTiao.IdeaReport.Form,
            TouTiao.IdeaReport.Install,
            TouTiao.IdeaReport.Register,
            TouTiao.IdeaReport.Conv,
            TouTiao.IdeaReport.DeepConv,
            TouTiao.IdeaReport.UpdateTime,
            TouTiao.IdeaReport.Share,
            TouTiao.IdeaReport.Comment,
            TouTiao.IdeaReport.Like,
            TouTiao.IdeaReport.Follow,
            TouTiao.IdeaReport.DownloadStart,
            TouTiao.IdeaReport.ClickInstall,
            TouTiao.IdeaReport.AttributionNextDayOpenCnt,
             TouTiao.IdeaReport.GameAddiction,
            TouTiao.IdeaReport.PayCount,
            TouTiao.IdeaReport.LoanCompletion,
            TouTiao.IdeaReport.PreLoanCredit,
            TouTiao.IdeaReport.LoanCredit,
            TouTiao.IdeaReport.InAppUv,
            TouTiao.IdeaReport.InAppDetailUv,
			TouTiao.IdeaReport.InAppCart,
			TouTiao.IdeaReport.InAppPay,
			TouTiao.IdeaReport.InAppOrder,
            TouTiao.IdeaReport.Phone,
			TouTiao.IdeaReport.MapSearch,
			TouTiao.IdeaReport.Button,
			TouTiao.IdeaReport.View,
			TouTiao.IdeaReport.Download,
			TouTiao.IdeaReport.Qq,
			TouTiao.IdeaReport.Lottery,
			TouTiao.IdeaReport.Vote,
			TouTiao.IdeaReport.Message,
            TouTiao.IdeaReport.Redirect,
			TouTiao.IdeaReport.Consult,
			TouTiao.IdeaReport.Wechat,
			TouTiao.IdeaReport.PhoneConfirm,
			TouTiao.IdeaReport.PhoneConnect,
			TouTiao.IdeaReport.ConsultEffective,
			TouTiao.IdeaReport.Coupon,
            TouTiao.IdeaReport.CouponSinglePage,
			TouTiao.IdeaReport.TotalPlay,
			TouTiao.IdeaReport.ValidPlay,
			TouTiao.IdeaReport.Play25FeedBreak,
			TouTiao.IdeaReport.Play50FeedBreak,
			TouTiao.IdeaReport.Play75FeedBreak,
			TouTiao.IdeaReport.Play100FeedBreak,
			TouTiao.IdeaReport.AveragePlayTimePerPlay,
			TouTiao.IdeaReport.WifiPlay,
            TouTiao.IdeaReport.PlayDurationSum,
            TouTiao.IdeaReport.AdvancedCreativePhoneClick,
            TouTiao.IdeaReport.AdvancedCreativeCounselClick,
            TouTiao.IdeaReport.AdvancedCreativeFormClick,
            TouTiao.IdeaReport.AdvancedCreativeCouponAddition,
            TouTiao.IdeaReport.HomeVisited,
            TouTiao.IdeaReport.IesChallengeClick,
            TouTiao.IdeaReport.IesMusicClick,
            TouTiao.IdeaReport.LocationClick,
            TouTiao.IdeaReport.Shopping,
            TouTiao.IdeaReport.CTR,
            TouTiao.IdeaReport.CPC,
            TouTiao.IdeaReport.CPM,
            TouTiao.IdeaReport.ConvCost,
            TouTiao.IdeaReport.ConvRatio,
            TouTiao.IdeaReport.ActiveCost,
            TouTiao.IdeaReport.RegisterCost,
            TouTiao.IdeaReport.RegisterRatio,
            TouTiao.IdeaReport.ShoppingCost,
            TouTiao.IdeaReport.ShoppingRatio,
            TouTiao.IdeaReport.DeepConvRatio,
            TouTiao.IdeaReport.DeepConvCost,
            TouTiao.IdeaReport.DownloadStartRatio,
            TouTiao.IdeaReport.DownloadStartCost,
            TouTiao.IdeaReport.DownloadRatio,
            TouTiao.IdeaReport.DownloadCost,
            TouTiao.IdeaReport.InstallCost,
            TouTiao.IdeaReport.InstallRatio,
            TouTiao.IdeaReport.ActiveRatio,
            TouTiao.IdeaReport.AttributionConvert,
            TouTiao.IdeaReport.AttributionDeepConvert,
            TouTiao.IdeaReport.AttributionConvertCost,
            TouTiao.IdeaReport.AttributionDeepConvertCost,
            TouTiao.IdeaReport.AttributionNextDayOpenCost,
            TouTiao.IdeaReport.AttributionNextDayOpenRatio,
            TouTiao.IdeaReport.AttributionWechatLogin30dCount,
            TouTiao.IdeaReport.WechatLoginCount,
            TouTiao.IdeaReport.LubanLivePayOrderStatCost,
            TouTiao.IdeaReport.LubanLivePayOrderCount,
            TouTiao.IdeaReport.LubanLiveClickProductCnt,
            TouTiao.IdeaReport.LubanLiveSlidecartClickCnt,
            TouTiao.IdeaReport.LubanLiveGiftAmount,
            TouTiao.IdeaReport.LubanLiveGiftCnt,
            TouTiao.IdeaReport.LubanLiveShareCnt,
            TouTiao.IdeaReport.LubanLiveCommentCnt,
            TouTiao.IdeaReport.LiveFansClubJoinCnt,
            TouTiao.IdeaReport.LubanLiveFollowCnt,
            TouTiao.IdeaReport.LiveWatchOneMinuteCount,
            TouTiao.IdeaReport.LubanLiveEnterCnt,
            TouTiao.IdeaReport.LubanOrderRoi,
            TouTiao.IdeaReport.LubanOrderStatAmount,
            TouTiao.IdeaReport.LubanOrderCnt,
            TouTiao.IdeaReport.PoiAddressClick,
            TouTiao.IdeaReport.PoiCollect,
            TouTiao.IdeaReport.RedirectToShop,
            TouTiao.IdeaReport.AttributionGamePay7dCount,
            TouTiao.IdeaReport.AttributionGamePay7dCost,
            TouTiao.IdeaReport.AttributionActivePay7dPerCount,
            TouTiao.IdeaReport.GameAddictionCost,
            TouTiao.IdeaReport.GameAddictionRation,
            TouTiao.IdeaReport.ActivePayCost,
            TouTiao.IdeaReport.ActivePayRatio,
            TouTiao.IdeaReport.LoanCompletionCost,
            TouTiao.IdeaReport.LoanCompletionRatio,
            TouTiao.IdeaReport.PreLoanCreditCost,
            TouTiao.IdeaReport.LoanCreditCost,
            TouTiao.IdeaReport.LoanCreditRatio,
            TouTiao.IdeaReport.GamePayCost,
            TouTiao.IdeaReport.GamePayCount,
            TouTiao.IdeaReport.WechatLoginCost,
            TouTiao.IdeaReport.AttributionWechatLogin30dCost,
            TouTiao.IdeaReport.WechatFirstPayCount,
            TouTiao.IdeaReport.AttributionWechatFirstPay30dCount,
            TouTiao.IdeaReport.WechatFirstPayCost,
            TouTiao.IdeaReport.AttributionWechatFirstPay30dCost,
            TouTiao.IdeaReport.WechatFirstPayRatio,
            TouTiao.IdeaReport.AttributionWechatFirstPay30dRatio,
            TouTiao.IdeaReport.WechatPayAmount,
            TouTiao.IdeaReport.AttributionWechatPay30dAmount,
            TouTiao.IdeaReport.AttributionWechatPay30dRoi,
            TouTiao.IdeaReport.PhoneEffective,
            TouTiao.IdeaReport.ValidPlayCost,
            TouTiao.IdeaReport.ValidPlayRatio,
            TouTiao.IdeaReport.WifiPlayRatio,
            TouTiao.IdeaReport.PlayOverRatio,
            TouTiao.IdeaReport.AdvancedCreativeFormSubmit,
            TouTiao.IdeaReport.CardShow,
            TouTiao.IdeaReport.MessageAction,
            TouTiao.IdeaReport.ClickLandingPage,
            TouTiao.IdeaReport.ClickShopwindow,
            TouTiao.IdeaReport.ClickWebsite,
            TouTiao.IdeaReport.ClickDownload,
            TouTiao.IdeaReport.ClickCallDy,
            TouTiao.IdeaReport.LiveComponentClickCount,
            TouTiao.IdeaReport.LiveComponentClickCost,
            TouTiao.IdeaReport.LiveComponentClickRate,
            TouTiao.IdeaReport.ApprovalCount,
            TouTiao.IdeaReport.FirstRentalOrderCount,
            TouTiao.IdeaReport.CommuteFirstPayCount,
            TouTiao.IdeaReport.SubmitCertificationCount
        };

        /// <summary>
        /// Returns the report rows for the selected creatives within an inclusive day range, read
        /// from the database of itemKey.accId. It selects from IdeaList with the caller's columns.
        /// </summary>
        public static DataReader GetIdeaReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            // A null or empty selection returns an empty DataReader at once, and no query is sent.
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
            {
                //未选数据，返回空
                return new DataReader();
            }
            // Both dates go through Tools.GetDay so that they can be compared with the integer Day
            // column of IdeaReport.
            int bday = Data.V3.Tools.GetDay(bdate);
            int eday = Data.V3.Tools.GetDay(edate);

            List<Value> ideaIds = new List<Value>();
            // Each long key is added to a List<Value>, which relies on an implicit conversion from
            // long to Value. The list is then turned into an array for the IdeaId comparison.
            foreach (var item in itemKey.keys)
            {
                ideaIds.Add(item);
            }
            WhereBuilder builder = new WhereBuilder();
            // The three conditions are joined with &, so a row must match one of the selected ids
            // and fall on or between bday and eday. With a single date as both bounds, only that
            // day is returned.
            builder.And(
                  TouTiao.IdeaList.IdeaId == ideaIds.ToArray()
                  & TouTiao.IdeaReport.Day >= bday
                & TouTiao.IdeaReport.Day <= eday
                );
            Command cmd = TouTiao.IdeaList.Select(columns);
            cmd.WhereBuilder = builder;

            return Data.V3.Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), cmd);
        }


    }
}
