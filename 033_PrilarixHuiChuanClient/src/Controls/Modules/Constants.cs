namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// Texts ConvertEditor's conversion lists start with.
    /// </summary>
    internal static partial class Constants
    {
        // A choice: no file shows this text; the label of the track mode 0 (ETrackMode.None) that it stands for.
        internal const string DefaultConvertDesc = "未设置";
    }
}
