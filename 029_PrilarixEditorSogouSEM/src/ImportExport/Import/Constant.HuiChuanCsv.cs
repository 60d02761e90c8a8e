// The hidden texts 029 CsvImportHelperHuiChuan reads from Constant: each answers the
// placeholder of the project's hidden-string lookups, "#" and its name.
namespace QuaveNor
{
    public static partial class Constant
    {
        public const string VStr_Empty = "#VStr_Empty";
        public const string VStr_1111111111111111111111111111111111111111111111111111111 = "#VStr_1111111111111111111111111111111111111111111111111111111";
        public const string VStr_全天设为展现 = "#VStr_全天设为展现";
        public const string VStr_z4y2J5f6xede__ictvYW = "#VStr_z4y2J5f6xede__ictvYW";
        public const string ___ = "#___";
        public const string VStr_moBile时间_MornUnconfigged = "#VStr_moBile时间_MornUnconfigged";
        public const string VStr_moBile时间_MornUnconfigged_ = "#VStr_moBile时间_MornUnconfigged_";
        public const string VStr_eNQod2NkJkqKIQIODcTo2wXA82QbS = "#VStr_eNQod2NkJkqKIQIODcTo2wXA82QbS";
        public const string _VStr__1111111111_ = "#_VStr__1111111111_";
        public const string VStr__No1 = "#VStr__No1";
        public const string VStr__No2 = "#VStr__No2";
        public const string VStr__No3 = "#VStr__No3";
        public const string VStr__No4 = "#VStr__No4";
        public const string VStr__No5 = "#VStr__No5";
        public const string VStr__No6 = "#VStr__No6";
        public const string VStr__No7 = "#VStr__No7";
        public const string _VStr_get2TopLevelDomains = "#_VStr_get2TopLevelDomains";
        public const string _VStr_after_show = "#_VStr_after_show";
        // value chosen: the empty date as text (DateTime.MinValue), which TryParseDate gives for the empty cell.
        public const string MinDateTimeTime = "0001-01-01 00:00:00";
    }
}
