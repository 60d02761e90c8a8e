namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class TargetAudiences
    {
        /// <summary>
        /// The grid's hidden column titles and names (Res.*). A title is hidden text: it answers the
        /// project's placeholder, "#" and its key. A column name is the key the grid reads each row's value by:
        /// the one GridAudienceItem.GetColumnValue answers for the matching field (ID, name, type, create time).
        /// </summary>
        private static class Res
        {
            internal static string SerialNumber => "#" + nameof(SerialNumber);
            internal static string RecWord_Name => "#" + nameof(RecWord_Name);
            internal static string RecWord_Type => "#" + nameof(RecWord_Type);
            internal static string RecWord_CreateTime => "#" + nameof(RecWord_CreateTime);

            internal const string Column_ID = "<column:AudienceId>";
            internal const string Column_Name = "<column:AudienceName>";
            internal const string Column_Type = "<column:AudienceType>";
            internal const string Column_CreateTime = "<column:CreateTime>";
        }
    }
}
