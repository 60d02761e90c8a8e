/*
 * Handles the ribbon buttons of the component content-details page. Most handlers follow the same
 * order: send a tracking click, stop if ProgressInteractionHelper.AllowChange refuses, require at
 * least one selected row, then pass the selection callbacks (GetSelectedIndexDic, or
 * GetSelectedKeys with Convert) and a BComponentGoodsContentDetails method to a dialog or command
 * manager. Adding goes through AddNewComponent, which fills in the binding level and bindings.
 * Export writes the visible columns of the selected rows to a CSV file inside a progress window.
 * Paste opens ModuleBatchCopy, whose submit runs BatchCopy_ClickSubmit once per target.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 创意内容页面
    /// </summary>
    public partial class ComponentGoodsContentDetailsControl : MainControlContent
    {

        #region 菜单按扭方法
        /// <summary>
        /// 【点击】增加按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                // The click is tracked before the AllowChange check, so it is recorded even when
                // the action is then refused.
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1003000, LanguageHelper.Add, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                // When AllowChange returns false the handler returns silently, without a message
                // of its own.
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                // The dialog receives AddNewComponent as the callback that saves the new record.
                ComponentAutoAdd win = new ComponentAutoAdd(this._materiayType, this.AddNewComponent);
                win.GetSize += this.GetEditorSize;
                // The grid is refreshed only when the popup reports success.
                if (ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType) + LanguageHelper.AddNew, win, System.Windows.Window.GetWindow(this)))
                {
                    this.FreshControl();
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.Add + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType), ex);
            }
        }

        private List<Size> GetEditorSize(double a, double b)
        {
            try
            {
                // Wraps the editor's width and height in a list that holds a single Size.
                return new List<Size> { new Size() { Width = a, Height = b } };
            }
            catch (System.Exception ex)
            {
                Log.Error("textarea大小变化" + LanguageHelper.Besofficious, ex);
                return null;
            }
        }

        private bool AddNewComponent(long a, Dictionary<long, List<long>> b, Dictionary<string, object> c, int d)
        {

            // c maps editor column names to values. Each name must match a column name from
            // GetColumns exactly, since Equals is case-sensitive. Unknown names are logged and
            // skipped.
            Dictionary<Prilarix.Data.V3.SqlColumn, object> f = new Dictionary<Prilarix.Data.V3.SqlColumn, object>();
            //给添加的字段赋值
            List<Prilarix.Data.V3.Column> columns = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.GetColumns().ToList();
            foreach (var item in c.Keys)
            {
                Prilarix.Data.V3.Column col = columns.Find(m => m.Name.Equals(item));
                if (col is null)
                {
                    Log.Error(LanguageHelper.TheDataMatchIs + item + LanguageHelper.TheenableObjectCouldNotBeFound);
                    continue;
                }
                f[(Prilarix.Data.V3.SqlColumn)col] = c[item];
            }

            // d picks the binding level. 0 binds to a itself. 1 stores the keys of b as JSON. 2
            // stores all values of b flattened into one JSON list. Any other d adds neither a
            // level nor bindings.
            switch (d)
            {
                case 0: //本地
                    // Add is used instead of the indexer, so if c already supplied the level or
                    // bindings column, these lines throw.
                    f.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel, (int)Prilarix.HuiChuan.Common.EComponentBindLevel.Local);
                    f.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings, a);
                    break;
                case 1://组件
                    f.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel, (int)Prilarix.HuiChuan.Common.EComponentBindLevel.Component);
                    // For example, b = {10: [1, 2], 20: [3]} stores the keys 10 and 20 as a JSON
                    // list at component level.
                    f.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings, Prilarix.Common.MyJson.SerializeObject(b.Keys.ToList()));
                    break;
                case 2://计划
                    f.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel, (int)Prilarix.HuiChuan.Common.EComponentBindLevel.Plan);
                    List<long> planList = new List<long>();
                    foreach (var ObjItem in b.Values)
                    {
                        // With the same b at plan level, the stored list is 1, 2, 3. Null value
                        // lists are skipped.
                        if (ObjItem != null) planList.AddRange(ObjItem);
                    }
                    f.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings, Prilarix.Common.MyJson.SerializeObject(planList));
                    break;
                default:
                    break;
            }
            // The result of AddNew is what the add dialog receives from its callback.
            return Bll.BComponentGoodsContentDetails.AddNew(a, f);
        }

        /// <summary>
        /// 【点击】导出按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                // The selection count is taken once here and is later used as the progress total.
                int count = this.GetSelectedCount();
                if (count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Export, 1012000, LanguageHelper.Componentdetailexport, LanguageHelper.Buttons);
                string path = AppConfig.Method.GetExportPathEvent();
                string _fileName = string.Empty;


                Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
                sfd.InitialDirectory = path;
                sfd.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(path, "(组件_本地_创意明细表)", ".csv");
                sfd.DefaultExt = ".csv";
                sfd.Filter = "csv.(*.csv)|*.csv";
                sfd.RestoreDirectory = true;
                // Cancelling the dialog ends the export before any file is created.
                if (sfd.ShowDialog() == false) return;

                FileInfo info = new FileInfo(sfd.FileName);
                AppConfig.Method.SetExportPathEvent(info.DirectoryName);

                _fileName = sfd.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                //要导出的列
                List<ExGridDataColumn> dataColumnList = JwDataGrid_Content.GetJwColumns();
                if (dataColumnList == null && dataColumnList.Count <= 0) return;

                foreach (ExGridDataColumn item in dataColumnList)
                {
                    // Exports only visible columns and excludes the tag and local-status columns.
                    // Names are compared in lower case.
                    if (item.Visibility == System.Windows.Visibility.Visible && !item.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag.Name.ToLower()) && !item.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(item);
                    }
                }
                string _title = LanguageHelper.ExportComponentContentDetails;
                // All file work runs inside the progress window's callback, which captures count,
                // _ColumnsList and _fileName.
                ProgressInteractionHelper.ShowLogProgressMessageWindow(_title, _title, (progress) =>
                {
                    int _totalCount = count;
                    int successCount = 0;
                    progress.ReportProgress(0, _totalCount);
                    int rowIndex = 0;
                    //导出
                    using (FileStream fs = new FileStream(_fileName, FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                        {
                            using (CsvWriter csvWriter = new CsvWriter(sw, Prilarix.HuiChuan.Client.Common.CSVConfig.GetConfig()))
                            {
                                // With no columns, the callback returns before writing a header.
                                if (_ColumnsList == null || _ColumnsList.Count == 0) return;
                                foreach (var dataGridColumnItem in _ColumnsList)
                                {
                                    // The first record is the header: one title per exported
                                    // column, in grid column order.
                                    csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsContentDetailsEditor, dataGridColumnItem));
                                }
                                csvWriter.NextRecord();
                                // Rows are fetched for the selection as it is when this callback
                                // runs.
                                var _DataRows = this.JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray());
                                foreach (Prilarix.Data.V3.DataReaderItem data in _DataRows)
                                {
                                    rowIndex++;
                                    // Every row read counts as a success, so the failed count
                                    // reported at the end is the selection count minus the rows
                                    // actually written.
                                    successCount++;
                                    foreach (var columnItem in _ColumnsList)
                                    {
                                        var columnValue = data[columnItem.Column];
                                        // A null value is still written as an empty field, so each
                                        // record keeps one field per header column.
                                        if (columnValue == null)
                                        {
                                            csvWriter.WriteField(string.Empty);
                                            continue;
                                        }
                                        // Non-null values are converted to display text by
                                        // AccountExportHelper.GetIdeaContent using the underlying
                                        // SqlColumn.
                                        string dispalyValue = AccountExportHelper.GetIdeaContent((Prilarix.Data.V3.SqlColumn)columnItem.Column.Column, columnValue);
                                        csvWriter.WriteField(dispalyValue);
                                    }
                                    // Progress is reported after each row's fields are written and
                                    // before the record is closed.
                                    progress.ReportProgress(rowIndex, _totalCount, successCount);
                                    csvWriter.NextRecord();
                                }
                            }
                        }
                    }
                    progress.EndCancel(successCount, _totalCount - successCount, _fileName, _title, LanguageHelper.Outbound);
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Export, 1012001, LanguageHelper.Outbounds, LanguageHelper.Buttons);
                }, null, 0);
            }
            catch (System.Exception ex)
            {
                Log.Error("fbW" + LanguageHelper.Editorexportbutton, ex);
            }
        }

        /// <summary>
        /// 刷新选中的行
        /// </summary>
        public override void RefreshData()
        {
            // Delegates to the grid's ToRefreshData.
            this.JwDataGrid_Content.ToRefreshData();
        }
        //刷新页面数据
        private void RefreshPageData()
        {
            // Refreshes the grid and then reloads the side editor with the current selection. This
            // is the callback that edit dialogs run after a change.
            this.FreshControl();
            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }
        #endregion

        #region 按扭

        /// <summary>
        /// 【点击】修改链接
        /// </summary>
        private void Button_UrlEdit_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1010000, LanguageHelper.Editor, "绑定层级" + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                // This handler has no AllowChange check and goes straight to the selection test.
                int Count = GetSelectedCount();
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                // The URL dialog receives the selection count, the selection callback,
                // BComponentGoodsContentDetails.UrlEdit as the save action, and RefreshPageData to
                // run afterwards.
                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit win = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit(_materiayType, Count, GetSelectedIndexDic, BComponentGoodsContentDetails.UrlEdit, RefreshPageData, null);
                ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType) + LanguageHelper.Targetrader, win, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.Setdestinationlink, ex);
            }
        }

        /// <summary>
        /// 【点击】修改绑定层级
        /// </summary>
        private void EditBindType(string a)
        {
            try
            {
                // Raised by the editor's button. EditManager receives the selection count, the
                // callback that refreshes the page, the selection callback and the update method.
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.ShowEditBindType(GetSelectedCount(), _materiayType, RefreshPageData, System.Windows.Window.GetWindow(this), GetSelectedIndexDic, Bll.BComponentGoodsContentDetails.UpdateBindType);
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.exceptionstoed, ex);
            }
        }

        /// <summary>
        /// 【点击】上传按扭
        /// </summary>
        private void Button_Upload_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1001000, "上传", Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                // Reads SelectedCount from the grid directly instead of through GetSelectedCount.
                if (this.JwDataGrid_Content.SelectedCount == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                Prilarix.HuiChuan.Client.Controls.Upload.UploadWindow win = new Prilarix.HuiChuan.Client.Controls.Upload.UploadWindow(this.GetSelectedIndexDic, this._materiayType, false);
                ShellWindow.PopupShowDialog(LanguageHelper.Upload, win, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                Log.Error("上传按扭gyaexception" + LanguageHelper.Besofficious, ex);
            }
        }

        /// <summary>
        /// 【点击】批量添加按扭
        /// </summary>
        private void Button_AddBatch_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1004000, LanguageHelper.BatchAdd, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                // Batch add needs no selection. It opens the batch module typed for this material
                // type with no tree type.
                ModuleBatchAddAction modulePageHead = new ModuleBatchAddAction();
                modulePageHead.SetType(this._materiayType, EExBatchTreeType.None);
                ShellWindow.PopupShowDialog(LanguageHelper.BatchSubmit, modulePageHead, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.BatchAdd + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType), ex);
            }
        }

        /// <summary>
        /// 【点击】批量修改文字
        /// </summary>
        private void Button_WordEdit_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1010000, "修改", "词的绑定层级" + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                int Count = GetSelectedCount();
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                // Maps each word-edit mode to the business method that carries it out. The dialog
                // runs the one that matches the mode the user picks.
                Dictionary<Prilarix.ExControl.EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> actionList = new Dictionary<Prilarix.ExControl.EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>()
                {
                    { Prilarix.ExControl.EWordEditType.Common, BComponentGoodsContentDetails.WordEditCommon },
                    { Prilarix.ExControl.EWordEditType.Replace, Bll.BComponentGoodsContentDetails.WordEditReplace },
                    { Prilarix.ExControl.EWordEditType.Insert, Bll.BComponentGoodsContentDetails.WordEditInsert },
                    { Prilarix.ExControl.EWordEditType.Delete, Bll.BComponentGoodsContentDetails.WordEditDelete }

                };
                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit win = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit(_materiayType, Count, GetSelectedIndexDic, actionList, RefreshPageData, null);
                ShellWindow.PopupShowDialog(LanguageHelper.BatchSubmit, win, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.Bindinglevelofwords, ex);
            }
        }

        /// <summary>
        /// 【点击】剪切按扭
        /// </summary>
        private void Button_Cut_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1007000, LanguageHelper.Cut, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                int Count = this.JwDataGrid_Content.SelectedCount;
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                // The copy manager receives GetSelectedKeys and Convert and reads and groups the
                // selection itself. CopyCutPasteType.Cut is the only argument that differs from
                // the Copy button.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, Count, Bll.BComponentGoodsContentDetails.mCopyColumn, _materiayType, Prilarix.HuiChuan.Common.CopyCutPasteType.Cut, Bll.BComponentGoodsContentDetails.Copy);
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.Component + LanguageHelper.Curt, ex);
            }
        }

        /// <summary>
        /// 【点击】本地粘贴按扭
        /// </summary>
        private void Button_Paste_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1008000, LanguageHelper.Paste, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                // Paste proceeds only when the clipboard model holds this page's material type.
                // Any other content is ignored silently.
                if (Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel().DataType != this._materiayType)
                {
                    return;
                }
                ModuleBatchCopy mb = new ModuleBatchCopy();
                mb.setmdeliveryMode(1);
                // The paste targets are accounts.
                mb.SetType(this._materiayType, Prilarix.HuiChuan.Model.ELocalMateriayType.Account);
                // The actual paste happens in BatchCopy_ClickSubmit when the dialog is submitted.
                mb.ClickSubmit += this.BatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog(LanguageHelper.BatchPaste, mb, System.Windows.Window.GetWindow(this)))
                {
                    // The grid is refreshed and the success is tracked only when the popup reports
                    // success.
                    this.RefreshData();
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1008001, LanguageHelper.Pastesuccess, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.Paste, ex);
            }
        }

        private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            ModuleBatchCopy mb = (ModuleBatchCopy)b;

            // targetIndex is keyed by the target IDs chosen in the dialog. Each key gets its own
            // paste task.
            Dictionary<long, Dictionary<long, List<long>>> targetIndex = mb.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            // The copied source keys are grouped by database with Convert, in the same form that
            // Paste expects.
            Dictionary<long, List<long>> _SourceDic = Convert(data.Indexs);

            string _title = LanguageHelper.BatchPaste;

            Progress _Progress = new Progress(_title);
            // The total is source rows times targets, so 5 copied rows pasted into 3 targets gives
            // 15.
            int totalCount = data.Indexs.Count * targetIndex.Keys.Count;
            _Progress.TotalValue = totalCount;
            _Progress.SetValue(0);
            IResult r = ProgressInteractionHelper.Log_ShowWordProgressWindow<long>(targetIndex.Keys.ToList(), (item) =>
            {
                return new Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        // Every target's task passes the same _Progress object to Paste, along
                        // with the stored edit type.
                        Bll.BComponentGoodsContentDetails.Paste(item, data.EditType, _SourceDic, _Progress);
                        return ProgressState.Complete;
                    }
                };
            }, LanguageHelper.BatchPaste, "");
            // A state of 0 returns the dialog's own result. Any other state returns the progress
            // window's result instead.
            if (r.State == 0)
            {
                return mb.Result;
            }
            return r;
        }

        /// <summary>
        /// 【点击】复制按扭
        /// </summary>
        private void Button_Copy_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1006000, LanguageHelper.Copy, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                int Count = this.JwDataGrid_Content.SelectedCount;
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, Count, Bll.BComponentGoodsContentDetails.mCopyColumn, _materiayType, Prilarix.HuiChuan.Common.CopyCutPasteType.Copy, Bll.BComponentGoodsContentDetails.Copy);
            }
            catch (System.Exception ex)
            {
                Log.Error("复制按扭" + LanguageHelper.Besofficious, ex);
            }
        }

        /// <summary>
        /// 【点击】还原按扭
        /// </summary>
        private void Button_Restore_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1009000, LanguageHelper.Recovery, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                int Count = this.JwDataGrid_Content.SelectedCount;
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                // Restore is the only delete-style action here that passes RefreshData as a
                // callback.
                Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(this.GetSelectedIndexDic, Count, this._materiayType, Bll.BComponentGoodsContentDetails.Restore, this.RefreshData);
            }
            catch (System.Exception ex)
            {
                Log.Error(LanguageHelper.Restore, ex);
            }
        }

        /// <summary>
        /// 【点击】删除再增加按扭
        /// </summary>
        private void Button_DeleteReAdd_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1005001, "删除再增加", Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }
                int Count = this.JwDataGrid_Content.SelectedCount;
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                // The delete-and-re-add and delete managers receive the selection callback, the
                // count and the business method. No refresh callback is passed.
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.DeleReAdd(GetSelectedIndexDic, Count, _materiayType, Bll.BComponentGoodsContentDetails.DeleteReAdd);

            }
            catch (System.Exception ex)
            {
                Log.Error("删除再增加按钮异常" + LanguageHelper.Besofficious, ex);
            }
        }

        /// <summary>
        /// 【点击】删除按扭
        /// </summary>
        private void Button_Delete_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 1005000, LanguageHelper.Delete, Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this._materiayType));
                if (!ProgressInteractionHelper.AllowChange())
                {
                    return;
                }

                int Count = this.JwDataGrid_Content.SelectedCount;
                if (Count == 0)
                {
                    MessageHelper.Show(LanguageHelper.NoCompenentWarning, LanguageHelper.Remind, false);
                    return;
                }
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.Delete(GetSelectedIndexDic, Count, _materiayType, Bll.BComponentGoodsContentDetails.Delete);

            }
            catch (System.Exception ex)
            {
                Log.Error("删除按钮异常" + LanguageHelper.Besofficious, ex);
            }
        }

        #endregion
    }
}
