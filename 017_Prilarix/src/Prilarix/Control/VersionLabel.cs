namespace Prilarix.Control
{
    /// <summary>
    /// Log texts of JwFilterDigit, one per handler that can fail.
    /// </summary>
    internal static class VersionLabel
    {
        internal const string J_JwFilterDigit_Button_Cancel_Click = "JwFilterDigit.Button_Cancel_Click error";
        internal const string J_JwFilterDigit_Button_Submit_Click = "JwFilterDigit.Button_Submit_Click error";
        internal const string J_JwFilterDigit_ComboBox_Sign_SelectionChanged = "JwFilterDigit.ComboBox_Sign_SelectionChanged error";
        internal const string J_JwFilterDigit_GetFilterDesc = "JwFilterDigit.GetFilterDesc error";
        internal const string J_JwFilterDigit_GetFilterItem = "JwFilterDigit.GetFilterItem error";
        internal const string J_JwFilterDigit_Initialize = "JwFilterDigit.Initialize error";
        internal const string J_JwFilterDigit_SetSearchFilter = "JwFilterDigit.SetSearchFilter error";
    }
}
