/*
 * Plans and dispatches report downloads for several advertising platforms. Account hands the
 * request to the IReport kept for the platform's numeric value. BuildDownReportGroup first asks
 * Check whether the platform offers the report type. It then reads the stored ReportIndex for the
 * account and type through DataManager, and FlashBack and FlashBackSplit cut the request down to
 * the days not yet stored plus a recent look-back window. Each remaining part is copied once per
 * device. RouDowmReport copies a group's downloads, makes a ProgressGroup for each and passes both
 * to the caller's action, while UpdateReportIndex writes the range and timestamps that
 * ReportIndex_Get later returns.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Baidu;
using QuaveNor.Model;
using QuaveNor.QH360;
using QuaveNor.Velsalix;
using QuaveNor.Sogou;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    /// <summary>
    /// 报表
    /// </summary>
    public partial class Report
    {
        /// <summary>
        /// 数据缓冲秒
        /// </summary>
        public static int BufferSeconds { get; set; } = 1800;

        /// <summary>
        /// 默认回溯天数
        /// </summary>
        public static int DefaultFlashBack { get; set; } = 3;

        #region DownCallbackEvent 下载回传事件对象


        /// <summary>
        /// 下载过程类型
        /// </summary>
        public enum DownProgressType
        {
            /// <summary>
            /// 请求下载报表
            /// </summary>
            getFile = 1,
            /// <summary>
            /// 获取报表状态
            /// </summary>
            getFileStatus = 2,
            /// <summary>
            /// 获取报表文件URL
            /// </summary>
            getFilePath = 3,
            /// <summary>
            /// 下载文件处理
            /// </summary>
            downFile = 4,
            /// <summary>
            /// 报表数据分析处理
            /// </summary>
            analysis = 5
        }
        /// <summary>
        /// 下载的状态
        /// </summary>
        public enum DownState
        {
            /// <summary>
            /// 未知
            /// </summary>
            none = 0,
            /// <summary>
            ///  成功
            /// </summary>
            success = 1,
            /// <summary>
            /// 进度中/未完成
            /// </summary>
            progress = 2,
            /// <summary>
            /// 失败
            /// </summary>
            fail = 3,
            /// <summary>
            /// 部分失败
            /// </summary>
            partfail = 4,
            /// <summary>
            /// 账户不存在
            /// </summary>
            accountNotExists = 5,
            /// <summary>
            /// 账号密码错误
            /// </summary>
            accountPwdErro = 6,
            /// <summary>
            /// 账号Token授权过期
            /// </summary>
            accountTokenErro = 7,
            /// <summary>
            /// 准备好开始下载
            /// </summary>
            ready = 8
        }

        /// <summary>
        /// 下载报表历史Item
        /// </summary>
        public class DownLoadReportItem
        {
            /// <summary>
            /// Backing fields, so the setters below can drop the time of day before the value is
            /// stored.
            /// </summary>
            private DateTime _startDate;
            private DateTime _endDate;
            /// <summary>
            /// 是否环比模式
            /// </summary>
            public bool isMomRatio { get; set; }= false;
            /// <summary>
            /// 平台账户ID
            /// </summary>
            public long accountId { get; set; } = 0;
            /// <summary>
            /// 重新同步前清除: the HuiChuan report screens (033 ReportControl, CreateReport) ask that the
            /// range's stored report indexes be reset before it is downloaded again.
            /// </summary>
            public bool isClear { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public DateTime startDate
            {
                set
                {
                    // Only the date part is kept, so 2021-03-05 14:30 is stored as 2021-03-05
                    // 00:00 and range comparisons work on whole days.
                    _startDate = value.Date;
                }
                get
                {
                    return _startDate;
                }
            }
            /// <summary>
            /// 下载截止日期
            /// </summary>
            public DateTime endDate
            {
                set
                {
                    // The end date is truncated the same way, so a range such as the 5th to the
                    // 7th covers those three calendar days whatever times were given.
                    _endDate = value.Date;
                }
                get
                {
                    return _endDate;
                }
            }
            /// <summary>
            /// 0全部 1PC 2 NC
            /// </summary>
            public int device { get; set; } = 0;
            /// <summary>
            /// 下载回调事件
            /// </summary>
            public DownloadCallbackEvent callEvent { get; set; } = null;
            /// <summary>
            /// 平台Id
            /// </summary>
            public int platId { get; set; } = 0;
            /// <summary>
            /// 返回参数设置
            /// </summary>
            internal Dictionary<string, long[]> Param { get; set; } = new Dictionary<string, long[]>();
            /// <summary>
            /// 是否为数据回溯模式
            /// </summary>
            internal bool isFlashBack { get; set; }
            /// <summary>
            /// 显示报表上限
            /// </summary>
            internal int lrptSize { get; set; }
            /// <summary>
            /// 流量用户ID
            /// </summary>
            internal string userid { get; set; }
            /// <summary>
            /// 下载分割最大天数
            /// </summary>
            internal int splitDays { get; set; } = -1;
            /// <summary>
            /// 获取设备兼容字符串
            /// </summary>
            internal string[] dtequals { get; set; }
            /// <summary>
            /// 数据对比天数
            /// </summary>
            internal int dcdays { get; set; } = 2;
            /// <summary>
            /// 获取流体搜索词报表数据类型
            /// </summary>
            internal string type { get; set; }
            /// <summary>
            /// 获取报表
            /// </summary>
            /// <returns></returns>
            public DownLoadReportItem Copy()
            {
                // Param and dtequals are assigned by reference, so the copy and the source share
                // the same dictionary and array and see each other's changes to their contents.
                return new DownLoadReportItem
                {
                    accountId = this.accountId,
                    callEvent = this.callEvent,
                    device = this.device,
                    endDate = this.endDate,
                    userid = this.userid,
                    splitDays = this.splitDays,
                    dtequals = this.dtequals,
                    platId = this.platId,
                    lrptSize = this.lrptSize,
                    startDate = this.startDate,
                    Param = this.Param,
                    isMomRatio=isMomRatio,
                    isFlashBack = isFlashBack
                };
            }
        }

        /// <summary>
        /// Callback signature for download progress: it receives the step, its state and an
        /// optional payload object, and returns an int to the caller.
        /// </summary>
        public delegate int DownloadCallbackEvent(DownProgressType dtype, DownState dstate, object dobj = null);


        #endregion

        #region MStatisBuild Build 构造实体参数
        /// <summary>
        /// Build 构造实体参数
        /// </summary>
        public class MStatisBuild
        {
            /// <summary>
            /// 是否返回环比模式
            /// </summary>
            public bool isMomRatio { get; set; } = false;
            /// <summary>
            /// 设备 0全部, 1PC，2移动
            /// </summary>
            public int device { get; set; } = 0;
            /// <summary>
            /// 开始日期
            /// </summary>
            public DateTime startTime { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public DateTime endTime { get; set; }
            /// <summary>
            /// 账户下的计划广告位合集
            /// </summary>
            public Dictionary<int, List<long>> Accounts { get; set; }
            /// <summary>
            /// 是否为数据回溯模式
            /// </summary>
            public bool isFlashBack { get; set; }
            /// <summary>
            /// 显示报表类型
            /// </summary>
            public List<EReportType> rType { get; set; }

        }
        #endregion

        /// <summary>
        /// 报表容器
        /// </summary>
        private static Interface.IReport[] PlatDic = new Interface.IReport[]
        {
            new Baidu.Report(),
            new QH360.Report(),
            new Sogou.Report(),
            new Velsalix.Report(),
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };

        #region 关于账户的报表

        /// <summary>
        /// 下载推广账户报表
        /// </summary>
        /// <param name="auth">账户认证</param>
        public static ReturnArray<AccountReport> Account(Auth auth, DownReport data)
        {
            // The numeric platform value indexes PlatDic directly; a null slot yields null through
            // ?., and a value of 12 or more throws IndexOutOfRangeException because the array has
            // twelve slots.
            return PlatDic[(int)auth.Plat]?.Account(auth, data);
        }
        #endregion

        #region 使用到的相关要素

        /// <summary>
        /// 返回年月数值,如202101
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static int ToYearMonth(DateTime? a)
        {
            // A missing date gives -1, so callers can tell "no date" apart from any real
            // year-month.
            if (!a.HasValue)
            {
                return -1;
            }
            // Year times 100 plus month, for example March 2021 gives 2021 * 100 + 3 = 202103.
            return a.Value.Year * 100 + a.Value.Month;
        }

        /// <summary>
        /// The day number of a date (DateTimeHelper.GetDay): the key by which DownReportGroup.Distinct
        /// tells its downloads apart.
        /// </summary>
        internal static int GetDate(DateTime a)
        {
            return DateTimeHelper.GetDay(a);
        }

        /// <summary>
        /// 返回日期数值
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static int ToDateInt(DateTime? a)
        {
            if (!a.HasValue)
            {
                return -1;
            }
            // The date is formatted to text and converted to an int by MyConvert.ToInt, with 0
            // passed as its second argument; a missing date gives -1.
            return MyConvert.ToInt(a.Value.ToString("<date-format>"), 0);
        }

        /// <summary>
        /// 下载报告项目
        /// </summary>
        /// <param name="down">下载</param>
        /// <param name="splitDays">分割的天数</param>
        /// <returns></returns>
        internal static IEnumerable<DownReport> SplitDate(DownReport down, int splitDays = 30)
        {
            // A null download yields an empty sequence.
            if (down == null)
                yield break;

            if (splitDays <= 0)
            {
                yield return down;
            }
            // date marks the first day of the window being built, while tempDate walks forward one
            // day at a time.
            DateTime date = down.StartDate;
            DateTime tempDate = down.StartDate;
            while (tempDate.Date <= down.EndDate.Date)
            {
                var days = (tempDate.Date - date.Date).TotalDays;
                // A window closes once it spans splitDays days, for example with 30 and a start of
                // Jan 1, days reaches 29 on Jan 30, so Jan 1 to Jan 30 is yielded.
                if (days >= splitDays - 1)
                {
                    var tempdown = down.Copy();
                    tempdown.StartDate = date;
                    tempdown.EndDate = tempDate;
                    yield return tempdown;
                    // The next window starts the day after this one ends.
                    date = tempDate.AddDays(1);
                }
                tempDate = tempDate.AddDays(1);
                if (tempDate.Date > down.EndDate.Date)
                    break;
            }
            // After the loop tempDate is one day past EndDate, so stepping back gives the last
            // requested day; if StartDate was after EndDate the loop never ran and total below is
            // -1.
            tempDate = tempDate.AddDays(-1);
            // Example: Jan 1 to Feb 10 split by 30 gives Jan 1 to Jan 30, then date is Jan 31 and
            // total is 10, so Jan 31 to Feb 10 follows; if the last full window ended exactly on
            // EndDate, total is -1 and no empty task is made.
            var total = (tempDate.Date - date.Date).TotalDays;
            // The days left after the last full window (one day or more) make the last task.
            if (total >= 0)
            {
                var lastdown = down.Copy();
                lastdown.StartDate = date;
                lastdown.EndDate = tempDate;
                yield return lastdown;
            }
        }
        #endregion

        #region 合并处理报表请求逻辑
        /// <summary>
        /// 构造下载报表对象
        /// </summary>
        /// <param name="auth">账户验证对象</param>
        /// <param name="down">下载对象</param>
        /// <param name="rType">报表类型</param>
        /// <param name="cIsWifiNc">是否环比下载</param>
        /// <returns></returns>
        internal static DownReportGroup BuildDownReportGroup(Auth auth, DownReport down, EReportType rType, bool cIsWifiNc)
        {
            // Check returns true for an unsupported platform and type pair; that case and a
            // reversed range both return a group with no downloads.
            if ((Check(auth.Plat, rType) || down.StartDate.Date > down.EndDate.Date))
            {
                return new DownReportGroup();
            }
            // Example: a request for Mar 8 to Mar 14 has a 6-day difference, so the start moves
            // back 1 + 6 = 7 days to Mar 1, and Mar 1 to Mar 7 comes before the requested week;
            // the caller's down object itself is changed.
            if (cIsWifiNc)
            {
                //向前多取一个同等周期用于环比对比
                down.StartDate = down.StartDate.AddDays(-1 - (int)(down.EndDate - down.StartDate).TotalDays);
            }

            // FlashBack changes the dates of the object it gets, so it works on this copy while
            // down keeps the possibly widened request for FlashBackSplit.
            var newdown = down.Copy();
            var group = new DownReportGroup();
            //拆分时间的下载队列
            List<DownReport> downs = new List<DownReport>();

            // The bounds start inverted so the first download compared in the loop below replaces
            // both of them.
            group.MinDate = DateTime.MaxValue;
            group.MaxDate = DateTime.MinValue;
            // The stored index for this account and report type says which range was already
            // downloaded and when it was last updated.
            var rptMode = DataManager.Methods.ReportIndex_Get(auth, (int)rType);
            if (rptMode != null)
            {
                group.CreateDate = rptMode.CreateTime;
                var flashbackday = Report.DefaultFlashBack;
                var nowTime = DateTime.Now;
                // An index updated within BufferSeconds (1800 seconds, half an hour, by default)
                // gets no look-back, so recent days are not fetched again so soon.
                if ((nowTime - rptMode.UpdateTime).TotalSeconds < Report.BufferSeconds)
                {
                    flashbackday = 0;
                }
                else
                if ((rptMode.UpdateTime.Date - rptMode.ReportEnd.Date).Days > Report.DefaultFlashBack || rptMode.UpdateTime.Date == nowTime.Date)
                {
                    // There is also no look-back when the index was updated more than
                    // DefaultFlashBack days after its ReportEnd, or earlier today; for example
                    // ReportEnd Mar 1 and update Mar 6 gives 5 > 3.
                    flashbackday = 0;
                }

                // FlashBack returns the parts of the request that fall outside the stored range,
                // with the last flashbackday days of that range included again.
                downs = FlashBack(newdown, rptMode.ReportStart, rptMode.ReportEnd, flashbackday);

                // The group bounds start from the stored range, so after the loop they cover both
                // the stored data and every new part.
                group.MinDate = rptMode.ReportStart;
                group.MaxDate = rptMode.ReportEnd;

                // FlashBackSplit may stretch a part, or add one, so that the last DefaultFlashBack
                // days before today are downloaded again.
                downs = FlashBackSplit(down, downs, rptMode);
            }
            else
            {
                // Without a stored index the whole request is a single part.
                downs.Add(newdown);
            }
            foreach (var item in downs)
            {
                if (item.StartDate < group.MinDate)
                {
                    group.MinDate = item.StartDate;
                }
                if (item.EndDate > group.MaxDate)
                {
                    group.MaxDate = item.EndDate;
                }
                // Platforms that use one report for both devices get a single Device 2 copy per
                // part; every other platform gets a Device 1 and a Device 2 copy, so two downloads
                // per date part.
                if (Report.IsWifiNc((int)auth.Plat))
                {
                    var downNc = item.Copy();
                    downNc.Device = 2;
                    group.DownReports.Add(downNc);
                }
                else
                {
                    var downwifi = item.Copy();
                    var downnc = item.Copy();
                    downwifi.Device = 1;
                    downnc.Device = 2;
                    group.DownReports.AddRange(new DownReport[] { downwifi, downnc });
                }
            }

            return group;
        }

        /// <summary>
        /// 更新报表索引
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="rType"></param>
        internal static int UpdateReportIndex(Auth auth, EReportType rType, DateTime sdate, DateTime edate, DateTime? createdate)
        {
            // One Now value is used for both timestamps, so a first write has equal CreateTime and
            // UpdateTime.
            DateTime nowDate = DateTime.Now;
            // A null createdate means no earlier index, so creation is stamped now; otherwise the
            // earlier creation time is kept, such as the one BuildDownReportGroup put in
            // group.CreateDate.
            return DataManager.Methods.ReportIndex_Add(auth, new ReportIndex
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = rType,
                ReportStart = sdate,
                ReportEnd = edate,
                CreateTime = createdate ?? nowDate,
                UpdateTime = nowDate
            });
        }

        /// <summary>
        /// 按下载组处理报表下载逻辑
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="dGroup"></param>
        /// <param name="rType"></param>
        /// <param name="action">分割报表处理逻辑</param>
        /// <returns></returns>
        internal static List<IProgress> RouDowmReport(Auth auth, DownReportGroup dGroup, EReportType rType, Action<Auth, DownReport, ProgressGroup> action)
        {
            // The group overload forwards the group's download list.
            return RouDowmReport(auth, dGroup.DownReports, rType, action);
        }
        /// <summary>
        /// 按下载组处理报表下载逻辑
        /// </summary>
        /// <param name="auth">账户验证</param>
        /// <param name="list">下载对象</param>
        /// <param name="rType">获取报表类型</param>
        /// <param name="action">分割报表处理逻辑</param>
        /// <returns></returns>
        internal static List<IProgress> RouDowmReport(Auth auth, List<DownReport> list, EReportType rType, Action<Auth, DownReport, ProgressGroup> action)
        {
            List<IProgress> iprogressList = new List<IProgress>();
            try
            {
                // A null list gives an empty result; an exception in the loop is caught and logged
                // with the list as JSON, and the progress groups made so far are still returned.
                if (list == null)
                {
                    return new List<IProgress>();
                }
                // The items are copied, so the action can change them without altering the
                // caller's list.
                List<DownReport> newdowns = _CopyList(list);

                foreach (var dnewItem in newdowns)
                {
                    // The progress name holds the platform, account, report type, and "PC" for
                    // Device 1 or "Mobile" for any other device value.
                    ProgressGroup progress2 = new ProgressGroup(string.Format("账户{0}账户{1}{2}报表{3}", auth.Plat.ToDesc(), auth.AccountId, rType.ToDesc(),
                        dnewItem.Device == 1 ? "PC" : "Mobile"));
                    if(rType == EReportType.Account)
                    {
                        // Account reports get the custom progress level.
                        progress2.SetLevel(ProgressLevel.custom);
                    }
                    iprogressList.Add(progress2);
                    // The progress group is added to the result before the action runs, so it is
                    // returned even if the action throws.
                    if (action != null)
                    {
                        action(auth, dnewItem, progress2);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(Prilarix.Common.MyJson.SerializeObject(list, ""), ex);
            }

            return iprogressList;
        }

        #endregion

        #region 私有处理函数

        /// <summary>
        /// 将下载对象进行回溯对比数据并返回拆分好的集合
        /// </summary>
        /// <param name="a"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="flashback"></param>
        /// <returns></returns>
        private static List<DownReport> FlashBack(DownReport a, DateTime? startTime, DateTime? endTime, int flashback)
        {
            // Without both stored bounds nothing can be cut away, so the whole request is one
            // part.
            if (endTime == null || startTime == null)
            {
                return new List<DownReport>() { a };
            }

            var allFlashback = false;//是否全回溯处理
            DateTime yesterday, nowTime = DateTime.Now, limitBackTime;
            // yesterday is where a request ending today is cut before splitting.
            yesterday = nowTime.Date.AddDays(-1);

            var list = new List<DownReport>();
            //是否拆分昨天
            if (a.EndDate.Date == nowTime.Date)
            {
                // A request ending today is cut to yesterday for the split below, and today is
                // restored at the end.
                a.EndDate = yesterday;
                allFlashback = true;
            }
            // The limit is the stored end minus the look-back days, for example stored end Mar 10
            // with flashback 3 gives Mar 7.
            limitBackTime = endTime.Value.AddDays(0 - flashback);
            var limit = limitBackTime;
            if (startTime != null && startTime > limit)
            {
                // When the stored range begins after the limit, its start moves to the stored end,
                // so the leading part below reaches up to the day before the stored end and most
                // of the stored range is fetched again.
                startTime = endTime;
            }
            if (startTime != null && startTime <= limit)
            {
                if (endTime >= a.StartDate)
                {
                    // When the stored end is on or after the request start, it is pulled back to
                    // the limit. Example: stored Mar 1 to Mar 10, flashback 3, and a request for
                    // Feb 20 to Mar 15 give the parts Feb 20 to Feb 28 and Mar 7 to Mar 15.
                    endTime = limit;
                }
            }

            // When the request begins before the stored range, the leading part ends the day
            // before it. The trailing part starts on endTime itself, so that boundary day is
            // fetched again.
            if (a.StartDate < startTime)
            {
                var c1 = a.Copy();
                c1.EndDate = startTime.Value.AddDays(-1);
                list.Add(c1);

                if (a.EndDate > endTime)
                {
                    var c2 = a.Copy();
                    c2.StartDate = endTime.Value;
                    list.Add(c2);
                }
            }
            else
            {
                // Only a trailing part is possible here; a request that lies inside the stored
                // range and ends by endTime gives an empty list.
                if (a.EndDate > endTime)
                {
                    var c2 = a.Copy();
                    c2.StartDate = endTime.Value;
                    list.Add(c2);
                }

            }
            // A part that ends yesterday is stretched back to today; when the last part in the
            // list does not end yesterday, a separate part covering only today is added.
            if (allFlashback)
            {
                var enable = false;
                foreach (var c1 in list)
                {
                    if (enable = c1.EndDate.Date == yesterday)
                    {
                        c1.EndDate = nowTime.Date;
                    }
                }
                if (!enable)
                {
                    var c2 = a.Copy();
                    c2.StartDate = nowTime.Date;
                    c2.EndDate = nowTime.Date;
                    list.Add(c2);
                }
            }

            return list;
        }

        /// <summary>
        /// 将下载对象进行最近回溯天数数据拆分
        /// </summary>
        /// <param name="a">原下载对象</param>
        /// <param name="b">已拆分的下载集合</param>
        /// <param name="c">报表索引</param>
        /// <returns></returns>
        private static List<DownReport> FlashBackSplit(DownReport a, List<DownReport> b, ReportIndex c)
        {
            // endDate2 is today minus DefaultFlashBack (3 days by default), and endDate1 is
            // yesterday.
            DateTime endDate = DateTime.Now, endDate2 = endDate.Date.AddDays(0 - DefaultFlashBack);

            var endDate1 = endDate.Date.AddDays(-1);
            // Without an index, or when the stored end is older than endDate2, the parts are
            // returned unchanged.
            if (c == null || (c.ReportEnd.Date < endDate2.Date))
                return b;

            // The window never ends after the stored end, so it only re-fetches days that were
            // stored.
            if (c.ReportEnd.Date < endDate1)
            {
                endDate1 = c.ReportEnd.Date;
            }

            // An index already updated today needs no re-fetch of recent days.
            if (c.UpdateTime.Date != endDate.Date)
            {
                if (b != null && b.Count > 0)
                {
                    // Parts are taken in start order. The first part that starts on or after
                    // endDate2 has its start pulled back to it, or the first that ends on or
                    // before endDate1 has its end stretched to it, and the loop stops there.
                    // Example: today Mar 15 gives Mar 12 and Mar 14, so a part Mar 13 to Mar 15
                    // becomes Mar 12 to Mar 15.
                    var ndownitem = b.OrderBy(ditem => ditem.StartDate).ToList();
                    bool ifacthit = false;
                    foreach (var ditem in ndownitem)
                    {
                        if (ditem.StartDate.Date >= endDate2.Date)
                        {
                            ditem.StartDate = endDate2.Date;
                            ifacthit = true;
                        }
                        if (ditem.EndDate.Date <= endDate1.Date)
                        {
                            ditem.EndDate = endDate1.Date;
                            ifacthit = true;
                        }

                        if (ifacthit)
                            break;
                    }

                    return ndownitem;
                }
                else
                {
                    // When nothing is left to download, one part covering the recent window is
                    // made, for example Mar 12 to Mar 14.
                    var newitem = a.Copy();
                    newitem.StartDate = endDate2.Date;
                    newitem.EndDate = endDate1.Date;

                    return new List<DownReport>() { newitem };
                }

            }

            return b;
        }

        /// <summary>
        /// 判断是否为WIFI或NC平台,使用了互为兼容的报表
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static bool IsWifiNc(int a)
        {
            // Platforms returning true use one report for both devices, so BuildDownReportGroup
            // makes only a Device 2 download for them.
            switch (a)
            {
                case (int)EPlatform.HC:
                case (int)EPlatform.SM:
                case (int)EPlatform.BD_Feed:
                case (int)EPlatform.KS:
                case (int)EPlatform.TT:
                case (int)EPlatform.GDT:
                // QianChuan's reports are Ocean Engine reports as Toutiao's (TT): one report for both devices.
                case (int)EPlatform.Qianchuan:
                    {
                        return true;
                    }
                default:
                    return false;
            }
        }
        /// <summary>
        /// 拷贝列表集
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static List<DownReport> _CopyList(List<DownReport> a)
        {
            // A null list gives an empty list; otherwise every item is copied, so the result
            // shares no DownReport objects with the input.
            List<DownReport> dResult = new List<DownReport>();
            if (a == null)
            {
                return dResult;
            }
            foreach (var item in a)
            {
                dResult.Add(item.Copy());
            }
            return dResult;
        }

        #endregion

        #region 共用逻辑方法
        /// <summary>
        /// 是否有固化报表或粒度报表
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static bool IsAtLevelReport(int a)
        {
            // The values 0 to 3 count as having such reports; any other value does not.
            switch (a)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return true;
                default: return false;
            }
        }
        #endregion
        #region 报表权限检测
        /// <summary>
        /// 返回平台支持的报表类型
        /// </summary>
        private static Dictionary<EPlatform, HashSet<EReportType>> dicPlatRptType = new Dictionary<EPlatform, HashSet<EReportType>>()
        {
            {
                EPlatform.BD_KeyWord,new HashSet<EReportType>()
                {
                    EReportType.Account,EReportType.Plan,EReportType.Group,
                  EReportType.Idea ,EReportType.Keyword,
                  EReportType.Searchword, EReportType.Datalink,
                  EReportType.AccountRegion,EReportType.PlanRegion,
                EReportType.AccountHour,EReportType.PlanHour}
            }
            ,
            {
                EPlatform.QH360,new HashSet<EReportType>(new EReportType[]{
                     EReportType.Account,EReportType.Plan,EReportType.Group,
                  EReportType.Idea ,EReportType.Keyword,
                  EReportType.Searchword, EReportType.Datalink,
                  EReportType.AccountRegion,EReportType.PlanRegion,EReportType.GroupRegion,
                EReportType.AccountHour,EReportType.PlanHour
                })
            },
            {
                EPlatform.SG,new HashSet<EReportType>(new EReportType[]{
                 EReportType.Account,EReportType.Plan,EReportType.Group,
                  EReportType.Idea ,EReportType.Keyword,
                  EReportType.Searchword, EReportType.Datalink,
                  EReportType.AccountRegion,EReportType.PlanRegion,
                EReportType.AccountHour,EReportType.PlanHour
                })
            },
            {
                 EPlatform.KS,new HashSet<EReportType>(new EReportType[]{
                    EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea,
                    EReportType.OcpcPaid,EReportType.OcpcPayCost
                   })
            },
            {
                 EPlatform.SM,new HashSet<EReportType>(new EReportType[]{
                    EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea,
                   EReportType.Keyword,EReportType.Searchword,
                  EReportType.Datalink,
                  EReportType.AccountRegion,EReportType.PlanRegion,
                EReportType.AccountHour,EReportType.PlanHour
                   })
            },
             {
                 EPlatform.TT,new HashSet<EReportType>(new EReportType[]{
                    EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea,EReportType.AdvProgramIdea,
                    // The region reports whose downloads Toutiao.Download builds (the 065 region screen asks them).
                    EReportType.AccountRegion,EReportType.PlanRegion,
                    // Its province region and live-room reports (MyDownload's Toutiao branch; the 065 region and live-room screens).
                    EReportType.AccountProvRegion,EReportType.PlanProvRegion,EReportType.GroupProvRegion,
                    EReportType.LiveRoomAnalysis,EReportType.LiveRoomFlowCategory
                   })
            },
            {
                EPlatform.GDT,new HashSet<EReportType>(
                   new EReportType[]{
                       EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea
                   }
                    )
            },
            {
                EPlatform.BD_Feed,new HashSet<EReportType>(
                   new EReportType[]{
                       EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea
                   }
                    )
            },
            // The report kinds whose downloads MyDownload builds for HuiChuan (its Lanmenia Download's reports,
            // with the OCPC reports of MyDownload's HuiChuan branch) and for QianChuan (its Download's reports).
            {
                EPlatform.HC,new HashSet<EReportType>(new EReportType[]{
                    EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea,
                    EReportType.OcpcPaid,EReportType.OcpcPayCost
                   })
            },
            {
                EPlatform.Qianchuan,new HashSet<EReportType>(new EReportType[]{
                    EReportType.Account,EReportType.Plan,EReportType.Group,EReportType.Idea
                   })
            }
        };
        /// <summary>
        ///  检测平台是否不支持该报表,true代表不支持
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        internal static bool Check(EPlatform a, EReportType b)
        {
            // True when the platform has no entry in the table or its set lacks the type, for
            // example GDT with Keyword returns true.
            return !dicPlatRptType.TryGetValue(a, out var d) || !d.Contains(b);
        }
        #endregion

        /// <summary>
        /// 数据库执行语句及参数
        /// </summary>
        internal class SqlItem
        {
            /// <summary>
            /// 执行语句
            /// </summary>
            internal string Sql { get; set; }
            /// <summary>
            /// 参数集合
            /// </summary>
            internal List<Parameter> Parameters { get; set; }
        }
    }
}
