/*
 * Builds spreadsheet-style export rows (MImport) from stored plan and creative rows, turning raw
 * codes, JSON columns and ids into display text. PlanRead copies landing page, app, conversion,
 * targeting, budget, date and schedule fields onto one MImport, resolving names through
 * DataHelper, HCDataHelper and RegionsManager. GetGroupTargetUrl joins the extra landing URLs of a
 * plan into one separated string. Both ListeningSiteAdd overloads create each row in the same
 * order: account fields, then GetCreativity on the plan row, then PlanRead on the row passed as
 * creativitySiteResult, then the creative-specific reader, and finally append the row to the
 * caller's list.
 */
using Account = QuaveNor.Feed.Lanmenia.Account;
using EGender = QuaveNor.Feed.Lanmenia.EGender;
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Helpers;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using Prilarix.SDKV3;
using Prilarix.SDKV3.Huichuan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms.VisualStyles;
using DataTable = System.Data.DataTable;

namespace Prilarix.HuiChuan.Client.Common
{
    //这个类的作用是用于将计划，创意，关键词等等的数据添加到测试的导出栏里面
    public partial class ExportHelper
    {
        /// <summary>
        /// 将创意数据转换投放计划对象
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="planSiteResult">计划数据</param>
        /// <param name="result">导出计划数据</param>
        private static void PlanRead(long accountId, DataReaderItem planSiteResult, MImport result)
        {
            // Each value is pulled from the row by its PlanEditor or PlanEditorObjective column
            // key and cast directly, so the column must already hold the cast type.
            result.PlanName = (string)planSiteResult[PlanEditor.PlanName];



            // The stored optimisation target and delivery mode are integer codes; GetOptTarget and
            // GetVDelivery turn them into the text written to the export.
            int OptTarget = (int)planSiteResult[PlanEditor.OptTarget];
            result.OptTarget = GetOptTarget(OptTarget);


            int Delivery = (int)planSiteResult[PlanEditor.Delivery];
            result.VDelivery = GetVDelivery(Delivery);

            // Only a positive SiteId counts as a hosted landing page, whose URL is resolved by
            // HCDataHelper.GetDirectUrl; a null, zero or negative id falls back to the plain
            // TargetUrl column with the other LandingType label.
            var lpId = (long?)planSiteResult[PlanEditorObjective.SiteId];
            if (lpId.HasValue && lpId > 0)
            {
                result.LandingType = Global.Instance.GetValue(48858);
                result.LandingUrl = HCDataHelper.Instance.GetDirectUrl(accountId, lpId.Value);
            }
            else
            {
                result.LandingType = Global.Instance.GetValue(216914);//本地路径
                result.LandingUrl = (string)planSiteResult[PlanEditorObjective.TargetUrl];
            }
            // GroupTargetUrl holds a JSON list of UrlType entries, each carrying either a siteId
            // or a targetUrl.
            var GroupTargetUrl = (string)planSiteResult[PlanEditorObjective.GroupTargetUrl];

            // With no stored group list, a plain-URL landing page and a non-empty URL, a
            // one-element list holding that URL is serialized. Because the block below needs more
            // than one entry, this synthesized list never sets result.GroupTargetUrl.
            if (GroupTargetUrl == "" && Global.Instance.GetValue(216914).Equals(result.LandingType) && result.LandingUrl != "")
            {
                GroupTargetUrl = MyJson.SerializeObjectIgnoreNull(new List<UrlType>()
                                                {
                                                    new UrlType
                                                    {
                                                        targetUrl = result.LandingUrl
                                                    }
                                                }, "");

            }




            if (!string.IsNullOrEmpty(GroupTargetUrl))
            {
                var targetUrls = MyJson.Deserialize<List<UrlType>>(GroupTargetUrl);
                if (targetUrls != null)
                {
                    // A single entry is skipped because GetGroupTargetUrl drops the entry matching
                    // the main landing page, which would leave nothing. Example: two entries, one
                    // equal to TargetUrl, export only the other.
                    if (targetUrls.Count > 1)
                    {
                        result.GroupTargetUrl = GetGroupTargetUrl(accountId, lpId, (string)planSiteResult[PlanEditorObjective.TargetUrl], targetUrls, "");
                    }
                }
            }

            var SchemeUrl = (string)planSiteResult[PlanEditorObjective.SchemeUrl];
            result.SchemeUrl = SchemeUrl;
            // The Type column is parsed from a string, with 0 on failure, so an unparsable value
            // matches neither app branch and leaves all app fields empty.
            var type = MyConvert.ToInt((string)planSiteResult[PlanEditor.Type], 0);

            if (type == 4)
            {
                var lpId2 = (long?)planSiteResult[PlanEditorObjective.PackageKey];
                var androidApp = (string)planSiteResult[PlanEditorObjective.AppName];
                // A positive PackageKey means an existing app record is referenced, so only its
                // name is written; otherwise the download URL, logo, package, version, developer,
                // privacy, permission and update time are copied one by one.
                if (lpId2.HasValue && lpId2 > 0)
                {
                    result.SelectAndroid = androidApp;
                }
                else
                {
                    result.AndroidUrl = (string)planSiteResult[PlanEditorObjective.DownloadUrl];

                    result.AppLogo = (string)planSiteResult[PlanEditorObjective.AppLogo];
                    result.AndroidePackageName = (string)planSiteResult[MaterialAndroidApp.PackageName];
                    result.Version = (string)planSiteResult[PlanEditorObjective.VersionName];
                    result.Developer = (string)planSiteResult[PlanEditorObjective.Developer];
                    result.Privacy = (string)planSiteResult[PlanEditorObjective.Privacy];
                    result.Permission = (string)planSiteResult[PlanEditorObjective.Permission];
                    // The update time is converted to text, cut to its first ten characters, and
                    // every occurrence of the GetValue(163544) string is removed.
                    var updateTime = GetAppTime((string)planSiteResult[PlanEditorObjective.AppUpdateTime]).ToString();
                    result.UpdateTime = updateTime.Substring(0, 10).Replace(Global.Instance.GetValue(163544), "");
                }
                // The app name is written in both branches, alongside SelectAndroid when a package
                // is referenced.
                result.AndroidAppName = androidApp;
            }
            else if (type == 2)
            {
                result.IOSName = (string)planSiteResult[PlanEditorObjective.AppKey];
            }
            var pause = (int)planSiteResult[PlanEditor.Pause];

            // Only a Pause value of 1 gives the GetValue(28828) text; every other value gives
            // GetValue(29768).
            result.PlanPause = pause == 1 ? Global.Instance.GetValue(28828) : Global.Instance.GetValue(29768);


            // The account check picks between two conversion models: when true, conversion data
            // comes from the ConvertInfoType JSON plus the CPC bid; otherwise it comes from the
            // ConvertType and AdConvertId columns plus the charge type.
            if (AppConfig.GetAccountWhiteListNew(accountId))//是否是2.0的
            {
                var convertInfo =
                   MyJson.Deserialize<ConvertInfoType>(
                       (string)planSiteResult[PlanEditor.ConvertInfoType]);

                result.PlanCpcBid = (string)planSiteResult[PlanEditor.CpcBid];



                // The converter name is looked up only for a non-null, non-zero ConvertId;
                // otherwise ConverterName stays unset.
                if (convertInfo != null)
                {
                    if (convertInfo.ConvertId != null && convertInfo.ConvertId != 0)
                    {
                        result.ConverterName = DataHelper.Instance.GetConvertName(accountId, (long)convertInfo.ConvertId);
                    }
                }
                // Each chain entry adds to three outputs: target names, first-level bid text and
                // deep bid text. Every bid fragment is a value followed by the GetValue(8942) text
                // and a delivery-type description, which is empty when DeliveryType is null.
                if (convertInfo != null && convertInfo.ConvertChainTypes != null)
                {
                    var targets = new List<string>();
                    var bidStarte = new StringBuilder();
                    var deepBidStarte = new StringBuilder();
                    for (var index = 0; index < convertInfo.ConvertChainTypes.Length; index++)
                    {
                        var item = convertInfo.ConvertChainTypes[index];
                        var suoyinci = DataHelper.Instance.GetConvertTypeNameNick(accountId, item.ConvertType ?? 0);
                        var t = item.DeliveryType != null ? ((EDelivery)item.DeliveryType).ToDesc() : "";

                        var roi = MyConvert.ToDouble(item.RoiTarget, 0d);
                        var cvr = MyConvert.ToDouble(item.CvrRatio, 0d);
                        // With neither ROI nor CVR set, the first entry's TCpa goes to the
                        // first-level text and later entries go to the deep text. Example: two
                        // such entries add both names to targets, entry 0 to BidStarte and entry 1
                        // to DeepBidStarte.
                        if (roi == 0 && cvr == 0)
                        {
                            if (index == 0)
                            {
                                bidStarte.Append(item.TCpa + Global.Instance.GetValue(8942) + t);
                            }
                            else
                            {
                                deepBidStarte.Append(item.TCpa + Global.Instance.GetValue(8942) + t);
                            }
                            targets.Add(suoyinci);
                        }
                        else if (roi != 0)
                        {
                            // When ROI is non-zero this branch wins even if CVR is also set. Its
                            // bid fragments use the ROI delivery type, not DeliveryType.
                            var r = item.RoiDeliveryType != null ? ((EDelivery)item.RoiDeliveryType).ToDesc() : "";

                            // With both a TCpa and a type name, TCpa becomes the first-level bid
                            // and the ROI target the deep bid; with no TCpa, the ROI target
                            // becomes the first-level bid instead.
                            if (
                                !string.IsNullOrEmpty(item.TCpa)
                                && !string.IsNullOrEmpty(suoyinci))
                            {
                                targets.Add(suoyinci);
                                bidStarte.Append(item.TCpa + Global.Instance.GetValue(8942) + t);
                                deepBidStarte.Append(
                                    item.RoiTarget + Global.Instance.GetValue(8942) + r);
                            }


                            if (string.IsNullOrEmpty(item.TCpa))
                            {
                                bidStarte.Append(item.RoiTarget + Global.Instance.GetValue(8942) + r);
                            }

                            // The GetValue(48552) label is added for every ROI entry, even when
                            // neither bid fragment above was written.
                            targets.Add(Global.Instance.GetValue(48552));
                        }
                        else if (cvr != 0 && !string.IsNullOrEmpty(suoyinci))
                        {
                            // A CVR entry is used only when its type name is non-empty; the name
                            // gets the GetValue(44312) suffix, and the bid goes to first-level or
                            // deep text by index, as in the first branch.
                            targets.Add(suoyinci + Global.Instance.GetValue(44312));
                            if (index == 0)
                            {
                                bidStarte.Append(item.TCpa + Global.Instance.GetValue(8942) + t);
                            }
                            else
                            {
                                deepBidStarte.Append(item.TCpa + Global.Instance.GetValue(8942) + t);
                            }
                        }
                    }

                    // Target names are joined with the GetValue(44296) separator, while the bid
                    // fragments from several entries sit back to back with no separator between
                    // them.
                    result.ConverterTarget = string.Join(Global.Instance.GetValue(44296), targets);
                    result.BidStarte = bidStarte.ToString();
                    result.DeepBidStarte = deepBidStarte.ToString();
                }
            }
            else
            {
                // In the other model the converter id picks the labels: -1, or 0 together with
                // convert type 2, gives the WXATRANS/Activity pair; 0 with any other type uses the
                // inherit label plus that type's description; any other id reads the track mode
                // column and looks up the converter name.
                var convertType = (int)planSiteResult[PlanEditorObjective.ConvertType];
                var convId = (long)planSiteResult[PlanEditorObjective.AdConvertId];
                if (convId == -1)
                {
                    result.ConvertType = ETrackMode.TELECOM_WXATRANS_ANDROID.ToDesc();
                    result.ConverterName = EConvertType.Activity.ToDesc();
                }
                else if (convId == 0)
                {
                    if (convertType == 2)
                    {
                        result.ConvertType = ETrackMode.TELECOM_WXATRANS_ANDROID.ToDesc();
                        result.ConverterName = EConvertType.Activity.ToDesc();
                    }
                    else
                    {

                        result.ConvertType = ETrackMode.TELECOM_INHERIT_FROM_PARENT.ToDesc();
                        result.ConverterName = ((EConvertType)convertType).ToDesc();

                    }

                }
                else
                {
                    var convTrackMode = (int)planSiteResult[MaterialAdConvert.TrackMode];
                    result.ConvertType = ((ETrackMode)convTrackMode).ToDesc();
                    result.ConverterName = DataHelper.Instance.GetConvertName(accountId, convId);
                }

                // VBidType is set only in this branch; the other conversion model leaves it empty.
                var chargeType = (int)planSiteResult[PlanEditor.ChargeType];
                result.VBidType = GetBidType(chargeType);
            }


            // Both flags use the same pair of texts: GetValue(43598) when EnableAnxt equals
            // GetValue(1206), or when ChargeType is 4, and GetValue(35282) otherwise. ChargeType
            // is read here for both conversion models.
            result.VAnxT = (string)planSiteResult[PlanEditor.EnableAnxt] != Global.Instance.GetValue(1206) ? Global.Instance.GetValue(35282) : Global.Instance.GetValue(43598);
            result.VChengxT = (int)planSiteResult[PlanEditor.ChargeType] != 4 ? Global.Instance.GetValue(35282) : Global.Instance.GetValue(43598);

            var trackArgs = (string)planSiteResult[PlanEditor.TrackArgs];
            // Track args equal to the GetValue(44378) string export as null; anything else goes
            // through GetTrackArgsText.
            if (trackArgs == Global.Instance.GetValue(44378))
            {
                result.TrackArgs = null;
            }
            else
            {
                result.TrackArgs = GetTrackArgsText(trackArgs);
            }





            // Targetings is a JSON array read through ToString(). Only its first element is
            // exported, and a null or empty array leaves every targeting column unset.
            var targetings = MyJson.Deserialize<Targeting[]>(planSiteResult[PlanEditor.Targetings].ToString());
            if (targetings != null && targetings.Length != 0)
            {
                var targeting = targetings[0];
                // Only a positive package id is resolved to a name; otherwise the GetValue(43588)
                // label is written.
                if (targeting.TargetingPackageId != null && targeting.TargetingPackageId > 0)
                {

                    result.VTargetingName = DataHelper.Instance.GetTargetingName(accountId, (long)targeting.TargetingPackageId);

                }
                else
                {
                    result.VTargetingName = Global.Instance.GetValue(43588);
                }

                if (targeting.Audiences != null && targeting.Audiences.Length != 0)
                {
                    // Audiences are split by IsInclude into included and excluded groups. Each
                    // group's ids go to GetAudiencesNames and the names are joined with the
                    // GetValue(25464) separator. A group whose ids are all -1 reaches the lookup
                    // as an empty list.
                    var audienceIds = targeting.Audiences.ToList().FindAll(s => s.IsInclude == true);
                    if (audienceIds != null && audienceIds.Count > 0)
                    {
                        var includeAudiencesId = audienceIds.Select(((AudienceType value) => value.Id)).ToList();
                        //暂时临时去掉自定义受众ID为-1的受众包
                        includeAudiencesId.RemoveAll(s => s == -1);
                        var includeAudiences = DataHelper.Instance.GetAudiencesNames(accountId, includeAudiencesId);
                        result.Audience = string.Join(Global.Instance.GetValue(25464), includeAudiences);
                    }

                    audienceIds = targeting.Audiences.ToList().FindAll(s => s.IsInclude == false);
                    if (audienceIds != null && audienceIds.Count > 0)
                    {
                        var ExcludeAudiencesId = audienceIds.Select(((AudienceType value) => value.Id)).ToList();
                        //暂时临时去掉自定义受众ID
                        ExcludeAudiencesId.RemoveAll(s => s == -1);
                        var ExcludeAudiences = DataHelper.Instance.GetAudiencesNames(accountId, ExcludeAudiencesId);
                        result.ExcludeAudience = string.Join(Global.Instance.GetValue(25464), ExcludeAudiences);
                    }
                }

                if (targeting.Region != null && targeting.Region.Length != 0)
                {
                    // A -1 in the region list overrides AllRegion and gives the GetValue(100046)
                    // text. Otherwise Anywhere gives GetValue(21050), and Province or County join
                    // the names RegionsManager finds for the keys. Any other AllRegion value
                    // leaves Region unset.
                    if (targeting.Region.Contains(-1))
                    {
                        result.Region = Global.Instance.GetValue(100046);
                    }
                    else
                    {
                        switch (targeting.AllRegion)
                        {
                            case ERegionType.Anywhere:
                                result.Region = Global.Instance.GetValue(21050);

                                break;

                            case ERegionType.Province:
                                result.Region = string.Join(Global.Instance.GetValue(25464), RegionsManager.GetProvincesByKeys(targeting.Region));

                                break;

                            case ERegionType.County:
                                result.Region = string.Join(Global.Instance.GetValue(25464), RegionsManager.GetCountysByKeys(targeting.Region));
                                break;
                        }
                    }


                }
                // A RegionPeople value equal to GetValue(984), or a null Gender, gives the same
                // GetValue(21050) text that Anywhere regions and a -1 budget produce.
                result.RegionPeople = targeting.RegionPeople == Global.Instance.GetValue(984) ? Global.Instance.GetValue(21050) : Global.Instance.GetValue(48780);
                result.Gender = targeting.Gender == null ? Global.Instance.GetValue(21050) : ((EGender)targeting.Gender).ToDesc();

                // Age, platform, network and interest are formatted by their own helpers; interest
                // also needs the account id to resolve names.
                result.Age = GetAgeType(targeting.Age);
                result.Platform = GetDevicePlatformType(targeting.Platform);
                result.NetworkEnv = GetNetWork(targeting.NetworkEnv);
                result.Interest = GetInterest(accountId, targeting.Interest);
                // Keyword, URL and app lists are joined with the same separator as audiences; a
                // null list exports as an empty string.
                result.Word = targeting.Word == null ? ("") : string.Join(Global.Instance.GetValue(25464), targeting.Word);
                result.Url = targeting.Url == null ? ("") : string.Join(Global.Instance.GetValue(25464), targeting.Url);
                result.App = targeting.App == null ? ("") : string.Join(Global.Instance.GetValue(25464), targeting.App);
                result.VConvertFilter = targeting.ConvertFilter == null ? ("") : targeting.ConvertFilter.Value.ToDesc();
                // Only an AutoTargeting value of exactly 1 gives the GetValue(43598) text, the
                // same pair VAnxT uses.
                result.VAutoTargeting = 1 == targeting.AutoTargeting ? Global.Instance.GetValue(43598) : Global.Instance.GetValue(35282);
            }


            // The budget string is parsed with 0 as the fallback, so "abc" is formatted as 0.
            // Exactly -1 gives the GetValue(21050) text; any other value is formatted with the
            // GetValue(21058) format string.
            var planBudget = MyConvert.ToDouble((string)planSiteResult[PlanEditor.Budget], 0);
            result.PlanBudget = planBudget == -1 ? Global.Instance.GetValue(21050) : planBudget.ToString(Global.Instance.GetValue(21058));

            // Both dates use the same GetValue(8680) format. The first four characters of the
            // formatted end date are compared with two fixed strings, each mapping to its own
            // label; any other value exports as start, the GetValue(44296) separator, then end.
            var st = (DateTime)planSiteResult[PlanEditor.StartDate];
            var en = (DateTime)planSiteResult[PlanEditor.EndDate];
            var start = st.ToString(Global.Instance.GetValue(8680));
            var end = en.ToString(Global.Instance.GetValue(8680));
            var lastYear = end.Substring(0, 4);
            if (lastYear == Global.Instance.GetValue(216930))
            {
                result.VPlanDate = Global.Instance.GetValue(44728);
            }
            else if (lastYear == Global.Instance.GetValue(216942))
            {
                result.VPlanDate = Global.Instance.GetValue(216954);
            }
            else
            {
                result.VPlanDate = start + Global.Instance.GetValue(44296) + end;
            }

            // A schedule equal to GetValue(216976) gets a fixed label. Otherwise
            // GetScheduleTypeDesc fills desc through ref, and a return value of 1 means desc is
            // the text to use. Any other return value parses the schedule as a PlanSchedule list
            // and formats it with GetPlanSchedule.
            var schedule = (string)planSiteResult[PlanEditor.Schedule];
            if (schedule.Equals(Global.Instance.GetValue(216976)))
            {
                result.VPlanTime = Global.Instance.GetValue(217304);
            }
            else
            {
                string desc = null;
                var value = CommonTypeManager.GetScheduleTypeDesc(planSiteResult[PlanEditor.Schedule], ref desc);
                if (value == 1)
                {
                    result.VPlanTime = desc;
                }
                else
                {
                    var jPs = MyJson.Deserialize<List<PlanSchedule>>((string)planSiteResult[PlanEditor.Schedule]);
                    result.VPlanTime = GetPlanSchedule(jPs);
                }
            }

            //计算目标
            SetGoal(result.Objective);
        }




