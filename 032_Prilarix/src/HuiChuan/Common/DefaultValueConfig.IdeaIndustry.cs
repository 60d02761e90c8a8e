namespace Prilarix.HuiChuan.Common
{
    public static partial class DefaultValueConfig
    {
        // The built-in creative industry tree (JSON, a CreativeIndustryTree list) that 033 ModuleIdeaInterest and
        // StampParser read. No file shows its content: an empty list (a choice), so the industry box stays empty.
        public const string IdeaIndustrySource = "[]";
    }
}
