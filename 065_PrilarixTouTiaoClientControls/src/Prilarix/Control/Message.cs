namespace Prilarix.Control
{
    /// <summary>
    /// The names 065 KeywordControl reads from Message (no part holds the class): the column
    /// names its grid switch compares (lowercase, as the switch lowers column.Name), the id of
    /// its advanced-search filter, and the title of its batch tasks.
    /// </summary>
    public static partial class Message
    {
        // Choice: the lowercase names of Keyword.Word, GroupList.GroupName and PlanList.PlanName.
        public const string KeywordText = "word";
        public const string GroupLabel = "groupname";
        public const string PlanLabel = "planname";
        // Choice: the filter id 065 AccountControl gives its advanced search.
        public const string CustomWhereId = "CustomAdvSearch";
        // A hidden text: it answers the hidden-string placeholder.
        public const string WTZXZ = "#WTZXZ";
    }
}
