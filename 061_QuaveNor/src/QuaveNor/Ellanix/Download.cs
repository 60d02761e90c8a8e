/*
 * Wires three report downloads into ConfigEvents. Each builds a parent progress group with three
 * child groups (conversion, custom conversion and landing page) and starts all three together when
 * the parent starts. Stage_Data_Xiaolu_Datalink_Base fills each child with a five-step Progress
 * chain: submit a build request, poll until the report is generated, check the file path, download
 * the file to a local folder, then parse it as tab-separated text and save the mapped rows. Each
 * step hands its result to the next through its Tag: first the report id, then a {reportId,
 * filePath} array, then the local file path. GetRegion turns the province and city ids in region
 * rows into the codes stored on city-level records.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Model;
using ReportService;
using Secure.Logging;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace QuaveNor.Ellanix
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    using RegionBasic = QuaveNor.Region.BasicRegion; // the region table base class, under the name this file uses
    /// <summary>
    ///小鹿推广 meth : xiaolu
    /// </summary>
    public partial class Download
    {
        /// <summary>
        /// One service instance is created for the type and used by every BuildReport and
        /// GenerateReport call in every chain, including chains running concurrently from the same
        /// parent group.
        /// </summary>
        private static readonly ReportService2 reportService = new ReportService2();

        #region Init

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // Uses plain assignment, so a repeated Init replaces the three handlers rather than
            // adding them a second time.
            ConfigEvents.DownloadDatalinkReport = DownloadDatalinkReport;
            ConfigEvents.DownloadDatalinkPlanHourReport = DownloadDatalinkPlanHourReport;
            ConfigEvents.DownloadDatalinkPlanCityReport = DownloadDatalinkPlanCityReport;
        }


        #region 下载项目

        /// <summary>
        /// 下载数据链 - 数据报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadDatalinkReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            #region 转化
            // The title combines the platform description and account id so that parallel
            // downloads for different accounts can be told apart. The group starts with no
            // children, and the stage call below fills it.
            var cpGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载转化报告_日趋势", Array.Empty<IProgress>());
            // The stage call only builds the step chain and its callbacks. No request is sent
            // until the parent's StartRunFunction fires.
            Stage_Data_Xiaolu_Datalink_Conv(auth, down, cpGroup);
            #endregion

            #region 转化自定义
            var ccpGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载自定义转化报告_日趋势", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_ConvCustom(auth, down, ccpGroup);
            #endregion

            #region 落地页
            var lppGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载落地页数据_日趋势", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_LandingPage(auth, down, lppGroup);
            #endregion

            // The three child groups are attached before the start function is set, so the
            // parent's progress covers all of them.
            progressGroup.SetChild(cpGroup, ccpGroup, lppGroup);
            // RunAsync is called on each child without waiting, so the three downloads run side by
            // side and the lambda returns at once. The call order does not fix the order in which
            // they finish.
            progressGroup.StartRunFunction = parent =>
            {
                cpGroup.RunAsync();
                ccpGroup.RunAsync();
                lppGroup.RunAsync();
            };
        }

        /// <summary>
        /// 下载数据链 - 时段报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadDatalinkPlanHourReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            #region 转化
            // Same layout as the daily report, but each stage passes lType 5, which the base
            // method labels 时段 and which yields hour-keyed records.
            var dphpcGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载转化报告_日趋势_时段", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_PlanHour_Conv(auth, down, dphpcGroup);
            #endregion

            #region 转化自定义
            var dphpccGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载转化报告(自定义)_日趋势_时段", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_PlanHour_ConvCustom(auth, down, dphpccGroup);
            #endregion

            #region 落地页
            var dphplGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载落地页数据_日趋势_时段", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_PlanHour_LandingPage(auth, down, dphplGroup);
            #endregion

            progressGroup.SetChild(dphpcGroup, dphpccGroup, dphplGroup);
            progressGroup.StartRunFunction = parent =>
            {
                dphpcGroup.RunAsync();
                dphpccGroup.RunAsync();
                dphplGroup.RunAsync();
            };
        }

        /// <summary>
        /// 下载数据链 - 地区报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadDatalinkPlanCityReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            #region 转化
            // Same three-group layout again. These stages pass lType 24, which the base method
            // labels 地区, and their rows go through GetRegion.
            var dprpcGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载转化报告_日趋势_时段", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_PlanCity_Conv(auth, down, dprpcGroup);
            #endregion

            #region 转化自定义
            var dprpccGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载转化报告(自定义)_日趋势_时段", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_PlanCity_ConvCustom(auth, down, dprpccGroup);
            #endregion

            #region 落地页
            var dprplGroup = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}:下载落地页数据_日趋势_时段", Array.Empty<IProgress>());
            Stage_Data_Xiaolu_Datalink_PlanCity_LandingPage(auth, down, dprplGroup);
            #endregion

            progressGroup.SetChild(dprpcGroup, dprpccGroup, dprplGroup);
            progressGroup.StartRunFunction = parent =>
            {
                dprpcGroup.RunAsync();
                dprpccGroup.RunAsync();
                dprplGroup.RunAsync();
            };
        }
        #endregion

        #region task
        /// <summary>
        /// 数据链 - 转化报告 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_Conv(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 0, 12, down, progressGroup, head =>
            {
                // Called once per parsed row. Plat, AccountId and Device come from the auth and
                // request rather than the file, so every row of one download carries the same
                // device. Other values are read from the row by column header text.
                var r = new ConvReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    PlanId = (long)head["计划id"],
                    GroupId = (long)head["单元id"],
                    KeywordId = (long)head["关键词id"],
                    IdeaId = (long)head["创意id"],
                    Searchword = (string)head["搜索词"],
                    Conv = (int)head["转化量"],
                };
                // The mapped record is collected with the other rows and handed to
                // ConfigEvents.Conv through DataManager.SaveData.
                return r;
            }, ConfigEvents.Conv);
        }

        /// <summary>
        /// 数据链 - 转化报告(自定义) 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_ConvCustom(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 1, 12, down, progressGroup, head =>
            {
                // reportType 1 with lType 12. The four KfConv counters are cast to int while the
                // other counters are cast to long, so the row values must match these two widths.
                var r = new ConvCustomReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    PlanId = (long)head["计划id"],
                    GroupId = (long)head["单元id"],
                    KeywordId = (long)head["关键词id"],
                    IdeaId = (long)head["创意id"],
                    Searchword = (string)head["搜索词"],
                    Dialogue = (long)head["发起咨询"],
                    TotalDialogue = (long)head["总咨询量"],
                    Guest = (long)head["访客量"],
                    TotalGuest = (long)head["总访客量"],
                    Fleave = (long)head["访客留资量"],
                    TotalLeave = (long)head["总访客留资量"],
                    DeepConv = (long)head["深度转化量"],
                    InvalidConv = (long)head["无效转化量"],
                    KfConv1 = (int)head["客服首次回复时长30秒未回复数"],
                    KfConv2 = (int)head["客服首次回复时长1分钟未回复数"],
                    KfConv3 = (int)head["客服首次回复时长3分钟未回复数"],
                    KfConv4 = (int)head["客服回复时长5分钟未回复数"],
                };
                return r;
            }, ConfigEvents.ConvCustom);
        }


        /// <summary>
        /// 数据链 - 落地页 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_LandingPage(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 2, 12, down, progressGroup, head =>
            {
                // reportType 2 with lType 12. Every landing-page action counter is cast to int,
                // and the three 自定义字段 columns map to TConv1 to TConv3.
                var r = new LandingPageReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    PlanId = (long)head["计划id"],
                    GroupId = (long)head["单元id"],
                    KeywordId = (long)head["关键词id"],
                    IdeaId = (long)head["创意id"],
                    Searchword = (string)head["搜索词"],

                    ClickWx = (int)head["点击微信"],
                    ClickBtnWx = (int)head["点击微信(按钮)"],
                    CopyWx = (int)head["复制微信"],
                    OpenWx = (int)head["打开微信"],
                    ScanWx = (int)head["扫码微信"],
                    Submit = (int)head["提交表单"],
                    Phone = (int)head["咨询电话"],
                    Download = (int)head["下载按钮"],
                    Register = (int)head["注册"],
                    Login = (int)head["登录"],
                    DialogueZx = (int)head["发起咨询"],
                    Cart = (int)head["加入购物车"],
                    Order = (int)head["提交订单"],
                    Payment = (int)head["发起支付"],
                    Signup = (int)head["预约报名"],
                    Activity = (int)head["参与活动"],
                    TConv1 = (int)head["自定义字段1"],
                    TConv2 = (int)head["自定义字段2"],
                    TConv3 = (int)head["自定义字段3"],
                };
                return r;
            }, ConfigEvents.LandingPage);
        }


        /// <summary>
        /// 数据链 - 转化报告 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_PlanHour_Conv(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 0, 5, down, progressGroup, head =>
            {
                // The hourly row has no unit, keyword, creative or search-term columns. Its
                // identity is date, hour and plan id, with Hour read from the 小时 column.
                var r = new ConvPlanHourReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    Hour = (int)head["小时"],
                    PlanId = (long)head["计划id"],

                    Conv = (int)head["转化量"],
                };
                return r;
            }, ConfigEvents.ConvPlanHour);
        }

        /// <summary>
        /// 数据链 - 转化报告(自定义) 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_PlanHour_ConvCustom(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 1, 5, down, progressGroup, head =>
            {
                // Hourly custom conversion uses the same counter columns and casts as the daily
                // custom report, keyed by date, hour and plan only.
                var r = new ConvCustomPlanHourReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    Hour = (int)head["小时"],
                    PlanId = (long)head["计划id"],
                    Dialogue = (long)head["发起咨询"],
                    TotalDialogue = (long)head["总咨询量"],
                    Guest = (long)head["访客量"],
                    TotalGuest = (long)head["总访客量"],
                    Fleave = (long)head["访客留资量"],
                    TotalLeave = (long)head["总访客留资量"],
                    DeepConv = (long)head["深度转化量"],
                    InvalidConv = (long)head["无效转化量"],
                    KfConv1 = (int)head["客服首次回复时长30秒未回复数"],
                    KfConv2 = (int)head["客服首次回复时长1分钟未回复数"],
                    KfConv3 = (int)head["客服首次回复时长3分钟未回复数"],
                    KfConv4 = (int)head["客服回复时长5分钟未回复数"],
                };
                return r;
            }, ConfigEvents.ConvCustomPlanHour);
        }


        /// <summary>
        /// 数据链 - 落地页 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_PlanHour_LandingPage(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 2, 5, down, progressGroup, head =>
            {
                // Hourly landing-page rows repeat the daily landing-page counters, keyed by date,
                // hour and plan instead of down to search term.
                var r = new LandingPagePlanHourReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    Hour = (int)head["小时"],
                    PlanId = (long)head["计划id"],

                    ClickWx = (int)head["点击微信"],
                    ClickBtnWx = (int)head["点击微信(按钮)"],
                    CopyWx = (int)head["复制微信"],
                    OpenWx = (int)head["打开微信"],
                    ScanWx = (int)head["扫码微信"],
                    Submit = (int)head["提交表单"],
                    Phone = (int)head["咨询电话"],
                    Download = (int)head["下载按钮"],
                    Register = (int)head["注册"],
                    Login = (int)head["登录"],
                    DialogueZx = (int)head["发起咨询"],
                    Cart = (int)head["加入购物车"],
                    Order = (int)head["提交订单"],
                    Payment = (int)head["发起支付"],
                    Signup = (int)head["预约报名"],
                    Activity = (int)head["参与活动"],
                    TConv1 = (int)head["自定义字段1"],
                    TConv2 = (int)head["自定义字段2"],
                    TConv3 = (int)head["自定义字段3"],
                };
                return r;
            }, ConfigEvents.LandingPagePlanHour);
        }


        /// <summary>
        /// 数据链 - 转化报告 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_PlanCity_Conv(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 0, 24, down, progressGroup, head =>
            {
                // The raw province and city ids are mapped through the region table first, so Prov
                // and City store region codes, with 0 where a lookup finds nothing.
                var _region = GetRegion((int)head["省份"], (int)head["城市"]);
                var r = new ConvPlanCityReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    Prov = _region.Item1,
                    City = _region.Item2,
                    PlanId = (long)head["计划id"],
                    Conv = (int)head["转化量"],
                };
                return r;
            }, ConfigEvents.ConvPlanCity);
        }

        /// <summary>
        /// 数据链 - 转化报告(自定义) 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_PlanCity_ConvCustom(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 1, 24, down, progressGroup, head =>
            {
                // The region is mapped the same way as in the region conversion rows before the
                // custom counters are read.
                var _region = GetRegion((int)head["省份"], (int)head["城市"]);
                var r = new ConvCustomPlanCityReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    Prov = _region.Item1,
                    City = _region.Item2,
                    PlanId = (long)head["计划id"],
                    Dialogue = (long)head["发起咨询"],
                    TotalDialogue = (long)head["总咨询量"],
                    Guest = (long)head["访客量"],
                    TotalGuest = (long)head["总访客量"],
                    Fleave = (long)head["访客留资量"],
                    TotalLeave = (long)head["总访客留资量"],
                    DeepConv = (long)head["深度转化量"],
                    InvalidConv = (long)head["无效转化量"],
                    KfConv1 = (int)head["客服首次回复时长30秒未回复数"],
                    KfConv2 = (int)head["客服首次回复时长1分钟未回复数"],
                    KfConv3 = (int)head["客服首次回复时长3分钟未回复数"],
                    KfConv4 = (int)head["客服回复时长5分钟未回复数"],
                };
                return r;
            }, ConfigEvents.ConvCustomPlanCity);
        }


        /// <summary>
        /// 数据链 - 落地页 下载
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_PlanCity_LandingPage(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //获取报告,获取报告文件地址,下载报告文件,保存到数据库
            Stage_Data_Xiaolu_Datalink_Base(auth, 2, 24, down, progressGroup, head =>
            {
                // The region is mapped the same way before the landing-page counters are read.
                var _region = GetRegion((int)head["省份"], (int)head["城市"]);
                var r = new LandingPagePlanCityReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)head["日期"],
                    Prov = _region.Item1,
                    City = _region.Item2,
                    PlanId = (long)head["计划id"],

                    ClickWx = (int)head["点击微信"],
                    ClickBtnWx = (int)head["点击微信(按钮)"],
                    CopyWx = (int)head["复制微信"],
                    OpenWx = (int)head["打开微信"],
                    ScanWx = (int)head["扫码微信"],
                    Submit = (int)head["提交表单"],
                    Phone = (int)head["咨询电话"],
                    Download = (int)head["下载按钮"],
                    Register = (int)head["注册"],
                    Login = (int)head["登录"],
                    DialogueZx = (int)head["发起咨询"],
                    Cart = (int)head["加入购物车"],
                    Order = (int)head["提交订单"],
                    Payment = (int)head["发起支付"],
                    Signup = (int)head["预约报名"],
                    Activity = (int)head["参与活动"],
                    TConv1 = (int)head["自定义字段1"],
                    TConv2 = (int)head["自定义字段2"],
                    TConv3 = (int)head["自定义字段3"],
                };
                return r;
            }, ConfigEvents.LandingPagePlanCity);
        }
        #endregion task

        #region function
        /// <summary>
        /// 私有 - 转换地区ID
        /// </summary>
        /// <param name="provId"></param>
        /// <param name="cityId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static (int, int) GetRegion(int provId, int cityId)
        {
            // Both codes start at 0, and 0 is what stays for any part that no lookup fills.
            var _campaign_region = (0, 0);
            // A cityId of -1 sends the row down the province-only path. The city code is then
            // derived from the province name instead of an id.
            if (cityId == -1)
            {
                // The province is looked up by its id through ToRegion, with the platform argument
                // given as (EPlatform)(-1).
                var _campaign_region_city = RegionManager.ToRegion((EPlatform)(-1), provId);
                if (_campaign_region_city == null)
                {
                    // If the province is not found, the province code falls back to the QiTa entry
                    // of the platform's region table and the city stays 0.
                    _campaign_region.Item1 = RegionManager.GetRegion(EPlatform.XiaoLu4).QiTa.Code;
                }
                else
                {
                    _campaign_region.Item1 = _campaign_region_city.Code;
                    // The city is found by searching index 1 of the region table for the province
                    // name followed by 市市辖区. For example, a province named X yields the key X市市辖区.
                    // A missing item gives 0 through ?. and ??.
                    _campaign_region.Item2 = (RegionManager.GetRegion(EPlatform.XiaoLu4) as RegionBasic).GetItem((RegionManager.GetRegion(EPlatform.XiaoLu4) as RegionBasic).GetIndex(1, _campaign_region_city.Name + "市市辖区"))?.Code ?? 0;
                    // A found item whose code is -1 is stored as 0 instead, so callers see only 0
                    // for "no city".
                    if (_campaign_region.Item2 == -1)
                    {
                        _campaign_region.Item2 = 0;
                    }
                }
            }
            else
            {
                // When a city id is given, only the city is looked up, and the province is taken
                // from its Parent.
                var _campaign_region_city = RegionManager.ToRegion((EPlatform)(-1), cityId);
                _campaign_region.Item2 = _campaign_region_city?.Code ?? 0;
                // Worked cases: a city with code C and parent code P gives (P, C). A city with no
                // parent gives (C, C). A city that is not found gives (0, 0).
                _campaign_region.Item1 = _campaign_region_city?.Parent == null ? _campaign_region_city?.Code ?? 0 : _campaign_region_city.Parent.Code;
            }
            return _campaign_region;
        }
        #endregion

        #region base
        /// <summary>
        /// 基本下载
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="auth"></param>
        /// <param name="reportType"></param>
        /// <param name="lType"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        /// <param name="funcItem"></param>
        /// <param name="funcIn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Stage_Data_Xiaolu_Datalink_Base<T>(SDK.Auth auth, int reportType, int lType, DownReport down, ProgressGroup progressGroup, Func<CsvItems, T> funcItem, Func<SDK.Auth, T[], int> funcIn) where T : new()
        {
            // Only lType 5 and 24 get a label. Any other value, such as the 12 the daily stages
            // pass, leaves the prefix empty.
            var _type_str = string.Empty;
            switch (lType)
            {
                case 5:
                    _type_str = "时段";
                    break;
                case 24:
                    _type_str = "地区";
                    break;
            }
            string level = string.Empty;
            // level is used only in step titles and log text. For example, reportType 1 with lType
            // 5 gives 时段转化报告(自定义)_日趋势_. A reportType other than 0, 1 or 2 leaves level empty.
            switch (reportType)
            {
                case 0:
                    level = $"{_type_str}转化报告_日趋势_";
                    break;
                case 1:
                    level = $"{_type_str}转化报告(自定义)_日趋势_";
                    break;
                case 2:
                    level = $"{_type_str}落地页数据_日趋势_";
                    break;
            }
            //获取 报告
            var getFile = new Progress($"发送请求,获取报告", null);
            //获取 文件生成状态
            var fileStatus = new Progress($"接收请求,等待报告生成", null);
            //获取 文件下载地址 - 无写入事件
            var downFileUrl = new Progress($"获取文件下载地址", null);
            //获取 文件下载，并存储 - 无写入事件
            var downReport = new Progress($"下载{level}报告文件数据", null)
            {
                ValueType = ProgressValueType.Byte
            };
            //处理 写入数据库 - 无写入事件
            var saveData = new Progress($"写入{level}报告文件数据", null);
            // Each later step reads parent.Tag in the exact form the step before it stores: a
            // string id, then a string array, then a path. This chain order must match that
            // hand-off.
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(saveData);
            // All five steps are registered as children so the group can show each stage's text
            // and state.
            progressGroup.SetChild(getFile, fileStatus, downFileUrl, downReport, saveData);
            // Only the first step is started directly. The remaining steps are reached through the
            // SetNext chain.
            progressGroup.SetStartRunFunction(parent =>
            {
                getFile.Run();
            });

            #region getFile
            getFile.StartRunFunction = (progress, parent) =>
            {
                // With the data link not open, the step reports OK without sending anything. Every
                // later step repeats this check and also returns OK.
                if (DataLinkManager.IsOpenDataLink(auth) == false)
                {
                    return ProgressState.OK;
                }
                // Dates are cut to yyyy-MM-dd, so any time of day on StartDate or EndDate is
                // dropped. lType and reportType pass straight through as ltype and rtype.
                var _request = new Report.BuildReportRequest()
                {
                    accountId = auth.AccountId,
                    dtype = down.Device,
                    bdate = down.StartDate.Date.ToString("yyyy-MM-dd"),
                    edate = down.EndDate.Date.ToString("yyyy-MM-dd"),
                    plat = (int)auth.Plat,
                    ltype = lType,
                    rtype = reportType,
                };

                Result<Report.BuildReportResponse> _response = reportService.BuildReport(_request);
                // Any of these counts as failure: no response, a non-zero outer status, no body,
                // an empty report id, or a body status of 1 or -1. Other body statuses are
                // accepted here.
                if (_response == null || _response.status != 0 || _response.Body == null || string.IsNullOrEmpty(_response.Body.reportId) || _response.Body.status == 1 || _response.Body.status == -1)
                {
                    getFile.SetText($"提交失败或异常");
                    // On failure the step sets its text, marks itself Error, writes a log line
                    // with code -12 and returns Error, so no report id is stored.
                    getFile.SetComplete(ProgressState.Error);
                    //写入日志 2020323
                    progress.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", level + "报告发送请求失败");
                    return ProgressState.Error;
                }
                //临时存储报告ID
                progress.Tag = _response.Body.reportId;

                getFile.SetText($"提交成功");
                getFile.SetComplete(ProgressState.OK);
                return ProgressState.OK;
            };
            #endregion getFile

            #region fileStatus
            fileStatus.StartRunFunction = (progress, parent) =>
            {
                if (DataLinkManager.IsOpenDataLink(auth) == false)
                {
                    return ProgressState.OK;
                }
                //获取临时存储文件路径
                if (parent == null || parent.Tag == null)
                {
                    return ProgressState.Error;
                }

                var _reportId = (string)parent.Tag;
                int _size = 0;
                var _request = new Report.GenerateReportRequest()
                {
                    reportId = _reportId
                };
                // The initial value 3 only makes the loop body run at least once. The loop ends
                // only when the service reports a body status of 0.
                int _status = 3;
                while (_status != 0)
                {
                    fileStatus.SetValue(0);
                    // Polling waits one second per pass on the running thread, and the value is
                    // reset to 0 each time. There is no limit on the number of passes.
                    Thread.Sleep(1000);
                    //发送授权（不需要授权）
                    Result<Report.GenerateReportResponse> _response = reportService.GenerateReport(_request);
                    // A missing response, a non-zero outer status or a body status of 1 or -1
                    // stops polling with Error and logs the response as JSON. A null body alone is
                    // not treated as an error.
                    if (_response == null || _response.status != 0 || (_response.Body != null && (_response.Body.status == 1 || _response.Body.status == -1)))
                    {
                        fileStatus.SetText($"下载失败,平台请求报告失败");
                        fileStatus.SetComplete(ProgressState.Error);
                        LogHost.Logger.Error("下载失败，返回错误：" + MyJson.SerializeObject(_response));
                        //写入日志 2020323
                        progress.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", level + "报告下载失败，平台请求报告失败");
                        return ProgressState.Error;
                    }
                    if (_response.Body == null)
                    {
                        // With a null body, _status keeps its previous value and the loop retries
                        // after the next sleep.
                        continue;
                    }
                    _status = _response.Body.status;
                    // Tag is overwritten on every pass and holds {reportId, filePath} only when a
                    // path came back. The value from the last poll, the one with status 0, is what
                    // the next step sees.
                    progress.Tag = _response.Body.reportFilePath == null ? null : new string[] { _reportId, _response.Body.reportFilePath };
                    string _right = "";
                    // _size % 4 cycles the dot count through 0, 1, 2, 3 and back to 0, so the
                    // fifth poll (_size 4) shows no dots again.
                    for (int j = 0; j < _size % 4; j++)
                    {
                        _right += ".";
                    }
                    fileStatus.SetText($"等待平台生成报告{_right}");
                    _size++;
                }
                // Reached only after a poll returned body status 0.
                fileStatus.SetText($"成功，平台已生成操作报告");
                fileStatus.SetComplete(ProgressState.OK);
                return ProgressState.OK;
            };
            #endregion fileStatus

            #region downFileUrl
            downFileUrl.StartRunFunction = (progress, parent) =>
            {
                if (DataLinkManager.IsOpenDataLink(auth) == false)
                {
                    return ProgressState.OK;
                }
                //获取临时存储文件路径
                if (parent == null || parent.Tag == null)
                {
                    return ProgressState.Error;
                }

                // The array is {reportId, filePath} from the polling step. It is passed on
                // unchanged so the download step has both the id and the remote path.
                var _response_url = (string[])parent.Tag;
                progress.Tag = parent.Tag;
                // A status-0 reply with an empty path fails here with a log line. A null path
                // leaves the parent's Tag null, which is caught by the check above instead,
                // without a log.
                if (string.IsNullOrEmpty(_response_url[1]))
                {
                    downFileUrl.SetText($"未获取到文件");
                    downFileUrl.SetComplete(ProgressState.Error);
                    //写入日志 2020323
                    progress.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", level + "报告未获取到文件");
                    return ProgressState.Error;
                }
                downFileUrl.SetText($"成功,获取到文件名");
                downFileUrl.SetComplete(ProgressState.OK);
                return ProgressState.OK;
            };
            #endregion downFileUrl

            #region downReport
            downReport.StartRunFunction = (progress, parent) =>
            {
                if (DataLinkManager.IsOpenDataLink(auth) == false)
                {
                    return ProgressState.OK;
                }
                //获取临时存储文件路径
                if (parent == null || parent.Tag == null)
                {
                    return ProgressState.Error;
                }
                var _response_url = (string[])parent.Tag;
                // The local file goes under the configured download folder, in a subfolder named
                // by the report id, with reportType in the file name. Each report therefore
                // downloads into its own directory.
                var _path = System.IO.Path.Combine(Config.GetDownFilePath("小鹿报告"), _response_url[0], $"{nameof(T)}-{reportType}.txt");
                //临时存储文件路径
                progress.Tag = _path;
                // The file is fetched from the remote path as UTF-8 and written to _path. Because
                // downReport's ValueType is Byte, its progress is shown in bytes.
                var _state = MyRequest.GetDown(progress, _response_url[1], System.Text.Encoding.UTF8, _path);
                //如果非OK就写入日志 
                if (_state != ProgressState.OK)
                {
                    // A failed download is only logged here. The state GetDown returned is what
                    // completes and is returned from the step.
                    progress.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", level + $"报告下载失败");
                }
                downReport.SetComplete(_state);
                return _state;
            };
            #endregion

            #region progress
            saveData.StartRunFunction = (progress, parent) =>
            {
                if (DataLinkManager.IsOpenDataLink(auth) == false)
                {
                    return ProgressState.OK;
                }
                //获取临时存储文件路径
                if (parent == null || parent.Tag == null)
                {
                    // The parent's Tag must be the local path set by the download step.
                    return ProgressState.Error;
                }
                var _path = parent.Tag.ToString();
                progress.Tag = _path;

                // The file is read tab-separated as UTF-8, and funcItem maps each row. The mapping
                // lambdas above index rows by header text.
                var a = CsvManager.Read(_path, funcItem, System.Text.Encoding.UTF8, '\t', 0, true);
                // The mapped rows go to DataManager.SaveData together with the ConfigEvents
                // callback passed in as funcIn. A false result becomes an Error state below.
                var _state = DataManager.SaveData(auth, a, progress, funcIn, 5000);
                if (_state == false)
                {
                    //写入日志 2021117
                    progress.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), "-12", level + "报告写入数据库失败");
                }
                // The whole report-id folder is deleted asynchronously, whether the save succeeded
                // or failed. A failed save cannot be retried from the downloaded file.
                FileManager.AsynDeleteFile(Path.GetDirectoryName(_path));
                return _state ? ProgressState.OK : ProgressState.Error;
            };
            #endregion
        }
        #endregion base
        #endregion
    }
}
