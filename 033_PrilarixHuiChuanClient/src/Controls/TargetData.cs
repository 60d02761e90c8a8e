/*
 * Plain data holders and grid rows for targeting settings, plus one static event hub. The three
 * grid row classes each answer column lookups by matching a column key string and build their row
 * key from their numeric id. GridRecommendItem can be filled from a RecommendType, copying only
 * the values that are present. TargetEvent raises its events synchronously to whoever subscribed,
 * with no link to any instance. TargetAppData starts with empty arrays, while TargetRegionData
 * leaves Region unset.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Holds region targeting values; Region has no initializer, so it is null until assigned,
    /// unlike the arrays in TargetAppData.
    /// </summary>
    public class TargetRegionData
    {
        /// <summary>
        /// 区域类型：不区分则为空
        /// </summary>
        public ERegionType? AllRegion { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        public int[] Region { get; set; }

        /// <summary>
        /// 区域人群：不区分则为空
        /// </summary>
        public ERegionPeople? RegionPeople { get; set; }
    }

    /// <summary>
    /// 受众包列表行
    /// </summary>
    public class GridAudienceItem : ExGridMemItem, IExGridItem
    {
        // The row as ExGridMemory takes it (TargetAudiences' grids): the mouse-over mark is RowIsMouseOver.
        public bool ProRowIsMouseOver { get => RowIsMouseOver; set => RowIsMouseOver = value; }

        public int AudienceId { get; set; }

        public string AudienceName { get; set; }

        public string AudienceType { get; set; }

        public string CreateTime { get; set; }

        /// <summary>
        /// Matches the exact column keys below; any other name returns null rather than throwing,
        /// so a mistyped column key gives an empty cell.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "<column:AudienceId>":
                    return AudienceId;
                case "<column:AudienceName>":
                    return AudienceName;
                case "<column:AudienceType>":
                    return AudienceType;
                case "<column:CreateTime>":
                    return CreateTime;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The key is the id as decimal text (id 42 gives "42"), so rows sharing an id share a key.
        /// </summary>
        public override string GetKey()
        {
            return AudienceId.ToString();
        }
    }

    /// <summary>
    /// 推荐位列表行
    /// </summary>
    public class GridRecommendItem : ExGridMemItem
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public int Uv { get; set; }

        public int Pv { get; set; }

        // SmartCreate UrlTarget's uv/pv level columns: the same counts.
        public int UvPrint => Uv;

        public int PvPrint => Pv;

        public GridRecommendItem()
        {
        }

        /// <summary>
        /// Copies only values that are present: a missing Id, Uv or Pv leaves 0, while Name is
        /// copied as is, even when null.
        /// </summary>
        public GridRecommendItem(RecommendType aRecommendType)
        {
            if (aRecommendType.Id.HasValue)
            {
                Id = aRecommendType.Id.Value;
            }
            Name = aRecommendType.Name;
            if (aRecommendType.Uv.HasValue)
            {
                Uv = aRecommendType.Uv.Value;
            }
            if (aRecommendType.Pv.HasValue)
            {
                Pv = aRecommendType.Pv.Value;
            }
        }

        /// <summary>
        /// Same lookup pattern as the audience row; Id comes back as a boxed long and Uv and Pv as
        /// boxed ints.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "<column:Id>":
                    return Id;
                case "<column:Name>":
                    return Name;
                case "<column:Uv>":
                    return Uv;
                case "<column:Pv>":
                    return Pv;
                default:
                    return null;
            }
        }

        public override string GetKey()
        {
            return Id.ToString();
        }
    }

    /// <summary>
    /// 定向投放包列表行
    /// </summary>
    public class GridTargetPackageItem : ExGridMemItem
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string AudienceCount { get; set; }

        public long CoverageSize { get; set; }

        /// <summary>
        /// CoverageSize is returned as a number while AudienceCount is already text, so any
        /// formatting of the count happens wherever that string is built.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "<column:Id>":
                    return Id;
                case "<column:Name>":
                    return Name;
                case "<column:AudienceCount>":
                    return AudienceCount;
                case "<column:CoverageSize>":
                    return CoverageSize;
                default:
                    return null;
            }
        }

        public override string GetKey()
        {
            return Id.ToString();
        }
    }

    /// <summary>
    /// 应用定向数据
    /// </summary>
    public class TargetAppData
    {
        /// <summary>
        /// 包名定向
        /// </summary>
        public string[] App { get; set; }

        /// <summary>
        /// 应用分类定向
        /// </summary>
        public long[] Appcategory { get; set; }

        /// <summary>
        /// Starts both arrays empty so readers can enumerate them without a null check.
        /// </summary>
        public TargetAppData()
        {
            App = new string[0];
            Appcategory = new long[0];
        }
    }

    /// <summary>
    /// 定向相关事件
    /// </summary>
    public class TargetEvent
    {
        /// <summary>
        /// All events here are static, so handlers are shared process-wide and stay attached until
        /// removed with -=.
        /// </summary>
        public static event Action<long, EOptTarget, EObjectiveType> ConditionChangedEvent;

        public static event Action<string> ObjectLinkChangedEvent;

        public static event Action<EDeliveryMode> DeliveryModeChangedEvent;

        public static event Action<int> ConvertChangedEvent;

        public static event Action<string> TargetConvertSelectedEvent;

        /// <summary>
        /// Each raise method uses ?. so it does nothing when no handler is attached, and handlers
        /// run synchronously on the caller's thread.
        /// </summary>
        public static void ConditionChanged(long aAccID, EOptTarget aOptTarget, EObjectiveType aObjectiveType)
        {
            ConditionChangedEvent?.Invoke(aAccID, aOptTarget, aObjectiveType);
        }

        public static void ObjectLinkChanged(string key)
        {
            ObjectLinkChangedEvent?.Invoke(key);
        }

        public static void DeliveryModeChanged(EDeliveryMode aDeliveryMode)
        {
            DeliveryModeChangedEvent?.Invoke(aDeliveryMode);
        }

        public static void ConvertChanged(int aDeepConvert)
        {
            ConvertChangedEvent?.Invoke(aDeepConvert);
        }

        public static void TargetConvertSelected(string convertName)
        {
            TargetConvertSelectedEvent?.Invoke(convertName);
        }
    }

    /// <summary>
    /// 智能定向数据
    /// </summary>
    public class TargetIntelliData
    {
        /// <summary>
        /// Both values are nullable, so null stands for a choice not yet made, as distinct from any
        /// enum member.
        /// </summary>
        public EIntelliTargeting? IntelliTargeting { get; set; }

        public EAutoExpand? AutoExpand { get; set; }
    }
}
