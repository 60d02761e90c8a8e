using System;
using System.Collections;
using System.IO;
using System.Text;
using Prilarix.Common;
using Prilarix.Data;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The result file of the online edit popups (budget, dates, schedule, pause, price): each
    /// popup checks an edit before it is sent and writes every sent edit with its answer code to
    /// a CSV file, whose path the progress bar then offers. The popups call the two steps under
    /// several names.
    /// </summary>
    public class AccountUpdateHelper
    {
        /// <summary>
        /// An edit that its popup flags (no value to send) is written as skipped and answers false;
        /// any other answers true and is sent.
        /// </summary>
        public static bool Check(object editor, bool skip, string path)
        {
            if (skip) Append(path, editor, "-1");
            return !skip;
        }

        public static bool CheckBeforeUpdate(object editor, bool skip, string path) => Check(editor, skip, path);
        public static bool CheckMEditorBaiduFeed(object editor, bool skip, string path) => Check(editor, skip, path);
        public static bool CheckUnit(object editor, bool skip, string path) => Check(editor, skip, path);
        public static bool InputUpdateValidation(object editor, bool skip, string path) => Check(editor, skip, path);
        public static bool RecordSettingCsv(object editor, bool skip, string path) => Check(editor, skip, path);
        public static bool CheckRecordStatus(object editor, bool skip, string path) => Check(editor, skip, path);
        public static bool Write(object editor, bool skip, string path) => Check(editor, skip, path);

        /// <summary>
        /// Writes each sent edit with the code of its answer entry (0 for a success).
        /// </summary>
        public static void Write(IEnumerable editors, Result result, string path)
        {
            int i = 0;
            foreach (var e in editors)
            {
                var d = result?.data != null && i < result.data.Length ? result.data[i] : null;
                Append(path, e, d == null ? "-1" : d.code.ToString());
                i++;
            }
        }

        public static void CreateCsv(IEnumerable editors, Result result, string path) => Write(editors, result, path);
        public static void WriteReport(IEnumerable editors, Result result, string path) => Write(editors, result, path);
        public static void RecordCsv(IEnumerable editors, Result result, string path) => Write(editors, result, path);
        public static void ReportFail(IEnumerable editors, Result result, string path) => Write(editors, result, path);
        public static void WriteUpdateResult(IEnumerable editors, Result result, string path) => Write(editors, result, path);

        /// <summary> args: the sent edits, their Result and the file path. </summary>
        public static void LogData(object[] args) => Write((IEnumerable)args[0], (Result)args[1], (string)args[2]);
        public static void OperationCallback(object[] args) => LogData(args);

        private static void Append(string path, object editor, string code)
        {
            try
            {
                string json = MyJson.SerializeObject(editor) ?? "";
                File.AppendAllText(path, "\"" + json.Replace("\"", "\"\"") + "\"," + code + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("写入修改结果文件失败", ex);
            }
        }
    }

    /// <summary>
    /// The name the idea, group and account popups reach the result file by.
    /// </summary>
    public class IdeaUpdateHelper
    {
        public class AccountUpdateHelper : Controls.AccountUpdateHelper
        {
        }
    }
}
