/*
 * Holds one ad targeting package: region, audience, keyword, device and traffic settings that
 * Newtonsoft.Json serializes, plus a list of audience labels to include or exclude. Two computed
 * counts split the Audiences array by Mode. Those counts and TargetMd5 are marked JsonIgnore, so
 * they never appear in the JSON. Copy builds a new Targeting with rebuilt audience entries and
 * copies of most arrays, so a caller can edit the copy's arrays without changing the source.
 * AudienceType holds one audience label and its mode.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Most properties are nullable enums, ints, strings or arrays, so an unset value stays null
    /// instead of falling back to a default such as 0 or the first enum member.
    /// </summary>
    public class Targeting
    {
        /// <summary>
        /// 返回本次拉取总数
        /// </summary>
        public long Count { get; set; }
        /// <summary>
        /// 定向包名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 推广计划名
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 推广目标 ，可选值：TARGETS_WEBSITE、TARGETS_APPLICATION
        /// </summary>
        public EObjectiveType? ObjectiveType { get; set; }
        /// <summary>
        /// 优化目标，投放“门店推广”、“销量推广”时必选，可选值：CLICK、CONVERSIONS
        /// </summary>
        public EOptTarget? OptTarget { get; set; }
        /// <summary>
        /// 定向包ID
        /// </summary>
        public long? TargetingPackageId { get; set; }
        /// <summary>
        /// 定向包ID Md5值，用于鉴别定向包是否有所修改
        /// </summary>
        [JsonIgnore]
        public string TargetMd5 { get; set; }
        /// <summary>
        /// 受众设置
        /// </summary>
        public AudienceType[] Audiences { get; set; }

        /// <summary>
        /// This is a read-only count that is computed again on every read and kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public int? AudiencesCount
        {
            // Counts the entries whose Mode is 1, which means include. For Modes [1, 2, 1, null]
            // it returns 2.
            get
            {
                // A null Audiences array gives 0, not null, so callers can compare the count
                // without a null check even though the type is int?.
                if (Audiences == null) return 0;
                // Array.FindAll builds a new array of the matches, and its Length is the count. An
                // empty Audiences array gives 0.
                return Array.FindAll(Audiences, (a) =>
                {
                    // An entry whose Mode is null never matches, so it is counted by neither this
                    // property nor AudiencesExceptCount.
                    return a.Mode == 1;
                }).Length;
            }
        }
        /// <summary>
        /// This is the exclude counterpart of AudiencesCount, also computed on each read and
        /// ignored by JSON.
        /// </summary>
        [JsonIgnore]
        public int? AudiencesExceptCount
        {
            // Counts the entries whose Mode is 2, the same value as AudienceType.TypeDong. For
            // Modes [1, 2, 1, null] it returns 1.
            get
            {
                // Null Audiences gives 0, the same as in AudiencesCount.
                if (Audiences == null) return 0;
                // Filters the same array as AudiencesCount. The two counts can add up to less than
                // Audiences.Length when some Mode values are neither 1 nor 2.
                return Array.FindAll(Audiences, (a) =>
                {
                    // Compares with the literal 2, so if TypeDong is changed, this comparison must
                    // be changed with it.
                    return a.Mode == 2;
                }).Length;
            }
        }
        /// <summary>
        /// 定向组合，可选值：MUST、MUST_EXCLUDE、NOT_MUST
        /// </summary>
        public EAudienceTargeting? AudienceTargeting { get; set; }
        /// <summary>
        /// 是否已选择全国，1表示全国，0表示未选择全国，默认为0。，可选值：TARGETS_WEBSITE、TARGETS_APPLICATION
        /// </summary>
        public ERegionType? AllRegion { get; set; }
        /// <summary>
        /// 地址名称，全国为ALL
        /// </summary>
        public string RegionPeople { get; set; }
        /// <summary>
        /// 地域定向，格式为{“地域ID”:[1,2,3],“地域ID”:[]}； 其中，地域ID为GET /adgroups/regionKeywords接口返回的ID；当数组[]内的值为空时表示选择该地域下全部；当数组[]内的值不为空时表示该地域下部分地域。当且仅当all_region值为1（全国时）此处空值为合法值，否则数组不可为空。 ,当推广目标为门户时表示普通推广，当推广目标为应用时必填
        /// </summary>
        public int[] Region { get; set; }
        /// <summary>
        /// 是否已选择全部，1表示全部，0表示未选择全部，默认为0。当该参数值为0时keyword不为空
        /// </summary>
        public int? allRegionKeyword { get; set; }
        /// <summary>
        /// 地域定向，格式为{“地域ID”:[1,2,3],“地域ID”: []}； 其中，地域ID为GET /adgroups/regionKeywords接口返回的ID；当数组[]内的值为空时表示选择该地域下全部；当数组[]内的值不为空时表示该地域下部分地域。当all_region_keyword值为1（全部时）该参数值为空，否则必填
        /// </summary>
        public int[] regionKeyword { get; set; }
        /// <summary>
        /// 目标平台  IOS|ANDROID
        /// </summary>
        public string platformKeyword { get; set; }
        /// <summary>
        /// 性别定向，可选:ALL|MALE|FEMALE，选中所有性别请取值ALL
        /// </summary>
        public EGender? Gender { get; set; }
        /// <summary>
        /// 年龄定向， 可选值：AGE_ALL、AGE_0_18、AGE_18_24、AGE_25_34、AGE_35_49、AGE_50_UP
        /// </summary>
        public string Age { get; set; }

        /// <summary>
        /// 兴趣定向，据GET /adgroups/interests返回的ID进行设置
        /// </summary>
        public int[] Interest { get; set; }
        /// <summary>
        /// 关键词，格式为[“话题ID:数量”,2,3]； 万象智投：其中话题ID为GET /adgroups/keywords接口返回的“id”，“数量“为GET /adgroups/keywords接口返回的”count”参数；万象优投：话题ID为GET /adgroups/huatiKeyword接口返回的“Data”数组中的“code”，“数量”为GET /adgroups/huatiKeyword接口返回的“Data”数组中的“count”参数。
        /// </summary>
        public string[] Word { get; set; }
        /// <summary>
        /// URL定向，格式为[2,3]； 数量为GET /adgroups/dau接口返回的“数量”参数
        /// </summary>
        public string[] Url { get; set; }
        /// <summary>
        /// App定向，格式为[2,3]； 数量为GET /adgroups/dau接口返回的“数量”参数
        /// </summary>
        public string[] App { get; set; }
        /// <summary>
        /// App 分类定向，格式为[2,3]； 数量为GET /adgroups/dau接口返回的“数量”参数
        /// </summary>
        public long[] Appcategory { get; set; }
        /// <summary>
        /// 支持的联网环境，可选值为WIFI|2G|3G|4G，当只支持wifi环境时，参数值为[“WIFI”]
        /// </summary>
        public string NetworkEnv { get; set; }
        /// <summary>
        /// 智能定向，可选值：TARGETING_OFF– 关闭 ，TARGETING_ON– 开启
        /// </summary>
        public EIntelliTargeting? IntelliTargeting { get; set; }
        /// <summary>
        /// 版位，格式为[“pc_feed”],可选值：pc_feed搜索feed；news_recommend资讯信息流;browser_hangzhou爱找视频;image_search图片搜
        /// </summary>
        public string Platform { get; set; }
        /// <summary>
        /// 转化过滤开关，可选值：CONVERT_FILTERED_OPEN或CONVERT_FILTERED_CLOSE
        /// </summary>
        public EConvertFilter? ConvertFilter { get; set; }
        /// <summary>
        /// 优质流量智投开关，可选值：JINGZHUN_AUTO_EXPAND_ON或JINGZHUN_AUTO_EXPAND_OFF
        /// </summary>
        public EAutoExpand? AutoExpand { get; set; }
        /// <summary>
        /// 受众智投，可选值：1开启，2关闭。
        /// </summary>
        public int? AutoTargeting { get; set; }

        public long[] Uminterest { get; set; }

        /// <summary>
        /// 拷贝新定向
        /// </summary>
        /// <returns></returns>
        public Targeting Copy()
        {
            // The ?. operator keeps a null source array null in the copy, while a non-null array
            // goes through ToArray into a new array. Audiences is rebuilt entry by entry, so
            // changing Mode on a copied audience does not change the original. TargetMd5 is
            // carried over unchanged, so the copy starts with the source's hash.
            var copy = new Targeting()
            {
                PlanName = PlanName,
                Age = Age,
                AllRegion = AllRegion,
                App = App?.ToArray(),
                Appcategory = Appcategory?.ToArray(),
                Audiences = Audiences?.Select(a => new AudienceType { Audience = a.Audience, AudienceName = a.AudienceName, Mode = a.Mode }).ToArray(),
                AudienceTargeting = AudienceTargeting,
                AutoExpand = AutoExpand,
                ConvertFilter = ConvertFilter,
                Gender = Gender,
                IntelliTargeting = IntelliTargeting,
                Interest = Interest?.ToArray(),
                NetworkEnv = NetworkEnv,
                ObjectiveType = ObjectiveType,
                OptTarget = OptTarget,
                Platform = Platform,
                Region = Region?.ToArray(),
                RegionPeople = RegionPeople,
                TargetingPackageId = TargetingPackageId,
                TargetMd5 = TargetMd5,
                Url = Url,
                Word = Word?.ToArray(),
                AutoTargeting = AutoTargeting,
                Uminterest = Uminterest
            };
            // The copy is returned without a check, and TargetingPackageId keeps the source's ID.
            return copy;
        }
    }

    /// <summary>
    /// Each entry is one audience label, with Mode choosing include (1) or exclude (2).
    /// </summary>
    public class AudienceType
    {
        /// <summary>
        /// 人群标签ID
        /// </summary>
        public long? Audience { get; set; }
        /// <summary>
        /// 人群标签名
        /// </summary>
        public string AudienceName { get; set; }
        /// <summary>
        /// 选中方式，1表示包含，2表示排除
        /// </summary>
        public int? Mode { get; set; }
        // 033 BatchAddPublishAccountItem.Audience: the exclude mode (Mode 2, 排除).
        public const int TypeDong = 2;

        /// <summary>
        /// All three fields are value types or strings, so this field-by-field copy gives an
        /// independent entry. It matches the inline copy done in Targeting.Copy.
        /// </summary>
        public AudienceType Copy() => new AudienceType()
        {
            Audience = Audience,
            AudienceName = AudienceName,
            Mode = Mode
        };
    }
}
