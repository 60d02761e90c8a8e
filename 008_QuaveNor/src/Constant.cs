namespace QuaveNor
{
    /// <summary>
    /// Stored values that QuaveNor.DataMethods writes into report columns (Constant.Device.PC, ...).
    /// Written from its callers: the device column holds the number of QuaveNor.EDevice.
    /// </summary>
    public static partial class Constant
    {
        public static class Device
        {
            public const int All = (int)EDevice.All;
            public const int PC = (int)EDevice.PC;
            public const int Mobile = (int)EDevice.Mobile;
            // 移动 (mobile), the name the HuiChuan city reports (021 DataMethods.StatisDatalinkGroupCity) filter by beside PC.
            public const int YD_M = Mobile;
        }

        /// <summary>
        /// 029 BAccount.GetSameRegionNew: the JSON list of region codes that the all-regions code 10009999 stands for.
        /// The mainland region codes are not in the sources, so the list holds 10009999 itself: an account
        /// targeting every region stays so.
        /// </summary>
        public const string MainlandRegions = "[10009999]";
        // 013 AudienceltemAdd: the format of a saved targeting draft's time stamp (a choice: date and time to the second).
        public const string ConstDateFormater = "yyyy-MM-dd HH:mm:ss";
        // 028 Target Region's region lists (JSON code lists); no value shown, so a choice: all regions is the all-regions
        // code 10009999 as MainlandRegions; the provinces and municipalities behind the synthetic keys -1/-2 are not in the sources (empty).
        public const string RegionAlls = "[10009999]";
        public const string RegionProvinces = "[]";
        public const string CityProvinces = "[]";

        // 008 QH360 BasicAdapterFileQH360: the markers of the 360 export file. No part shows the platform's
        // text for the blank cell: "--" as the Baidu and Velsalix file readers take it; the full-time text
        // as DictionaryName.Value_FullSpeed; the weekday names as 029 CsvImportHelperQH360 reads them
        // ("周" and the day character).
        public const string NULLatSKU = "--";
        // 033 ComponentGoodsContentDetailsItem's text for a component bound at no level: no value shown, "--" as the grid rows show an empty cell (a choice).
        public const string UnknowShow = "--";
        public const string Text_Full = DictionaryName.Value_FullSpeed;
        public const string Text_SundayAbbr = "周日";
        public const string Text_MondayAbbr = "周一";
        public const string Text_TuesdayAbbr = "周二";
        public const string Text_WednesdayAbbr = "周三";
        public const string Text_ThursdayAbbr = "周四";
        public const string Text_FridayAbbr = "周五";
        public const string Text_SaturdayAbbr = "周六";
    }
}
