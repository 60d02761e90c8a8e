/*
 * Converts campaign data in both directions between the Huichuan API types under
 * Huichuan.Api.CampaignService and the QuaveNor model types. The To* methods read API objects into
 * model objects, and the Get* methods build API objects from model objects. Every list and array
 * converter returns null for null input and otherwise maps items one by one in order. ToTargeting
 * and GetTargeting call the audience converters for their nested lists. Schedules travel as one
 * hour string per weekday, which ToStrArray turns into a reversed 24-slot array and GetSchedule
 * reverses back, so those two must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;
using Huichuan = QuaveNor.Lanmenia;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 所有MapToEntity的适配
    /// </summary>
    public class BasicAdapterHuichuan<T> : BasicAdapter<T>
    {
        public BasicAdapterHuichuan(T value) : base(value)
        {
        }

        /// <summary>
        /// Overrides the base adapter's region hook by passing the codes to
        /// RegionManager.ToCodeArray with the HuiChuan platform.
        /// </summary>
        protected override int[] ToRegionTarget(int[] datas)
        {
            return RegionManager.ToCodeArray(QuaveNor.EPlatform.HuiChuan, datas);
        }

        /// <summary>
        /// Static counterpart that calls RegionManager.GetCodeArray for the HuiChuan platform, so
        /// static converters can use it without an adapter instance.
        /// </summary>
        protected static int[] GetRegionTarget(int[] datas)
        {
            return RegionManager.GetCodeArray(QuaveNor.EPlatform.HuiChuan, datas);
        }

        protected string[] ToArray(string data)
        {
            // Null or empty input gives null rather than an empty array.
            if (string.IsNullOrEmpty(data)) return null;
            // Empty pieces are dropped, so "1,,2," yields two entries, "1" and "2".
            return data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Copies each API objective field by field into a model Objective; an empty input list
        /// gives an empty result list.
        /// </summary>
        public static List<Objective> ToObjective(List<Huichuan.Api.CampaignService.Objective> datas)
        {
            if (datas == null) return null;
            List<Objective> ojbs = new List<Objective>();
            foreach (var t in datas)
            {
                ojbs.Add(new Objective()
                {
                    TargetUrl = t.targetUrl,
                    SchemeUrl = t.schemeUrl,
                    SiteId = t.siteId,
                    AppKey = t.appKey,
                    PackageKey = t.packageKey,
                    AppName = t.appName,
                    ConvertType = t.convertType,
                    AdConvertId = t.adConvertId,
                    DeepConvertType = t.deepConvertType,
                    DownloadUrl = t.downloadUrl,
                    PackageName = t.packageName,
                    AppLogo = t.appLogo,
                    Developer = t.developer,
                    Permission = t.permission,
                    Privacy = t.privacy,
                    UpdateTime = t.updateTime,
                    VersionName = t.versionName
                });
            }
            return ojbs;
        }

        public static List<BidType> ToBidType(List<Huichuan.Api.CampaignService.BidType> datas)
        {
            if (datas == null) return null;

            List<BidType> bidTypes = new List<BidType>();
            foreach (var t in datas)
            {
                bidTypes.Add(new BidType
                {
                    Bid = Prilarix.Common.MyConvert.ToDouble(t.bid, 0),
                    OptBid = Prilarix.Common.MyConvert.ToDouble(t.optBid, 0),
                    BidStage = t.bidStage,
                    OperateNum = t.operateNum,
                    Percentage = t.percentage,
                    SlotBidding = t.slotBidding,
                    DeepBid = Prilarix.Common.MyConvert.ToDouble(t.deepBid, 0),
                    DeepConvertStrategy = t.deepConvertStrategy,
                    SkipFirstStage = t.skipFirstStage
                });
            }
            return bidTypes;
        }

        /// <summary>
        /// Builds one TargetingHc per API targeting entry. Enum-like fields go through ToAssign,
        /// and audienceTargeting and gender are first passed through EnumHelper.ToInt. Because of
        /// the null-conditional operators, a null source value stays null in the model.
        /// </summary>
        public static List<TargetingHc> ToTargeting(List<Huichuan.Api.CampaignService.Targeting> datas)
        {
            if (datas == null) return null;

            List<TargetingHc> wys = new List<TargetingHc>();
            foreach (var data in datas)
            {
                wys.Add(new TargetingHc
                {
                    TargetingPackageId = data.targetingPackageId,
                    Audiences = ToAudienceType(data.audiences),
                    AudienceTargeting = EnumHelper.ToInt(data.audienceTargeting)?.ToAssign<EAudienceTargeting>(),
                    AllRegion = data.allRegion?.ToAssign<ERegionType>(),
                    RegionPeople = data.regionPeople,
                    Region = data.region,
                    Gender = EnumHelper.ToInt(data.gender)?.ToAssign<QuaveNor.EGender>(),
                    Age = data.age,
                    Interest = data.interest,
                    Word = data.word,
                    Url = data.url,
                    App = data.app,
                    Appcategory = data.appcategory,
                    NetworkEnv = data.networkEnv,
                    IntelliTargeting = data.intelliTargeting?.ToAssign<EIntelliTargeting>(),
                    Platform = data.platform,
                    ConvertFilter = data.convertFilter?.ToAssign<EConvertFilter>(),
                    AutoExpand = data.autoExpand?.ToAssign <EAutoExpand>(),
                    AutoTargeting = data.autoTargeting

                });
            }
            return wys;
        }

        /// <summary>
        /// Returns an array of exactly datas.Count elements, copying audience and mode for each
        /// position.
        /// </summary>
        public static AudienceTypeHc[] ToAudienceType(List<Huichuan.Api.CampaignService.AudienceType> datas)
        {
            if (datas == null) return null;

            AudienceTypeHc[] values = new AudienceTypeHc[datas.Count];
            for (int i = 0; i < datas.Count; i++)
            {
                values[i] = new AudienceTypeHc()
                {
                    Audience = datas[i].audience,
                    Mode = datas[i].mode,
                };
            }
            return values;
        }

        /// <summary>
        /// Expands the seven weekday hour strings into PlanSchedule entries numbered Week 1
        /// (Monday) to 7 (Sunday). GetSchedule later reads these entries by position 0 to 6, so the
        /// order matters.
        /// </summary>
        public static ScheduleType ToSchedule(Huichuan.Api.CampaignService.ScheduleType data)
        {
            if (data == null) return null;

            List<PlanSchedule> planSchedules = new List<PlanSchedule>()
                {
                    new PlanSchedule(){Week = 1,Hour=ToStrArray(data.monday)},
                    new PlanSchedule(){Week = 2,Hour=ToStrArray(data.tuesday)},
                    new PlanSchedule(){Week = 3,Hour=ToStrArray(data.wednesday)},
                    new PlanSchedule(){Week = 4,Hour=ToStrArray(data.thursday)},
                    new PlanSchedule(){Week = 5,Hour=ToStrArray(data.friday)},
                    new PlanSchedule(){Week = 6,Hour=ToStrArray(data.saturday)},
                    new PlanSchedule(){Week = 7,Hour=ToStrArray(data.sunday)},
                };

            // The int date is printed and parsed as yyyyMMdd. The TryParseExact result is ignored,
            // so an unparsable value leaves the out variable at DateTime.MinValue.
            DateTime.TryParseExact(data.startDate.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime @start);
            DateTime.TryParseExact(data.endDate.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime @end);
            ScheduleType schedule = new ScheduleType()
            {
                StartDate = @start,
                EndDate = @end,
                Schedule = planSchedules,
            };
            return schedule;
        }

        /// <summary>
        /// Turns an hour string into a fixed 24-slot array. Character i is converted with
        /// MyConvert.ToInt and lands at index 23 - i after the reversal. A 4-character string fills
        /// indices 20 to 23 and leaves 0 to 19 at zero, and characters past the 24th are ignored.
        /// </summary>
        static int[] ToStrArray(string a)
        {
            if (string.IsNullOrEmpty(a))
            {
                // A missing string still yields 24 zero slots, so callers can always index all
                // hours.
                return new int[24];
            }

            int[] hours = new int[24];
            // Caps the loop at 24 so that longer strings cannot overrun the array.
            int length = (a.Length > hours.Length) ? hours.Length : a.Length;
            for (int i = 0; i < length; i++)
            {
                hours[i] = (int)MyConvert.ToInt(a[i]);
            }

            Array.Reverse(hours);
            return hours;
        }

        /// <summary>
        /// Rebuilds the API schedule from a model schedule, the inverse of ToSchedule. It expects
        /// StartDate and EndDate to have values and Schedule to hold at least seven entries in
        /// Monday-to-Sunday order.
        /// </summary>
        public static Huichuan.Api.CampaignService.ScheduleType GetSchedule(ScheduleType data)
        {
            if (data == null) return null;
            // The reversal below works on the result of Copy rather than on data itself.
            ScheduleType cmd = data.Copy();

            if (cmd.Schedule != null)
            {
                foreach (var sch in cmd.Schedule)
                {
                    // Undoes the reversal ToStrArray applied, so position i again matches
                    // character i of the weekday string.
                    Array.Reverse(sch.Hour);
                }
            }
            Huichuan.Api.CampaignService.ScheduleType type = new Huichuan.Api.CampaignService.ScheduleType()
            {
                startDate = (int)MyConvert.ToInt(cmd.StartDate.Value.ToString("yyyyMMdd")),
                endDate = (int)MyConvert.ToInt(cmd.EndDate.Value.ToString("yyyyMMdd")),
                monday = string.Join("", cmd.Schedule[0].Hour),
                tuesday = string.Join("", cmd.Schedule[1].Hour),
                wednesday = string.Join("", cmd.Schedule[2].Hour),
                thursday = string.Join("", cmd.Schedule[3].Hour),
                friday = string.Join("", cmd.Schedule[4].Hour),
                saturday = string.Join("", cmd.Schedule[5].Hour),
                sunday = string.Join("", cmd.Schedule[6].Hour)
            };
            return type;
        }

        /// <summary>
        /// Field-by-field inverse of ToObjective, turning model objectives back into API objects.
        /// </summary>
        public static List<Huichuan.Api.CampaignService.Objective> GetObjective(List<Objective> datas)
        {
            if (datas == null) return null;
            List<Huichuan.Api.CampaignService.Objective> ojbs = new List<Huichuan.Api.CampaignService.Objective>();
            foreach (var t in datas)
            {
                ojbs.Add(new Huichuan.Api.CampaignService.Objective()
                {
                    targetUrl = t.TargetUrl,
                    schemeUrl = t.SchemeUrl,
                    siteId = t.SiteId,
                    appKey = t.AppKey,
                    packageKey = t.PackageKey,
                    appName = t.AppName,
                    convertType = t.ConvertType,
                    adConvertId = t.AdConvertId,
                    deepConvertType = t.DeepConvertType,
                    downloadUrl = t.DownloadUrl,
                    packageName = t.PackageName,
                    appLogo = t.AppLogo,
                    developer = t.Developer,
                    permission = t.Permission,
                    privacy = t.Privacy,
                    updateTime = t.UpdateTime,
                    versionName = t.VersionName
                });
            }
            return ojbs;
        }

        /// <summary>
        /// Inverse of ToBidType. The double amounts are written back as strings, and a null amount
        /// stays null.
        /// </summary>
        public static List<Huichuan.Api.CampaignService.BidType> GetBidType(List<BidType> datas)
        {
            if (datas == null) return null;

            List<Huichuan.Api.CampaignService.BidType> bidTypes = new List<Huichuan.Api.CampaignService.BidType>();
            foreach (var t in datas)
            {
                bidTypes.Add(new Huichuan.Api.CampaignService.BidType
                {
                    bid = t.Bid?.ToString(),
                    optBid = t.OptBid?.ToString(),
                    bidStage = t.BidStage,
                    operateNum = t.OperateNum,
                    percentage = t.Percentage,
                    slotBidding = t.SlotBidding,
                    deepBid = t.DeepBid?.ToString(),
                    deepConvertStrategy = t.DeepConvertStrategy,
                    skipFirstStage = t.SkipFirstStage
                });
            }
            return bidTypes;
        }

        /// <summary>
        /// Builds API targeting entries with explicit defaults for missing values instead of nulls,
        /// as traced in the field comments below.
        /// </summary>
        public static List<Huichuan.Api.CampaignService.Targeting> GetTargeting(List<TargetingHc> datas)
        {
            if (datas == null) return null;

            List<Huichuan.Api.CampaignService.Targeting> wys = new List<Huichuan.Api.CampaignService.Targeting>();
            foreach (TargetingHc data in datas)
            {
                wys.Add(new Huichuan.Api.CampaignService.Targeting
                {
                    targetingPackageId = data.TargetingPackageId == 0 ? null : data.TargetingPackageId,
                    audiences = GetAudienceType(data.Audiences) ?? new List<Huichuan.Api.CampaignService.AudienceType>(),
                    audienceTargeting = data.AudienceTargeting == null ? "null" : ((int)data.AudienceTargeting).ToString(),
                    regionPeople = data.RegionPeople,
                    allRegion = data.AllRegion == null ? (int?)1: (int?)data.AllRegion,
                    region = data.Region ?? new int[0],
                    gender = data.Gender == null ? "null" : ((int)data.Gender).ToString(),
                    age = data.Age == null ? "null" : data.Age,
                    interest = data.Interest ?? new int[0],
                    word = data.Word ?? new string[0],
                    url = data.Url ?? new string[0],
                    app = data.App ?? new string[0],
                    appcategory = data.Appcategory ?? new long[0],
                    networkEnv = data.NetworkEnv == null ? "null" : data.NetworkEnv,
                    intelliTargeting = data.IntelliTargeting == null ? 0 : (int?)data.IntelliTargeting,
                    platform = data.Platform == null ? "null" : data.Platform,
                    convertFilter = data.ConvertFilter == null ? 0 : (int?)data.ConvertFilter,
                    autoExpand = (int?)data.AutoExpand ,
                    autoTargeting = data.AutoTargeting
                });
            }
            return wys;
        }

        /// <summary>
        /// Inverse of ToAudienceType, turning the model array into an API list in the same order.
        /// </summary>
        public static List<Huichuan.Api.CampaignService.AudienceType> GetAudienceType(AudienceTypeHc[] datas)
        {
            if (datas == null) return null;

            List<Huichuan.Api.CampaignService.AudienceType> values = new List<Huichuan.Api.CampaignService.AudienceType>();
            foreach (AudienceTypeHc vm in datas)
            {
                values.Add(new Huichuan.Api.CampaignService.AudienceType()
                {
                    audience = vm.Audience,
                    mode = vm.Mode,
                });
            }
            return values;
        }
    }
}
