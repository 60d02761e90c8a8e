using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The short reads IdeaVerPicManager takes its rows and values with: text and a whole number,
    /// converted as DataReaderValue's own string and Int64 conversions do (null gives "" and 0).
    /// Written from its callers.
    /// </summary>
    internal static class IdeaVerPicValueExtensions
    {
        public static string AsStr(this DataReaderValue value) => MyConvert.ToString(value.Value);

        public static string AsStr(this object value) => value is DataReaderValue v ? v.AsStr() : MyConvert.ToString(value);

        public static long AsLong(this DataReaderValue value) => MyConvert.ToLong(value.Value, 0L);

        public static string AsStr(this DataReaderItem item, SqlColumn column) => item[column].AsStr();

        public static long AsLong(this DataReaderItem item, SqlColumn column) => item[column].AsLong();
    }

    /// <summary>
    /// The name under which IdeaVerPicManager.GetSelectedItem hands on the creative's own show
    /// mode beside the plan's (as BSmallPic reads it "ImgShowMode", BIdeaTopViewVerVideo
    /// "EditorShowMode"). Written from its caller.
    /// </summary>
    internal static class IdeaAddVerPic
    {
        public const string AddShowMode = "AddShowMode";
    }
}
