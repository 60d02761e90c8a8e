/*
 * Holds the settings for one row of a batch audience-add operation: the account, the audience name
 * and type, and the targeting options such as region, gender, age, behaviours, interests and
 * audience packages. It implements INotifyPropertyChanged, but AudienceName is the only property
 * whose setter raises PropertyChanged, so a bound view refreshes only for name edits. Every other
 * property is an auto-property with no notification. GetCopy makes a new instance from the current
 * values, so one prepared row can serve as a template for other rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Feed.Qianchuan;
using CallerMemberNameAttribute = System.Runtime.CompilerServices.CallerMemberNameAttribute;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// Only the AudienceName setter calls NotifyPropertyChanged. Code that changes any other
    /// property after binding must refresh the view itself.
    /// </summary>
    public class BatchAddAudienceData : INotifyPropertyChanged
    {
        /// <summary>
        /// Subscribers are attached to this instance only. GetCopy does not carry them over, so a
        /// copy starts with no listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName makes the compiler pass the calling member's name when no argument is
        /// given. NoInlining keeps this method as a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Reads the event into a local once, so the null check and the call use the same
            // delegate even if a subscriber is removed in between.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // Having no subscribers is a normal case, and then nothing is raised.
            if (handler != null)
            {
                // The args carry only the property name and not the old or new value. A handler
                // has to read the property back from the sender.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 投放细分场景
        /// </summary>
        public EMarketingGoal? MarketingGoal { get; set; }

        /// <summary>
        /// 计划场景
        /// </summary>
        public EMarketingScene? MarketingScene { get; set; }

        /// <summary>
        /// 智能词包
        /// </summary>
        public List<KeyValueItem> KvWords { get; set; }

        /// <summary>
        /// 批量添加人群时间
        /// </summary>
        public string AddAudienceTime { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 人群类型
        /// </summary>
        public string AudienceType { get; set; }

        /// <summary>
        /// Backing field for the one notifying property. Writing to it directly skips the
        /// PropertyChanged event.
        /// </summary>
        private string _AudienceName;
        /// <summary>
        /// 人群名称
        /// </summary>
        public string AudienceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._AudienceName; }
            // Raises the event on every assignment, even when the new name equals the old one.
            // Setting "A" twice gives two notifications.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The field is stored before notifying, so a handler that reads AudienceName
                // inside its callback already sees the new value.
                this._AudienceName = value;
                // The name is passed as a literal instead of relying on CallerMemberName. Renaming
                // the property therefore needs this string updated too, or bindings will stop
                // refreshing.
                this.NotifyPropertyChanged("AudienceName");
            }
        }

        /// <summary>
        /// 行为兴趣
        /// </summary>
        public ActionItem Actions { get; set; }

        /// <summary>
        /// 定向模式(AUTO：系统推荐，NONE：不设置定向，BASIC_CUSTOM：基础定向，EXPERIENCE_CUSTOM: 达人相似人群)
        /// </summary>
        public EAudienceMode? AudienceMode { get; set; }

        /// <summary>
        /// 投放行政区域(CITY：地域，UNIVERSITY：学校，BUSINESS_DISTRICT：商圈)仅当audience_mode为BASIC_CUSTOM时有效，半托管底下该字段无效
        /// </summary>
        public EDistrict? District { get; set; }

        /// <summary>
        /// 投放地域id，仅当audience_mode为BASIC_CUSTOM时有效，半托管底下该字段无效
        /// </summary>
        public int[] City { get; set; }

        /// <summary>
        /// 定位类型,【ALL 表示：所在地+常驻地，RESIDENCE 表示：常驻地，LIVING 表示：所在地】
        /// </summary>
        public ELocationType? LocationType { get; set; }

        /// <summary>
        /// 性别(MALE:男, FEMALE: 女, UNLIMITED: 全部)
        /// </summary>
        public EGender? Gender { get; set; }

        /// <summary>
        /// 投放年龄段
        /// </summary>
        public EAge[] Age { get; set; }

        /// <summary>
        /// 抖音粉丝历史相关行为
        /// </summary>
        public EBehaviors[] AwemeFanBehaviors { get; set; }

        /// <summary>
        /// 行为天数
        /// </summary>
        public EAwemeFanBehaviorsDays? AwemeFanBehaviorsDays { get; set; }

        /// <summary>
        /// 抖音达人分类id
        /// </summary>
        public long[] AwemeFanCategories { get; set; }

        /// <summary>
        /// 抖音达人id及名称
        /// </summary>
        public Dictionary<long, string> AwemeFanAccounts { get; set; }

        /// <summary>
        /// 是否开启定向自动扩量，1:开启自动定向扩展，0:关闭自动定向扩展
        /// </summary>
        public int? AutoExtendEnabled { get; set; }

        /// <summary>
        /// 定向扩展维度
        /// </summary>
        public EAutoExtendTargets[] AutoExtendTargets { get; set; }

        /// <summary>
        /// 网络平台，【ALL(all)，IOS(ios)，Android(android)】默认全部
        /// </summary>
        public EPlatformType[] Platform { get; set; }

        /// <summary>
        /// 智能兴趣选择行为
        /// </summary>
        public EActionInterestType? SmartInterestAction { get; set; }

        /// <summary>
        /// 行为场景
        /// </summary>
        public EActionScene[] ActionScene { get; set; }

        /// <summary>
        /// 行为天数
        /// </summary>
        public int? ActionDays { get; set; }

        /// <summary>
        /// 行为类目id
        /// </summary>
        public long[] ActionCategories { get; set; }

        /// <summary>
        /// 行为关键词id及名称
        /// </summary>
        public Dictionary<long, string> ActionWords { get; set; }

        /// <summary>
        /// 兴趣类目id
        /// </summary>
        public long[] InterestCategories { get; set; }

        /// <summary>
        /// 兴趣关键词id及名称
        /// </summary>
        public Dictionary<long, string> InterestWords { get; set; }

        /// <summary>
        /// 联网方式
        /// </summary>
        public ENetType[] Ac { get; set; }

        /// <summary>
        /// 定向人群包id
        /// </summary>
        public long[] RetargetingTagsInclude { get; set; }

        /// <summary>
        /// 排除人群包id
        /// </summary>
        public long[] RetargetingTagsExclude { get; set; }

        /// <summary>
        /// 直播平台人群
        /// </summary>
        public ELivePlatformTags[] LivePlatformTags { get; set; }

        /// <summary>
        /// Makes a shallow copy: value and nullable-enum properties are copied, but arrays, lists
        /// and dictionaries are assigned by reference. For example, if the copy's City is set to a
        /// new array, the original keeps its own array. If an element of the copy's City is changed
        /// instead, both objects see the change, because they share one array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatchAddAudienceData GetCopy()
        {
            // Assigning AudienceName through its setter raises PropertyChanged on the new
            // instance, but that instance has no subscribers yet, so nothing is notified. Any
            // property added to the class must also be added to this initializer, or copies will
            // leave it at its default value.
            return new BatchAddAudienceData
            {
                MarketingGoal = this.MarketingGoal,
                MarketingScene = this.MarketingScene,
                AddAudienceTime = this.AddAudienceTime,
                AccountId = this.AccountId,
                AccountName = this.AccountName,
                IsSelected = this.IsSelected,
                AudienceType = this.AudienceType,
                AudienceName = this.AudienceName,
                Actions = this.Actions,
                AudienceMode = this.AudienceMode,
                District = this.District,
                City = this.City,
                LocationType = this.LocationType,
                Gender = this.Gender,
                Age = this.Age,
                AwemeFanBehaviors = this.AwemeFanBehaviors,
                AwemeFanBehaviorsDays = this.AwemeFanBehaviorsDays,
                AwemeFanCategories = this.AwemeFanCategories,
                AwemeFanAccounts = this.AwemeFanAccounts,
                AutoExtendEnabled = this.AutoExtendEnabled,
                AutoExtendTargets = this.AutoExtendTargets,
                Platform = this.Platform,
                SmartInterestAction = this.SmartInterestAction,
                ActionScene = this.ActionScene,
                ActionDays = this.ActionDays,
                ActionCategories = this.ActionCategories,
                ActionWords = this.ActionWords,
                InterestCategories = this.InterestCategories,
                InterestWords = this.InterestWords,
                Ac = this.Ac,
                RetargetingTagsInclude = this.RetargetingTagsInclude,
                RetargetingTagsExclude = this.RetargetingTagsExclude,
                LivePlatformTags = this.LivePlatformTags,
                KvWords = this.KvWords
            };
        }
    }
}
