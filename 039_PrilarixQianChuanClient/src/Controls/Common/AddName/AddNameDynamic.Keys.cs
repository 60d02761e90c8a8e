namespace Prilarix.QianChuan.Client.Controls.Common.AddName
{
    // The placeholders 065 BatchAddPolicy replaces in a dynamic name, and the key of its one custom name
    // row. No file shows their values: a choice, the same placeholders and day format that
    // 065 GroupCreateControl replaces in its dynamic names.
    public partial class AddNameDynamic
    {
        public const string ShortLandingPageKey = "{LandingType}";
        public const string DayKey = "{date}";
        public const string DayKeyFormat = "yyyy年M月d日";
        public const string HourKey = "{time}";
        public const string HourKeyFormat = "HH";
        public const string NumberKey = "{number}";
    }

    public partial class AddNameCustom
    {
        public const string CustomName = "CustomName";
    }
}
