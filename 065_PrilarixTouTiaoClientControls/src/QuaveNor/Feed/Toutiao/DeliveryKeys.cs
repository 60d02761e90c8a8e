// Written because 065 ModuleDeliveryDate and ModuleDeepBidType name these group-box keys and a check
// message, which no part holds: only the members they call.
namespace QuaveNor.V3.Feed.Toutiao
{
    /// <summary>
    /// The keys of ModuleDeliveryDate's JwGroupBox_ScheduleType.
    /// </summary>
    public static class ScheduleTypeHelper
    {
        public sealed class EScheduleType
        {
            // A choice: each key is the number of the EGroupPutInTimeType it stands for (from now on, start and end).
            public static readonly EScheduleType TODAY_REVIVAL_TIME = new EScheduleType("0");
            public static readonly EScheduleType PIEIE_TIME = new EScheduleType("1");

            private EScheduleType(string value)
            {
                Value = value;
            }

            public string Value { get; }
        }
    }

    /// <summary>
    /// The keys of ModuleDeepBidType's JwGroupBox_DeepBidType (its SetValue selects 0, 1 and 2).
    /// </summary>
    public static class DeepBidHelper
    {
        public sealed class EOpt
        {
            public static readonly EOpt Deep_Active = new EOpt("0");
            public static readonly EOpt Deep = new EOpt("1");

            private EOpt(string name)
            {
                Name = name;
            }

            public string Name { get; }
        }
    }
}

namespace QuaveNor.V4.Feed.Toutiao
{
    public static class DeepBidHelper
    {
        // A choice: the message for a deep bid outside the 0.1 to 10000 that ModuleDeepBidType checks.
        public const string DeepDouplusOptCheckMessage = "深度转化出价范围为0.1-10000";
    }
}
