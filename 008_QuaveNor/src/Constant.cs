namespace QuaveNor
{
    /// <summary>
    /// Stored values that QuaveNor.DataMethods writes into report columns (Constant.Device.PC, ...).
    /// Written from its callers: the device column holds the number of QuaveNor.EDevice.
    /// </summary>
    public static class Constant
    {
        public static class Device
        {
            public const int All = (int)EDevice.All;
            public const int PC = (int)EDevice.PC;
            public const int Mobile = (int)EDevice.Mobile;
            // 移动 (mobile), the name the HuiChuan city reports (021 DataMethods.37) filter by beside PC.
            public const int YD_M = Mobile;
        }

        /// <summary>
        /// 029 BAccount.GetSameRegionNew: the JSON list of region codes that the all-regions code 10009999 stands for.
        /// The mainland region codes are not in the sources, so the list holds 10009999 itself: an account
        /// targeting every region stays so.
        /// </summary>
        public const string MainlandRegions = "[10009999]";
    }
}
