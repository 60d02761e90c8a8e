/*
 * Handles the toolbar and grid events of the group grid, covering copy, batch copy, restore,
 * delete, delete and re-add, image upload, click tracking and advanced search. Most handlers first
 * read the selection from JwDataGrid_Group and stop with a tip when nothing is selected. Some then
 * ask the user to confirm, and each passes the work to a manager or a popup view. Selected
 * SearchKey rows are grouped by GetSearchKeysGroups into a dictionary from DBIndex.ID to a list of
 * Key[1] values, which the batch copy and image paths consume. Each handler catches and logs its
 * own exceptions, so a failure never propagates to the WPF event dispatcher.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.V3;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_CopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count is checked before anything else, so an empty selection or one above
                // 5000 rows never reaches CopyManager; for example 5000 rows pass and 5001 are
                // refused.
                int n = (JwDataGrid_Group as JwDataGrid).SelectedCount;
                if (n == 0)
                {
                    MessageTip.MessageShow("请先选中要复制的记录！", MainCommonServices.DialogDefineTitle);
                    return;
                }
                if(n>5000)
                {
                    MessageTip.MessageShow("超过当前支持的最大操作数量：" + 5000, MainCommonServices.DialogDefineTitle);
                    return;
                }
                // GetSelectedKeys and GetSearchKeysGroups are passed as method groups, not called
                // here, so CopyGroup decides when the selection is read and grouped.
                CopyManager.CopyGroup(GetSelectedKeys, GetSearchKeysGroups, n);
            }
            catch (Exception ex)
            {
                Log.Error("复制失败", ex);
            }

        }

        /// <summary>
        /// 批量复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_BatchCopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch copy only opens when the model held by CopyCutPasteHelper has group data;
                // for any other data type the handler returns silently with no message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Group) return;
                ModuleBatchCopy view = new ModuleBatchCopy();
                view.SetType(ELocalMateriayType.Group, ELocalMateriayType.KeyWord);
                // The submit callback returns the dialog's Result on success and null when
                // building or queuing the batch throws.
                view.ClickSubmit += (x, y) =>
                {
                    try
                    {
                        var m = (ModuleBatchCopy)y;
                        var _TargetParent = m.Result.Data;
                        var a = CopyCutPasteHelper.GetModel();
                        // The source dictionary is built from the stored model's Indexs on the
                        // calling thread before the work is queued, so the background batch uses a
                        // fixed set of keys rather than the current selection.
                        Dictionary<long, List<long>> _SourceDic = GetSearchKeysGroups(a.Indexs);
                        ThreadPoolHelper.Work(() =>
                        {
                            // The last argument is true only when the stored command is Copy and
                            // false for any other command.
                            _batch.StartBatch(ELocalMateriayType.Group, _SourceDic, _TargetParent, a.Command == EFunctionCommand.Copy);
                        });

                        return m.Result;

                    }
                    catch (Exception ex)
                    {
                        Log.Error("复制到计划失败失败", ex);
                    }
                    return null;
                };

                ShellWindow.PopupShowDialog("复制-批量复制到计划", view, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("复制失败", ex);
            }
        }

        /// <summary>
        /// 还原操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_BkCopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int n = (JwDataGrid_Group as JwDataGrid).SelectedCount;
                if (n == 0)
                {
                    MessageTip.MessageShow("请先选中要还原的记录！", MainCommonServices.DialogDefineTitle);
                    return;
                }
                // The checkbox is shown inside the message box, and its state is read only after
                // the dialog returns, so it reflects the user's final choice.
                CheckBox cx = new CheckBox() { Content = "同步到百度" };
                var r = JwMessageBox.Show("确定要还原选中的记录吗？", "还原提示", JwMessageBoxButton.OKCancel, cx);
                bool flage = (bool)cx.IsChecked;
                if (r == MessageBoxResult.Yes)
                {
                    // Images are restored before the groups, using the same DBIndex.ID to Key[1]
                    // grouping of the current selection.
                    BImage.RestoreImage(GetSelectedKeysIndexIdDic());
                    RestoreManager.RestoreGroup(GetSelectedModel(), n, flage);
                }
            }
            catch (Exception ex)
            {
                Log.Error("还原失败", ex);
            }
        }

        /// <summary>
        /// 重新添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_DeleteAddCopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int n = (JwDataGrid_Group as JwDataGrid).SelectedCount;
                if (n == 0)
                {
                    MessageTip.MessageShow("请先选中要删除并重新添加的记录！", MainCommonServices.DialogDefineTitle);
                    return;
                }
                // GetSelectedModel is passed as a delegate here and in DeleteGroup, whereas the
                // restore path calls it and passes the result.
                DeleteManager.DeleReAddGroup(GetSelectedModel, n);
            }
            catch (Exception ex)
            {
                Log.Error("删除并重新添加失败", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int n = (JwDataGrid_Group as JwDataGrid).SelectedCount;
                if (n == 0)
                {
                    MessageTip.MessageShow("请先选中要删除的记录！", MainCommonServices.DialogDefineTitle);
                    return;
                }
                if (JwMessageBox.Show("确认要删除选中的记录吗？", MainCommonServices.DialogDefineTitle, JwMessageBoxButton.OKCancel) == MessageBoxResult.Yes)
                {
                    DeleteManager.DeleteGroup(GetSelectedModel, n);
                }
            }
            catch (Exception ex)
            {
                Log.Error("删除失败", ex);
            }
        }

        /// <summary>
        /// 添加本地图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_UploadImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The VIP check comes before the selection check, so a failed check returns
                // without showing the selection tip.
                if (!OnlineVip.Instance.CheckVip()) return;
                if (GetSelectedCount() == 0)
                {
                    MessageTip.MessageShow("请先选中要上传图片的记录！", MainCommonServices.DialogDefineTitle);
                    return;
                }
                // The dictionary builder is passed as a delegate, so UploadWindow obtains the
                // grouped selection itself.
                UploadWindow view = new UploadWindow(GetSelectedKeysIndexIdDic, ELocalMateriayType.Group);
                ShellWindow.PopupShowDialog("本地上传图片", view, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("上传图片联盟失败", ex);
            }
        }



        /// <summary>
        /// 同步图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwToolBar_SyncUploadImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!OnlineVip.Instance.CheckVip()) return;
                if (GetSelectedCount() == 0)
                {
                    MessageTip.MessageShow("请先选中要上传图片的记录！", MainCommonServices.DialogDefineTitle);
                    return;
                }
                // The only difference from the local upload handler is the extra true argument
                // given to UploadWindow.
                UploadWindow view = new UploadWindow(GetSelectedKeysIndexIdDic, ELocalMateriayType.Group, true);
                ShellWindow.PopupShowDialog("本地上传图片", view, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("上传图片联盟失败", ex);
            }
        }

        /// <summary>
        /// 得到dic
        /// </summary>
        /// <param name="mm"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetSearchKeysGroups(List<SearchKey> mm)
        {
            try
            {
                Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();

                // Null or empty input yields an empty dictionary, not null; null is returned only
                // when an exception is caught.
                if (mm == null || mm.Count == 0) return result;
                for (int i = 0; i < mm.Count; i++)
                {
                    // Keys are grouped by DBIndex.ID, in input order, and duplicates are kept; for
                    // example (7,100), (7,101), (9,200) as (ID, Key[1]) give {7: [100, 101], 9:
                    // [200]}.
                    if (!result.ContainsKey(mm[i].DBIndex.ID))
                        result[mm[i].DBIndex.ID] = new List<long>();

                    result[mm[i].DBIndex.ID].Add((long)mm[i].Key[1]);
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
            return null;
        }

        /// <summary>
        /// 得到dic
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetSelectedKeysIndexIdDic()
        {
            try
            {
                List<SearchKey> _Keys = new List<SearchKey>();
                // _Keys starts as an empty list and is used on the next statement, so the grouping
                // relies on InvokeHelper.Invoke having run the lambda before it returns; if the
                // lambda did not run, the result is an empty dictionary.
                InvokeHelper.Invoke(() =>
                {
                    _Keys = GetSelectedKeys();
                }, null, true);

                return GetSearchKeysGroups(_Keys);
            }
            catch (Exception ex)
            {
                Log.Error("图片上传失败", ex);
            }
            return null;
        }

        /// <summary>
        /// This wrapper is the method group handed to CopyManager, and it also feeds
        /// GetSelectedKeysIndexIdDic.
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            return (JwDataGrid_Group as JwDataGrid).GetSelectedKeys();
        }


        private void ToolBar_JwDropDownButton_Click(object sender)
        {
            // This only records a tracking click; it does not perform the drop-down action itself.
            TrackingManager.ClickAsync(ETrackCode.SearchTerms_Operation, 2001000, "一键优化", "单元");
        }

        private void JwDataGrid_ColumnSort(object sender)
        {
            string sortName = string.Empty;
            // When the sender is not a JwDataGridColumnSort, the event is still tracked, with an
            // empty name after the dash.
            var column = sender as JwDataGridColumnSort;
            if (column != null)
            {
                sortName = column.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.SearchTerms_Operation, 2005000, "列排序-" + sortName, "单元");
        }

        private void JwDataGrid_ColumnCustom(object sender)
        {
            ExGridDataColumn column = sender as ExGridDataColumn;
            // Unlike column sort, a custom-column click is tracked only when the sender is an
            // ExGridDataColumn.
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.SearchTerms_Operation, 2002000, "列自定义-" + column.ColumnName, "单元");
            }
        }


        private List<GroupItem> getTreeViewGroup()
        {
            try
            {
                var keys = (JwDataGrid_Group as JwDataGrid).GetSelectedKeys();
                // No selection yields an empty list, while an exception yields null, so callers
                // must handle both.
                if (keys == null || keys.Count <= 0) return new List<GroupItem>();
                // Each selected key maps groupId to Key[1], groupName to Data[3] and userId to
                // DBIndex.ID; fatherName joins ExternalDBIndex ID and Name, so ID 12 and Name A
                // give 12-A.
                return keys.Select(x => new GroupItem()
                {
                    groupId = x.Key[1],
                    groupName = x.Data[3],
                    userId = x.DBIndex.ID,
                    fatherName = this.ExternalDBIndex.ID + "-" + this.ExternalDBIndex.Name
                }).ToList();
            }
            catch (Exception ex)
            {
                Log.Error("获取组ID数组异常：", ex);
            }
            return null;
        }

        /// <summary>
        /// 详细查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwDetailSearch_SearchClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem = null;
                // The search template travels in the Tag of the clicked Border; any other sender
                // or a missing template ends the handler silently.
                Border border = sender as Border;
                if (border != null)
                {
                    templateItem = border.Tag as MAdvSearchTemplateItem;
                }
                if (templateItem == null)
                {
                    return;
                }

                WhereBuilder advSearchWhere = GetAdvSearchWhere(templateItem.Conditions);
                // A template whose conditions build no where clauses neither sets a filter nor
                // reloads the grid.
                if (advSearchWhere.WhereCount <= 0)
                {
                    return;
                }
                (JwDataGrid_Group as JwDataGrid).SetFilterCustomWhere("单元", templateItem.TemplateName, advSearchWhere);
                RefreshData();

            }
            catch (Exception ex)
            {
                Log.Error("详细查询出错", ex);
            }
        }
    }
}
