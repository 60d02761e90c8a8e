/*
 * Finds report archives in a folder and files each under one of five fixed slots, turns label text
 * from report rows into integer codes, and builds typed report records from parsed CSV rows by
 * column header. It also relays edit and tag requests through static events. A handler must be
 * attached to the matching event before a static InsertSelect…Edit or DeleteTag call, or that call
 * just returns 0. The static constructor creates the shared instance once, before any static
 * member of the class is first used.
 */
namespace QuaveNor.Feed.Lanmenia
{
    using Prilarix.Common;
    using QuaveNor.Feed.Lanmenia.Model;
    using QuaveNor.Interface;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Returns a five-slot array of full paths: slot 0 asset, 1 auto_creative, 2 auto_idea, 3
        /// auto_creative_compose, 4 account. A slot with no matching zip stays null, so callers
        /// must check each slot. Only the top level of the folder is searched. If two archives map
        /// to the same slot, the one enumerated later overwrites the earlier one, and GetFiles
        /// promises no order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] GetReportFileNames(string dir)
        {
            string[] strArray = new string[5];
            foreach (FileInfo info in new DirectoryInfo(dir).GetFiles())
            {
                // The extension is lowercased first, so ".ZIP" and ".Zip" also count. Files with
                // any other extension are ignored.
                if (info.Extension.ToLower().Equals(".zip"))
                {
                    string str;
                    // The prefix stops at the last underscore. "asset_20xx.zip" yields "asset",
                    // and "asset_hourly_20xx.zip" yields "asset_hourly". A name without an
                    // underscore is kept whole and matches no kind.
                    int idx = info.Name.LastIndexOf('_');
                    string str2 = (idx < 0) ? info.Name : info.Name.Substring(0, idx);
                    // Lowercasing the prefix makes the match case-insensitive. Daily and hourly
                    // names share one slot, so a folder holding both keeps whichever file is seen
                    // last. Account has only the plain name here, so an "account_hourly_…" archive
                    // fills no slot.
                    switch ((str = str2.ToLower()))
                    {
                        case "asset":
                        case "asset_hourly":
                            strArray[0] = info.FullName;
                            break;

                        case "auto_creative":
                        case "auto_creative_hourly":
                            strArray[1] = info.FullName;
                            break;

                        case "auto_idea":
                        case "auto_idea_hourly":
                            strArray[2] = info.FullName;
                            break;

                        case "auto_creative_compose":
                        case "auto_creative_compose_hourly":
                            strArray[3] = info.FullName;
                            break;

                        case "account":
                            strArray[4] = info.FullName;
                            break;
                    }
                }
            }
            return strArray;
        }

