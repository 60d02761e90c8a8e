namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Targeting block for one ad group. Every member is nullable or a reference type, so anything
    /// left unset stays null. The nullable ints (UserType, FilterConvertedLevel) keep "not sent"
    /// apart from an explicit 0.
    /// </summary>
    public class AdDspTarget
    {
        /// <summary>
        /// <para>Age</para>
        /// <para>年龄</para>
        /// </summary>
        public Age[] Age { get; set; }

        /// <summary>
        ///<para> Population</para>
        ///<para> 定向人群包，人群包相关接口见 QuaveNor.Feed.Kuaishou.DspService.Model.Target.TargetApi.InterestV2.GetPopulationDictV2</para>
        /// </summary>
        public long[] Population { get; set; }

        /// <summary>
        ///<para> ExcludePopulation</para>
        ///<para> 用于设置定向排除人群包，人群包相关接口见 QuaveNor.Feed.Kuaishou.DspService.Model.Target.TargetApi.InterestV2.GetPopulationDictV2</para>
        /// </summary>
        public long[] ExcludePopulation { get; set; }

        /// <summary>
        /// <para> PaidAudience</para>
        /// <para> 付费人群（可以通过定向相关接口获取）</para>
        /// </summary>
        public long[] PaidAudience { get; set; }

        /// <summary>
        /// <para>Gender</para>
        /// <para>性别</para>
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        ///<para> Regions</para>
        ///<para> 地域（可以通过定向相关接口获取）</para>
        /// </summary>

        public long[] Regions { get; set; }

        /// <summary>
        ///<para> UserType</para>
        ///<para> 特定人群/流失人群的定向条件</para>
        ///<para> 1为特定人群（非流失）</para>
        ///<para> 2为流失人群</para>
        /// </summary>
        public int? UserType { get; set; }

        /// <summary>
        ///<para> IntelliExtend</para>
        ///<para> 智能扩量设置</para>
        /// </summary>
        public IntelliExtendType IntelliExtend { get; set; }

        /// <summary>
        ///<para> Platform</para>
        ///<para> 定向-媒体版本定向</para>
        ///<para> 设置投放的媒体版本的最大最小值</para>
        /// </summary>
        public PlatformType Platform { get; set; }

        /// <summary>
        ///<para> FilterConvertedLevel</para>
        ///<para> 历史转化过滤</para>
        ///<para> 0-包含有行为但无转化的新增激活用户</para>
        ///<para> 1-过滤有行为但无转化的新增激活用户</para>
        ///<para> 如果不传或者用0代表不设置定向</para>
        /// </summary>
        public int? FilterConvertedLevel { get; set; }
    }

    /// <summary>
    /// Smart-expansion switches. The three flags are plain bools, so an instance always carries a
    /// value for each, defaulting to false. Nothing here enforces the either-gender-or-region rule
    /// in the member docs; callers must keep at most one of NoGenderBreak and NoAreaBreak true.
    /// </summary>
    public class IntelliExtendType
    {
        /// <summary>
        ///<para> NoAgeBreak</para>
        ///<para> 智能扩年龄</para>
        ///<para> false-不智能扩年龄</para>
        ///<para> true-智能扩年龄</para>
        /// </summary>
        public bool NoAgeBreak { get; set; }

        /// <summary>
        ///<para> NoGenderBreak</para>
        ///<para> 智能扩性别</para>
        ///<para> 只能二选一：智能扩性别、智能扩地域</para>
        ///<para> false-不智能扩性别</para>
        ///<para> true-智能扩性别</para>
        /// </summary>
        public bool NoGenderBreak { get; set; }

        /// <summary>
        ///<para> NoAreaBreak</para>
        ///<para> 智能扩地域</para>
        ///<para> 智能扩地域（二选一：智能扩性别、智能扩地域）</para>
        ///<para> false-不智能扩地域</para>
        ///<para> true-智能扩地域</para>
        /// </summary>
        public bool NoAreaBreak { get; set; }

        /// <summary>
        /// Getter-only with an initializer, so every instance reports true whatever the three flags
        /// hold, and callers cannot switch it off.
        /// </summary>
        public bool IsOpen { get; } = true;
    }

    /// <summary>
    /// App version range per platform. A null Android or Ios leaves that platform without a version
    /// limit.
    /// </summary>
    public class PlatformType
    {
        /// <summary>
        /// <para>Android</para>
        /// <para>安卓平台版本，最大最小值传递完整</para>
        /// <para>1.不传递不设置</para>
        /// <para>2传递min，max，表示设置设置版本号 x<= min,max>max</para>
        /// <para>3.如果min不再则会默认12.4.10，max默认9999.9999.9999</para>
        /// <para>默认12.4.10-9999.9999.9999符合任意版本，网盟版本太高，失去意义</para>
        /// </summary>
        public PlatformMinVersion Android { get; set; }

        /// <summary>
        /// <para>Ios</para>
        /// <para>IOS平台版本号，只传递min</para>
        /// <para>1.不传递不设置</para>
        /// <para>2传递min，max不传递则符合任意版本，因为网盟版本太高，不符合的流量占比极少</para>
        /// <para>3.了解更多<see cref="">https://ad.e.kuaishou.com/doc/oceanengine/38/2399/2420</see></para>
        /// </summary>
        public PlatformMinVersion Ios { get; set; }
    }

    /// <summary>
    /// Both bounds are nullable, so either can be omitted independently. Nothing here checks that
    /// Min is not above Max.
    /// </summary>
    public class PlatformMinVersion
    {
        /// <summary>
        /// <para> Min</para>
        /// <para> 最小值</para>
        /// </summary>
        public double? Min { get; set; }

        /// <summary>
        /// <para>Max</para>
        /// <para>最大值</para>
        /// </summary>

        public double? Max { get; set; }
    }
}
