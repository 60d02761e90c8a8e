// Written from its caller (028 UploadManager.Keywords's keyword upload): the texts of its task log lines and the
// reasons it logs for keywords it does not send.
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>The texts of the keyword upload's task log.</summary>
    internal static class MySchedulesConfig
    {
        // A choice: the name written for an item whose name is not known, "" as UploadItem and UploadManager.Adgroups write it.
        internal const string NOTNAME = "";

        // A choice: the progress text of done {0} and failed {1}, as UploadManager.TargetPackages writes it at the same step.
        internal const string ProcessText = "上传成功：{0}；上传失败：{1}";
    }

    /// <summary>
    /// Why an item was not uploaded: the code (AttachBinderData's Name, the number) and the remark
    /// (its Value) of the task log line. The numbers are a choice (no file shows them).
    /// </summary>
    internal enum UploadErrorType
    {
        [AttachBinderData("1", "关键词已被拒绝")]
        关键词已被拒绝 = 1,
        [AttachBinderData("2", "待新建的计划已拒绝")]
        待新建的计划已拒绝 = 2,
    }

    internal static class UploadErrorTypeExtensions
    {
        /// <summary>The remark of the log line (AttachBinderData's Value).</summary>
        internal static string GetRemark(this UploadErrorType type) => type.GetAttachBinderDataValue();
    }
}
