// PlanEdit's helpers that no part holds: the watermark its fields show while several plans are
// selected (StaticObjectHelper.GetMultiUpdateText) and the operation log entry it writes when an
// edit popup is closed without a value (OperationLogHelper.Show(operation, result, succeeded)),
// written to the client's log.
namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    internal static class StaticObjectHelper
    {
        // value chosen: the text the fields show over several plans' differing values
        internal static string GetMultiUpdateText() => "多个值";
    }

    internal static class OperationLogHelper
    {
        internal static void Show(string aOperation, string aResult, bool aSucceeded)
        {
            LogHelper.Log.Info(aOperation + ":" + aResult);
        }
    }
}
