namespace Prilarix.Data.V3
{
    /// <summary>
    /// Written from its caller (033 Controls/Idea_HorVideoControl, AddColumn): the name endings of the report columns
    /// whose title it marks as today's, yesterday's or the import day's figure. "_today"/"_yesterday" are the endings
    /// SEMSeniorCardSubChainControl reads the same way; "_importday" is a choice (no file shows it).
    /// </summary>
    public partial class Column
    {
        public const string Name_TodayName = "_today";
        public const string Name_YesterdayName = "_yesterday";
        public const string Name_ImportDayName = "_importday";
    }
}
