namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleAge
    {
        // The age type keys and the all-ages text. No value is shown in the code (choices): the all-ages key "1" and the
        // custom key "0"; the all-ages text six "1"s, so that a custom text (five age bits and Key_AgeAll, six characters,
        // as SetBinaryText reads it) with every age chosen adds up to it, as GetValue checks.
        internal const string Key_AgeAll = "1";
        internal const string Key_AgeOther = "0";
        internal const string ALL_AGE = "111111";
    }
}
