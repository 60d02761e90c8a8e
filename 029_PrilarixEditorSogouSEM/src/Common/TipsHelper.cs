namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary> The tips and log texts BCrownStyle's word edits show: texts the code shows no value for, each the project's placeholder. </summary>
    internal static class TipsHelper
    {
        internal static readonly string StrD_UpDateData = "#" + nameof(StrD_UpDateData);
        internal static readonly string Err_Edit_UnExpected = "#" + nameof(Err_Edit_UnExpected);
        internal static readonly string Err_Extract_UnExpected = "#" + nameof(Err_Extract_UnExpected);
        internal static readonly string Err_Delete_UnExpected = "#" + nameof(Err_Delete_UnExpected);
        internal static readonly string Err_DeleteReAdd = "#" + nameof(Err_DeleteReAdd);
    }
}
