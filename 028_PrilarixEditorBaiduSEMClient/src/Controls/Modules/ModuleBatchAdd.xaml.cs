/*
 * Drives a popup for bulk-adding plans, groups, keywords or ideas. SetType fixes the material type
 * and wires the embedded BatchEdit control to callbacks here. Those callbacks turn a CSV file or a
 * grid paste into separator-delimited text, write a header-only template and read the plan/group
 * tree. GetValue pulls the edited content from BatchEdit into Result, and the submit handler reads
 * Result and hands the data to BatchAddManager on a background thread. SetType must run before any
 * callback fires, since they all read the _Type and _ShowType it sets.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using CsvHelper;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model.Import;
using System.Linq;
using Prilarix.Editor.BaiduSEM.ImportExport;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    /// <summary>
    /// 批量添加页面.
    /// </summary>
    public partial class ModuleBatchAdd : UserControlPopup, IResultFilter<BatchEditSelectInfo>, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// 批量编辑页面类型.
        /// </summary>
        private ELocalMateriayType _Type;

        /// <summary>
        /// 左侧树下拉框类型.
        /// </summary>
        private EExBatchTreeType _ShowType;

        /// <summary>
        /// Csv文件编码.
        /// </summary>
        private Encoding _Encoding = Encoding.Default;

        /// <summary>
        /// 当前执行结果.
        /// </summary>
        private Result<BatchEditSelectInfo> result = new Result<BatchEditSelectInfo>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleBatchAdd()
        {
            // Only the submit handler is attached here; the BatchEdit callbacks are attached
            // later, in SetType.
            this.InitializeComponent();
            //连接按钮
            this.ClickSubmit += this.ModuleBatchAdd_ClickSubmit;
        }

        /// <summary>
        /// 设置批量添加的类型.
        /// </summary>
        /// <param name="aType">类型.</param>
        /// <param name="aShowType">左侧树下拉框类型.</param>
        public void SetType(ELocalMateriayType aType, EExBatchTreeType aShowType, bool showExportTemplate = true)
        {
            // The flag only controls whether the template-export option is shown; the callbacks
            // below are wired either way.
            if (showExportTemplate)
            {
                this.BatchEdit.ShowExportTemplate();
            }
            // _Type selects the column set, the paste dispatcher and the type compared against the
            // clipboard model; _ShowType is passed to every tree read.
            this._Type = aType;
            this._ShowType = aShowType;
            //编辑数量检查
            this.BatchEdit.CheckPremissionEditCount += new Func<int, bool>(this.OnCheckPremissionEditCount);
            //是否数据量限制
            this.BatchEdit.CheckPremissionBatchEditFile += new Func<bool>(this.OnCheckPremissionBatchAddFile);
            //是否能粘贴
            this.BatchEdit.GetCopyModel += new Func<bool>(this.OnGetPasteRows);
            //粘贴
            this.BatchEdit.PasteFromGrid += new Func<EBatchEditSelectType, char, string>(this.OnPasteFromGrid);
            //当前选中的计划数据
            this.BatchEdit.SelectedPlanDataReader += new Func<long, int, DataReader>(this.OnPlanDataReader);
            //当前选中的单元
            this.BatchEdit.SelectedGroupDataReader += new Func<long, long, int, DataReader>(this.OnGroupDataReader);
            //当前选中的树节点
            this.BatchEdit.GetSelectedTrees += new Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>>(this.OnSelectedTrees);
            //导入文件
            this.BatchEdit.BatchAddImport += new Func<EBatchEditSelectType, char, string, ImportResult>(this.BatchEdit_BatchAddImport);
            //导出模板
            this.BatchEdit.ExportTemplate += new Func<EBatchEditSelectType, bool>(this.BatchEdit_ExportTemplate);
            // Both lists depend only on aType and go to InitControl together with the type's
            // display name and every configured account.
            List<string> aboutItemSource = CommonDataSource.GetAboutItemSource(aType);
            List<string> aboutFormatSource = CommonDataSource.GetAboutFormatSource(aType);
            this.BatchEdit.InitControl((int)aType, aType.GetAttachBinderData(), aShowType, AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a), aboutItemSource, aboutFormatSource, null, null);
        }

        /// <summary>
        /// 检查,然后批量添加文件的数据.
        /// </summary>
        /// <param name="aPath">文件目录.</param>
        /// <returns>批量添加结果.</returns>
        private ImportResult BatchEdit_BatchAddImport(EBatchEditSelectType aType, char aSpltType, string aPath)
        {
            try
            {
                // These columns fix which fields are read from the CSV and the order in which they
                // are written on each output line.
                List<SqlColumn> _Column = CommonDataSource.GetBatchAddEditColumns(aType, this._Type);
                List<string> list = new List<string>();
                foreach (SqlColumn _SqlColumn in _Column)
                {
                    if (_SqlColumn.Column.Name.ToLower().Equals(PlanList.PlanName.Name.ToLower()))
                    {
                        list.Add(PlanEditor.PlanName.Title);
                    }
                    else
                    {
                        ELocalMateriayType eLocalMateriayType;
                        if (ExportHelper.TableNameTypes.TryGetValue(_SqlColumn.Column.Table.GetTableName(), out eLocalMateriayType))
                        {
                            list.Add(ExportHelper.GetTitle(eLocalMateriayType, _SqlColumn));
                        }
                        else
                        {
                            list.Add(_SqlColumn.Title);
                        }
                    }
                }
                string text = "批量添加";
                // The dialog's IsCancel flag is polled once per CSV row, and SetValue moves its
                // bar to the running row count.
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(text, null);
                // Result starts true; only cancellation or an exception inside the callback sets
                // it to false and fills Message.
                ImportResult _Result = new ImportResult
                {
                    Result = true
                };
                _Progress.ShowProgress(text, "[Jw_MsgWaitting]", delegate (CustomProgress customprogress)
                {
                    try
                    {
                        // The progress maximum comes from a separate line count made with
                        // _Encoding, not from the CSV read below.
                        int maxCount = FileHelper.GetMaxCount(aPath, this._Encoding);
                        customprogress.ReportProgress(0, maxCount);
                        StringBuilder _FileText = new StringBuilder();
                        int rowIndex = 0;
                        int bufferCount = 0;
                        List<string> _ImportTitles = new List<string>();
                        // Rows are read with a header, so values are looked up by column name;
                        // rowIndex counts every row, and a row whose Values is null adds no output
                        // line.
                        foreach (CsvItems item in CsvManager.Read(aPath, ',', 0, true))
                        {
                            if (_Progress.IsCancel)
                            {
                                _Result.Result = false;
                                _Result.Message = "已取消";
                                return;
                            }
                            Interlocked.Increment(ref rowIndex);
                            _Progress.SetValue(rowIndex);
                            if (item.Values != null)
                            {
                                // The first row builds _ImportTitles, the header name actually
                                // used for each column, while writing that row's values. Example:
                                // columns A, B and C, where the file uses an alternate name B2 for
                                // B; after row 1, _ImportTitles is [A, B2, C], and later rows are
                                // read by those names.
                                if (rowIndex <= 1)
                                {
                                    foreach (SqlColumn column in _Column)
                                    {
                                        int titleCount = _ImportTitles.Count;
                                        string columnValue = ImportTypeColumn(column, item, ref _ImportTitles);
                                        // If ImportTypeColumn recorded no name, the column's own
                                        // title is used, so each column adds one entry and the
                                        // entries keep column order.
                                        if (_ImportTitles.Count == titleCount)
                                        {
                                            _ImportTitles.Add(column.Title);
                                        }
                                        if (!string.IsNullOrEmpty(columnValue))
                                        {
                                            _FileText.Append(columnValue);
                                        }
                                        // Every value, empty or not, is followed by the separator.
                                        // With a comma and values a, empty and c, the line reads
                                        // "a,,c," with a trailing separator.
                                        _FileText.Append(aSpltType);
                                    }
                                }
                                else
                                {
                                    // Later rows are read only by the names fixed on row 1, in the
                                    // same order.
                                    string cellValue = string.Empty;
                                    foreach (string importTitle in _ImportTitles)
                                    {
                                        cellValue = (string)item[importTitle];
                                        if (!string.IsNullOrEmpty(cellValue))
                                        {
                                            _FileText.Append(cellValue);
                                        }
                                        _FileText.Append(aSpltType);
                                    }
                                }
                                _FileText.AppendLine();
                                // Lines move from the StringBuilder into _Result.Text in chunks.
                                // bufferCount counts up from 0, and the row that finds it at 500
                                // flushes, so each flush holds 501 lines.
                                if (bufferCount == 500)
                                {
                                    _Result.Text += MyConvert.ToString(_FileText);
                                    _FileText.Clear();
                                    bufferCount = 0;
                                }
                                else
                                {
                                    bufferCount++;
                                }
                            }
                        }
                        // The rest after the last flush is added; either branch leaves Text
                        // holding all flushed chunks plus the remainder.
                        if (!string.IsNullOrEmpty(_Result.Text))
                        {
                            _Result.Text += MyConvert.ToString(_FileText);
                        }
                        else if (string.IsNullOrEmpty(_Result.Text))
                        {
                            _Result.Text = MyConvert.ToString(_FileText);
                        }
                        customprogress.Close();
                    }
                    catch (Exception ex)
                    {
                        // A read error inside the callback is logged, copied into Message and
                        // closes the dialog; the outer catch only covers failures before or while
                        // starting the progress.
                        LogHelper.Logger.Error("检查文件出错", ex);
                        _Result.Result = false;
                        _Result.Message = ex.Message;
                        customprogress.Close();
                    }
                }, null, 0);
                // _Result carries what the callback wrote; on success Result stays true and Text
                // holds every converted line.
                return _Result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("文件批量添加出错", ex);
                return new ImportResult
                {
                    Result = false,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// 再同步批量添加的文件中获取字段的值,以兼容不同名称的情况.
        /// </summary>
        private string ImportTypeColumn(SqlColumn _Column, CsvItems _Item, ref List<string> _ImportTitles)
        {
            string text = string.Empty;
            // The column's own title is tried first, and a non-empty value there is returned
            // without trying alternate names.
            text = (string)_Item[_Column.Title];
            if (!string.IsNullOrEmpty(text))
            {
                // A matched header is recorded only once. A column whose first-row value is empty
                // under every name is not recorded here; the caller records it by its title.
                if (!_ImportTitles.Contains(_Column.Title))
                {
                    _ImportTitles.Add(_Column.Title);
                }
                return text;
            }
            // Otherwise the column's alternate header names are tried in listed order; the first
            // non-empty value wins and its name is recorded in _ImportTitles.
            if (BatchColumnSource.ImportCompatibleTable.ContainsKey(_Column.Column))
            {
                foreach (string item in BatchColumnSource.ImportCompatibleTable[_Column.Column])
                {
                    text = (string)_Item[item];
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (!_ImportTitles.Contains(item))
                        {
                            _ImportTitles.Add(item);
                        }
                        return text;
                    }
                }
            }
            // When no name yields a value, the result of the last lookup is returned, which is
            // null or empty.
            return text;
        }

        /// <summary>
        /// 粘贴内容.
        /// </summary>
        /// <param name="aType">编辑活动类型.</param>
        /// <param name="aSpltType">分割符.</param>
        /// <returns>粘贴后的内容</returns>
        private string OnPasteFromGrid(EBatchEditSelectType aType, char aSpltType)
        {
            try
            {
                // The clipboard model is read once and used inside the callback; OnGetPasteRows is
                // the check that it matches this type and has rows.
                CopyCutPasteModel _CopyData = CopyCutPasteHelper.GetModel();
                string text = "粘贴";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(text, null);
                StringBuilder _Builder = new StringBuilder();
                _Progress.ShowProgress(text, "[Jw_MsgWaitting]", delegate (CustomProgress customprogress)
                {
                    // The bar's maximum is the number of copied indexes.
                    customprogress.ReportProgress(0, _CopyData.Indexs.Count);
                    // The index list becomes a Dictionary<long, List<long>>, which each
                    // PasteFromGrid reads with the same column list that file import uses.
                    Dictionary<long, List<long>> copyRows = CopyManager.Convert(_CopyData.Indexs);
                    // Only the four listed types fill _Builder; any other _Type leaves it empty,
                    // and an empty string is returned.
                    switch (this._Type)
                    {
                        case ELocalMateriayType.Plan:
                            BPlan.PasteFromGrid(_Progress, copyRows, CommonDataSource.GetBatchAddEditColumns(aType, this._Type), aSpltType, ref _Builder);
                            break;
                        case ELocalMateriayType.Group:
                            BGroup.PasteFromGrid(_Progress, copyRows, CommonDataSource.GetBatchAddEditColumns(aType, this._Type), aSpltType, ref _Builder);
                            break;
                        case ELocalMateriayType.Keyword:
                            BKeyword.PasteFromGrid(_Progress, copyRows, CommonDataSource.GetBatchAddEditColumns(aType, this._Type), aSpltType, ref _Builder);
                            break;
                        case ELocalMateriayType.Idea:
                            BIdea.PasteFromGrid(_Progress, copyRows, CommonDataSource.GetBatchAddEditColumns(aType, this._Type), aSpltType, ref _Builder);
                            break;
                    }
                    customprogress.Close();
                }, null, 0);
                // Holds the delimited lines written by the PasteFromGrid call for this type.
                return _Builder.ToString();
            }
            catch (Exception ex)
            {
                // Errors return an empty string rather than null.
                LogHelper.Logger.Error("粘贴出错", ex);
                return "";
            }
        }

        /// <summary>
        /// 是否能粘贴.
        /// </summary>
        private bool OnGetPasteRows()
        {
            // Paste is allowed only when a copy model exists, was taken from the same material
            // type as this page and has at least one index.
            CopyCutPasteModel copyModel = CopyCutPasteHelper.GetModel();
            if (copyModel == null || copyModel.DataType != this._Type || copyModel.Indexs == null || copyModel.Indexs.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否数据量受限制.
        /// </summary>
        private bool OnCheckPremissionBatchAddFile()
        {
            try
            {
                // Always true, so the file data-size check never blocks.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("计划", ex);
                return false;
            }
        }

        /// <summary>
        /// 编辑数量是否允许.
        /// </summary>
        /// <param name="aCount">编辑数量.</param>
        private bool OnCheckPremissionEditCount(int aCount)
        {
            try
            {
                // Always true for any count, so the edit-count check never blocks.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("检查编辑数量出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 选中的计划数据.
        /// </summary>
        /// <param name="PlanID">计划ID.</param>
        /// <param name="aFiledType">1:选择活动;2:地域;3:排期.</param>
        /// <returns>计划的数据</returns>
        private DataReader OnPlanDataReader(long PlanID, int aFiledType)
        {
            try
            {
                // Any exception is logged, and BatchEdit receives null instead of a reader.
                return BatchTreeHelper.SelectedPlanDataReader(this._ShowType, PlanID, aFiledType, this._Type);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("计划出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 单元.
        /// </summary>
        /// <param name="PlanID">计划ID.</param>
        /// <param name="GroupID">单元ID.</param>
        /// <param name="aFiledType">1:选择计划;2:地域;3:排期;4:受众.</param>
        /// <returns>单元的数据</returns>
        private DataReader OnGroupDataReader(long PlanID, long GroupID, int aFiledType)
        {
            try
            {
                // Same contract as OnPlanDataReader, with the group id added in the argument order
                // BatchTreeHelper takes for groups.
                return BatchTreeHelper.SelectedGroupDataReader(this._ShowType, this._Type, PlanID, GroupID, aFiledType);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("计划出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 已选中的树.
        /// </summary>
        /// <returns>已选中的树</returns>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> OnSelectedTrees()
        {
            // Returns null when BatchTreeHelper.GetSelectedTrees has no delegate assigned.
            return BatchTreeHelper.GetSelectedTrees?.Invoke();
        }

        /// <summary>
        /// 导出模板.
        /// </summary>
        /// <param name="aBatchEditSelectType">批量编辑处选择框类型.</param>
        /// <returns>是否成功</returns>
        private bool BatchEdit_ExportTemplate(EBatchEditSelectType aBatchEditSelectType)
        {
            // Several columns can share a title, so each title is kept once, in column order.
            List<SqlColumn> _Column = CommonDataSource.GetBatchAddEditColumns(aBatchEditSelectType, this._Type);
            List<string> titlelist = new List<string>();
            List<string> defaultvalue = new List<string>();
            foreach (SqlColumn item in _Column)
            {
                if (!titlelist.Contains(item.Title))
                {
                    titlelist.Add(item.Title);
                }
            }
            // The dialog opens in the last export folder, and the chosen folder is saved back for
            // the next export.
            string exportPathEvent = AppConfig.Method.GetExportPathEvent();
            string _FileName = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = exportPathEvent;
            // The suggested name is built in that folder from the type's display name plus a fixed
            // template suffix.
            saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(exportPathEvent, this._Type.GetAttachBinderData() + "-批量添加模板", ".csv");
            saveFileDialog.DefaultExt = ".csv";
            saveFileDialog.Filter = "CSV文件 (*.csv)|*.csv";
            saveFileDialog.RestoreDirectory = true;
            bool? dialogResult = saveFileDialog.ShowDialog();
            // Only an explicit cancel (false) stops here; a null dialog result goes on to the
            // write.
            if (dialogResult.HasValue && !dialogResult.Value)
            {
                return false;
            }
            FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
            AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
            _FileName = saveFileDialog.FileName;
            string title = "导出模板";
            // The file is written inside the progress callback, and FileMode.Create overwrites an
            // existing file of that name.
            ProgressHelper.ShowProgress(title, "[Jw_MsgWaitting]", delegate (CustomProgress progress)
            {
                using (FileStream fileStream = new FileStream(_FileName, FileMode.Create))
                {
                    using (StreamWriter textWriter = new StreamWriter(fileStream, Encoding.Default))
                    {
                        using (CsvWriter csvWriter = new CsvWriter(textWriter, CSVConfig.GetConfig(",")))
                        {
                            // With no titles the file is still created, but left empty.
                            if (titlelist == null || titlelist.Count == 0)
                            {
                                return;
                            }
                            foreach (string titleItem in titlelist)
                            {
                                string fieldText = titleItem;
                                // Asterisks are removed from the header text, so a title "*X" is
                                // written as "X".
                                if (fieldText.Contains("*"))
                                {
                                    fieldText = fieldText.Replace("*", "");
                                }
                                csvWriter.WriteField(fieldText);
                            }
                            // NextRecord ends the header row.
                            csvWriter.NextRecord();
                            foreach (string item in defaultvalue)
                            {
                                csvWriter.WriteField(item);
                            }
                        }
                    }
                }
                // Runs after the writers are disposed, so the file is flushed before the saved
                // path is reported as a successful download.
                progress.ReportProgress(1, 0, _FileName, title, "[Jw_DownloadSuccessful]");
            }, null);
            return false;
        }

        /// <summary>
        /// 提交事件
        /// </summary>
        private IResult ModuleBatchAdd_ClickSubmit(ButtonType clickButton, UserControlPopup aSender)
        {
            try
            {
                // Result is the object GetValue reports through via ResultFilter; a non-zero State
                // means that call failed, and its message is returned unchanged.
                var _Result = this.Result;
                if (_Result.State != 0)
                {
                    //返回错误消息
                    return _Result;
                }
                BatchEditSelectInfo _BatchEditSelectInfo = _Result.Data;
                if (_BatchEditSelectInfo == null)
                {
                    return this.Result.Fail("批量添加错误.");
                }
                // BatchAdd runs on a pool thread, so the handler returns before the add finishes,
                // and errors there never reach this catch.
                ThreadPoolHelper.Work(() =>
                {
                    BatchAddManager.BatchAdd(_BatchEditSelectInfo, this._Type);
                }, "");
                return _Result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
                return this.Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 获取过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, which reads BatchEdit's content again on each call.
            return this.GetValue();
        }

        public Result<BatchEditSelectInfo> Result
        {
            get { return this.result; }
            private set { this.result = value; }
        }
        
        /// <summary>
        /// Filter 获取
        /// </summary>
        /// <returns>IResult</returns>
        public Result<BatchEditSelectInfo> GetValue()
        {
            string text = null;
            try
            {
                // GetContent reports validation problems through its out text; any non-empty
                // message makes the result a failure, even if content was returned.
                BatchEditSelectInfo batchEditSelectInfo = this.BatchEdit.GetContent(out text);
                if (!string.IsNullOrEmpty(text))
                {
                    return this.Result.Fail(text);
                }
                //返回
                return this.Result.Success(batchEditSelectInfo);
            }
            catch (Exception ex)
            {
                //返回
                return this.Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Filter 赋值
        /// </summary>
        /// <param name="data">参数对象</param>
        public void SetValue(BatchEditSelectInfo data)
        {
        }
    }
}
