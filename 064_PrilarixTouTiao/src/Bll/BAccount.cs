/*
 * Provides static data access for accounts keyed by a long account id. InsertExists and
 * InsertExistsDesc write account and description rows. GetAccount and GetAccountReport read them
 * back, and PlatAccId and PlatAccIdPrase convert between a platform-qualified id and an account
 * id. Every database call first turns an account id into a DBIndex with DBKeyHelper.GetDBIndex and
 * runs its command against that index, so the id chosen decides which store is hit. Report queries
 * take their columns from the caller, and DisplayColumn and ColumnsReportDetails are fixed column
 * sets kept here for that. All fields are static, so their state is shared by every caller in the
 * process.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;
using Prilarix.Data.V3.Toutiao;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Caching;


namespace Prilarix.TouTiao.Bll
{
    /// <summary>
    /// 巨量信息管理类
    /// 也有人直接称其为巨量账户业务类
    /// </summary>
    public class BAccount
    {
        /// <summary>
        /// The cache is named with a freshly generated GUID, so each time the type initializes it
        /// gets a name distinct from any other MemoryCache instance. Because it is static, one
        /// instance serves the whole process.
        /// </summary>
        static System.Runtime.Caching.MemoryCache _memoryCache = new System.Runtime.Caching.MemoryCache(Guid.NewGuid().ToString());
        /// <summary>
        /// Static, so a single instance and its contents are shared by every caller in the process
        /// for as long as the type is loaded.
        /// </summary>
        static MyDictionary<string> _accIdToTableName = new MyDictionary<string>();
        //查询巨量账户的字段名称
        static Column[] _selectedColumns;
        #region 巨量账户
        /// <summary>
        /// 不存在的话，就添加
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="aid"></param>
        /// <param name="accname"></param>
        /// <param name="desc"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertExists(int plat, long aid, string accname, string desc)
        {
            // The whole body is wrapped, so any exception from either insert or from the check
            // between them is logged and swallowed. The method returns nothing, so callers cannot
            // tell whether the rows were written.
            try
            {
                // A zero id or an empty name ends the call before any database work, so neither
                // the description row nor the account row is written. A null or empty desc does
                // not stop the call.
                if (aid == 0 || string.IsNullOrEmpty(accname))
                {
                    // Returning here skips all the work silently, with nothing logged.
                    return;
                }

                // The account id picks the database index, and both inserts and the existence
                // check below all run against this same index.
                DBIndex idx = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(aid);
                // The description row is inserted on every call that passes the guard, before the
                // account check. It is therefore written even when the account row turns out to
                // exist already.
                var b = Prilarix.Data.V3.TouTiao.AccountExtend.Insert(Prilarix.Data.V3.TouTiao.AccountExtend.AccountId == aid,
                    Prilarix.Data.V3.TouTiao.AccountExtend.AccountDesc == desc);
                // If this insert throws, the catch below logs the error, and the account check and
                // account insert are never attempted.
                b.ExecuteNonQuery(idx);

                // Reads a single value of the Account id column on the same index. This result
                // alone decides whether the account row is inserted.
                var scalar = Prilarix.Data.V3.TouTiao.Account.Select(Prilarix.Data.V3.TouTiao.Account.AccountId).ExecuteScalar(idx);
                // Both null and a value whose string form is empty count as nothing found. A
                // DBNull result turns into an empty string, so it also falls through to the
                // insert, while any other value returns early.
                if (scalar != null && !string.IsNullOrEmpty(scalar.ToString()))
                {
                    // On this early return, only the description row from above has been written
                    // during this call.
                    return;
                }
                // Platform, account id and name are written together. This is the only place
                // accname is stored, so a call that returns at the check above changes no stored
                // name.
                var a = Prilarix.Data.V3.TouTiao.Account.Insert(Prilarix.Data.V3.TouTiao.Account.PlatId == plat, Prilarix.Data.V3.TouTiao.Account.AccountId == aid,
                Prilarix.Data.V3.TouTiao.Account.AccountName == accname);

                // This is the second write of the call. A failure here is logged like the first
                // one, after the description insert has already executed.
                a.ExecuteNonQuery(idx);

            }
            catch (Exception ex)
            {
                // The message text is fixed and is what appears in the log for any failure in this
                // method. The exception object is passed along and carries the detail.
                PubGlobal.Log.Error(typeof(BAccount).ToString() + ".AddUpdateBmAndAccount执行出错", ex);
            }

        }
        /// <summary>
        /// Each account id goes through the same AccountExtend insert as in InsertExists, with the
        /// same desc for every id, but there is no zero-id guard and no account row is written.
        /// There is also no try/catch, so the first failing insert throws out of the method and the
        /// ids after it are never reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertExistsDesc(Dictionary<EPlatform, List<long>> platAccount, string desc)
        {
            // An empty dictionary, or empty lists, means no database calls at all. A null
            // dictionary or a null list makes the foreach throw a NullReferenceException.
            foreach (var item in platAccount)
            {
                // Ids within a list are handled in list order, and an id that appears twice issues
                // a second insert.
                foreach (var account in item.Value)
                {
                    // Each id is routed separately, so ids from one list can land on different
                    // database indexes.
                    DBIndex idx = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(account);

                    var b = Prilarix.Data.V3.TouTiao.AccountExtend.Insert(Prilarix.Data.V3.TouTiao.AccountExtend.AccountId == account,
                        Prilarix.Data.V3.TouTiao.AccountExtend.AccountDesc == desc);
                    // Each id runs as its own command rather than as a batch. For example, {A: [1,
                    // 2], B: [3]} produces three separate inserts.
                    b.ExecuteNonQuery(idx);
                }
            }
        }

        /// <summary>
        /// 获得巨量账户的基本信息 
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="accountColumns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetAccount(long accId, params SqlColumn[] accountColumns)
        {

            // The index is derived from accId, and the select list consists only of the columns
            // the caller passes in.
            DBIndex idx = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(accId);
            var a = Prilarix.Data.V3.TouTiao.Account.Select(accountColumns);
            // The scalar comes back as an untyped object, so the caller must cast it to the type
            // of the column it asked for.
            object o = a.ExecuteScalar(idx);
            // A database NULL is turned into a C# null, and a null from ExecuteScalar also passes
            // through as null, so callers need only one null check.
            if (o != DBNull.Value)
            {
                return o;
            }
            return null;
        }
        #endregion
        /// <summary>
        /// 当前平台的账号ID直接作为账号ID返回
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long PlatAccId(int plat, long accId)
        {
            // The plat argument does not affect the result. For example, PlatAccId(6, 12345) and
            // PlatAccId(1, 12345) both return 12345.
            return accId;
        }

        /// <summary>
        /// 将当前账号分割为平台ID和账号ID
        /// </summary>
        /// <param name="paltAccId"></param>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PlatAccIdPrase(long paltAccId, out int plat, out long accId)
        {
            // The platform comes out as 6 whatever the input holds, and the method never returns
            // false, so a caller's failure branch is never taken.
            plat = 6;
            // The id passes through unchanged, so a value produced by PlatAccId parses back to the
            // same account id. For example, 12345 gives accId 12345 and plat 6.
            accId = paltAccId;
            return true;
        }
        #region 统计
        /// <summary>
        /// 获得巨量账户在日期范围内的报表数据
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="itemKey"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetAccountReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            // A null or empty key list returns before any database call. The null check also keeps
            // the foreach below from throwing.
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
            {
                // A new empty reader is returned rather than null, so callers need no null check
                // on this path.
                return new DataReader();
            }
            // Both dates go through the same Tools.GetDay conversion, so they compare directly
            // with the integer Day column in the condition below.
            int bd = Prilarix.Data.V3.Tools.GetDay(bdate);
            int ed = Prilarix.Data.V3.Tools.GetDay(edate);
            // Each long key is converted into a Value so that the whole set can be passed as one
            // array to the id condition.
            List<Value> clientIdListValue = new List<Value>();
            foreach (long key in itemKey.keys)
            {
                clientIdListValue.Add(key);
            }
            // A new builder is created on every call, so conditions from one report request never
            // carry into the next.
            WhereBuilder whereBuilder = new WhereBuilder();
            // Builds a single condition: the account id matches the key array, and Day lies
            // between bd and ed inclusive. For example, keys {101, 102} with bdate equal to edate
            // give bd == ed, so only that one day's rows for those two ids qualify. If GetDay
            // yields a bd greater than ed, no row can satisfy both bounds and the reader comes
            // back empty.
            whereBuilder.And(Prilarix.Data.V3.TouTiao.Account.AccountId == clientIdListValue.ToArray() & Prilarix.Data.V3.TouTiao.AccountReport.Day >= bd & Prilarix.Data.V3.TouTiao.AccountReport.Day <= ed);
            // The select list is exactly the caller's columns. This class does not add the Day or
            // id columns, so rows only carry them if the caller asked for them.
            Prilarix.Data.V3.Command cmd = Prilarix.Data.V3.TouTiao.Account.Select(columns);
            // The condition is attached after the command is built, so it is the only filter the
            // command carries when executed.
            cmd.WhereBuilder = whereBuilder;
            // The index comes from itemKey.accId, not from the individual keys, so the query for
            // every key runs on that one database index.
            return Operation.ExecuteDataReader(
                Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(itemKey.accId), cmd);
        }
        /// <summary>
        /// 查询字段
        /// </summary>
        public static Column[] SelectedColumn { get => _selectedColumns; set => _selectedColumns = value; }

        /// <summary>
        /// Maps each Chinese display label to the column it shows, drawing on Account,
        /// AccountExtend and AccountReportStatis columns. Labels must stay unique, because a
        /// duplicate key makes the collection initializer throw while the static fields are set up.
        /// That surfaces as a TypeInitializationException on the first use of BAccount. Being
        /// readonly only fixes the reference, so any caller can still add or remove entries, and
        /// the change is seen process-wide.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>{
                { "巨量账户ID", Prilarix.Data.V3.TouTiao.Account.AccountId},
                { "巨量账户名称", Prilarix.Data.V3.TouTiao.Account.AccountName},
                { "账户别名",Prilarix.Data.V3.TouTiao.AccountExtend.AccountDesc},
        { "余额",Prilarix.Data.V3.TouTiao.Account.Balance},
        { "预算",Prilarix.Data.V3.TouTiao.Account.Budget},
        {"预算模式",Prilarix.Data.V3.TouTiao.Account.BudgetMode},

        { "展示数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Display},
        { "点击数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Click},
        { "花费",Prilarix.Data.V3.TouTiao.AccountReportStatis.Cost},
        { "应用下载完成",Prilarix.Data.V3.TouTiao.AccountReportStatis.DownloadFinish},
        { "激活数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Active},
        { "表单提交数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Form},
        { "注册数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Register},
        { "转化数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Conv},
        { "深度转化数",Prilarix.Data.V3.TouTiao.AccountReportStatis.DeepConv},
        { "更新时间",Prilarix.Data.V3.TouTiao.AccountReportStatis.UpdateTime},
        { "点赞数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Like},
        { "评论数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Comment},

        { "分享数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Share},
        { "关注数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Follow},
        { "应用开始下载次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.DownloadStart},
        { "点击安装次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.ClickInstall},
        { "Install",Prilarix.Data.V3.TouTiao.AccountReportStatis.Install},
        { "次留跳出",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionNextDayOpenCnt},
        { "游戏成瘾",Prilarix.Data.V3.TouTiao.AccountReportStatis.GameAddiction},
        { "付费次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.PayCount},
        { "完件次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LoanCompletion},
        { "进件数",Prilarix.Data.V3.TouTiao.AccountReportStatis.PreLoanCredit},
        { "授信数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LoanCredit},
        { "落地页访客",Prilarix.Data.V3.TouTiao.AccountReportStatis.InAppUv},
        { "落地页详情浏览",Prilarix.Data.V3.TouTiao.AccountReportStatis.InAppDetailUv},
        { "落地页加入购物车次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.InAppCart},
        { "落地页支付次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.InAppPay},
        { "落地页下单次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.InAppOrder},
        { "拨打电话按钮点击次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Phone},
        { "地图搜索按钮点击次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.MapSearch},
        { "点击表单按钮次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Button},
        { "进入预约表单页次数(含落地页)",Prilarix.Data.V3.TouTiao.AccountReportStatis.View},
        { "提交表单次数(含落地页)",Prilarix.Data.V3.TouTiao.AccountReportStatis.Download},
        { "QQ咨询按钮点击次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Qq},
        { "抽奖转化次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Lottery},
        { "投票转化次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Vote},
        { "在线留资转化次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Message},
        { "跳转微信转化次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Redirect},
        { "电话/在线咨询转化次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Consult},

        { "跳转微信",Prilarix.Data.V3.TouTiao.AccountReportStatis.Wechat},
        { "电话咨询按钮点击次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.PhoneConfirm},
        { "电话接通次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.PhoneConnect},
        { "有效咨询数",Prilarix.Data.V3.TouTiao.AccountReportStatis.ConsultEffective},
        { "卡券领取数（尽调）",Prilarix.Data.V3.TouTiao.AccountReportStatis.Coupon},
        { "卡券领取次数（落地页上报）",Prilarix.Data.V3.TouTiao.AccountReportStatis.CouponSinglePage},
        { "视频全部播放数",Prilarix.Data.V3.TouTiao.AccountReportStatis.TotalPlay},
        { "视频有效播放数",Prilarix.Data.V3.TouTiao.AccountReportStatis.ValidPlay},
        { "视频播放25%",Prilarix.Data.V3.TouTiao.AccountReportStatis.Play25FeedBreak},

        { "视频播放50%",Prilarix.Data.V3.TouTiao.AccountReportStatis.Play50FeedBreak},
        { "视频播放75%",Prilarix.Data.V3.TouTiao.AccountReportStatis.Play75FeedBreak},
        { "视频播放100%",Prilarix.Data.V3.TouTiao.AccountReportStatis.Play100FeedBreak},
        { "视频平均播放时长",Prilarix.Data.V3.TouTiao.AccountReportStatis.AveragePlayTimePerPlay},
        { "WIFI环境下视频播放数",Prilarix.Data.V3.TouTiao.AccountReportStatis.WifiPlay},
        { "累计视频播放时长",Prilarix.Data.V3.TouTiao.AccountReportStatis.PlayDurationSum},
        { "热拨打转化次数(原千川通话数)",Prilarix.Data.V3.TouTiao.AccountReportStatis.AdvancedCreativePhoneClick},
        { "留资咨询-咨询转化次数(原千川在线咨询数)",Prilarix.Data.V3.TouTiao.AccountReportStatis.AdvancedCreativeCounselClick},
        { "留资咨询-表单转化次数(原千川表单数)",Prilarix.Data.V3.TouTiao.AccountReportStatis.AdvancedCreativeFormClick},
        { "领取智能卡券次数(原千川卡券领取)",Prilarix.Data.V3.TouTiao.AccountReportStatis.AdvancedCreativeCouponAddition},
        { "用户访问主页次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.HomeVisited},
        { "用户点击话题次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.IesChallengeClick},
        { "用户点击音乐次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.IesMusicClick},
        { "POI点击数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LocationClick},

        { "购买次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.Shopping},
        { "点击率",Prilarix.Data.V3.TouTiao.AccountReportStatis.CTR},
        { "CPC",Prilarix.Data.V3.TouTiao.AccountReportStatis.CPC},
        { "CPM",Prilarix.Data.V3.TouTiao.AccountReportStatis.CPM},
        { "转化率",Prilarix.Data.V3.TouTiao.AccountReportStatis.ConvRatio},
        { "购物车行为平均消耗",Prilarix.Data.V3.TouTiao.AccountReportStatis.ShoppingCost},
        { "转化成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.ConvCost},
        { "激活成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.ActiveCost},
        { "注册成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.RegisterCost},

        { "注册率",Prilarix.Data.V3.TouTiao.AccountReportStatis.RegisterRatio},
        { "购物车行为点击率",Prilarix.Data.V3.TouTiao.AccountReportStatis.ShoppingRatio},
        { "深度转化率",Prilarix.Data.V3.TouTiao.AccountReportStatis.DeepConvRatio},
        { "深度转化成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.DeepConvCost},
        { "应用开始下载率",Prilarix.Data.V3.TouTiao.AccountReportStatis.DownloadStartRatio},
        { "应用开始下载成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.DownloadStartCost},
        { "应用下载完成率",Prilarix.Data.V3.TouTiao.AccountReportStatis.DownloadRatio},
        { "应用下载完成成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.DownloadCost},
        { "点击安装平均成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.InstallCost},

        { "点击安装率",Prilarix.Data.V3.TouTiao.AccountReportStatis.InstallRatio},
        { "激活率",Prilarix.Data.V3.TouTiao.AccountReportStatis.ActiveRatio},
        { "次留转化数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionConvert},
        { "次留深度转化数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionDeepConvert},
        { "次留转化成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionConvertCost},
        { "次留深度转化成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionDeepConvertCost},
        { "次留跳出成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionNextDayOpenCost},
        { "次留跳出比",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionNextDayOpenRatio},
        { "近30日授权微信登录次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatLogin30dCount},

        { "微信登录总次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.WechatLoginCount},
        { "直播间-成交订单花费",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLivePayOrderStatCost},
        { "直播间-成交订单数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLivePayOrderCount},
        { "直播间-商品点击数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveClickProductCnt},
        { "直播间-购物车点击数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveSlidecartClickCnt},
        { "直播间-礼物消耗金额",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveGiftAmount},
        { "直播间-礼物消耗数量",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveGiftCnt},
        { "直播间-分享数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveShareCnt},
        { "直播间-评论数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveCommentCnt},
        { "直播间-加入主播团次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveFansClubJoinCnt},

        { "直播间-关注数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveFollowCnt},
        { "直播间-个人划走后停留1分钟+",Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveWatchOneMinuteCount},
        { "直播间-进入直播间数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanLiveEnterCnt},
        { "直播间-ROI",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanOrderRoi},
        { "直播间-成交订单金额",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanOrderStatAmount},
        { "直播间-成交订单数(订单)",Prilarix.Data.V3.TouTiao.AccountReportStatis.LubanOrderCnt},
        { "POI点击门店导航/跳转外卖按钮",Prilarix.Data.V3.TouTiao.AccountReportStatis.PoiAddressClick},
        { "POI收藏门店",Prilarix.Data.V3.TouTiao.AccountReportStatis.PoiCollect},
        { "跳转门店/帖子页",Prilarix.Data.V3.TouTiao.AccountReportStatis.RedirectToShop},

        { "近7日激活且付费用户数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionGamePay7dCount},
        { "近7日激活且付费用户平均消耗",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionGamePay7dCost},
        { "广告激活且付费的用户人均激活付费次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionActivePay7dPerCount},
        { "游戏成瘾单价",Prilarix.Data.V3.TouTiao.AccountReportStatis.GameAddictionCost},
        { "游戏成瘾率",Prilarix.Data.V3.TouTiao.AccountReportStatis.GameAddictionRation},
        { "激活付费成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.ActivePayCost},
        { "激活付费率",Prilarix.Data.V3.TouTiao.AccountReportStatis.ActivePayRatio},
        { "完件成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.LoanCompletionCost},
        { "完件率",Prilarix.Data.V3.TouTiao.AccountReportStatis.LoanCompletionRatio},
        { "预授信成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.PreLoanCreditCost},

        { "授信成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.LoanCreditCost},
        { "授信率",Prilarix.Data.V3.TouTiao.AccountReportStatis.LoanCreditRatio},
        { "付费金额成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.GamePayCost},
        { "付费金额",Prilarix.Data.V3.TouTiao.AccountReportStatis.GamePayCount},
        { "微信登录成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.WechatLoginCost},
        { "近30日授权微信登录成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatLogin30dCost},
        { "微信首次支付总次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.WechatFirstPayCount},
        { "近30日归因微信首次支付总次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatFirstPay30dCount},
        { "微信首次支付成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.WechatFirstPayCost},
        { "近30日归因微信首次支付成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatFirstPay30dCost},

        { "微信首次支付比",Prilarix.Data.V3.TouTiao.AccountReportStatis.WechatFirstPayRatio},
        { "近30日归因微信首次支付比",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatFirstPay30dRatio},
        { "微信支付总金额",Prilarix.Data.V3.TouTiao.AccountReportStatis.WechatPayAmount},
        { "近30日归因微信支付总金额",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatPay30dAmount},
        { "近30日归因微信支付ROI",Prilarix.Data.V3.TouTiao.AccountReportStatis.AttributionWechatPay30dRoi},
        { "有效留电",Prilarix.Data.V3.TouTiao.AccountReportStatis.PhoneEffective},
        { "有效播放成本",Prilarix.Data.V3.TouTiao.AccountReportStatis.ValidPlayCost},
        { "有效播放率",Prilarix.Data.V3.TouTiao.AccountReportStatis.ValidPlayRatio},
        { "WIFI播放率",Prilarix.Data.V3.TouTiao.AccountReportStatis.WifiPlayRatio},

        { "播放完成率",Prilarix.Data.V3.TouTiao.AccountReportStatis.PlayOverRatio},
        { "留资咨询-表单回传次数",Prilarix.Data.V3.TouTiao.AccountReportStatis.AdvancedCreativeFormSubmit},
        { "卡片展现数",Prilarix.Data.V3.TouTiao.AccountReportStatis.CardShow},
        { "私信关注客资量",Prilarix.Data.V3.TouTiao.AccountReportStatis.MessageAction},
        { "落地页（落地页转化数）",Prilarix.Data.V3.TouTiao.AccountReportStatis.ClickLandingPage},
        { "落地页（橱窗跳转按钮点击数）",Prilarix.Data.V3.TouTiao.AccountReportStatis.ClickShopwindow},
        { "落地页（官网跳转按钮点击数）",Prilarix.Data.V3.TouTiao.AccountReportStatis.ClickWebsite},
        { "落地页（应用下载按钮点击数）",Prilarix.Data.V3.TouTiao.AccountReportStatis.ClickDownload},
        { "落地页（电话拨打按钮点击数）",Prilarix.Data.V3.TouTiao.AccountReportStatis.ClickCallDy},

        { "直播间小雪花+小风车+商品卡点击数",Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCount},
        { "直播间小雪花+小风车+商品卡点击均价",Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCost},
        { "直播间小雪花+小风车+商品卡点击率",Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickRate},
        { "审批通过数",Prilarix.Data.V3.TouTiao.AccountReportStatis.ApprovalCount},
        { "新用户租赁订单量（消贷金融小程序）",Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstRentalOrderCount},
        { "申请下单量（消贷金融小程序）",Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstOrderCount},
        { "上班族授信转化",Prilarix.Data.V3.TouTiao.AccountReportStatis.CommuteFirstPayCount},
        { "资料提交",Prilarix.Data.V3.TouTiao.AccountReportStatis.SubmitCertificationCount},
    };
        /// <summary>
        /// Column list for per-day report rows. It starts with the Day column and the account id
        /// and name, then lists the AccountReport metrics. It holds SqlColumn values, so ToArray()
        /// gives the SqlColumn[] that GetAccountReport accepts. The field is public, static and not
        /// readonly, so any caller can change both its contents and the reference itself, and every
        /// other reader sees the change.
        /// </summary>
        public static System.Collections.Generic.List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>{
        Prilarix.Data.V3.TouTiao.AccountReport.Day,
        Prilarix.Data.V3.TouTiao.Account.AccountId,
        Prilarix.Data.V3.TouTiao.Account.AccountName,
        Prilarix.Data.V3.TouTiao.AccountReport.Display,
        Prilarix.Data.V3.TouTiao.AccountReport.Click,
        Prilarix.Data.V3.TouTiao.AccountReport.Cost,
        Prilarix.Data.V3.TouTiao.AccountReport.DownloadFinish,
        Prilarix.Data.V3.TouTiao.AccountReport.Active,
        Prilarix.Data.V3.TouTiao.AccountReport.Form,
        Prilarix.Data.V3.TouTiao.AccountReport.Install,
        Prilarix.Data.V3.TouTiao.AccountReport.Register,
        Prilarix.Data.V3.TouTiao.AccountReport.Conv,
        Prilarix.Data.V3.TouTiao.AccountReport.DeepConv,
        Prilarix.Data.V3.TouTiao.AccountReport.UpdateTime,
        Prilarix.Data.V3.TouTiao.AccountReport.Share,
        Prilarix.Data.V3.TouTiao.AccountReport.Comment,
        Prilarix.Data.V3.TouTiao.AccountReport.Like,
        Prilarix.Data.V3.TouTiao.AccountReport.Follow,
        Prilarix.Data.V3.TouTiao.AccountReport.DownloadStart,
        Prilarix.Data.V3.TouTiao.AccountReport.ClickInstall,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionNextDayOpenCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.GameAddiction,
        Prilarix.Data.V3.TouTiao.AccountReport.PayCount,
        Prilarix.Data.V3.TouTiao.AccountReport.LoanCompletion,
        Prilarix.Data.V3.TouTiao.AccountReport.PreLoanCredit,
        Prilarix.Data.V3.TouTiao.AccountReport.LoanCredit,
        Prilarix.Data.V3.TouTiao.AccountReport.InAppUv,
        Prilarix.Data.V3.TouTiao.AccountReport.InAppDetailUv,
        Prilarix.Data.V3.TouTiao.AccountReport.InAppCart,
        Prilarix.Data.V3.TouTiao.AccountReport.InAppPay,
        Prilarix.Data.V3.TouTiao.AccountReport.InAppOrder,

        Prilarix.Data.V3.TouTiao.AccountReport.Phone,
        Prilarix.Data.V3.TouTiao.AccountReport.MapSearch,
        Prilarix.Data.V3.TouTiao.AccountReport.Button,
        Prilarix.Data.V3.TouTiao.AccountReport.View,
        Prilarix.Data.V3.TouTiao.AccountReport.Download,
        Prilarix.Data.V3.TouTiao.AccountReport.Qq,
        Prilarix.Data.V3.TouTiao.AccountReport.Lottery,
        Prilarix.Data.V3.TouTiao.AccountReport.Vote,
        Prilarix.Data.V3.TouTiao.AccountReport.Message,
        Prilarix.Data.V3.TouTiao.AccountReport.Redirect,
        Prilarix.Data.V3.TouTiao.AccountReport.Consult,

        Prilarix.Data.V3.TouTiao.AccountReport.Wechat,
        Prilarix.Data.V3.TouTiao.AccountReport.PhoneConfirm,
        Prilarix.Data.V3.TouTiao.AccountReport.PhoneConnect,
        Prilarix.Data.V3.TouTiao.AccountReport.ConsultEffective,
        Prilarix.Data.V3.TouTiao.AccountReport.Coupon,
        Prilarix.Data.V3.TouTiao.AccountReport.CouponSinglePage,
        Prilarix.Data.V3.TouTiao.AccountReport.TotalPlay,
        Prilarix.Data.V3.TouTiao.AccountReport.ValidPlay,
        Prilarix.Data.V3.TouTiao.AccountReport.Play25FeedBreak,
        Prilarix.Data.V3.TouTiao.AccountReport.Play50FeedBreak,
        Prilarix.Data.V3.TouTiao.AccountReport.Play75FeedBreak,
        Prilarix.Data.V3.TouTiao.AccountReport.Play100FeedBreak,
        Prilarix.Data.V3.TouTiao.AccountReport.AveragePlayTimePerPlay,
        Prilarix.Data.V3.TouTiao.AccountReport.WifiPlay,
        Prilarix.Data.V3.TouTiao.AccountReport.PlayDurationSum,
        Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativePhoneClick,
        Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeCounselClick,
        Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeFormClick,
        Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeCouponAddition,
        Prilarix.Data.V3.TouTiao.AccountReport.HomeVisited,
        Prilarix.Data.V3.TouTiao.AccountReport.IesChallengeClick,
        Prilarix.Data.V3.TouTiao.AccountReport.IesMusicClick,
        Prilarix.Data.V3.TouTiao.AccountReport.LocationClick,

        Prilarix.Data.V3.TouTiao.AccountReport.Shopping,
        Prilarix.Data.V3.TouTiao.AccountReport.CTR,
        Prilarix.Data.V3.TouTiao.AccountReport.CPC,
        Prilarix.Data.V3.TouTiao.AccountReport.CPM,
        Prilarix.Data.V3.TouTiao.AccountReport.ConvCost,
        Prilarix.Data.V3.TouTiao.AccountReport.ConvRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.ActiveCost,
        Prilarix.Data.V3.TouTiao.AccountReport.RegisterCost,
        Prilarix.Data.V3.TouTiao.AccountReport.RegisterRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.ShoppingCost,
        Prilarix.Data.V3.TouTiao.AccountReport.ShoppingRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.DeepConvRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.DeepConvCost,
        Prilarix.Data.V3.TouTiao.AccountReport.DownloadStartRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.DownloadStartCost,
        Prilarix.Data.V3.TouTiao.AccountReport.DownloadRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.DownloadCost,
        Prilarix.Data.V3.TouTiao.AccountReport.InstallCost,

        Prilarix.Data.V3.TouTiao.AccountReport.InstallRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.ActiveRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionConvert,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionDeepConvert,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionConvertCost,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionDeepConvertCost,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionNextDayOpenCost,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionNextDayOpenRatio,

        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatLogin30dCount,
        Prilarix.Data.V3.TouTiao.AccountReport.WechatLoginCount,

        Prilarix.Data.V3.TouTiao.AccountReport.LubanLivePayOrderStatCost,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLivePayOrderCount,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveClickProductCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveSlidecartClickCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveGiftAmount,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveGiftCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveShareCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveCommentCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LiveFansClubJoinCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveFollowCnt,
        Prilarix.Data.V3.TouTiao.AccountReport.LiveWatchOneMinuteCount,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveEnterCnt,

        Prilarix.Data.V3.TouTiao.AccountReport.LubanOrderRoi,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanOrderStatAmount,
        Prilarix.Data.V3.TouTiao.AccountReport.LubanOrderCnt,

        Prilarix.Data.V3.TouTiao.AccountReport.PoiAddressClick,
        Prilarix.Data.V3.TouTiao.AccountReport.PoiCollect,
        Prilarix.Data.V3.TouTiao.AccountReport.RedirectToShop,

        Prilarix.Data.V3.TouTiao.AccountReport.AttributionGamePay7dCount,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionGamePay7dCost,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionActivePay7dPerCount,
        Prilarix.Data.V3.TouTiao.AccountReport.GameAddictionCost,
        Prilarix.Data.V3.TouTiao.AccountReport.GameAddictionRation,
        Prilarix.Data.V3.TouTiao.AccountReport.ActivePayCost,
        Prilarix.Data.V3.TouTiao.AccountReport.ActivePayRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.LoanCompletionCost,
        Prilarix.Data.V3.TouTiao.AccountReport.LoanCompletionRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.PreLoanCreditCost,
        Prilarix.Data.V3.TouTiao.AccountReport.LoanCreditCost,
        Prilarix.Data.V3.TouTiao.AccountReport.LoanCreditRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.GamePayCost,
        Prilarix.Data.V3.TouTiao.AccountReport.GamePayCount,
        Prilarix.Data.V3.TouTiao.AccountReport.WechatLoginCost,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatLogin30dCost,


        Prilarix.Data.V3.TouTiao.AccountReport.WechatFirstPayCount,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatFirstPay30dCount,
        Prilarix.Data.V3.TouTiao.AccountReport.WechatFirstPayCost,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatFirstPay30dCost,
        Prilarix.Data.V3.TouTiao.AccountReport.WechatFirstPayRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatFirstPay30dRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.WechatPayAmount,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatPay30dAmount,
        Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatPay30dRoi,

        Prilarix.Data.V3.TouTiao.AccountReport.PhoneEffective,
        Prilarix.Data.V3.TouTiao.AccountReport.ValidPlayCost,
        Prilarix.Data.V3.TouTiao.AccountReport.ValidPlayRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.WifiPlayRatio,
        Prilarix.Data.V3.TouTiao.AccountReport.PlayOverRatio,

        Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeFormSubmit,
        Prilarix.Data.V3.TouTiao.AccountReport.CardShow,
       Prilarix.Data.V3.TouTiao.AccountReport.MessageAction,

        Prilarix.Data.V3.TouTiao.AccountReport.ClickLandingPage,
        Prilarix.Data.V3.TouTiao.AccountReport.ClickShopwindow,
        Prilarix.Data.V3.TouTiao.AccountReport.ClickWebsite,
        Prilarix.Data.V3.TouTiao.AccountReport.ClickDownload,
        Prilarix.Data.V3.TouTiao.AccountReport.ClickCallDy,

        Prilarix.Data.V3.TouTiao.AccountReport.LiveComponentClickCount,
        Prilarix.Data.V3.TouTiao.AccountReport.LiveComponentClickCost,
        Prilarix.Data.V3.TouTiao.AccountReport.LiveComponentClickRate,
        Prilarix.Data.V3.TouTiao.AccountReport.ApprovalCount,
        Prilarix.Data.V3.TouTiao.AccountReport.FirstRentalOrderCount,
        Prilarix.Data.V3.TouTiao.AccountReport.CommuteFirstPayCount,
        Prilarix.Data.V3.TouTiao.AccountReport.SubmitCertificationCount
    };
        #endregion
    }
}
