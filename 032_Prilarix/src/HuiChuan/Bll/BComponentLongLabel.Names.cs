// Written from its only caller, BComponentLongLabel: the column names its switches compare (as the
// built component files spell them: display switches on the column's name, edit switches on the
// lower-cased name), the stored pause values and their display texts, and the editor row's status.

namespace Prilarix.HuiChuan.Bll
{
    internal static class EditorFieldName
    {
        public const string BindingConversion = "BindingConversion";
        public const string CPA = "CPA";
        public const string CPC = "CPC";
        public const string ComponentLevel = "ComponentLevel";
        public const string Pause = "Pause";
        public const string LocalStatus = "LocalStatus";
        public const string LPUrl = "lpurl";
        public const string TargetUrl1 = "targeturl1";
        public const string OriginalLPUrl = "originallpurl";
    }

    /// <summary>Stored values of the pause column.</summary>
    internal static class Formatter
    {
        public const string Boolean0 = "0";
        public const string Boolean1 = "1";
        public const string Boolean2 = "2";
    }

    /// <summary>Display texts of the pause values, the same lookups the built component files show for them.</summary>
    internal static class OriginalData
    {
        public static string OpSwitchOn => StringResources.StringLookup.GetMessage(240);
        public static string OpSwitchOff => StringResources.StringLookup.GetMessage(248);
        public static string OpOpen => StringResources.StringLookup.GetMessage(262);
    }

    /// <summary>Status of an editor row; a new row is stored with 5, as the built component files write it.</summary>
    internal enum EDataStatus
    {
        Add = 5,
    }
}
