/*
 * Hosts the BatchEdit editor in a popup that adds materials of one local type in bulk. SetType
 * must run first: it stores the material type and tree view mode, subscribes this class's handlers
 * to the editor's callbacks, and starts the editor with account, plan and group data. The editor
 * pulls its text through these callbacks. Rows can come from an imported CSV file, from copied
 * grid rows, or from the selected plans and groups. GetValue turns the editor content into Result.
 * The submit handler reads that Result and queues BatchAddManager.BatchAdd on a pool thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    // Prilarix.Common.Progress and this client's ResultState, named plainly (the sibling namespace Controls.Progress hides the first)
    using Progress = Prilarix.Common.Progress;
    using EResultState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;
    using CsvItemValue = Prilarix.Common.CsvValue;

    public partial class ModuleBatchAdd : UserControlPopup, IResultFilter<BatchEditSelectInfo>
    {
        /// <summary>
        /// Set by SetType. It selects the columns and the paste branch, and it must equal the copy
        /// model's DataType for pasting to be offered.
        /// </summary>
        private ELocalMateriayType mType;
        private EExBatchTreeType mShowType;
        /// <summary>
        /// Used only to count the file's rows for the progress maximum; CsvManager.Read itself is
        /// not given this encoding.
        /// </summary>
        private Encoding m_Def = Encoding.Default;

        public ModuleBatchAdd()
        {
            // Created before the editor is built, so GetValue and the submit handler always have a
            // Result to fill or fail, even before SetType.
            Result = new Result<BatchEditSelectInfo>();
            this.InitializeComponent();
            ClickSubmit += _ButtonSubmit;
        }

        public void SetType(ELocalMateriayType aType, EExBatchTreeType aShowType)
        {
            mType = aType;
            mShowType = aShowType;
            BatchEdit.CheckPremissionEditCount += CheckPremissionEditCount;
            BatchEdit.CheckPremissionBatchEditFile += CheckPremissionBatchEditFile;
            BatchEdit.GetCopyModel += GetCopyModel;
            BatchEdit.PasteFromGrid += PasteFromGrid;
            BatchEdit.SelectedPlanDataReader += SelectedPlanDataReader;
            BatchEdit.SelectedGroupDataReader += SelectedGroupDataReader;
            BatchEdit.GetSelectedTrees += GetSelectedTrees;
            BatchEdit.BatchAddImport += BatchAddImport;

            // The plan and group names for this material type are handed to the editor so it can
            // offer them.
            var mPlanNames = CommonDataSource.GetPlanNames(aType);
            var mGroupNames = CommonDataSource.GetGroupNames(aType);

            BatchEdit.InitControl((int)aType,
                   aType.GetAttachBinderData(),
                   aShowType, AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a), mPlanNames, mGroupNames);
        }

        private ImportResult BatchAddImport(EBatchEditSelectType a, char b, string aPath)
        {
            try
            {
                // Builds the header titles to read from the CSV. A plan-name column uses the plan
                // editor's title, a column whose table ExportHelper knows uses the export title,
                // and any other column uses its own title.
                var columnNames = CommonDataSource.GetColumnNames(a, mType);
                var _ColumnTitle = new List<string>();

                foreach (var itemColumn in columnNames)
                {
                    if (itemColumn.Column.Name.ToLower().Equals(Data.V3.Sem.PlanList.PlanName.Name.ToLower()))
                    {
                        _ColumnTitle.Add(Data.V3.Sem.PlanEditor.PlanName.Title);
                    }
                    else if (ExportHelper.TableNameTypes.TryGetValue(itemColumn.Column.Table.GetTableName(), out ELocalMateriayType mm))
                    {
                        _ColumnTitle.Add(ExportHelper.GetTitle(mm, itemColumn));
                    }
                    else
                    {
                        _ColumnTitle.Add(itemColumn.Title);
                    }
                }

                var i18n = "导入";
                var _Progress = new Progress(i18n);
                var _Result = new ImportResult { Result = true };

                // _Result is filled inside this callback. On cancel, Result becomes false and
                // Message is set; on an exception, Result stays true and Text is left unset.
                this.ExProgressChange(_Progress, i18n, "导入中...", customprogress =>
                {
                    try
                    {
                        // The row count only sets the progress maximum; the loop below reads the
                        // file separately.
                        int maxCount = FileHelper.GetMaxCount(aPath, m_Def);
                        customprogress.ReportProgress(0, maxCount);
                        var sb = new StringBuilder();
                        int readCount = 0;
                        foreach (var item in CsvManager.Read(aPath, ',', 0, true))
                        {
                            if (_Progress.IsCancel)
                            {
                                _Result.Result = false;
                                _Result.Message = "您已取消操作";
                                return;
                            }

                            // Counts every row read, including rows with null Values, so progress
                            // can run ahead of the emitted lines.
                            Interlocked.Increment(ref readCount);
                            _Progress.SetValue(readCount);
                            if (item.Values != null)
                            {
                                // Each row gives one field per title, in title order, and every
                                // field is followed by the separator. With titles A and B,
                                // separator tab, A = x and B empty, the line is "x", tab, tab,
                                // newline, so the trailing separator is kept.
                                foreach (var itemColumn in _ColumnTitle)
                                {
                                    CsvItemValue itemValue = item[itemColumn];
                                    if (!string.IsNullOrEmpty((string)itemValue)) sb.Append(itemValue.Value);
                                    sb.Append(b);
                                }
                                sb.AppendLine();
                            }
                        }
                        _Result.Text = sb.ToString();
                        customprogress.Completed();
                    }
                    catch (Exception ex)
                    {
                        FileLogger.Default.Error("导入到批量添加文件时发生异常", ex);
                        customprogress.Completed();
                        InvokeHelper.Invoke(() =>
                        {
                            Common.MsgBox.Show(ex.Message, "", false);
                        });
                    }
                });
                // This handler only catches errors raised outside the callback, such as the column
                // lookup; errors inside the callback are handled there.
                return _Result;
            }
            catch (Exception ex)
            {
                FileLogger.Default.Error("转换数据到本地时发生异常", ex);
                return new ImportResult { Result = false, Message = ex.Message };
            }
        }

        private string PasteFromGrid(EBatchEditSelectType a, char b)
        {
            try
            {
                var CopyData = CopyCutPasteHelper.GetModel();
                var i18n = "粘贴";
                var _Progress = new Progress(i18n);
                var _Builder = new StringBuilder();

                // The progress maximum is the number of copied indexes; the matching business
                // class then appends the delimited rows to _Builder by reference.
                this.ExProgressChange(_Progress, i18n, "粘贴中...", customprogress =>
                {
                    customprogress.ReportProgress(0, CopyData.Indexs.Count);
                    var treeNodes = CopyManager.Convert(CopyData.Indexs);
                    // Material types other than these four append nothing, so the pasted text is
                    // empty.
                    switch (mType)
                    {
                        case ELocalMateriayType.Plan:
                            BPlan.PasteFromGrid(_Progress, treeNodes, CommonDataSource.GetColumnNames(a, mType), b, ref _Builder);
                            break;

                        case ELocalMateriayType.Group:
                            BGroup.PasteFromGrid(_Progress, treeNodes, CommonDataSource.GetColumnNames(a, mType), b, ref _Builder);
                            break;

                        case ELocalMateriayType.Keyword:
                            BKeyword.PasteFromGrid(_Progress, treeNodes, CommonDataSource.GetColumnNames(a, mType), b, ref _Builder);
                            break;

                        case ELocalMateriayType.Idea:
                            BIdea.PasteFromGrid(_Progress, treeNodes, CommonDataSource.GetColumnNames(a, mType), b, ref _Builder);
                            break;
                    }
                    customprogress.Completed();
                });

                return _Builder.ToString();
            }
            catch (Exception ex)
            {
                FileLogger.Default.Error("转换数据到本地时发生异常", ex);
                return "";
            }
        }

        private bool GetCopyModel()
        {
            var CopyData = CopyCutPasteHelper.GetModel();
            // Paste is offered only when copied data exists, is of this control's material type,
            // and holds at least one index.
            if (CopyData == null || CopyData.DataType != mType || CopyData.Indexs == null ||
                CopyData.Indexs.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always grants the file permission; the catch only logs and denies.
        /// </summary>
        private bool CheckPremissionBatchEditFile()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                FileLogger.Default.Error("检查权限时发生异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Always grants the edit count permission, whatever count is passed.
        /// </summary>
        private bool CheckPremissionEditCount(int a)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                FileLogger.Default.Error("检查权限时发生异常", ex);
                return false;
            }
        }

        private DataReader SelectedPlanDataReader(long a, int b)
        {
            try
            {
                // The tree view mode set by SetType is passed with the editor's two arguments and
                // a fixed 0.
                return BatchTreeHelper.SelectedPlanDataReader(mShowType, a, b, 0);
            }
            catch (Exception ex)
            {
                // On failure the editor gets null instead of a reader.
                FileLogger.Default.Error("执行获取选中计划、分组的Ids失败", ex);
                return null;
            }
        }

        private DataReader SelectedGroupDataReader(long a, long b, int d)
        {
            try
            {
                // Unlike the plan reader, this one also passes the material type.
                return BatchTreeHelper.SelectedGroupDataReader(mShowType, mType, a, b, d);
            }
            catch (Exception ex)
            {
                FileLogger.Default.Error("执行获取选中计划、分组的Ids失败", ex);
                return null;
            }
        }

        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees()
        {
            // Returns null when BatchTreeHelper has no GetSelectedTrees delegate set.
            return BatchTreeHelper.GetSelectedTrees?.Invoke();
        }

        private IResult _ButtonSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup control)
        {
            try
            {
                var result = this.Result;
                // A Result that GetValue marked as failed is returned as it is, and no work is
                // queued.
                if (result.State != EResultState.Success)
                {
                    return result;
                }
                var _Info = result.Data;
                // Success can carry null content, so it is checked here before queuing.
                if (_Info == null)
                {
                    return this.Result.Fail("获取信息出错");
                }
                // BatchAdd runs on a worker thread. The handler returns success at once, so errors
                // inside BatchAdd never reach the returned result.
                ThreadPoolHelper.Work(() =>
                {
                    BatchAddManager.BatchAdd(_Info, mType);
                }, "");

                return result;
            }
            catch (Exception ex)
            {
                FileLogger.Default.Error(ex);
                return this.Result.Fail(ex.Message);
            }
        }

        public override IResult ResultFilter()
        {
            // The popup's filtered result is whatever GetValue produces.
            return GetValue();
        }

        public Result<BatchEditSelectInfo> Result { get; private set; }

        public Result<BatchEditSelectInfo> GetValue()
        {
            try
            {
                // The editor reports problems through msg. Any non-empty message fails the Result
                // even if content was built.
                var infos = BatchEdit.GetContent(out string msg);
                if (!string.IsNullOrEmpty(msg))
                {
                    return this.Result.Fail(msg);
                }
                // The same Result object is reused, so the submit handler sees this state.
                return this.Result.Success(infos);
            }
            catch (Exception ex)
            {
                return this.Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Has no effect; the editor's content cannot be set from data here.
        /// </summary>
        public void SetValue(BatchEditSelectInfo data)
        {

        }
    }
}
