/*
 * Turns one database row describing a saved plan into the display and export fields of an MFastAdd
 * object, and then builds its nested Plan object. FillFastAddFromDb reads columns from the
 * DataReaderItem in a fixed order: name, delivery and optimisation target, landing URLs, app
 * details, pause state, conversion and bid settings, targeting, budget, dates and schedule.
 * Lookups that need the account go through CampaignManagement with accoutId. The landing-URL JSON
 * worked out early in the method is reused at the end for the Plan's first objective, and the
 * Plan's schedule start is moved forward to now when it lies in the past.
 */
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using Prilarix.HuiChuan.Client.Controls;
using CsvHelper;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {

        /// <summary>
        /// Fills newPlan in place and returns nothing. planId is written only onto newPlan.Plan,
        /// after DbJsonToPlan has built it. Later steps overwrite some fields set earlier, such as
        /// WholeLinkPrice and VBidType, so the order of the sections matters.
        /// </summary>
        private static void FillFastAddFromDb(long accoutId, DataReaderItem item, MFastAdd newPlan, long planId)
        {            
            newPlan.PlanName = (string)item[PlanEditor.PlanName];
            //頻控方式
            int deliveryMode = (int)item[PlanEditor.DeliveryMode];
            // The raw delivery and target codes are turned into their text descriptions here.
            // optTarget is also kept as an EOptTarget in VOptTarget.
            newPlan.DeliveryMode = ToDeliveryType(deliveryMode);
            int optTarget = (int)item[PlanEditor.OptTarget];
            newPlan.OptTarget = ToCpaTypeDesc(optTarget);
            newPlan.VOptTarget = (EOptTarget)optTarget;

            //落地页链接
            var siteId = (long?)item[PlanEditorObjective.SiteId];
            var groupTargetUrl = (string)item[PlanEditorObjective.GroupTargetUrl];
            // A positive site id selects a dynamic landing link built from the account and site. A
            // null, zero or negative id falls back to the custom TargetUrl column.
            if (siteId != null && siteId > 0)
            {
                newPlan.LandingType = "动态链接";
                newPlan.LandingUrl = CampaignManagement.FormatGroupTargetUrl(accoutId, siteId.Value);
                // When the row holds no group URL JSON, a one-element list is serialised from the
                // site id and its formatted URL, so that later steps always have JSON to parse.
                if (string.IsNullOrEmpty(groupTargetUrl))
                {
                    groupTargetUrl = MyJson.SerializeObject(new List<UrlType>()
                    {
                        new UrlType()
                        {
                            siteId = siteId,
                            targetUrl = CampaignManagement.FormatGroupTargetUrl(accoutId, siteId.Value)
                        }
                    });
                }
            }
            else
            {
                newPlan.LandingType = "自定义链接";
                newPlan.LandingUrl = (string)item[PlanEditorObjective.TargetUrl];
                // Same fallback for custom links: the single entry carries only the landing URL
                // and no site id.
                if (string.IsNullOrEmpty(groupTargetUrl))
                {
                    groupTargetUrl = MyJson.SerializeObject(new List<UrlType>()
                    {
                        new UrlType()
                        {
                            targetUrl=newPlan.LandingUrl
                        }
                    });
                }
            } 
            // GroupTargetUrl defaults to the landing URL. It is replaced only when the JSON parses
            // to a list with at least one entry.
            newPlan.GroupTargetUrl = newPlan.LandingUrl;
            if (!string.IsNullOrEmpty(groupTargetUrl))
            {
                var urls = MyJson.Deserialize<List<UrlType>>(groupTargetUrl);
                if (urls != null && urls.Count >= 1)
                {
                    newPlan.GroupTargetUrl = FormatGroupTargetUrl(accoutId, null, "", urls, newPlan.LandingUrl);
                }
            }

            //落地页跳转方式 || 落地页跳转链接
            newPlan.SchemeUrl = (string)item[PlanEditorObjective.SchemeUrl];

            //添加原生App物料有关的内容
            var assetType = MyConvert.ToInt((string)item[PlanEditor.Type], 0);
            // The Type column is parsed as an integer, and an unparsable value becomes 0. Only
            // types 4 and 2 fill app fields. Any other value leaves them as they were.
            if (assetType == 4)
            {
                var fromAppadd = (long?)item[PlanEditorObjective.PackageKey];
                string appName = (string)item[PlanEditorObjective.AppName];
                // A positive PackageKey means an existing app is chosen, so only its name is
                // recorded. Otherwise every download and detail field is copied from the row.
                if (fromAppadd != null && fromAppadd > 0)
                {
                    newPlan.SelectAndroid = appName;
                }
                else
                {
                    newPlan.AndroidUrl = (string)item[PlanEditorObjective.DownloadUrl];
                    newPlan.AppLogo = (string)item[PlanEditorObjective.AppLogo];
                    newPlan.AndroidePackageName = (string)item[MaterialAndroidApp.PackageName];
                    newPlan.Version = (string)item[PlanEditorObjective.VersionName];
                    newPlan.Developer = (string)item[PlanEditorObjective.Developer];
                    newPlan.Privacy = (string)item[PlanEditorObjective.Privacy];
                    newPlan.Permission = (string)item[PlanEditorObjective.Permission];
                    var updateTime = GetTimeStampToJava((string)item[PlanEditorObjective.AppUpdateTime]);
                    var str = updateTime.ToString();
                    // Takes the first ten characters of the value's text and removes hyphens, so
                    // text that starts with yyyy-MM-dd becomes yyyyMMdd. Text shorter than ten
                    // characters makes Substring throw.
                    newPlan.UpdateTime = str.Substring(0, 10).Replace("-", "");
                }

                newPlan.AndroidAppName = appName;
                newPlan.AppName = appName;
            }
            else if (assetType == 2)
            {
                newPlan.AppName = (string)item[PlanEditorObjective.AppName];
                newPlan.IOSName = newPlan.AppName;
            }

            //计划状态 ： 投放中。。。
            int Pause = (int)item[PlanEditor.Pause];
            // Only a Pause value of 1 gives the paused state. Every other value counts as running.
            newPlan.PlanPause = Pause == 1 ? MConst.ScheduleStatePause : MConst.ScheduleStateRun;

            //转化相关设置
            if (AppConfig.GetAccountWhiteListNew(accoutId))
            {
                // The whitelist branch reads conversion settings from the ConvertInfoType JSON
                // column. Accounts not on the list take the else branch, which uses the
                // AdConvertId and ConvertType columns.
                var convertInfoType = MyJson.Deserialize<ConvertInfoType>((string)item[PlanEditor.ConvertInfoType]);
                if (convertInfoType != null && convertInfoType.ConvertId != null)
                {
                    // A ConvertId of 0 is treated as no converter, so ConverterName stays
                    // unchanged.
                    if (convertInfoType.ConvertId != 0)
                    {
                        newPlan.ConverterName = CampaignManagement.GetConvertTypeName(accoutId, convertInfoType.ConvertId.Value);
                    }
                }
                //已创建转化计划链路中的全部单一转化目标。
                if (convertInfoType != null && convertInfoType.ConvertChainTypes != null)
                {
                    var convertTypeNames = new List<string>();
                    var bidStartes = new System.Text.StringBuilder();
                    var deepBidStarte = new System.Text.StringBuilder();
                    // Each chain step is sorted by its parsed ROI target and CVR ratio, and
                    // unparsable values count as 0. Plain CPA is used when both are 0, the ROI
                    // branch when ROI is non-zero, and the CVR branch only when ROI is 0. For
                    // example, two plain steps with TCpa 10 and 30 put "10元/…" into bidStartes and
                    // "30元/…" into deepBidStarte, and the names are joined with " - ".
                    for (int i = 0; i < convertInfoType.ConvertChainTypes.Length; i++)
                    {
                        var convertChainType = convertInfoType.ConvertChainTypes[i];

                        // A chain step with no ConvertType is looked up as type 0.
                        var convertTypeName = CampaignManagement.GetConvertTypeName(accoutId, convertChainType.ConvertType ?? 0);
                        // suffix is the step's delivery type description. It is empty when
                        // DeliveryType is null, so the text then ends with "元/".
                        string suffix = convertChainType.DeliveryType == null ? "" : ((EDelivery)convertChainType.DeliveryType.Value).ToDesc(); //转化链路 交付类型

                        var cpm = MyConvert.ToDouble(convertChainType.RoiTarget, 0);
                        var cvl = MyConvert.ToDouble(convertChainType.CvrRatio, 0);
                        if (cpm == 0 && cvl == 0)
                        {
                            if (i == 0 )
                            {
                                bidStartes.Append(convertChainType.TCpa + "元/" + suffix); //cpa 目标cpa
                            }
                            else
                            {
                                deepBidStarte.Append(convertChainType.TCpa + "元/" + suffix);
                            }
                            convertTypeNames.Add(convertTypeName);
                        }
                        else if (cpm != 0)
                        {
                            // desc labels the ROI part with the ROI delivery type, or is empty
                            // when that is null.
                            string desc = convertChainType.RoiDeliveryType == null ? "" : ((EDelivery)convertChainType.RoiDeliveryType.Value).ToDesc();

                            // With both a CPA and a type name, the CPA goes into the first bid
                            // text and the ROI into the deep bid text. When either is empty, this
                            // step adds nothing here.
                            if (!string.IsNullOrEmpty(convertChainType.TCpa) &&
                                !string.IsNullOrEmpty(convertTypeName))
                            {
                                convertTypeNames.Add(convertTypeName);
                                bidStartes.Append(convertChainType.TCpa + "元/" + suffix);
                                deepBidStarte.Append((convertChainType.RoiTarget + "元/" + desc));
                            }
                            
                            // Without a CPA, the ROI value becomes the main bid text instead.
                            if (string.IsNullOrEmpty(convertChainType.TCpa))
                            {
                                bidStartes.Append((convertChainType.RoiTarget + "元/" + desc));
                                newPlan.WholeLinkPrice = convertChainType.TCpa;
                            }

                            // Added for every ROI step, so an ROI step that has a CPA and a name
                            // adds two entries to ConvertTarget.
                            convertTypeNames.Add("自动出价");
                        }
                        else if ( cvl != 0 && !string.IsNullOrEmpty(convertTypeName)) //cvr模式
                        {
                            // CVR steps are skipped completely when the type name is empty.
                            // Otherwise the name gets the 成交率 suffix, and the CPA goes to the main
                            // or deep bid text depending on whether this is the first step.
                            convertTypeNames.Add((convertTypeName+"成交率"));   
                            if (i==0)
                            {
                                bidStartes.Append(convertChainType.TCpa + "元/" + suffix);
                            }
                            else
                            {
                                deepBidStarte.Append(convertChainType.TCpa + "元/" + suffix);
                            }

                        }
                    }
                    newPlan.ConvertTarget = string.Join(" - ", convertTypeNames);
                    newPlan.BidStarte = bidStartes.ToString();
                    // Recomputed after the loop, which replaces any value assigned inside it. It
                    // takes the text before the first comma, or the whole string when there is
                    // none, and is empty when no bid text was built.
                    newPlan.WholeLinkPrice = newPlan.BidStarte.Length > 0 ? newPlan.BidStarte.Split(',')[0] : "";
                    newPlan.DeepBidStarte = deepBidStarte.ToString();
                    newPlan.WholeLinkDeepPrice = newPlan.DeepBidStarte.Length > 0 ? newPlan.DeepBidStarte.Split(',')[0] : "";
                }

                var optTargetations = (int)item[PlanEditor.OptTarget];
                // For any optimisation target other than 3, WholeLinkPrice is taken from the
                // CpcBid column instead, overwriting the value above.
                if (optTargetations != 3)
                {
                    newPlan.WholeLinkPrice = (string)item[PlanEditor.CpcBid];
                }
            }
            else
            {
                //深度出价 策略
                int convertType = (int)item[PlanEditorObjective.ConvertType];
                //投放目标 : 目前只有一个转化目标
                long adConvertId = (long)item[PlanEditorObjective.AdConvertId];
                // AdConvertId -1 is a custom target, and 0 means the ConvertType column decides.
                // Any other id reads the track mode from the joined MaterialAdConvert column and
                // looks up the converter name by that id.
                if (adConvertId == -1) //自定义转化目标
                {
                    newPlan.ConvertType = ETrackMode.Custom.ToDesc();
                    newPlan.ConverterName = EConvertType.BackLink.ToDesc();
                }
                else if (adConvertId == 0)//跳转类型
                {
                    if (convertType == (int)EConvertType.BackLink)
                    {
                        newPlan.ConvertType = ETrackMode.Custom.ToDesc();
                        newPlan.ConverterName = EConvertType.BackLink.ToDesc();
                    }
                    else
                    {
                        newPlan.ConvertType = ETrackMode.Site.ToDesc();
                        newPlan.ConverterName = ((EConvertType)convertType).ToDesc();
                    }
                }
                else
                {
                    var trackMode = (int)item[MaterialAdConvert.TrackMode];
                    newPlan.ConvertType = ((ETrackMode)trackMode).ToDesc();
                    newPlan.ConverterName = CampaignManagement.GetConvertTypeName(accoutId, adConvertId);
                }
                //获取出价方式
                int chargeType = (int)item[PlanEditor.ChargeType];                
                // VBidType set here is later replaced by the value computed at the end of the
                // method.
                newPlan.VBidType = GetBidType(chargeType);
            }

            //智能放量
            newPlan.VAnxT = ((string)item[PlanEditor.EnableAnxt]) == "1" ? MConst.AnxtOpen : MConst.AnxtClose;
            newPlan.VChengxT = ((string)item[PlanEditor.EnableChengxt]) == "1" ? MConst.AnxtOpen : MConst.AnxtClose;
            //监测配置
            var trackArgs = (string)item[PlanEditor.TrackArgs];
            // Only the literal "[]" clears TrackArgs. Any other text, empty included, is passed to
            // DeserializeTrackArgs.
            if (trackArgs == "[]")
            {
                newPlan.TrackArgs = null;
            }
            else
            {
                newPlan.TrackArgs = DeserializeTrackArgs(trackArgs);
            }

            //定向
            var targetings = MyJson.Deserialize<Targeting[]>(item[PlanEditor.Targetings].ToString());
            if (targetings != null && targetings.Length > 0)
            {
                // Only the first targeting entry is used, and any others are ignored. When the
                // array is null or empty, no targeting fields are set.
                var targeting = targetings[0];
                if (targeting.TargetingPackageId != null && targeting.TargetingPackageId > 0)
                {
                    // A positive package id is resolved to its name. Otherwise the fixed test name
                    // constant is used.
                    newPlan.VTargetingName = CampaignManagement.GetTargetingPackageName(accoutId, targeting.TargetingPackageId.Value);
                }
                else
                {
                    newPlan.VTargetingName = MConst.VTargetingNameTest;
                }

                if (targeting.Audiences != null && targeting.Audiences.Length > 0)
                {
                    // Audiences are split by the Exclude flag into included and excluded lists. Id
                    // 0 is dropped from each list before the names are looked up.
                    var audiences = targeting.Audiences.ToList().FindAll(a => !a.Exclude);
                    if (audiences != null && audiences.Count > 0)
                    {
                        var include = audiences.Select(a => a.Id).ToList();
                        //过滤掉 值=0
                        include.RemoveAll(i1 => i1 == 0);
                        var names = CampaignManagement.GetAudienceNames(accoutId, include);
                        newPlan.Audience = string.Join(",", names);
                    }

                    audiences = targeting.Audiences.ToList().FindAll(a => a.Exclude);
                    if (audiences != null && audiences.Count > 0)
                    {
                        var exclude = audiences.Select(a => a.Id).ToList();
                        //过滤掉 值=0
                        exclude.RemoveAll(i1 => i1 == 0);
                        var names = CampaignManagement.GetAudienceNames(accoutId, exclude);
                        newPlan.ExcludeAudience = string.Join(",", names);
                    }
                }

                // Region is set only when region keys exist and AllRegion has a value. Any enum
                // value other than the three handled leaves Region unset.
                if (targeting.Region != null && targeting.Region.Length > 0)
                {
                    if (targeting.AllRegion != null)
                    {
                        switch (targeting.AllRegion.Value)
                        {
                            case ERegionType.All:
                                newPlan.Region = MConst.RegionPeopleAll;
                                break;
                            case ERegionType.Province:
                                newPlan.Region = string.Join(",", RegionsManager.GetProvincesByKeys(targeting.Region));
                                break;
                            case ERegionType.City:
                                newPlan.Region = string.Join(",", RegionsManager.GetCountysByKeys(targeting.Region));
                                break;
                        }
                    }
                }

                // The home value maps to the "all" constant. Every other value, null included,
                // maps to "recent".
                newPlan.RegionPeople = targeting.RegionPeople == MConst.RegionPeopleHome ? MConst.RegionPeopleAll : MConst.RegionPeopleRecent;
                newPlan.Gender = targeting.Gender == null ? MConst.RegionPeopleAll : targeting.Gender.Value.ToDesc();
                newPlan.Age = DbFormatAge(targeting.Age);
                newPlan.Platform = DbFormatPlatform(targeting.Platform);
                newPlan.NetworkEnv = DbFormatNetworkEnv(targeting.NetworkEnv);
                newPlan.Interest = DbFormatInterest(accoutId, targeting.Interest);
                // Null word, URL and app lists become empty strings, and non-null lists are joined
                // with commas.
                newPlan.Word = targeting.Word == null ? "" : string.Join(",", targeting.Word);
                newPlan.Url = targeting.Url == null ? "" : string.Join(",", targeting.Url);
                newPlan.App = targeting.App == null ? "" : string.Join(",", targeting.App);
                newPlan.VConvertFilter = targeting.ConvertFilter == null ? "" : targeting.ConvertFilter.Value.ToDesc();
                // Maps the filter description back to its numeric code. An empty or unknown
                // description gives 0, and no case gives 4.
                switch (newPlan.VConvertFilter)
                {
                    case "老客户自动过滤":
                        newPlan.ConvertFilter = 0;
                        break;
                    case "新客户自动过滤":
                        newPlan.ConvertFilter = 1;
                        break;
                    case "新客户自动排除后转化":
                        newPlan.ConvertFilter = 2;
                        break;
                    case "仅过滤当前符合条件转化":
                        newPlan.ConvertFilter = 3;
                        break;
                    case "历史转化超放量":
                        newPlan.ConvertFilter = 5;
                        break;
                    case "终身转化超放量":
                        newPlan.ConvertFilter = 6;
                        break;
                    default:
                        newPlan.ConvertFilter = 0;
                        break;
                }
                // Only AutoTargeting 1 counts as on.
                newPlan.VAutoTargeting = targeting.AutoTargeting == 1 ? MConst.AnxtOpen : MConst.AnxtClose;
            }

            //预算|金额
            var budget = MyConvert.ToDouble((string)item[PlanEditor.Budget], 0);
            // -1 means an unlimited budget and is shown with the "all" constant. Otherwise the
            // value gets two decimals, so 150 becomes "150.00", and unparsable text gives "0.00".
            newPlan.PlanBudget = budget == -1 ? MConst.RegionPeopleAll : budget.ToString("F2");

            var startDate = (DateTime)item[PlanEditor.StartDate]; //投放周期
            var endDate = (DateTime)item[PlanEditor.EndDate]; //投放周期
            string sl = startDate.ToString("yyyy/MM/dd");
            string el = endDate.ToString("yyyy/MM/dd");
            // The end date is formatted yyyy/MM/dd, so its first four characters are the year. A
            // year of 1753 is shown as 不限 instead of a date range.
            if (el.Substring(0, 4) == "1753")
            {
                newPlan.VPlanDate = "不限";
            }
            else
            {
                newPlan.VPlanDate = (sl + " - " + el);
            }

            string name = null;
            // When GetScheduleTypeDesc returns 1, the name it fills in is used. Otherwise the
            // schedule JSON is parsed and converted into display text.
            if (CommonTypeManager.GetScheduleTypeDesc(item[PlanEditor.Schedule], ref name) == 1)
            {
                newPlan.VPlanTime = name;
            }
            else
            {
                var schedule = MyJson.Deserialize<List<PlanSchedule>>((string)item[PlanEditor.Schedule]);
                newPlan.VPlanTime = JsonTimeToViewTime(schedule);
            }

            // newPlan.Objective is never set in this method, so this uses whatever value newPlan
            // already held when it was passed in.
            var vobje = GetEObjectiveType(newPlan.Objective);
            newPlan.VObjective = vobje;

            //返回Plan [B端]
            newPlan.Plan = DbJsonToPlan(item, newPlan);
            // DbJsonToPlan receives newPlan only after all display fields above are filled, and
            // the plan id is set on its result afterwards.
            newPlan.Plan.PlanId = planId;
            var optBid = (int?)item[PlanEditorBidType.OptBid];
            
            newPlan.ConvertInfo = MyJson.Deserialize<Prilarix.HuiChuan.Model.AddModel.MyPlanConvert>(item[PlanEditor.ConvertInfoType].Value);
            if (newPlan.Plan.Objectives != null && newPlan.Plan.Objectives.Length > 0)
            {
                // The first objective's group URLs come from the JSON worked out in the
                // landing-link section, including the one-entry fallback. A null parse result
                // leaves them null.
                var urls = MyJson.Deserialize<List<UrlType>>(groupTargetUrl);
                newPlan.Plan.Objectives[0].GroupTargetUrl = urls?.ToArray();
            }

            newPlan.Plan.Schedule = new ScheduleType()
            {
                Schedule = MyJson.Deserialize<PlanSchedule[]>((string)item[PlanEditor.Schedule]),
                StartDate = ((DateTime?)item[PlanEditor.StartDate]),
                EndDate = ((DateTime?)item[PlanEditor.EndDate]),
            };
            if (newPlan.Plan.Schedule != null)
            {
                var now = DateTime.Now;
                // A start date in the past is moved forward to now. A null StartDate compares as
                // false and stays null.
                if (now > newPlan.Plan.Schedule.StartDate)
                {
                    newPlan.Plan.Schedule.StartDate = now;
                }
            }

            // The bid type is derived from the built Plan's EnableChengxt and OptTarget, and its
            // text replaces any VBidType set in the conversion section.
            newPlan.BidType = GetTargetBidType(newPlan.Plan?.EnableChengxt, newPlan.Plan?.OptTarget);
            newPlan.VBidType = newPlan.BidType.ToString();
        }
    }
}
