namespace QuaveNor.Baidu
{
    /// <summary>
    /// The cell markers of the Baidu exported files, written from their one caller (008 Baidu
    /// BasicAdapterFileBaidu). No part shows the platform's own text for them; the values are the
    /// ones the sibling Baidu readers use for the same steps: "--" for a blank cell (Feed
    /// BasicAdapterFileBaiduFeed.TotValue, Base.Keyword getStr), "[#]" between list entries and
    /// "_" inside one schedule entry "week_begin_end" (Feed ToSchedule/ToRegionTarget), "是" for
    /// true (Feed ToBool). IsEmpty is the empty cell itself.
    /// </summary>
    public static class BasicAdapterFile
    {
        public const string NullFlag = "--";
        public const string IsEmpty = "";
        public const string ArraySplitFlag = "[#]";
        public const string ScheduleSplitFlag = "_";
        public const string ToLine = "是";
    }
}
