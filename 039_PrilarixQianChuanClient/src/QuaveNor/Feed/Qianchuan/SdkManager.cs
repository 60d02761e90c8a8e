// QianChuan SDK start (QuaveNor.Feed.Qianchuan.SdkManager), which no part holds: written from its caller,
// 023 DataManager.Init, in the form of the HuiChuan SDK's (058 SdkManager): it hands the shared
// update-time reset on to this SDK's Report, whose event the data layer hooks. Call it once.
namespace QuaveNor.Feed.Qianchuan
{
    public static class SdkManager
    {
        public static void Init()
        {
            ConfigEvents.ResetUpdateTimeStampEvent += Report.ResetUpdateTimeStamp;
        }
    }
}
