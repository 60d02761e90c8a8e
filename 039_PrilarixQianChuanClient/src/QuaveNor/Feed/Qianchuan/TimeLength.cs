// TIME_LENGTH: the behaviour periods of the QianChuan SDK's action interest, which no part holds;
// written from its caller (Controls/Modules/ModuleAction), which stores the value as the
// period's day count (ActionInterestReturnItem.ActionDays), so each member's value is its days.
namespace QuaveNor.Feed.Qianchuan
{
    public enum TIME_LENGTH
    {
        last_1_days = 1,
        last_3_days = 3,
        last_7_days = 7,
        last_15_days = 15,
        last_30_days = 30,
        last_90_days = 90,
        last_180_days = 180,
        last_365_days = 365,
    }
}
