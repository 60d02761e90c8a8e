using System;
using System.Linq;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 智能创建定向操作对象
    /// </summary>
    public class SmartCreateTargetingModel
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long? AccId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName { get; set; }

        /// <summary>
        /// 账户模板创建时间
        /// </summary>
        public string UpdateTime { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 使用次数
        /// </summary>
        public long Count { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 营销目标
        /// 关于各推广目的对应定向：
        /// 商品推广-目的-商品销量推广传 2
        /// 应用推广-目的-应用推广（行动通路）传3
        /// </summary>
        public EObjectiveType? ObjectiveType { get; set; }

        /// <summary>
        /// 优化目标 
        /// 商品销量提升推广 是转化提升 传 0
        /// 线索收集 是公共主页 传 16
        /// 组件跳转 全不选传 17
        /// </summary>
        public EOptTarget? OptTarget { get; set; }

        /// <summary>
        /// 定向包ID
        /// </summary>
        public long? TargetingPackageId { get; set; }

        /// <summary>
        /// 修改定向  定向包的MD5变化值
        /// </summary>
        [JsonIgnore]
        public string TargetMd5 { get; set; }

        /// <summary>
        /// # 人群包列表
        /// </summary>
        public AudienceType[] Audiences { get; set; }
        /// <summary>
        /// 人群包结果数量
        /// </summary>
        [JsonIgnore]
        public int? AudiencesCount => Audiences == null ? 0 : Array.FindAll(Audiences, x => x.Mode == 1).Length;
        /// <summary>
        /// 人群包排除数量
        /// </summary>
        [JsonIgnore]
        public int? AudiencesExceptCount => Audiences == null ? 0 : Array.FindAll(Audiences, x => x.Mode == 2).Length;

        /// <summary>
        /// 扩量，仅定向包场景使用  ailorInAudience：基础人群优质扩展，expandView：认知圈扩展，narrowInAudienceNarrow：基础人群精准缩量，narrowIntentCrowd：意向人群缩量
        /// </summary>
        public EAudienceTargeting? AudienceTargeting { get; set; }
        /// <summary>
        /// 地域
        /// 全部 region_type 0
        /// 不限 region_type 1
        /// 按关系人群 region_type 2
        /// </summary>
        public ERegionType? AllRegion { get; set; }
        /// <summary>
        /// # 地域 关系人群
        /// </summary>
        public string RegionPeople { get; set; }
        /// <summary>
        /// # 地域 标签
        /// </summary>
        public int[] Region { get; set; }
        /// <summary>
        /// allRegionKeyword
        /// 全部 allRegionKeyword  0
        /// 自定义，区域关键词建议 allRegionKeyword 1
        /// </summary>
        public int? allRegionKeyword { get; set; }
        /// <summary>
        /// #区域关键词建议 ID
        /// </summary>
        public int[] regionKeyword { get; set; }
        /// <summary>
        /// 平台关键词
        /// </summary>
        public string platformKeyword { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public EGender? Gender { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// 兴趣Id
        /// </summary>
        public int[] Interest { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        public string[] Word { get; set; }
        /// <summary>
        /// 落地页url
        /// </summary>
        public string[] Url { get; set; }
        /// <summary>
        /// app
        /// </summary>
        public String[] App { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        public long[] Appcategory { get; set; }
        /// <summary>
        /// 网络类型
        /// </summary>
        public string NetworkEnv { get; set; }

        /// <summary>
        /// ### IntelliTargeting	 否	string	INTERST：扩展兴趣方式
        /// union：人群并集方式；ailor：基础人群优质扩展；expandView：认知圈扩展；narrowInAudienceNarrow：基础人群精准缩量；narrowIntentCrowd：意向人群缩量默认使用兴趣扩展，传null即可。
        /// </summary>
        public EIntelliTargeting? IntelliTargeting { get; set; }

        /// <summary>
        /// 流量平台
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// 转化预估过滤 ConvertFilter	 否	char	0 智能过滤；1 关闭过滤。传 null 为默认选项 智能过滤
        /// </summary>
        public EConvertFilter? ConvertFilter { get; set; }

        /// <summary>
        /// 放量模式：AutoExpand	 否	char	0 关闭优先；1 效果优先；2 成本优先。传 null 为默认选项 关闭优先
        /// </summary>
        public EAutoExpand? AutoExpand { get; set; }
        /// <summary>
        /// 放量控制 0不自动放量  1自动放量
        /// </summary>
        public int? AutoTargeting { get; set; }
        /// <summary>
        /// # 非完备兴趣
        ///每一个非完备兴趣是一个级联结构，key对应一级类目，value对应二级类目。乡村占卜之类的模糊词压缩了兴趣名称，弹出tip确认
        ///如果“系统推荐(AI)” 则传 [929,928]
        /// </summary>
        public long[] Uminterest { get; set; }

        // PreviewItemData's names for the deep copy and for writing this targeting into the request's targeting.
        internal SmartCreateTargetingModel CopyTargeting() => Clone();
        internal void ApplyToTargeting(QuaveNor.Feed.Lanmenia.Model.Targeting target) => CopyTo(target);

        /// <summary>
        /// 将当前定向写入定向对象
        /// </summary>
        internal void CopyTo(QuaveNor.Feed.Lanmenia.Model.Targeting target)
        {
            if (target == null)
            {
                target = new QuaveNor.Feed.Lanmenia.Model.Targeting();
            }
            // Only request fields are written. AccId, AccName, UpdateTime, TemplateName and
            // PlanName stay on this model and never reach the targeting object.
            target.Count = Count;
            target.Name = Name;
            target.ObjectiveType = ObjectiveType;
            target.OptTarget = OptTarget;
            target.TargetingPackageId = TargetingPackageId;
            // TargetMd5 is left out of this model's JSON but is still handed to the request, so a
            // change of the targeting package's MD5 travels with it.
            target.TargetMd5 = TargetMd5;
            // Each audience is rebuilt as a new AudienceType, so the request never shares entries
            // with this model and later edits on either side stay apart. Only Audience,
            // AudienceName and Mode are carried over; a null list stays null rather than becoming
            // empty.
            target.Audiences = Audiences?.Select(x => new AudienceType { Audience = x.Audience, AudienceName = x.AudienceName, Mode = x.Mode }).ToArray();
            target.AudienceTargeting = AudienceTargeting;
            target.AllRegion = AllRegion;
            target.RegionPeople = RegionPeople;
            // ToArray gives the request its own array, so changing Region here after the copy does
            // not alter a request already built. A null array stays null. The same holds for the
            // other array fields below.
            target.Region = Region?.ToArray();
            // allRegionKeyword and regionKeyword go together: 0 means all regions, 1 means the
            // custom keyword IDs in regionKeyword are used.
            target.allRegionKeyword = allRegionKeyword;
            target.regionKeyword = regionKeyword?.ToArray();
            target.platformKeyword = platformKeyword;
            target.Gender = Gender;
            target.Age = Age;
            target.Interest = Interest?.ToArray();
            target.Word = Word?.ToArray();
            target.Url = Url?.ToArray();
            target.App = App?.ToArray();
            target.Appcategory = Appcategory?.ToArray();
            target.NetworkEnv = NetworkEnv;
            target.IntelliTargeting = IntelliTargeting;
            target.Platform = Platform;
            target.ConvertFilter = ConvertFilter;
            target.AutoExpand = AutoExpand;
            // AutoTargeting is 0 for no automatic expansion and 1 for automatic expansion; null is
            // passed through unchanged.
            target.AutoTargeting = AutoTargeting;
            target.Uminterest = Uminterest?.ToArray();
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        internal SmartCreateTargetingModel Clone()
        {
            // Every property is copied, including TargetMd5, which is not serialized, so a clone
            // keeps the package change marker. Strings and nullable enums can be shared because
            // they cannot be changed in place. Audiences and all arrays get fresh instances, so
            // editing the clone's lists leaves the source untouched. AudiencesCount and
            // AudiencesExceptCount are computed from Audiences, so the clone reports the same
            // counts: with entries of Mode 1, 1 and 2, these are 2 and 1, and both are 0 when
            // Audiences is null.
            return new SmartCreateTargetingModel
            {
                AccId = AccId,
                AccName = AccName,
                UpdateTime = UpdateTime,
                TemplateName = TemplateName,
                Count = Count,
                Name = Name,
                PlanName = PlanName,
                ObjectiveType = ObjectiveType,
                OptTarget = OptTarget,
                TargetingPackageId = TargetingPackageId,
                TargetMd5 = TargetMd5,
                Audiences = Audiences?.Select(x => new AudienceType { Audience = x.Audience, AudienceName = x.AudienceName, Mode = x.Mode }).ToArray(),
                AudienceTargeting = AudienceTargeting,
                AllRegion = AllRegion,
                RegionPeople = RegionPeople,
                Region = Region?.ToArray(),
                allRegionKeyword = allRegionKeyword,
                regionKeyword = regionKeyword?.ToArray(),
                platformKeyword = platformKeyword,
                Gender = Gender,
                Age = Age,
                Interest = Interest?.ToArray(),
                Word = Word?.ToArray(),
                Url = Url?.ToArray(),
                App = App?.ToArray(),
                Appcategory = Appcategory?.ToArray(),
                NetworkEnv = NetworkEnv,
                IntelliTargeting = IntelliTargeting,
                Platform = Platform,
                ConvertFilter = ConvertFilter,
                AutoExpand = AutoExpand,
                AutoTargeting = AutoTargeting,
                Uminterest = Uminterest?.ToArray()
            };
        }
    }
}
