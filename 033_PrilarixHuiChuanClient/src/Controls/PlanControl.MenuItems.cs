/*
 * Handles the plan grid's context-menu and toolbar commands: copying plans, selecting all rows,
 * batch price edits, copying and pasting material settings, batch word edits, uploads, restores,
 * copy-writes and export. Most handlers follow the same path. They check
 * ProductionControl.HZByStatus, require a non-empty selection, send a tracking click and then hand
 * off to a manager or open a popup through ShellWindow.PopupShowDialog. Popup results come back
 * through ClickSubmit callbacks. The last price and the last word-edit result are kept in
 * QrAW2vPWsCA and zacW2HHUdym so the next dialog can start from them. Handlers wrapped in
 * try/catch log exceptions instead of letting them reach WPF.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 计划内容
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Copies the selected plans through CopyManager.CopyPlan. GetSelectedKeys and Convert are
        /// passed as method groups, so CopyManager fetches and converts the keys itself. Unlike
        /// most handlers here, this one does not check HZByStatus.
        /// </summary>
        private void MenuItem_CopyPlan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_Plan.SelectedCount;
                if (count == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }
                // The limit is inclusive: 5000 selected rows pass, and 5001 show the
                // SelectCountLarge message and stop.
                if (count > 5000)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.SelectCountLarge);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-主界面复制");
                CopyManager.CopyPlan(GetSelectedKeys, Convert, count, true);
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_CopyPlan_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Selects every row in the plan grid. It has no status check, no selection check and no
        /// try/catch.
        /// </summary>
        private void toolBtnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-全选左侧全部");
            JwDataGrid_Plan.SelectAll();
        }

        /// <summary>
        /// 改价
        /// </summary>
        private void MenuItem_EditPrice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When HZByStatus returns false the handler returns without showing any message of
                // its own.
                if (!ProductionControl.HZByStatus()) return;
                // The count comes from FunctionListAllSelected, not from
                // JwDataGrid_Plan.SelectedCount, as in the word-edit handler.
                int count = FunctionListAllSelected();
                if (count == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }

                var module = new ModuleBid
                {
                    DescText = "",
                    ItemsText = "所有选中的推广计划",
                    Width = 340,
                    Height = 100
                };

                module.ExGroupPrice_Editor.SetTailShow(false);
                // QrAW2vPWsCA holds the price from the previous submit, which Module_ClickSubmit
                // sets. It is null before the first submit, so the dialog then keeps its own
                // defaults.
                if (QrAW2vPWsCA != null)
                {
                    module.SetValue(QrAW2vPWsCA);
                }

                // A new ModuleBid is built on every click, so the submit handler is attached once
                // per dialog instance.
                module.ClickSubmit += Module_ClickSubmit;
                module.SetShow(count, EEditPriceType.推广计划, -1, 0);
                ShellWindow.PopupShowDialog("批量改价", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_EditPrice_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Runs when the price popup submits. It reads the chosen price from module.Result.Data,
        /// queues the batch edit on the thread pool so the dialog can close at once, and returns
        /// module.Result to the popup.
        /// </summary>
        private IResult Module_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup sender)
        {
            var module = (ModuleBid) sender;
            try
            {
                var itemPrice = module.Result.Data;
                ThreadPoolHelper.Work(delegate
                {
                    // The selected keys are read through a lambda inside the worker, so they are
                    // taken when the work runs, not when it is queued. The edit uses the PlanTotal
                    // data source at account scope.
                    MenuItem_BatchEditPrice_Click(JwDataGrid_Plan, null, () => GetSelectedKeys(), Convert,
                        EMaterialDataSource.PlanTotal, null, ScopeDataType.AccountScope, itemPrice);
                }, "");
                // The price is remembered as soon as the work is queued, before the batch edit has
                // finished.
                QrAW2vPWsCA = itemPrice;
            }
            catch (Exception ex)
            {
                log.Error("Module_ClickSubmit 发生异常", ex);
            }

            return module.Result;
        }

        /// <summary>
        /// Copies the material settings of the selected plans with the mCopyColumn columns and copy
        /// type 冗余. When the stored copy model has EditType 冗余, the paste step also refreshes the
        /// source plans.
        /// </summary>
        private void MenuItem_UpdateMatriay_Click(object sender, RoutedEventArgs e)
        {
            if (!ProductionControl.HZByStatus()) return;

            int count = JwDataGrid_Plan.SelectedCount;
            if (count == 0)
            {
                MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                return;
            }

            // A MenuItem sender means the right-click menu, and any other sender, such as a
            // toolbar button, gets a different tracking code.
            if (sender is MenuItem)
            {
                TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-右键复制计划物料设置");
            }
            else
            {
                TrackingManager.ClickAsync(ETrackCode.计划, 1007000, "计划物料", "复制计划物料");
            }

            CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BPlan.mCopyColumn,
                ELocalMateriayType.推广计划, CopyCutPasteType.冗余, BPlan.Copy);
        }

        private void MenuItem_UpdateMatriayAndPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ProductionControl.HZByStatus()) return;
                // Pasting goes ahead only when the stored copy data is of the plan type. For any
                // other type the handler returns silently.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.推广计划) return;

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-右键粘贴计划物料");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1008000, "粘贴计划物料", "复制计划物料");
                }

                var module = new ModuleBatchCopy();
                // The source type is plan and the target type is account, so the copied plans are
                // pasted into the accounts picked in this dialog.
                module.SetType(ELocalMateriayType.推广计划, ELocalMateriayType.推广账户);
                module.SetWarning("请选择要粘贴到的推广账户");
                module.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                // PopupShowDialog returns a bool, and only a true result sends the extra
                // batch-paste tracking event.
                if (ShellWindow.PopupShowDialog("批量粘贴", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1008001, "批量粘贴", "复制计划物料");
                }
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_UpdateMatriayAndPaste_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Pastes the stored copy data into the chosen target accounts. It converts the stored
        /// indexes into a source dictionary with Convert, runs PasteMateriay under a progress
        /// display, then refreshes the affected ids and returns the dialog result.
        /// </summary>
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup sender)
        {
            var module = (ModuleBatchCopy) sender;
            var targetParent = module.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            var sourceDic = Convert(data.Indexs);
            string title = "粘贴推广计划";
            var progress = new Progress(title, null);
            ProductionControl.ShowProgress(progress, title, "正在粘贴...",
                p => PasteMateriay(p, progress, data, sourceDic, targetParent), null, 0);

            // The refresh list starts with the target keys. For 冗余 copies the source keys are
            // added and duplicates removed. For example, targets {1, 2} and sources {2, 5} give
            // {1, 2, 5}.
            List<long> ids = targetParent.Keys.ToList();
            if (data.EditType == CopyCutPasteType.冗余)
            {
                ids.AddRange(sourceDic.Keys.ToList());
                ids = ids.Distinct().ToList();
            }
            // Refresh is invoked with a null check, so nothing is refreshed when no handler is
            // attached.
            DeleteManager.Refresh?.Invoke(ELocalMateriayType.推广计划, ids);
            return module.Result;
        }

        /// <summary>
        /// 全文批改
        /// </summary>
        private void MenuItem_WordEditPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ProductionControl.HZByStatus()) return;
                int count = FunctionListAllSelected();
                if (count == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.计划, 1010000, "批量编辑", "批量编辑修改");
                // Maps each of the four word-edit modes to the BPlan operation that applies it.
                // ModuleWordEdit receives this table together with the selection, the grid and the
                // filter indexes.
                var opDic = new Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>>
                {
                    {EWordEditType.普通编辑, BPlan.WordEditCommon},
                    {EWordEditType.文字替换, BPlan.WordEditReplace},
                    {EWordEditType.批量插入, BPlan.WordEditInsert},
                    {EWordEditType.批量删除, BPlan.WordEditDelete}
                };

                // zacW2HHUdym, the result of the previous word edit, is passed in so the dialog
                // can start from it. OnWordEditClosed is passed as a callback.
                var m = new ModuleWordEdit(ELocalMateriayType.推广计划, count,
                    GetSelectKeyHelper.getExSelectedKeys
                    , JwDataGrid_Plan, GetFilterIndexes(lastGridCondition), opDic, OnWordEditClosed, zacW2HHUdym);

                ShellWindow.PopupShowDialog("批量改词", m, Window.GetWindow(this));
                // The remembered value is replaced only when the dialog produced data, so a dialog
                // that returns none keeps the earlier value.
                if (m.Result.Data != null)
                {
                    zacW2HHUdym = m.Result.Data;
                }
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_WordEditPaste_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Opens the upload window over the selected plans. The key dictionary is passed as the
        /// GetSelectedKeyDictionary method group, and the final flag is false.
        /// </summary>
        private void MenuItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ProductionControl.HZByStatus()) return;
                if (JwDataGrid_Plan.SelectedCount == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-右键批量上传");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.上传, 1001000, "批量上传", "批量上传计划");
                }
                var module = new UploadWindow(GetSelectedKeyDictionary, ELocalMateriayType.推广计划, false);
                ShellWindow.PopupShowDialog("批量上传", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_Upload_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Matches the upload handler except that the UploadWindow flag is true and one tracking
        /// code is sent whatever the sender.
        /// </summary>
        private void MenuItem_ReUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ProductionControl.HZByStatus()) return;
                if (JwDataGrid_Plan.SelectedCount == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.计划, 1001000, "批量上传", "批量上传 状态则强制上传");
                var module = new UploadWindow(GetSelectedKeyDictionary, ELocalMateriayType.推广计划, true);
                ShellWindow.PopupShowDialog("批量上传", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_ReUpload_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void MenuItem_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ProductionControl.HZByStatus()) return;
                int count = JwDataGrid_Plan.SelectedCount;
                if (count == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-右键批量还原");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1009000, "批量还原", "复制计划物料");
                }

                // Restores through BPlan.RestorePlan over the selected keys. The filter indexes
                // come from lastGridCondition, the same ones batch text editing uses.
                CommandManager.RestoreManager.Restore_New(
                    GetSelectKeyHelper.getExSelectedKeys
                    , JwDataGrid_Plan, GetFilterIndexes(lastGridCondition), count, ELocalMateriayType.推广计划, BPlan.RestorePlan);
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_Restore_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Matches the material-settings copy but uses the mCopyWriteColumn columns and copy type
        /// 粘贴. Because the type is not 冗余, a later paste does not add the source ids to the refresh
        /// list.
        /// </summary>
        private void MenuItem_CopyWrite_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ProductionControl.HZByStatus()) return;
                int count = JwDataGrid_Plan.SelectedCount;
                if (count == 0)
                {
                    MessageDialog.ShowInformation(BasicConfigHelper.ExceptionMessage.NotSelect);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1014000, "复制推广计划", "推广计划-右键批量复制");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.计划, 1006000, "推广计划 批量复制", "复制计划物料");
                }

                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BPlan.mCopyWriteColumn,
                    ELocalMateriayType.推广计划, CopyCutPasteType.粘贴, BPlan.Copy);
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_CopyPlan_Click 发生异常", ex);
            }
        }

        /// <summary>
        /// Exports through ExportHelper.SmartFeedExport with the whole plan grid. It has no status
        /// or selection check, and the third argument is null.
        /// </summary>
        private void MenuItem_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.SmartFeedExport(ELocalMateriayType.推广计划, JwDataGrid_Plan, null);
            }
            catch (Exception ex)
            {
                log.Error("MenuItem_Export_Click 发生异常", ex);
            }
        }
    }
}
