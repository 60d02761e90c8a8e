/*
 * Two small helpers sit beside part of the FastAdd popup: an equality comparer for UrlType and a
 * converter that turns an int into a Visibility. The popup part imports rows from an .xlsx file,
 * and it handles the commands that apply an edit dialog's result to the grid rows the user has
 * selected. The import path runs from the FileOk handler in ImportDialog to a thread-pool call of
 * ImportItems. ImportItems reads and checks the file, logs progress, appends the parsed rows to
 * FastAddItems and refreshes the grid on the UI thread. The command handlers cast the popup to the
 * expected module type and write its result into each selected row, usually re-verifying the row.
 * Each handler then sends the same tracking click.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Lanmenia;
using QuaveNor.V3;
using Prilarix.SDKV3.Ellanix;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using Newtonsoft.Json;
using EIdeaStyle = QuaveNor.Feed.Lanmenia.EIdeaStyle;

namespace Prilarix.HuiChuan.Client.Controls
{
    #region 转换器
    /// <summary>
    /// Two UrlType values count as equal when both targetUrl and siteId match, and GetHashCode uses
    /// those same two fields, so equal values always hash alike.
    /// </summary>
    public class UrlTypeComparer : IEqualityComparer<UrlType>
    {
        public bool Equals(UrlType x, UrlType y)
        {
            if (x.targetUrl == y.targetUrl && x.siteId == y.siteId)
                return true;
            return false;
        }

        public int GetHashCode(UrlType obj)
        {
            // A null targetUrl adds 0 to the hash. Two items with null URLs and the same siteId
            // therefore hash alike, and they also compare equal, because == on two null strings is
            // true.
            return (obj.targetUrl == null ? 0 : obj.targetUrl.GetHashCode()) ^ obj.siteId.GetHashCode();
        }

    }
    public class Int2VisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a value that converts to 1 hides the element. For example, 1 gives Collapsed,
            // while 0 or 2 give Visible.
            return (MyConvert.ToInt(value) == 1 ? Visibility.Collapsed : Visibility.Visible);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
    #endregion

    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// <para>新建/编辑</para>
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region 导入
        /// <summary>
        /// Returns the path at index 0 and a check message at index 1; ImportItems rejects the file
        /// whenever that message is non-empty.
        /// </summary>
        private string[] Import_CheckFile(string fileName)
        {
            var filename = Path.GetFileName(fileName);
            string check = "";
            Log.Info(GetType(), string.Format(@"""{0}"" check limit: " + check, filename));
            return new string[] { fileName, check };
        }
        /// <summary>
        /// Builds a single-file dialog that accepts only .xlsx files, and attaches the import work
        /// to its FileOk event.
        /// </summary>
        private OpenFileDialog ImportDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "";//该文件名将显示于“文件名”文本框中。若未加入路径，则为当前目录。
            dialog.AddExtension = true;//若没写扩展名，则自动加上正确的扩展名。
            dialog.CheckFileExists = true;//如果用户输入的文件名不存在，则显示警讯。
            dialog.CheckPathExists = true;
            dialog.DefaultExt = "xlsx";//默认的扩展名称。
            dialog.DereferenceLinks = true;//它会回传快捷方式的对象文件名。若设false，则回传快捷方式的 lnk 档名。

            dialog.Filter = "xlsx 2007 表格文件|*.xlsx";
            dialog.FilterIndex = 0;//文件类型过滤器的初始索引。
            dialog.Multiselect = false;//是否可选择多个档名。
            dialog.ReadOnlyChecked = true;
            dialog.RestoreDirectory = true;//若为 true，则关闭对话方块时会还原目录。
            dialog.ShowReadOnly = true;//显示只读复选框。
            dialog.Title = "导入Excel文档";//对话方块的标题。

            // FileOk fires once the user confirms an existing file. The import is queued to the
            // thread pool so the dialog can close and the UI stays responsive, and any UI work
            // inside it is routed through InvokeHelper.
            dialog.FileOk += (s1, e1) =>
            {
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    ImportItems(dialog.FileName);
                    // LessOneHundred runs on the UI thread once ImportItems returns, whether the
                    // import succeeded, failed or stopped early.
                    InvokeHelper.Invoke(LessOneHundred);
                });
            };

            return dialog;
        }
        /// <summary>
        /// Sets up a progress reporter and a progress log for this import; every later step reports
        /// through these two objects.
        /// </summary>
        private void ImportItems(string fileName)
        {
            string check = Import_CheckFile(fileName)[1];
            var customprogress = new CustomProgress();
            Progress _Progress = new Progress(this, "1");
            _Progress.Init(ModuleProgress.TaskAddType.FastAdded, ModuleProgress.TaskType.Import);

            // A non-empty check message shows a prompt, closes the progress and reports a single
            // error, all before the file is read.
            if (!string.IsNullOrEmpty(check))
            {
                InvokeHelper.Invoke(() => MessageHelper.Show(check, "提示", false));
                _Progress.SetTotalValue();
                customprogress.CustomErrorReport(0, 1, false, false, true, "", "", "错误", check, "");
                return;
            }
            try
            {
                // This line count sets the progress total and is also used later to work out how
                // many rows succeeded.
                int count = ImportHandler.GetLineCount(fileName);

                customprogress.ReportProgress(0, count);
                _Progress.SetTotalValue(count);
                var logs = ReadImportKeys(fileName);

                // Identical keys are grouped, and any key that appears more than once aborts the
                // whole import before anything is added. For example, keys A, B, A lead to a
                // message that lists A.
                var repeats = logs.GroupBy(i => i).FindAll(i => i.Count() > 1)?.ToList();
                if (repeats != null && repeats.Count > 0)
                {
                    customprogress.ReportFailed();
                    var keys = repeats.Select(i => i.Key).ToList();
                    InvokeHelper.Invoke(() => MessageHelper.Show("导入的数据存在重复项：【" + string.Join(",", keys) + "】", "提示", false));
                    return;
                }

                // The count is taken before the two header lines are inserted, so those log
                // headers are never counted as data rows.
                int _count = logs.Count;
                logs.Insert(0, "操作引类型：添加商品");
                logs.Insert(1, "账户ID：");
                _Progress.StartLog(logs.ToArray());
                string logPath = _Progress.GetLogPath();

                // ImportHandler parses the rows while writing progress to _Progress; the number of
                // failed rows is read back from _Progress.Tag afterwards.
                List<MFastAdd> datas = ImportHandler.Import(_Progress, fileName, _count);

                if (datas != null && datas.Count > 0)
                {
                    // The rows are appended on the worker thread, and only the grid and button
                    // refresh is sent to the UI thread.
                    FastAddItems.AddRange(datas);
                    InvokeHelper.Invoke(() => {
                        RefreshImportGrid();
                        RefreshButtons();
                    });
                }
                // For example, a count of 10 with a Tag of 3 reports 7 succeeded and 3 failed, and
                // the failure flag is true.
                int failCount = MyConvert.ToInt(_Progress.Tag);
                customprogress.ReportResult(count - failCount, failCount, logPath, "", true, "鼠标左键【双击】查看错误明细...", "鼠标左键【单击】打开文件...", failCount > 0);
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as a failure; any rows already added to
                // FastAddItems stay in place.
                Log.Error(GetType(), string.Format(@"file ""{0}"" imported error: ", fileName), ex);
                customprogress.ReportFailed();
            }
        }
        #endregion

        #region 命令
        private IResult UpdateUrlCommad(UserControlPopup.ButtonType a, UserControlPopup data)
        {
            var updateControl = (ModuleName)data;
            var result = updateControl.Result;
            string text = result.Data.ToLower().Trim();
            List<MFastAdd> aSelected = DataGrid_Import.GetSelectedDataList<MFastAdd>();

            foreach (var item in aSelected)
            {
                // Every selected row gets the URL. The plan's first objective is updated, and the
                // row re-verified, only when Plan, Objectives and that first objective are all
                // present.
                item.SchemeUrl = text;

                if (item.Plan != null && item.Plan.Objectives != null && item.Plan.Objectives[0] != null)
                {
                    item.Plan.Objectives[0].SchemeUrl = text;
                    item.Verify();
                }
            }

            TrackingManager.ClickAsync(ETrackCode.Work, 3002001L, TrackingConst.MODULE_FRAME_FASTADDEDUI, "");

            return result;
        }

        /// <summary>
        /// The popup must be a ModuleBid. aAction decides which fields the bid result writes into
        /// each row. When aAction is null the rows keep their values but are still verified.
        /// </summary>
        private IResult UpdatePrice(UserControlPopup.ButtonType a, UserControlPopup data, List<MFastAdd> aSelectedItems, Action<MEditPriceItem, MFastAdd> aAction)
        {
            var win = (ModuleBid)data;
            var result = win.Result;
            foreach (var item in aSelectedItems)
            {
                aAction?.Invoke(result.Data, item);
                item.Verify();
            }


            // This is the same tracking click that the other command handlers send after applying
            // their changes.
            TrackingManager.ClickAsync(ETrackCode.Work,
                3002001L,
                TrackingConst.MODULE_FRAME_FASTADDEDUI, "");


            return result;
        }

        /// <summary>
        /// With aDefaultSelect the dialog's whole result list is applied; otherwise only the ideas
        /// ticked in it. Each selected grid row gets its own copies of the ideas.
        /// </summary>
        private IResult UpdateIdeaContentAction(UserControlPopup.ButtonType a, UserControlPopup data, List<MFastAdd> aSelectedItems, bool aDefaultSelect)
        {
            try
            {
                var win = (ModuleFastIdeaContent)data;

                List<IdeaGridItem> _SelectedData = null;
                if (!aDefaultSelect)
                {
                    _SelectedData = win.GetSelectedIdeas();
                }
                else
                {
                    _SelectedData = win.Result.Data;
                }
                // An empty selection fails with a prompt and leaves every row untouched.
                if (_SelectedData == null || _SelectedData.Count == 0)
                    return win.Result.Fail("请选择一个或多个创意！");

                // The row's previous ideas are kept in this list before the row is cleared, so
                // that the logo, industry, label and source of a matching idea can be carried
                // over.
                var images = new List<IdeaGridItem>();
                foreach (var item in aSelectedItems)
                {
                    images.Clear();
                    if (item.IdeaGridItems == null)
                        item.IdeaGridItems = new List<IdeaGridItem>();
                    if (item.IdeaGridItems != null)
                        images.AddRange(item.IdeaGridItems);
                    item.IdeaGridItems.Clear();

                    int num = 0;
                    // These row-level defaults are computed once per row and given to every idea
                    // that has no earlier match.
                    long accountId = MyConvert.ToLong(item.AccountId);
                    long hash = IdeaLogoHelper.ConvertHash(accountId, item.IdeaLogo);
                    int[] industry = ImportHandler.ConvertIndustry(accountId, item.Industry);
                    string[] label = string.IsNullOrEmpty(item.IdeaLabel) ? null : item.IdeaLabel.Split(';');
                    string commonSource = item.CommonSource;
                    foreach (var selected in _SelectedData)
                    {
                        // Each row receives its own copy of every chosen idea, so editing one
                        // row's ideas never changes another row's.
                        var itemi = selected.CopyNewWithId();
                        num++;
                        if (itemi.Style == EIdeaStyle.BannerStrongPlus)
                        {
                            // The strong-promotion style requires Image2 and Image3. num is the
                            // 1-based position in the selection, so a bad third idea reports
                            // 第【3】行. Returning here leaves the current row holding only the ideas
                            // copied so far, and earlier rows already rewritten.
                            if (string.IsNullOrEmpty(itemi.Image3) || string.IsNullOrEmpty(itemi.Image2))
                                return win.Result.Fail(string.Format("第【{0}】行，[创意样式]为【强化推广创意】时，[图片2] 与 [图片3]不能为空!", num));
                        }
                        // An earlier idea with the same Guid keeps its own logo, industry, label
                        // and source; any other idea takes the row-level defaults.
                        var image = images.Find(i => i.Guid == itemi.Guid);
                        if (image != null)
                        {
                            itemi.LogoId = image.LogoId;
                            itemi.LogoPath = image.LogoPath;
                            itemi.Industry = image.Industry;
                            itemi.Label = image.Label;
                            itemi.CommonSource = image.CommonSource;
                        }
                        else
                        {
                            itemi.LogoId = hash;
                            itemi.LogoPath = item.IdeaLogo;
                            itemi.Industry = industry;
                            itemi.Label = label;
                            itemi.CommonSource = commonSource;
                        }
                        item.IdeaGridItems.Add(itemi);
                    }
                    // The summary text shows how many ideas were attached, which equals the number
                    // of ideas selected.
                    item.IdeaContentStr = string.Format("已添加【{0}】个创意", item.IdeaGridItems.Count);
                    item.Verify();
                }
                TrackingManager.ClickAsync(ETrackCode.Work,
                    3002001L,
                    TrackingConst.MODULE_FRAME_FASTADDEDUI, "");


                return win.Result;
            }
            catch (Exception ex)
            {
                // The exception is logged, and the dialog's current result is returned as it
                // stands.
                Log.Error(GetType(), "***UpdateIdeaContentAction***", ex);
                var win = (ModuleFastIdeaContent)data;
                return win.Result;
            }
        }
        #endregion
    }
}