        /// <summary>
        /// group_target_url字段处理
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="siteId">落地页id</param>
        /// <param name="targetUrl">落地页地址</param>
        /// <param name="targets">group_target_url</param>
        /// <param name="setValue">处理失败返回的字符串</param>
        /// <returns></returns>
        private static string GetGroupTargetUrl(long accountId, long? siteId, string targetUrl, List<UrlType> targets, string setValue)
        {
            // Any exception while building the string is logged with the GetValue(217326) text,
            // and setValue is returned in its place; PlanRead passes an empty string.
            try
            {
                var allGroupTargetUrl = new StringBuilder();
                foreach (var targetUrltyp in targets)
                {
                    // Entries with a positive siteId are compared by id and resolved to a URL; the
                    // rest are compared by their literal targetUrl using an ordinal,
                    // case-sensitive match.
                    if (targetUrltyp.siteId != null && targetUrltyp.siteId > 0)
                    {
                        if (siteId != null && siteId == targetUrltyp.siteId)
                        {
                            continue;
                        }
                        allGroupTargetUrl.Append(HCDataHelper.Instance.GetDirectUrl(accountId, (long)targetUrltyp.siteId));
                    }
                    else
                    {
                        if (targetUrl.Equals(targetUrltyp.targetUrl))
                        {
                            continue;
                        }
                        allGroupTargetUrl.Append(targetUrltyp.targetUrl);
                    }
                    // A separator follows every kept entry, including the last. Example: main site
                    // 5 and entries {site 5},{site 7},{url "b"} give the URL of site 7, a
                    // separator, "b", and a separator.
                    allGroupTargetUrl.Append(Global.Instance.GetValue(25464));
                }
                return allGroupTargetUrl.ToString();
            }
            catch (Exception ex)
            {
                HuichuanLogger.Log.Error(Global.Instance.GetValue(217326), ex);
                return setValue;
            }
        }
        /// <summary>
        /// 创意数据转换导出创意数据
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="planSiteResult">计划数据</param>
        /// <param name="creativitySiteResult">创意数据</param>
        /// <param name="result">导出创意数据</param>
        /// <param name="procedura">程序化数据集</param>
        /// <param name="creativitysytey">创意方法</param>
        /// <returns></returns>
        private static bool ListeningSiteAdd(long accountId, long planId, DataReaderItem planSiteResult, DataReaderItem creativitySiteResult, Func<long, long?, long?, Table, IEnumerable<DataReaderItem>> creativitysytey, Table procedura, ref List<MImport> result)
        {
            // The creative query is called with a null second argument and the plan id. A null
            // delegate or an empty result returns false and adds nothing.
            IEnumerable<DataReaderItem> creativitySiteResult2 = creativitysytey?.Invoke(accountId, null, planId, procedura);
            if (creativitySiteResult2 != null && creativitySiteResult2.Any())
            {
                foreach (var creativity in creativitySiteResult2)
                {
                    // Each returned creative row becomes its own export row carrying the same plan
                    // fields. Plan fields are read from creativitySiteResult, and
                    // CreativitySiteRead runs last so creative values are written after the
                    // plan's.
                    MImport export = new MImport();
                    export.AccountId = accountId.ToString();
                    export.AccName = (string)planSiteResult[Account.AccountName];
                    GetCreativity(planSiteResult, export);
                    PlanRead(accountId, creativitySiteResult, export);
                    CreativitySiteRead(accountId, creativity, export);
                    export.IdeaType = EIdeaType.Custom.GetAttachBinderData();
                    result.Add(export);
                }
                // True means at least one row was appended; the caller's list is extended, never
                // replaced.
                return true;
            }


            return false;
        }


