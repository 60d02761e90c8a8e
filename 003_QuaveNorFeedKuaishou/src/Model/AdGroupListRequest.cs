/*
 * Plain request and targeting models. GroupList carries id filters and paging for a group list
 * query. DiverseData holds an app name, package name and device platform, and Target gathers the
 * audience-targeting options. Target.GetCopy builds a copy in three ways: it assigns scalar and
 * nullable values directly, passes each array through CopyValueHelper.CopyValue, and hands nested
 * objects to their own GetCopy methods. That chain runs down through BehaviorInterest to
 * InterestKs. Null nested objects are skipped, so the copy keeps them null.
 */
using System;
using System.Linq;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 种类列表
    /// </summary>
    [Serializable]
    public class GroupList
    {
        /// <summary>
        /// 种类ID列表
        /// </summary>
        public long[] Ids { get; set; }
        /// <summary>
        /// 广告计划id
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public EIdType IdType { get; set; }
        /// <summary>
        /// 页数
        /// </summary>
        public int? Page { get; set; }
        /// <summary>
        /// 页面规模
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Only IdType gets a default here; Ids, PlanId, Page and PageSize stay null until the
        /// caller sets them.
        /// </summary>
        public GroupList()
        {
            // Group is the default, so a request that never touches IdType uses EIdType.Group; any
            // other query type must be assigned after construction, since the constructor takes no
            // parameters.
            this.IdType = EIdType.Group;
        }
    }


    /// <summary>
    /// 其他广告数据
    /// </summary>
    public class DiverseData
    {
        /// <summary>
        /// App 名称
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// App 包名
        /// </summary>
        public string AppPackageName { get; set; }
        /// <summary>
        /// 设备平台类型  iOS 对应的值是 2  android 对应的值是 1
        /// </summary>
        public int DeviceOsType { get; set; }
    }

    /// <summary>
    /// Audience targeting options. Nullable ints and arrays let an unset criterion stay null, which
    /// keeps it apart from zero or an empty list.
    /// </summary>
    [Serializable]
    public class Target
    {
        /// <summary>
        /// 地域
        /// </summary>
        public long[] Region { get; set; }
        /// <summary>
        /// 商圈
        /// </summary>
        public long[] DistrictIds { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public int? UserType { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public Age Age { get; set; }
        /// <summary>
        /// 年龄定向选项包
        /// </summary>
        public int[] AgesRange { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public int? Gender { get; set; }
        /// <summary>
        /// 平台
        /// </summary>
        public int? PlatformOs { get; set; }
        /// <summary>
        /// 平台Android系统版本
        /// </summary>
        public int? AndroidOsv { get; set; }
        /// <summary>
        /// 平台IOS系统版本
        /// </summary>
        public int? IosOsv { get; set; }
        /// <summary>
        /// 网络类型
        /// </summary>
        public int? Network { get; set; }
        /// <summary>
        /// 设备品牌
        /// </summary>
        public int[] DeviceBrand { get; set; }
        /// <summary>
        /// 设备价格
        /// </summary>
        public int[] DevicePrice { get; set; }
        /// <summary>
        /// 行业定向方式
        /// </summary>
        public int? BusinessInterestType { get; set; }
        /// <summary>
        /// 行业定向(行业ID)
        /// </summary>
        public long[] BusinessInterest { get; set; }
        /// <summary>
        /// 达人粉丝群
        /// </summary>
        public long[] FansStar { get; set; }
        /// <summary>
        /// 影视内容
        /// </summary>
        public long[] InterestVideo { get; set; }
        /// <summary>
        /// 推广APP的应用兴趣
        /// </summary>
        public long[] AppInterest { get; set; }
        /// <summary>
        /// App兴趣（应用行业商品ID）
        /// </summary>
        public long[] AppInterestIds { get; set; }
        /// <summary>
        /// 推广对象id
        /// </summary>
        public long[] AppIds { get; set; }
        /// <summary>
        /// 推广对象名称
        /// </summary>
        public String[] AppNames { get; set; }
        /// <summary>
        /// 人群包
        /// </summary>
        public long[] Population { get; set; }
        /// <summary>
        /// 排除人群包
        /// </summary>
        public long[] ExcludePopulation { get; set; }
        /// <summary>
        /// 付费人群定向
        /// </summary>
        public long[] PaidAudience { get; set; }
        /// <summary>
        /// 智能放量
        /// </summary>
        public IntelliExtend IntelliExtend { get; set; }
        /// <summary>
        /// 转化成本过滤
        /// </summary>
        public int? FilterConvertedLevel { get; set; }
        /// <summary>
        /// 行为兴趣定向
        /// </summary>
        public BehaviorInterest BehaviorInterest { get; set; }
        /// <summary>
        /// 媒体定向
        /// </summary>
        public long[] Media { get; set; }
        /// <summary>
        /// 媒体排除
        /// </summary>
        public long[] ExcludeMedia { get; set; }
        /// <summary>
        /// 媒体类型
        /// </summary>
        public int? MediaSourceType { get; set; }

        /// <summary>
        /// Returns a new Target. Age is rebuilt here, while BehaviorInterest and IntelliExtend come
        /// from their own GetCopy, so those nested objects are new instances. Any property added to
        /// Target must also be assigned in this method, otherwise the copy leaves it at its
        /// default.
        /// </summary>
        public Target GetCopy()
        {
            var copy = new Target();
            // Age is rebuilt from Max and Min only; when this.Age is null the copy's Age stays
            // null rather than becoming an empty Age.
            if (this.Age != null)
                copy.Age = new Age() { Max = this.Age.Max, Min = this.Age.Min };

            // Arrays are handed to CopyValueHelper.CopyValue without a null check here, unlike
            // InterestKs.GetCopy, which tests Label before the same call.
            copy.AgesRange = Prilarix.Common.CopyValueHelper.CopyValue(this.AgesRange);
            // Nullable ints are value types, so direct assignment already gives the copy its own
            // value, including null.
            copy.AndroidOsv = this.AndroidOsv;
            copy.AppIds = Prilarix.Common.CopyValueHelper.CopyValue(this.AppIds);
            copy.AppInterest = Prilarix.Common.CopyValueHelper.CopyValue(this.AppInterest);
            copy.AppInterestIds = Prilarix.Common.CopyValueHelper.CopyValue(this.AppInterestIds);
            copy.AppNames = Prilarix.Common.CopyValueHelper.CopyValue(this.AppNames);

            // BehaviorInterest.GetCopy is internal, so it can be called here because both classes
            // sit in the same assembly.
            if (this.BehaviorInterest != null)
                copy.BehaviorInterest = this.BehaviorInterest.GetCopy();

            copy.BusinessInterest = Prilarix.Common.CopyValueHelper.CopyValue(this.BusinessInterest);
            copy.BusinessInterestType = this.BusinessInterestType;
            copy.DeviceBrand = Prilarix.Common.CopyValueHelper.CopyValue(this.DeviceBrand);
            copy.DevicePrice = Prilarix.Common.CopyValueHelper.CopyValue(this.DevicePrice);
            copy.DistrictIds = Prilarix.Common.CopyValueHelper.CopyValue(this.DistrictIds);
            copy.ExcludePopulation = Prilarix.Common.CopyValueHelper.CopyValue(this.ExcludePopulation);
            copy.FansStar = Prilarix.Common.CopyValueHelper.CopyValue(this.FansStar);
            copy.FilterConvertedLevel = this.FilterConvertedLevel;
            copy.Gender = this.Gender;

            // IntelliExtend supplies its own GetCopy; the null check keeps a missing IntelliExtend
            // missing in the copy.
            if (this.IntelliExtend != null)
                copy.IntelliExtend = this.IntelliExtend.GetCopy();

            copy.InterestVideo = Prilarix.Common.CopyValueHelper.CopyValue(this.InterestVideo);
            copy.IosOsv = this.IosOsv;
            copy.Network = this.Network;
            copy.PaidAudience = Prilarix.Common.CopyValueHelper.CopyValue(this.PaidAudience);
            copy.PlatformOs = this.PlatformOs;
            copy.Population = Prilarix.Common.CopyValueHelper.CopyValue(this.Population);
            copy.Region = Prilarix.Common.CopyValueHelper.CopyValue(this.Region);
            copy.UserType = this.UserType;
            // These last assignments could sit anywhere in the method, since each one touches only
            // its own property.
            copy.Media = Prilarix.Common.CopyValueHelper.CopyValue(this.Media);
            copy.MediaSourceType = this.MediaSourceType;
            copy.ExcludeMedia = Prilarix.Common.CopyValueHelper.CopyValue(this.ExcludeMedia);

            return copy;
        }
    }


    /// <summary>
    /// 行为定向
    /// </summary>
    [Serializable]
    public class BehaviorInterest
    {
        /// <summary>
        /// 标签行为对象
        /// </summary>
        public Behavior Behavior { get; set; }
        /// <summary>
        /// 关键词兴趣对象
        /// </summary>
        public InterestKs Interest { get; set; }
        /// <summary>
        /// 意向人群
        /// </summary>
        public bool? IntentionTarget { get; set; }

        /// <summary>
        /// Copies the two nested objects through their own GetCopy methods and the nullable flag by
        /// value; with both nested objects null, the result carries only IntentionTarget.
        /// </summary>
        internal BehaviorInterest GetCopy()
        {
            var copy = new BehaviorInterest();

            // Behavior.GetCopy is responsible for copying the behavior object's own contents.
            if (this.Behavior != null)
                copy.Behavior = this.Behavior.GetCopy();

            if (Interest != null)
                copy.Interest = Interest.GetCopy();

            // A bool? assignment copies the value, so true, false and null each carry over
            // unchanged.
            copy.IntentionTarget = IntentionTarget;

            return copy;
        }
    }


    /// <summary>
    /// Keyword-interest object holding only a string label array.
    /// </summary>
    [Serializable]
    public class InterestKs
    {
        public string[] Label { get; set; }

        /// <summary>
        /// Returns a new InterestKs whose Label has been run through CopyValueHelper.CopyValue when
        /// present; a null Label leaves the copy's Label null without calling the helper.
        /// </summary>
        internal InterestKs GetCopy()
        {
            var copy = new InterestKs();
            if (Label != null)
                copy.Label = Prilarix.Common.CopyValueHelper.CopyValue(Label);

            return copy;
        }
    }
}
