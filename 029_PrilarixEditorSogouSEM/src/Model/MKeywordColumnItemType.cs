namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary> Written from its caller (029 BKeyword.UrlEdit switches on column names in lower case). </summary>
    public static class MKeywordColumnItemType
    {
        // No file shows the value: the lower-case name of the mini program link column, as the switch compares it (a choice).
        public const string MiniProgramUrlStr = "miniprogramurl";
    }
}
