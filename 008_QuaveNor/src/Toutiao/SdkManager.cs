namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Starts the Toutiao SDK for its data store (025 Prilarix.Data.V3.Toutiao.DataManager.Init calls Init
    /// before it hooks its handlers): the report time-stamp reset is handed to the shared hooks, as the
    /// Baidu feed, SEM and Lanmenia SdkManagers do for theirs. Call Init once: the handler is added with +=.
    /// </summary>
    public class SdkManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Init()
        {
            ConfigEvents.ResetUpdateTimeStampEvent += Report.OnResetUpdateTimeStamp;
        }
    }
}
