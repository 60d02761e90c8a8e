/*
 * Describes a set of ad targeting criteria and produces independent copies of it. Target carries
 * nullable scalar settings, id arrays and three nested objects. Target.GetCopy builds a fresh
 * Target in three ways: it assigns scalars directly, passes each array through
 * CopyValueHelper.CopyValue, rebuilds Age inline, and delegates to the GetCopy of IntelliExtend
 * and BehaviorInterest. BehaviorInterest.GetCopy in turn calls the GetCopy of Behavior and
 * InterestKs, which copy their lists into new List instances. A nested member that is null on the
 * source is skipped, so it stays null on the copy, while GiftData and KeywordKs have no copy
 * method here.
 */
#pragma warning disable CS8618 // 在退出构造函数时，不可为 null 的字段必须包含非 null 值。请考虑声明为可以为 null。
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;

///<summary>定向</summary>
namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// Marked serializable, and the nested BehaviorInterest, InterestKs, Behavior, KeywordKs
    /// and Age types are marked the same way.
    /// </summary>
    [Serializable]
    public class Target
    {
        ///<summary>地域定向,定向粒度为省或市</summary>
        public long[] Region { get; set; }
        ///<summary>广告投放的行政区域列表,当请求值超出预定义范围外时返回该区域的主流广告</summary>
        public long[] DistrictIds { get; set; }
        ///<summary>用户类型 取消和关系广告一起投放的能力。 0-适合和关系广告一起放 1-不适合和关系广告一起放</summary>
        public int? UserType { get; set; }
        ///<summary>年龄段定向,优先级低于agesRange</summary>
        public Age Age { get; set; }
        ///<summary>年龄段定向</summary>
        public int[]AgesRange { get; set; }
        ///<summary>性别</summary>
        public int? Gender { get; set; }
        ///<summary>系统平台 0:IOS  1:安卓 </summary>
        public int? PlatformOs { get; set; }
        ///<summary>avdriod定向 需要搭配android定向使用 优先级低于osv</summary>
        public int? AndroidOsv { get; set; }
        ///<summary>ios定向 需要搭配ios定向使用 优先级低于osv</summary>
        public int? IosOsv { get; set; }
        ///<summary>网络定向</summary>
        public int? Network { get; set; }
        ///<summary>设备品牌定向</summary>
        public int[] DeviceBrand { get; set; }
        ///<summary>设备定价定向</summary>
        public int[] DevicePrice { get; set; }
        ///<summary>商业兴趣人群定向类型</summary>
        public int? BusinessInterestType { get; set; }
        ///<summary>商业兴趣人群定向</summary>
        public long[] BusinessInterest { get; set; }
        ///<summary>影响力定向</summary>
        public long[] FansStar { get; set; }
        ///<summary>内容定向</summary>
        public long[] InterestVideo { get; set; }
        ///<summary>KS 应用的行为兴趣一/二级类目 Id（历史方式，不建议使用）</summary>
        public long[] AppInterest { get; set; }
        ///<summary>KS 应用 行为兴趣三级类目 Id</summary>
        public long[] AppInterestIds { get; set; }
        ///<summary>KS 应用 AppId</summary>
        public long[] AppIds { get; set; }
        ///<summary>定投应用名字列表，eg: ["考拉", "学而思网校"]，用于cpm类产品获取设备标签上下文数据。</summary>
        public string[] AppNames { get; set; }
        ///<summary>定投人群 id</summary>
        public long[] Population { get; set; }
        ///<summary>人群排除定向</summary>
        public long[] ExcludePopulation { get; set; }
        ///<summary>DMP 付费人群定向</summary>
        public long[] PaidAudience { get; set; }
        ///<summary>智能拓展</summary>
        public IntelliExtend IntelliExtend { get; set; }
        ///<summary>本定向重复转化过滤</summary>
        public int? FilterConvertedLevel { get; set; }
        ///<summary>行为兴趣</summary>
        public BehaviorInterest BehaviorInterest { get; set; }

        ///<summary>创建对象的数据副本</summary>
        public Target GetCopy()
        {
            // The new Target starts with every property at its default, so any property not
            // assigned below comes back null on the copy; a property added to Target must also be
            // added here to survive copying.
            var result = new Target();
            // Age has no copy method, so it is rebuilt from Min and Max; the null check keeps a
            // missing Age null on the copy instead of throwing on the property access.
            if (this.Age != null)
            {
                result.Age = new Age() { Max = this.Age.Max, Min = this.Age.Min };
            }
            // Every array property goes through CopyValueHelper.CopyValue rather than being
            // assigned directly; how a null array is handled is left to that helper, unlike the
            // nested objects, which are null-checked here.
            result.AgesRange = CopyValueHelper.CopyValue(AgesRange);
            // Nullable value types such as int? are copied by assignment, which duplicates the
            // value, so later changes to the source never reach the copy.
            result.AndroidOsv = this.AndroidOsv;
            result.AppIds = CopyValueHelper.CopyValue(AppIds);
            result.AppInterest = CopyValueHelper.CopyValue(this.AppInterest);
            result.AppInterestIds = CopyValueHelper.CopyValue(this.AppInterestIds);
            result.AppNames = CopyValueHelper.CopyValue(this.AppNames);
            // Nested objects are copied through their own GetCopy, which is why each is guarded:
            // calling GetCopy on a null member would throw NullReferenceException.
            if (this.BehaviorInterest != null)
            {
                result.BehaviorInterest = this.BehaviorInterest.GetCopy();
            }
            result.BusinessInterest = CopyValueHelper.CopyValue(this.BusinessInterest);
            result.BusinessInterestType = this.BusinessInterestType;
            result.DeviceBrand = CopyValueHelper.CopyValue(this.DeviceBrand);
            result.DevicePrice = CopyValueHelper.CopyValue(this.DevicePrice);
            result.DistrictIds = CopyValueHelper.CopyValue(this.DistrictIds);
            result.ExcludePopulation = CopyValueHelper.CopyValue(this.ExcludePopulation);
            result.FansStar = CopyValueHelper.CopyValue(this.FansStar);
            result.FilterConvertedLevel = this.FilterConvertedLevel;
            result.Gender = this.Gender;
            // How deep this copy goes is decided by IntelliExtend's own GetCopy.
            if (this.IntelliExtend != null)
            {
                result.IntelliExtend = this.IntelliExtend.GetCopy();
            }
            result.InterestVideo = CopyValueHelper.CopyValue(this.InterestVideo);
            result.IosOsv = this.IosOsv;
            result.Network = this.Network;
            result.PaidAudience = CopyValueHelper.CopyValue(this.PaidAudience);
            result.PlatformOs = this.PlatformOs;
            result.Population = CopyValueHelper.CopyValue(this.Population);
            result.Region = CopyValueHelper.CopyValue(this.Region);
            result.UserType = this.UserType;
            return result;
        }


    }

    ///<summary>行为兴趣</summary>
    [Serializable]
    public class BehaviorInterest
    {
        ///<summary>行为定向</summary>
        public Behavior Behavior { get; set; }
        ///<summary>兴趣定向</summary>
        public InterestKs Interest { get; set; }

        /// <summary>
        /// Internal, so only code in this assembly, such as Target.GetCopy, can call it; each half
        /// is copied only when present.
        /// </summary>
        internal BehaviorInterest GetCopy()
        {
            var result = new BehaviorInterest();
            if (this.Behavior != null)
            {
                result.Behavior = this.Behavior.GetCopy();
            }
            if (this.Interest != null)
            {
                result.Interest = this.Interest.GetCopy();
            }
            return result;
        }
    }

    ///<summary>兴趣定向：支持配置全部或部分下级兴趣标签</summary>
    [Serializable]
    public class InterestKs
    {
        ///<summary>兴趣标签 (String 枚举)</summary>
        public List<string> Label { get; set; }

        internal InterestKs GetCopy()
        {
            var result = new InterestKs();
            // A null Label stays null on the copy rather than becoming an empty list, so a caller
            // can still tell an unset list from an empty one.
            if (this.Label != null)
            {
                // The copy gets its own list, so adding or removing labels on one side does not
                // affect the other; strings are immutable, so the shared element references cannot
                // be changed through either list.
                result.Label = new List<string>(this.Label);
            }
            return result;
        }
    }

    ///<summary>行为定向</summary>
    [Serializable]
    public class Behavior
    {
        ///<summary>搜索关键词</summary>
        public List<KeywordKs> Keyword { get; set; }
        ///<summary>行为标签 (数组参数枚举)</summary>
        public List<string> Label { get; set; }
        ///<summary>时间类型</summary>
        public int? TimeType { get; set; }
        ///<summary>搜索强度</summary>
        public int? StrengthType { get; set; }
        ///<summary>搜索场景</summary>
        public List<int> SceneType { get; set; }


        internal Behavior GetCopy()
        {
            // Each list is copied only when present; a null list stays null on the copy rather
            // than becoming empty.
            var result = new Behavior();
            if (this.Keyword != null)
            {
                // The new list holds the same KeywordKs instances as the source: adding or
                // removing keywords is independent, but changing an element's Id or Name is seen
                // through both objects.
                result.Keyword = new List<KeywordKs>(Keyword);
            }
            if (this.Label != null)
            {
                result.Label = new List<string>(this.Label);
            }
            // TimeType and StrengthType are int? values, so assignment is a full copy.
            result.TimeType = this.TimeType;
            result.StrengthType = this.StrengthType;
            if (this.SceneType != null)
            {
                // SceneType holds ints, so a new list makes the copy fully independent of the
                // source.
                result.SceneType = new List<int>(this.SceneType);
            }
            return result;
        }
    }

    ///<summary>搜索关键词</summary>
    [Serializable]
    public class KeywordKs
    {
        ///<summary>标签ID</summary>
        public long Id { get; set; }
        ///<summary>标签名称</summary>
        public string Name { get; set; }
    }

    ///<summary>游戏礼包指定人群</summary>
    [Serializable]
    public class GiftData
    {
        ///<summary>推广目标类型。 2=排除游戏付费用户；112=游戏付费用户。</summary>
        public int TargetActionType { get; set; }
        ///<summary>特定类型的推广目标的编码。若 targetActionType=2 或 112，该编码对应游戏付费排除（112）或定向（2）的 paymentLtv 的维度编号：付费 5 元以下 PAYED_1，付费 5 至 49 元 PAYED_2，付费 50 元以上 PAYED_3，付费 6 元以下新三档 PAYED_NV_2，付费 6 -30 元新三档 PAYED_NV_3，付费 30 元以上新三档 PAYED_NV_4。</summary>
        public string Code { get; set; }
    }

    ///<summary>年龄</summary>
    [Serializable]
    public class Age
    {
        ///<summary>≥</summary>
        public int? Min { get; set; }
        ///<summary>年龄段定向 用户年龄为int类型0-100 按照周岁计算  优先级高于agesRange &lt;=</summary>
        public int? Max { get; set; }
    }
}
