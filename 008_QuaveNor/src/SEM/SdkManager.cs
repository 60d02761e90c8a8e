namespace QuaveNor.SEM
{
    /// <summary>
    /// Starts the SEM SDK for the data store (014 Prilarix.BllSEM.DataManager.Init calls Init before
    /// it hooks its handlers): the SEM report index store is handed to the shared hooks, as the
    /// Lanmenia feed's SdkManager does for its own. Call Init once: the reset handler is added with +=.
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
