namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class TargetRegions
    {
        /// <summary>
        /// The screen's hidden messages (Res.*): each answers the project's placeholder, "#" and its key.
        /// </summary>
        private static class Res
        {
            internal static string Error_ControlBindFail => "#" + nameof(Error_ControlBindFail);
            internal static string Error_SelectRegions => "#" + nameof(Error_SelectRegions);
        }
    }
}