        /// <summary>
        /// Maps an objective label to one of 1, 2, 4, 8, 16 or 32, or to -1 when no known label is
        /// present. The first test that matches wins, so the order of the checks decides the
        /// result. A null argument throws NullReferenceException on the first check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetObjectiveType(string aObjectiveTypeStr)
        {
            int num = -1;
            if (aObjectiveTypeStr.Contains("品牌待搜索"))
            {
                num = 1;
            }
            else if (aObjectiveTypeStr.IndexOf("店铺访客增长", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                num = 2;
            }
            else if (aObjectiveTypeStr.IndexOf("交易量最大化", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                num = 4;
            }
            else if (aObjectiveTypeStr.Contains("交易额最大化+目标投产比"))
            {
                num = 8;
            }
            else if (aObjectiveTypeStr.Contains("交易额最大化"))
            {
                num = 0x10;
            }
            else if (aObjectiveTypeStr.Contains("触达优质用户"))
            {
                num = 0x20;
            }
            return num;
        }

        /// <summary>
        /// Uses the same scheme for delivery mode: 1, 2, 4 or 8 from the first label found, and -1
        /// otherwise. A null argument throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDeliveryMode(string aDeliveryModeStr)
        {
            int num = -1;
            if (aDeliveryModeStr.Contains("匀速"))
            {
                num = 1;
            }
            else if (aDeliveryModeStr.Contains("加速推广"))
            {
                num = 2;
            }
            else if (aDeliveryModeStr.Contains("低价获取优质流量"))
            {
                num = 4;
            }
            else if (aDeliveryModeStr.Contains("追求利润"))
            {
                num = 8;
            }
            return num;
        }

        /// <summary>
        /// Maps a charge type to 1, 2 or 4, else -1. Contains compares ordinally and exactly, so
        /// each OCPC label matches only as written. The second one includes a space after the dash;
        /// any other spelling falls through to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetChargeType(string aChargeTypeStr)
        {
            int num = -1;
            // "OCPC" itself contains "CPC", so the extra test stops OCPC labels from counting as
            // plain CPC. "CPC" gives 1, while "OCPC—按点击成交" skips this branch and gives 2.
            if (aChargeTypeStr.Contains("CPC") && !aChargeTypeStr.Contains("OCPC"))
            {
                num = 1;
            }
            else if (aChargeTypeStr.Contains("OCPC—按点击成交"))
            {
                num = 2;
            }
            else if (aChargeTypeStr.Contains("OCPC— 按点击加购"))
            {
                num = 4;
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAdvIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadTemplateIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadFengwuReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomAnalysisReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomFlowCategoryReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomProductReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomAudienceAgeReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomAudienceCityReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomAudienceGenderReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomAudiencePlatformReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomAudienceProvinceReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Builds one paid-reward record from a CSV row. Each field is looked up by passing an
        /// array of header names to the row's indexer, and the result is cast straight to the
        /// field's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private OcpcPaidReport ToOcpcPaidReport(CsvItems head)
        {
            return new OcpcPaidReport { 
                Date = ToDate((string) head[new string[] { "报表生成的日期" }]),
                GroupId = (long) head[new string[] { "推广组ID" }],
                GroupName = (string) head[new string[] { "推广组名称" }],
                PlanId = (long) head[new string[] { "推广计划ID" }],
                PlanName = (string) head[new string[] { "推广计划名称" }],
                PaidDateRange = (string) head[new string[] { "付款日期范围" }],
                SevenDayConsume = (double) head[new string[] { "消耗（元）" }],
                SevenDayConversion = (int) head[new string[] { "7日转化量" }],
                SevenDayRatio = MyConvert.ToDouble(((string) head[new string[] { "7日投产比(成交额/消耗)" }]).Trim(new char[] { '%' }), 0.0),
                SevenDayCost = (double) head[new string[] { "7日平均转化成本(元)" }],
                PaidType = (string) head[new string[] { "付款类型" }],
                AcceptAmount = (double) head[new string[] { "用户可接收敏感词奖励(元)" }],
                PaidState = (string) head[new string[] { "付款状态" }],
                Amount = (double) head[new string[] { "此次付款奖励的金额(元)" }],
                PaidRate = MyConvert.ToDouble(((string) head[new string[] { "付款奖励占比" }]).Trim(new char[] { '%' }), 0.0),
                PaidReason = (string) head[new string[] { "付款理由" }]
            };
        }

        /// <summary>
        /// Passes the row, a delegate that sets this kind's key columns, and false to the generic
        /// ToAutoCreativeReport&lt;T&gt;. The daily mappers also set Date in their delegate; the
        /// hourly ones leave it unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoCreativeReport ToAutoCreativeReport(CsvItems head)
        {
            return this.ToAutoCreativeReport<AutoCreativeReport>(head, delegate (AutoCreativeReport report) {
                report.Date = ToDate((string) head[new string[] { "日期" }]);
                report.PlanId = (long) head[new string[] { "计划ID" }];
                report.GroupId = (long) head[new string[] { "推广组ID" }];
                // Creative and strategy IDs come from separate columns here. The idea mappers
                // below store the same creative-ID column as IdeaId instead.
                report.CreativeId = (long) head[new string[] { "创意ID" }];
                report.StrategyId = (long) head[new string[] { "策略编号" }];
            }, false);
        }

        /// <summary>
        /// Reads the same key columns as the daily creative mapper, minus the date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoCreativeHourReport ToAutoCreativeHourReport(CsvItems head)
        {
            return this.ToAutoCreativeReport<AutoCreativeHourReport>(head, delegate (AutoCreativeHourReport report) {
                report.PlanId = (long) head[new string[] { "计划ID" }];
                report.GroupId = (long) head[new string[] { "推广组ID" }];
                report.CreativeId = (long) head[new string[] { "创意ID" }];
                report.StrategyId = (long) head[new string[] { "策略编号" }];
            }, false);
        }

        /// <summary>
        /// The creative-ID header fills IdeaId on this record type, and no strategy number is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoIdeaReport ToAutoIdeaReport(CsvItems head)
        {
            return this.ToAutoCreativeReport<AutoIdeaReport>(head, delegate (AutoIdeaReport report) {
                report.Date = ToDate((string) head[new string[] { "日期" }]);
                report.PlanId = (long) head[new string[] { "计划ID" }];
                report.GroupId = (long) head[new string[] { "推广组ID" }];
                report.IdeaId = (long) head[new string[] { "创意ID" }];
            }, false);
        }

        /// <summary>
        /// Hourly counterpart of ToAutoIdeaReport, without the date column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoIdeaHourReport ToAutoIdeaHourReport(CsvItems head)
        {
            return this.ToAutoCreativeReport<AutoIdeaHourReport>(head, delegate (AutoIdeaHourReport report) {
                report.PlanId = (long) head[new string[] { "计划ID" }];
                report.GroupId = (long) head[new string[] { "推广组ID" }];
                report.IdeaId = (long) head[new string[] { "创意ID" }];
            }, false);
        }

        /// <summary>
        /// Component rows carry one more key than idea rows, so the component ID goes into
        /// CreativePositionId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoCreativeComposeReport ToAutoCreativeComposeReport(CsvItems head)
        {
            return this.ToAutoCreativeReport<AutoCreativeComposeReport>(head, delegate (AutoCreativeComposeReport report) {
                report.Date = ToDate((string) head[new string[] { "日期" }]);
                // The plan ID header here differs from the one the other creative mappers read, so
                // each mapper must keep its own header text.
                report.PlanId = (long) head[new string[] { "推广计划ID" }];
                report.GroupId = (long) head[new string[] { "推广组ID" }];
                report.IdeaId = (long) head[new string[] { "创意ID" }];
                report.CreativePositionId = (long) head[new string[] { "创意组件ID" }];
            }, false);
        }

        /// <summary>
        /// Account rows need no plan, group or creative keys. Only the date and the hour slot are
        /// added to the shared fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AccountHourReport ToAccountHourReport(CsvItems head)
        {
            return this.ToAutoCreativeReport<AccountHourReport>(head, delegate (AccountHourReport report) {
                report.Date = ToDate((string) head[new string[] { "日期" }]);
                // The hour slot is cast to int.
                report.HourId = (int) head[new string[] { "时段" }];
            }, false);
        }

        /// <summary>
        /// Add and remove forward to a static delegate field. Handlers therefore belong to the
        /// class, not to any one instance, and stay referenced until removed.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectGroupEditEvent
        {
            add { insertSelectGroupEditEvent += value; }
            remove { insertSelectGroupEditEvent -= value; }
        }

        public static event DataRoutedEventHandler<long> InsertSelectIdeaEditEvent
        {
            add { insertSelectIdeaEditEvent += value; }
            remove { insertSelectIdeaEditEvent -= value; }
        }

        public static event DataRoutedEventHandler<long> InsertSelectKeywordEditEvent
        {
            add { insertSelectKeywordEditEvent += value; }
            remove { insertSelectKeywordEditEvent -= value; }
        }

        public static event DataRoutedEventHandler<long> InsertSelectPlanEditEvent
        {
            add { insertSelectPlanEditEvent += value; }
            remove { insertSelectPlanEditEvent -= value; }
        }

        public static event DataRoutedEventHandler<long> InsertSelectComponentEditEvent
        {
            add { insertSelectComponentEditEvent += value; }
            remove { insertSelectComponentEditEvent -= value; }
        }

        /// <summary>
        /// Unlike the edit events, this handler takes the auth, the ids and a flag. It returns an
        /// int that DeleteTag hands back unchanged.
        /// </summary>
        public static event Func<Auth, long[], bool, int> DeleteTagEvent
        {
            add { deleteTagEvent += value; }
            remove { deleteTagEvent -= value; }
        }

        public static event DataRoutedEventHandler<long> InsertSelectProcedualIdeaEditEvent
        {
            add { insertSelectProcedualIdeaEditEvent += value; }
            remove { insertSelectProcedualIdeaEditEvent -= value; }
        }

        /// <summary>
        /// Runs once per application domain, before the first use of any static member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Download()
        {
            instance = new Download();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Download()
        {
        }

        /// <summary>
        /// Returns 0 when the ids are null or no handler is attached. With several handlers, each
        /// one runs in order and only the last one's return value comes back. A call with no ids
        /// passes an empty array rather than null, so the handler still runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertSelectGroupEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (insertSelectGroupEditEvent != null)
            {
                return insertSelectGroupEditEvent(auth, datas);
            }
            return 0;
        }

        /// <summary>
        /// Works like InsertSelectGroupEdit, but routes through the idea event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertSelectIdeaEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (insertSelectIdeaEditEvent != null)
            {
                return insertSelectIdeaEditEvent(auth, datas);
            }
            return 0;
        }

        /// <summary>
        /// Works like InsertSelectGroupEdit, but routes through the keyword event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertSelectKeywordEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (insertSelectKeywordEditEvent != null)
            {
                return insertSelectKeywordEditEvent(auth, datas);
            }
            return 0;
        }

        /// <summary>
        /// Works like InsertSelectGroupEdit, but routes through the plan event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertSelectPlanEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (insertSelectPlanEditEvent != null)
            {
                return insertSelectPlanEditEvent(auth, datas);
            }
            return 0;
        }

        /// <summary>
        /// Works like InsertSelectGroupEdit, but routes through the component event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertSelectComponentEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (insertSelectComponentEditEvent != null)
            {
                return insertSelectComponentEditEvent(auth, datas);
            }
            return 0;
        }

        /// <summary>
        /// Works like InsertSelectGroupEdit, but routes through its own event, separate from
        /// InsertSelectIdeaEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertSelectProcedualIdeaEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (insertSelectProcedualIdeaEditEvent != null)
            {
                return insertSelectProcedualIdeaEditEvent(auth, datas);
            }
            return 0;
        }

        /// <summary>
        /// There is no null test on datas, so a null array is passed to the handler as it is. The
        /// ids are not a params array, so callers must build it themselves. The result is 0 when no
        /// handler is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteTag(Auth auth, long[] datas, bool isDelLoc)
        {
            if (deleteTagEvent != null)
            {
                return deleteTagEvent(auth, datas, isDelLoc);
            }
            return 0;
        }
    }
}