        /// <summary>
        /// 程序化创意数据转换导出创意数据
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="planSiteResult">计划数据</param>
        /// <param name="creativitySiteResult">创意数据</param>
        /// <param name="result">导出程序化创意数据</param>
        /// <param name="getProc">获取程序化方法</param>
        /// <param name="ads">程序化列表</param>
        /// <returns></returns>
        private static void ListeningSiteAdd(long accountId, long planId, DataReaderItem planSiteResult, DataReaderItem creativitySiteResult, Func<long, long, DataReaderItem?> getProc, Prilarix.Data.V3.Huichuan.Huichuan.ProceduralIdeaEditor ads, ref List<MImport> result, bool inverse = false)
        {
            try
            {
                // getProc returns a nullable DataReaderItem for the account and plan. A present
                // value yields one row filled by ListeningProcSiteAdd and marked Procedural.
                var proc = getProc?.Invoke(accountId, planId);
                if (proc != null && proc.HasValue)
                {
                    MImport export = new MImport();
                    export.AccountId = accountId.ToString();
                    export.AccName = (string)planSiteResult[Account.AccountName];
                    GetCreativity(planSiteResult, export);
                    PlanRead(accountId, creativitySiteResult, export);
                    ListeningProcSiteAdd(accountId, proc.Value, export);
                    export.IdeaType = EIdeaType.Procedural.GetAttachBinderData();
                    result.Add(export);
                }
                else
                {
                    // Without a procedural record nothing is added unless inverse is true. In that
                    // case a row with only account, creative and plan fields is added, and its
                    // IdeaType stays unset.
                    if (!inverse)
                    {
                        return;
                    }
                    MImport export = new MImport();
                    export.AccountId = accountId.ToString();
                    export.AccName = (string)planSiteResult[Account.AccountName];
                    GetCreativity(planSiteResult, export);
                    PlanRead(accountId, creativitySiteResult, export);
                    result.Add(export);
                }
            }
            catch (Exception ex)
            {

                // Any exception is logged with the GetValue(217354) text and swallowed, so the
                // caller cannot tell a failure from a plan with no procedural data. Since Add is
                // the last step, a failed row is never appended.
                HuichuanLogger.Log.Error(Global.Instance.GetValue(217354), ex);


            }
        }


    }
}
