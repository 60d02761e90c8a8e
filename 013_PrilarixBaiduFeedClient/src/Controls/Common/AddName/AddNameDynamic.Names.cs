namespace Prilarix.Baidu.Feed.Client.Controls.Common.AddName
{
    /// <summary>
    /// 013 GroupCreateControl's name ways: the dynamic name (AddNameDynamic) or the custom one (AddNameCustom).
    /// </summary>
    public enum AddNameTag
    {
        Custom,
        Dynamic
    }

    public partial class AddNameDynamic
    {
        // The placeholders GroupCreateControl replaces in the name text: type, date, time, number.
        // Their texts are a choice, in the form 036 BatchAddTexts uses ("{日期}", "{时间}")
        // and the "{:1}" number form TextBoxTextChange writes.
        public const string Default = "{类型}";
        public const string DefaultDate = "{日期}";
        public const string DefaultTime = "{时间}";
        public const string DefaultNumber = "{:1}";
    }
}
