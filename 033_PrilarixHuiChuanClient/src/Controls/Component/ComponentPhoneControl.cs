/*
 * Partial WPF control that lists phone components in a data grid and runs the toolbar, filter and
 * side-editor actions on the selected rows. The grid calls back into BuildSearchIndex to turn the
 * selected tree items into per-database search indexes, and into _SearchCache to fetch rows. The
 * selection helpers turn grid keys into a dictionary from database ID to component IDs. That
 * dictionary is handed as a delegate to the edit, word-edit, copy, paste, delete, restore and
 * upload dialogs, which read the selection when they need it. Advanced search templates are loaded
 * on a pool thread and applied as custom filters. The AutoEdit side panel reads and writes the
 * selected row through _ConditionDic, which DiagnosisDic builds lazily.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using GHNq0XPexM8iHBgsEQ;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using EResultType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentPhoneControl : MainControlContent
    {
        #region SearchCache
        /// <summary>
        /// Creates one SearchIndex per entry of SelectTreeItems, using the database index for that
        /// item's accId, and attaches the grid's current Where clause when there is one. It also
        /// stores pc in _ExGridDataCondition, copies pc.Sort onto the shared _SearchCache and makes
        /// one ReportStatis call per item. With no tree items the result is an empty array.
        /// Duplicate accIds are not merged, so each produces its own index. A null pc throws at
        /// pc.Sort, and the catch turns any exception into a logged error and a null return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] BuildSearchIndex(ExGridDataCondition pc)
        {
            try
            {
                _ExGridDataCondition = pc;
                List<SearchIndex> indexList = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex obj = new SearchIndex();
                    obj.Index = DBKeyHelper.GetDBIndex(item.accId);
                    // Without a Where clause, obj.Where keeps whatever SearchIndex's constructor
                    // gives it.
                    if (_ExGridDataCondition != null && _ExGridDataCondition.Where != null)
                    {
                        obj.Where = _ExGridDataCondition.Where;
                    }
                    indexList.Add(obj);
                    DBKeyHelper.ReportStatis(ComponentReportStatis, obj.Index);
                }
                // The sort is set on the cache, not on the returned indexes, so it only takes
                // effect because JwDataGrid_LoadData queries this same _SearchCache.
                _SearchCache.Sort = pc.Sort;

                return indexList.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20370), ex);
                return null;
            }
        }

        /// <summary>
        /// Assigned to the grid's GetSearchIndex delegate in InitEvents. It shares BuildSearchIndex
        /// with LoadData, so both paths update the stored condition and the cache sort in the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] JwDataGrid_GetSearchIndex(ExGridDataCondition pc)
        {
            return BuildSearchIndex(pc);
        }

        /// <summary>
        /// Grid LoadData callback. It rebuilds the indexes from pc, which also applies pc.Sort to
        /// the cache, then asks _SearchCache for ComponentPhoneItem rows for those indexes. If
        /// BuildSearchIndex fails, its null result is what reaches GetIndexs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] JwDataGrid_LoadData(ExGridDataCondition pc)
        {
            IJwDataGridItem[] items = _SearchCache.GetIndexs<ComponentPhoneItem>(BuildSearchIndex(pc));
            return items;
        }
        #endregion

        #region Tool

        /// <summary>
        /// Used after paste, restore, column resets and saved advanced searches to reload the grid
        /// with its current filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            this.JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// Callback given to the edit dialogs. It refreshes the grid first and then reloads
        /// AutoEdit with the current selection keys, so the side panel shows the values as they are
        /// after the edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshAfterEdit()
        {
            FreshControl();
            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// Returns null rather than an empty list when nothing is selected. Each key is converted
        /// with as, so a key that is not a ComponentPhoneItem ends up as a null entry in the list
        /// instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ComponentPhoneItem> GetSelectedItems()
        {
            var keys = this.JwDataGrid_Content.GetSelectedKeys();
            List<ComponentPhoneItem> idList = new List<ComponentPhoneItem>();
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (var key in keys)
            {
                idList.Add((object)key as ComponentPhoneItem);
            }
            return idList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Returns an item only when exactly one row is selected. With zero rows or with several
        /// rows it returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentPhoneItem GetSelectedItem()
        {
            var keys = this.JwDataGrid_Content.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return ((object)keys[0] as ComponentPhoneItem);
        }

        /// <summary>
        /// Reads the selection through InvokeHelper.Invoke at Normal priority and then groups it
        /// with Convert. It is passed as a delegate, so callers get the selection at the moment
        /// they call it, not at the moment the dialog opened. If the grid returns null, Convert
        /// throws on aKeys.Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(new Action(() => _Keys = this.JwDataGrid_Content.GetSelectedKeys()), null, true, DispatcherPriority.Normal);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID and collects the first Key element of each as a long, keeping
        /// the order of the keys. For example, keys (db 5, 11), (db 5, 12), (db 7, 30) give {5:
        /// [11, 12], 7: [30]}. Duplicate keys are kept. The (long) cast unboxes, so Key[0] must be
        /// a boxed long; a boxed int would throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> Dic = new Dictionary<long, List<long>>();
            for (int j = 0; j < aKeys.Count; j++)
            {
                if (!Dic.ContainsKey(aKeys[j].DBIndex.ID))
                {
                    Dic[aKeys[j].DBIndex.ID] = new List<long>();
                }
                Dic[aKeys[j].DBIndex.ID].Add((long)aKeys[j].Key[0]);
            }
            return Dic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Rebuilds the column list, which also replaces the static _AdvSearchColumnType. It then
        /// hands the list and the fixed-column count to the grid together with the same
        /// _SearchCache, and reloads the data. Failures are logged and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetColumns()
        {
            try
            {
                int index;
                var columnList = this.GetGridColumn(out index);
                this.JwDataGrid_Content.ResetColumn(_SearchCache, columnList, index);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25180), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            this.JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// The name argument is ignored, and the same tracking code 2001001 with fixed texts is
        /// sent for every text search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackingTextSearch(object name)
        {
            TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 2001001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21154), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(118986));
        }

        /// <summary>
        /// Sends tracking code 2003001 with the sorted column's name placed between two fixed
        /// texts. If the argument is not a JwDataGridColumnSort, an empty name is used and the
        /// event is still sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackingSortChanged(object name)
        {
            string firstName = string.Empty;
            JwDataGridColumnSort Prilarix = name as JwDataGridColumnSort;
            if (Prilarix != null)
            {
                firstName = Prilarix.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 2003001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21178) + firstName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21188), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(118986));
        }

        /// <summary>
        /// Unlike the sort tracker, this sends code 2002001 only when the argument is an
        /// ExGridDataColumn; any other argument sends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackingFilter(object name)
        {
            ExGridDataColumn data = name as ExGridDataColumn;
            if (data != null)
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 2002001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21202) + data.ColumnName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21188), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(118986));
            }
        }
        #endregion

        #region AdvSearch
        /// <summary>
        /// Applies the clicked template from the advanced search list as the grid's custom filter
        /// under a fixed key, with the template name as the label. A template whose conditions
        /// produce no Where clause is ignored, so the current filter stays. This path does not call
        /// RefreshData itself, unlike AdvSearchSaved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem AdvSearchModel = null;
            Border border = sender as Border;
            if (border != null)
            {
                AdvSearchModel = border.Tag as MAdvSearchTemplateItem;
            }
            if (AdvSearchModel == null)
            {
                return;
            }
            WhereBuilder advSearchWhereBuilder = GetAdvSearchWhere(AdvSearchModel.Conditions);
            if (advSearchWhereBuilder.WhereCount <= 0)
            {
                return;
            }
            this.JwDataGrid_Content.SetFilterCustomWhere(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21212), AdvSearchModel.TemplateName, advSearchWhereBuilder);
        }

        /// <summary>
        /// ANDs together the clauses that AdvSearchManager.FilterValue builds for each condition
        /// and skips conditions that produce none. A null or empty list returns a new, untouched
        /// builder. For string columns, Empty and NotEmpty are rewritten in place to Equal or
        /// NotEqual against a single "" value. This changes the template's condition objects, so a
        /// later call takes the general path but builds the same clause.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }
            foreach (var condition in conditions)
            {
                if (condition.Column.Type == DataType.String)
                {
                    if (condition.Filter.FilterSign == EFilterSign.Empty || condition.Filter.FilterSign == EFilterSign.NotEmpty)
                    {
                        // The second check runs against the sign the first check may already have
                        // changed. Empty becomes Equal, not NotEqual, so at most one of the two
                        // rewrites applies.
                        if (condition.Filter.FilterSign == EFilterSign.Empty)
                        {
                            condition.Filter.FilterSign = EFilterSign.Equal;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                        if (condition.Filter.FilterSign == EFilterSign.NotEmpty)
                        {
                            condition.Filter.FilterSign = EFilterSign.NotEqual;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                        WhereBuilder emptyWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                        if (emptyWhere.WhereCount > 0)
                        {
                            whereBuilder.And(emptyWhere);
                        }
                        // Skips the general path below, which would otherwise add the same clause
                        // a second time.
                        continue;
                    }
                }
                WhereBuilder columnWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (columnWhere.WhereCount > 0)
                {
                    whereBuilder.And(columnWhere);
                }
            }
            return whereBuilder;
        }

        /// <summary>
        /// Opens the advanced search dialog pre-filled with the template held in the button's Tag.
        /// It passes the column types from the last GetGridColumn run and AdvSearchSaved as the
        /// callback after a save. It returns silently when the sender is not a Button or the Tag is
        /// not a template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem Model;
                if (button != null)
                {
                    Model = button.Tag as MAdvSearchTemplateItem;
                    if (Model == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                ModuleAdvSearch ModuleAdvSearch = new ModuleAdvSearch();
                ModuleAdvSearch.IniAdvSearch(_AdvSearchControlName, _AdvSearchColumnType, AdvSearchSaved, Model);
                ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21224), ModuleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_AdvSearchControlName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21236), ex);
            }
        }

        /// <summary>
        /// After a Yes confirmation, the templates for this control and user are read again from
        /// storage. The first one with the same UUID is removed, the list is saved back and the
        /// combo is reloaded. The match is by UUID because the list is a fresh read, not the object
        /// taken from the Tag. If nothing matches, the list is saved unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem Model;
                if (button != null)
                {
                    Model = button.Tag as MAdvSearchTemplateItem;
                    if (Model == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                if (JwMessageBox.Show(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21336) + Model.TemplateName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21354), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates ModelList = AdvSearchManager.GetSearchTemplates(_AdvSearchControlName, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem deleteModel = null;

                    foreach (var item in ModelList)
                    {
                        if (Model.UUID == item.UUID)
                        {
                            deleteModel = item;
                            break;
                        }
                    }

                    if (deleteModel != null)
                    {
                        ModelList.Remove(deleteModel);
                    }

                    AdvSearchManager.SaveTemplates(_AdvSearchControlName, DataCache.UserId, ModelList);
                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_AdvSearchControlName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21362), ex);
            }
        }

        /// <summary>
        /// Opens the same dialog as edit but with a null template, which creates a new one.
        /// AdvSearchSaved receives the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch ModuleAdvSearch = new ModuleAdvSearch();
                ModuleAdvSearch.IniAdvSearch(_AdvSearchControlName, _AdvSearchColumnType, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21224), ModuleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_AdvSearchControlName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21466), ex);
            }
        }

        #endregion

        #region BaseEditor
        /// <summary>
        /// Dispatches on aItem by comparing it with two fixed strings; any other value does
        /// nothing. ComponentAutoAdd also raises this handler. Both branches pass RefreshAfterEdit,
        /// so the grid and the side panel reload after the dialog writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_ButtonClick(string aItem)
        {
            try
            {
                switch (aItem)
                {
                    case string _ when aItem == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(144080)://批量编辑
                        {
                            // GetSelectedCount and GetSelectedIndexes are passed as delegates, so
                            // the editor reads the selection when it runs.
                            // BComponentPhone.UpdataEditor does the write.
                            EditManager.ShowEditPhone(GetSelectedCount, ELocalMateriayType.Phone, RefreshAfterEdit, Window.GetWindow(this), GetSelectedIndexes, BComponentPhone.UpdataEditor);
                        }
                        break;
                    case string _ when aItem == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(161824)://更改绑定关系
                        {
                            // Here the count is taken now as a number, while the IDs are still
                            // read later through the GetSelectedIds delegate.
                            // BComponentPhone.UpdateBindType does the write.
                            EditManager.ShowEditBindType(GetSelectedCount(), ELocalMateriayType.Phone, RefreshAfterEdit, Window.GetWindow(this), GetSelectedIds, BComponentPhone.UpdateBindType);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(144114), ex);
            }
        }
        #endregion

        #region Upload
        /// <summary>
        /// The toolbar handlers follow the same order: send tracking first, then stop when
        /// NetWorkHelper.ExecutingNetWork is false, then stop after MY.ShowWarnMSG when no row is
        /// selected. Because tracking comes first, a click is tracked even when nothing else
        /// happens. The upload window receives GetSelectedIds as a delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1001000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24492), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                #region

                if (this.JwDataGrid_Content.SelectedCount == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                var window = new Controls.Upload.UploadWindow(GetSelectedIds, _ELocalMateriayType, false);
                ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(22976), window, Window.GetWindow(this));
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24506), ex);
            }
        }

        #endregion

        #region Add
        /// <summary>
        /// Opens the batch-add dialog for this material type with tree type One and add type Other.
        /// It has no selection check, and the grid is not refreshed after the dialog closes,
        /// whatever its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1004000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(66906), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                var window = new Controls.Modules.ModuleBatchAddAction();
                window.SetType(_ELocalMateriayType, EExBatchTreeType.One, EPlanBatchAddType.Other, true);
                ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155560), window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(66942), ex);
            }
        }

        #endregion

        #region WordEdit
        /// <summary>
        /// Maps each word-edit kind to the BComponentPhone operation that carries it out. Each
        /// operation receives a Progress, a long, a list of IDs and an object. The dialog gets the
        /// count taken here, the GetSelectedIds delegate, this map and RefreshAfterEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1010000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(66198), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(137932) + EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> _GridDataList = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    {EWordEditType.Common,BComponentPhone.WordEditCommon},
                    {EWordEditType.Replace,BComponentPhone.WordEditReplace},
                    {EWordEditType.Insert,BComponentPhone.WordEditInsert},
                    {EWordEditType.Delte,BComponentPhone.WordEditDelete},
                };

                Controls.SeniorEditor.ModuleWordEdit window = new Controls.SeniorEditor.ModuleWordEdit(_ELocalMateriayType, count, GetSelectedIds, _GridDataList, RefreshAfterEdit);
                ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155580), window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(66654), ex);
            }
        }

        #endregion

        #region CutAndCopyPaste
        /// <summary>
        /// Cut and Copy differ only in the CopyCutPasteType they pass. Both give CopyManager the
        /// GetSelectedKeys and Convert delegates, the count taken here, BComponentPhone.mCopyColumn
        /// and BComponentPhone.Copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1007000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24442), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, (BComponentPhone.mCopyColumn), _ELocalMateriayType, CopyCutPasteType.Cut, BComponentPhone.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24456), ex);
            }
        }

        /// <summary>
        /// Paste does not check the grid selection. It only needs the stored copy model to have
        /// this control's material type. It opens the batch-copy dialog with accounts as the target
        /// type and delivery mode 1. On a true dialog result it refreshes the grid and sends a
        /// second tracking code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1008000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24566), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                if (CopyCutPasteHelper.GetModel().DataType != _ELocalMateriayType)
                {
                    //不支持跨媒体粘贴
                    return;
                }


                Controls.Modules.ModuleBatchCopy window = new Controls.Modules.ModuleBatchCopy();
                window.setmdeliveryMode(1);
                window.SetType(_ELocalMateriayType, ELocalMateriayType.Account);
                window.ClickSubmit += BatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155600), window, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1008001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(67072), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24592), ex);
            }
        }

        /// <summary>
        /// Submit handler of the batch-copy dialog. The keys of the dialog's Result.Data are the
        /// paste targets, and each one becomes a ThreadPoolHelper work item. The source rows are
        /// the stored clipboard indexes grouped by Convert. Every work item calls
        /// BComponentPhone.Paste with the shared _Progress and reports Success whatever Paste does.
        /// On overall success the dialog's own Result is returned; otherwise the pool result is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            Controls.Modules.ModuleBatchCopy ModuleBatchCopy = popup as Controls.Modules.ModuleBatchCopy;
            Dictionary<long, Dictionary<long, List<long>>> SaveData = ModuleBatchCopy.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> _SourceDic = Convert(model.Indexs);
            Progress _Progress = new Progress(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155600));
            // The total is source rows times targets. For example, 4 copied rows pasted into 3
            // targets give 12 progress steps.
            int allCount = model.Indexs.Count * SaveData.Keys.Count;
            _Progress.TotalValue = allCount;
            _Progress.SetValue(0);
            IResult _Result = ThreadPoolHelper.Work(SaveData.Keys.ToList(), item =>
            {
                return new Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        BComponentPhone.Paste(item, model.EditType, _SourceDic, _Progress);
                        return ProgressState.Success;
                    }
                };
            }, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155600), "");

            if (_Result.State == EResultType.Success)
            {
                return ModuleBatchCopy.Result;
            }
            return _Result;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1006000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24650), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, (BComponentPhone.mCopyColumn), _ELocalMateriayType, CopyCutPasteType.Copy, BComponentPhone.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24664), ex);
            }
        }

        #region Delete

        /// <summary>
        /// RestoreManager gets RefreshData as a callback, while the two delete handlers below pass
        /// no refresh callback of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1009000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24702), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }

                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                RestoreManager.Restore(GetSelectedIds, count, _ELocalMateriayType, BComponentPhone.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(67128), ex);
            }
        }

        /// <summary>
        /// Goes through the same gates as Delete, but calls DeleteManager.DeleReAdd with
        /// BComponentPhone.DeleteReAdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1005001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24354), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }

                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                DeleteManager.DeleReAdd(GetSelectedIds, count, _ELocalMateriayType, BComponentPhone.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24372), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1005000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24716), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }

                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                DeleteManager.Delete(GetSelectedIds, count, _ELocalMateriayType, BComponentPhone.Delete);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24730), ex);
            }
        }
        #endregion
        #region ADD
        /// <summary>
        /// The dialog title is the material type's display text followed by a fixed suffix. The
        /// grid is refreshed only when the dialog returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftControlTip, 1003000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(67208), EnumExtensions.GetAttachBinderData(_ELocalMateriayType));
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                #region 新建
                var window = new ModuleComponentPhoneAdd();
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(_ELocalMateriayType) + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21854), window, Window.GetWindow(this)))
                {
                    FreshControl();
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24932), ex);
            }
        }

        /// <summary>
        /// Unlike the other buttons, this handler sends no tracking event. The auto-add window
        /// saves through AddComponent and sends its button clicks to AutoEdit_ButtonClick, so batch
        /// edit and bind changes can start from inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AutoAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                #region 新建自动新建
                var window = new ComponentAutoAdd(ELocalMateriayType.Phone, AddComponent);
                window.JwButtonClick += AutoEdit_ButtonClick;
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.Phone) + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21854), window, Window.GetWindow(this)))
                {
                    FreshControl();
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24932), ex);
            }
        }

        /// <summary>
        /// Turns a name-to-value map into column values by looking up each name in
        /// ComponentPhoneEditor.GetColumns. The lookup is exact and case-sensitive, and unknown
        /// names are logged and skipped. LeveType then sets the binding: 0 gives level 1 bound to
        /// accid, 1 gives level 2 bound to the serialized IDs keys, and 2 gives level 3 bound to
        /// all ID values flattened. Any other LeveType adds neither. BComponentPhone.AddNew stores
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddComponent(long accid, Dictionary<long, List<long>> IDs, Dictionary<string, object> aDataItem, int LeveType)
        {
            Dictionary<SqlColumn, object> dataItem = new Dictionary<SqlColumn, object>();
            List<Column> ColumnList = ComponentPhoneEditor.GetColumns().ToList();
            foreach (var item in aDataItem.Keys)
            {
                Column column = ColumnList.Find(p => (p.Name.Equals(item)));
                if (column is null)
                {
                    LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138460) + item + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138478));
                    continue;
                }
                // The indexer overwrites a repeated name. The Add calls below instead throw
                // ArgumentException if aDataItem already supplied the level or bindings column.
                dataItem[(SqlColumn)column] = aDataItem[item];

            }
            switch (LeveType)
            {
                case 0:
                    {
                        dataItem.Add(ComponentPhoneEditor.ComponentLevel, 1);
                        dataItem.Add(ComponentPhoneEditor.ComponentBindings, accid);
                    }
                    break;
                case 1:
                    {
                        dataItem.Add(ComponentPhoneEditor.ComponentLevel, 2);
                        // For example, IDs {10: [100, 101], 20: [200]} give bindings from [10, 20]
                        // here and from [100, 101, 200] in the LeveType 2 branch. Null lists are
                        // skipped there, but a null IDs throws in both branches.
                        dataItem.Add(ComponentPhoneEditor.ComponentBindings, MyJson.SerializeObject(IDs.Keys.ToList()));
                    }
                    break;
                case 2:
                    {
                        dataItem.Add(ComponentPhoneEditor.ComponentLevel, 3);
                        List<long> IdList = new List<long>();
                        foreach (var item in IDs.Values)
                        {
                            if (item != null)
                            {
                                IdList.AddRange(item);
                            }
                        }
                        dataItem.Add(ComponentPhoneEditor.ComponentBindings, MyJson.SerializeObject(IdList));

                    }
                    break;
            }

            return BComponentPhone.AddNew(accid, dataItem);
        }
        #endregion
        #region Export
        /// <summary>
        /// Exports the selected rows to CSV. It requires a network and a selection, sends tracking,
        /// asks for a file name in the remembered export folder, and remembers the chosen folder
        /// for next time. The exported columns are the visible grid columns except EditorTag and
        /// LocalStatus, compared case-insensitively. The writing happens in the delegate given to
        /// MY.ShowMsgProgress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!NetWorkHelper.ExecutingNetWork())
                {
                    return;
                }
                int count;
                count = GetSelectedCount();
                if (count == 0)
                {
                    MY.ShowWarnMSG(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.OtherPiontTip, 1012000, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24790), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(118986));
                string exportPath = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = exportPath;
                dialog.FileName = FileHelper.FileAttachNum_FileName(exportPath, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(161870), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24820));
                dialog.DefaultExt = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24820);
                dialog.Filter = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24832);
                dialog.RestoreDirectory = true;
                // Only an explicit false result cancels the export.
                if (dialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo dialogInfo = new FileInfo(dialog.FileName);
                AppConfig.Method.SetExportPathEvent(dialogInfo.DirectoryName);
                _FileName = dialog.FileName;
                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                var GridDataColumnList = this.JwDataGrid_Content.GetJwColumns();
                // When the grid reports no columns, the export stops here, after the folder has
                // already been remembered.
                if (GridDataColumnList == null || GridDataColumnList.Count <= 0)
                {
                    return;
                }
                else
                {
                    foreach (var item in GridDataColumnList)
                    {
                        if (item.Visibility == Visibility.Visible && !item.Column.Name.ToLower().Equals(ComponentPhoneEditor.EditorTag.Name.ToLower()) && !item.Column.Name.ToLower().Equals(ComponentPhoneEditor.LocalStatus.Name.ToLower()))
                        {
                            _ColumnsList.Add(item);
                        }
                    }
                }

                var _title = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155664);
                MY.ShowMsgProgress(
                    _title, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24864),
                     progress =>
                     {
                         var mCount = count;
                         int success = 0;
                         progress.ReportProgress(0, mCount);
                         int allIndex = 0;
                         // FileMode.Create truncates an existing file. The file is created before
                         // the column check below, so an empty column list leaves an empty file
                         // and skips EndProgress.
                         using (FileStream fsObj = new FileStream(_FileName, FileMode.Create))
                         {
                             // Encoding.Default depends on the runtime and the system code page,
                             // so the output encoding can differ between machines.
                             using (StreamWriter swObj = new StreamWriter(fsObj, Encoding.Default))
                             {
                                 using (var csv = new CsvHelper.CsvWriter(swObj, CSVConfig.GetConfig(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8942))))
                                 {
                                     if (_ColumnsList == null || _ColumnsList.Count == 0)
                                         return;
                                     foreach (ExGridDataColumn item in _ColumnsList)
                                     {
                                         csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(_ELocalMateriayType, item));
                                     }
                                     csv.NextRecord();
                                     #region MyRegion
                                     // Rows are fetched with the selection keys read when this
                                     // delegate runs, while mCount is the count taken before the
                                     // dialog. Success counts the rows written, so the reported
                                     // failures are the difference. For example, 10 selected rows
                                     // with 9 rows returned report 9 successes and 1 failure.
                                     foreach (var item in this.JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                                     {
                                         allIndex++;
                                         success++;
                                         foreach (ExGridDataColumn jwItemColumn in _ColumnsList)
                                         {

                                             object content = item[jwItemColumn.Column];

                                             // Null cells become empty fields. Other values are
                                             // formatted by AccountExportHelper.GetIdeaContent for
                                             // the column's SqlColumn.
                                             if (content == null)
                                             {
                                                 csv.WriteField(string.Empty);
                                             }
                                             else
                                             {
                                                 string outContent = AccountExportHelper.GetIdeaContent((SqlColumn)jwItemColumn.Column.Column, content);
                                                 csv.WriteField(outContent);
                                             }
                                         }
                                         progress.ReportProgress(allIndex, mCount, success);
                                         csv.NextRecord();
                                     }
                                     #endregion
                                 }
                             }
                         }
                         // Runs after the using blocks have closed the writer and the stream, so
                         // the file is complete when the result is reported.
                         progress.EndProgress(success, mCount - success, _FileName, _title, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(208958));
                         TrackingManager.ClickAsync(ETrackCode.OtherPiontTip, 1012001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25072), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(118986));
                     });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24878), ex);
            }
        }
        #endregion


        /// <summary>
        /// Callback after the advanced search dialog saves. It starts reloading the template list,
        /// which finishes later on a pool thread. When a template is given, its Where clause is
        /// applied and the grid is reloaded. Unlike a click in the list, the filter is applied even
        /// when it has no clauses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearchSaved(MAdvSearchTemplateItem Model)
        {
            IniAdvSearch();
            if (Model == null)
            {
                return;
            }
            WhereBuilder advSearchWhereBuilder = GetAdvSearchWhere(Model.Conditions);
            this.JwDataGrid_Content.SetFilterCustomWhere(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21212), Model.TemplateName, advSearchWhereBuilder);
            RefreshData();//条件变化刷新数据
        }

        /// <summary>
        /// Returns at once. The combo's ItemsSource is replaced later, when LoadAdvSearchTemplates
        /// finishes on the pool thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IniAdvSearch()
        {
            ThreadPoolHelper.Work(LoadAdvSearchTemplates, "");
        }

        /// <summary>
        /// Reads the stored templates off the UI thread, then assigns them to the combo through
        /// BeginInvoke on this control's dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAdvSearchTemplates()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_AdvSearchControlName, DataCache.UserId, DataBase);
            InvokeHelper.BeginInvoke(new Action(() => this.JwComboBoxSearch_AdvSearch.ItemsSource = templates), this, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Parses the Tag as a long with 0 as the default. Only a positive plan ID adds a PlanId
        /// filter under this control's name plus a fixed suffix, with the item's Key as the column
        /// label. Zero or text that does not parse leaves the filters as they are. A null
        /// SelectValues is caught and logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetPlanFilter(KeyValueItem SelectValues)
        {
            try
            {
                long AttachID = MyConvert.ToLong(SelectValues.Tag, 0);
                if (AttachID > 0)
                {
                    string columnName = SelectValues.Key;
                    WhereBuilder planWhereBuilder = new WhereBuilder();
                    planWhereBuilder.And(PlanList.PlanId == AttachID);
                    this.JwDataGrid_Content.SetFilterAttach(_AdvSearchControlName + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25206), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(118986), columnName, planWhereBuilder);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25240), ex);
            }
        }
        #region AnnotationEditor
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SelectedKeysChanged(List<string> values)
        {
            try
            {
                this.AutoEdit.LoadData(values);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155684), ex);
            }
        }

        /// <summary>
        /// Fills the side panel for one row. The key must split on '_' into exactly two parts: for
        /// example, "12_345" reads component 345 from account 12's database. Parts that do not
        /// parse become 0. If the query does not return exactly one row, the panel is cleared.
        /// Values are added in _ConditionDic.Values order, and LocalStatus becomes the error text
        /// of row 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                // If DiagnosisDic fails before it assigns the field, _ConditionDic stays null. The
                // next line then throws, and the catch below logs it.
                if (_ConditionDic == null)
                {
                    DiagnosisDic();
                }

                var columnList = _ConditionDic.Values.ToList();

                // These extra columns are read only for the status text, the error text and the
                // binding count. They are not added to the row, because the loop below walks
                // _ConditionDic only.
                columnList.Add(ComponentPhoneEditor.EditorTag);
                columnList.Add(ComponentPhoneEditor.LocalStatus);
                columnList.Add(ComponentPhoneEditor.ComponentBindings);

                var command = ComponentPhoneEditor.Select(columnList.ToArray());
                var keys = key.Split(new char[] { '_' });
                if (keys == null || keys.Length != 2)
                {
                    return;
                }
                long accountId = MyConvert.ToLong(keys[0], 0L);
                long PItem = MyConvert.ToLong(keys[1], 0L);

                command.WhereBuilder = ComponentPhoneEditor.ComponentID == PItem;
                var run = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                var readerItems = run.Read();
                if (readerItems.Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                var readerItem = readerItems.First();
                List<string> dataItem = new List<string>();
                foreach (var item in _ConditionDic.Values)
                {
                    if (item.Column.Name.Equals(ComponentPhoneEditor.Status.Name))
                    {
                        var value = readerItem[item.Column];
                        // A null status shows a fixed text. Otherwise the value is read as an int
                        // and shown as the EComponentStatus display text.
                        dataItem.Add((value == null) ? hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576) : ((EComponentStatus)MyConvert.ToInt(value, 0)).GetAttachBinderData());
                    }
                    else if (item.Column.Name.Equals(ComponentPhoneEditor.ComponentLevel.Name))
                    {

                        // The direct (int) cast unboxes, so the level must come back as a boxed
                        // int; a null level throws here.
                        var level = (int)readerItem[item.Column];
                        if (level == 0)
                        {
                            dataItem.Add(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155764));
                        }
                        else if (level == 1)
                        {
                            dataItem.Add(EComponentBindLevel.Account.GetAttachBinderData());
                        }
                        else
                        {
                            // For levels above 1, the bindings JSON is counted. For example, level
                            // 2 with bindings [1,2,3] is formatted with 3 and the level-2 display
                            // text. An empty or unreadable list shows a fixed text.
                            List<long> Planidlist = MyJson.Deserialize<List<long>>((string)readerItem[ComponentPhoneEditor.ComponentBindings], new List<long>());
                            if (Planidlist.Count == 0)
                            {
                                dataItem.Add(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(70538));
                            }
                            else
                            {
                                dataItem.Add(string.Format(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155786), Planidlist.Count, ((EComponentBindLevel)level).GetAttachBinderData()));
                            }
                        }
                    }
                    else
                    {
                        // Other columns are cast to string. A null value passes through as null,
                        // but a non-string value throws InvalidCastException.
                        dataItem.Add((string)readerItem[item.Column]);
                    }
                }
                this.AutoEdit.AddRowData(dataItem);
                this.AutoEdit.SetError(0, (string)(readerItem[ComponentPhoneEditor.LocalStatus]));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138642), ex);
            }
        }

        /// <summary>
        /// Unlike the other AutoEdit handlers, this one does not build _ConditionDic; it returns
        /// when the dictionary is still null. The key is mapped through ControlHelper.GetName, and
        /// unknown names are logged. EditManager.EditBatchMethod applies the per-ID values to the
        /// selected rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_DicValueChanged(string key, Dictionary<long, string> values)
        {
            try
            {
                if (_ConditionDic == null || values == null || values.Count == 0 || string.IsNullOrEmpty(key))
                {
                    return;
                }
                var mKey = ControlHelper.GetName(key);

                SqlColumn column;
                if (!_ConditionDic.TryGetValue(mKey, out column))
                {
                    LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138670) + mKey + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138478));
                    return;
                }
                EditManager.EditBatchMethod(column.Column, values, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, BComponentPhone.UpdataEditor);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138700), ex);
            }
        }

        /// <summary>
        /// Applies a single value from the side panel to the selected rows. Unchanged values are
        /// ignored. An empty value is ignored when more than one row is selected, so clearing a
        /// field only works on a single row. For one fixed key the whole JwReturnData is passed on
        /// instead of its Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_Changed(string key, JwReturnData SelectedValue)
        {
            try
            {
                if (_ConditionDic == null)
                {
                    DiagnosisDic();
                }

                if (!SelectedValue.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(SelectedValue.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                var mKey = ControlHelper.GetName(key);

                SqlColumn column;
                if (!_ConditionDic.TryGetValue(mKey, out column))
                {
                    LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138670) + mKey + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138478));
                    return;
                }
                object value = SelectedValue.Value;
                if (mKey == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(161894))
                {
                    value = SelectedValue;
                }
                EditManager.EditorMethod(column.Column, value, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, BComponentPhone.UpdataEditor);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(22006), ex);
            }
        }

        /// <summary>
        /// Groups the selection with Convert and wraps each database group as a Component
        /// SelectedIndex. On an exception it logs and returns what it has collected so far, which
        /// may be an empty list; it never returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetSelectedIndexes()
        {
            var items = new List<SelectedIndex<long>>();
            try
            {
                var _keys = Convert(this.JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in _keys)
                {
                    items.Add(new SelectedIndex<long>(EAccountDataType.Component, item.Key, item.Value));
                }

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20434), ex);
            }
            return items;
        }

        /// <summary>
        /// Maps the side panel's condition names to ComponentPhoneEditor columns by exact name.
        /// Unlike AddComponent, names with no matching column are dropped without logging. Each
        /// call replaces the dictionary, and an exception during the loop leaves it partly filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DiagnosisDic()
        {
            try
            {
                List<string> itemList = this.AutoEdit.UcEditorCondition();
                _ConditionDic = new Dictionary<string, SqlColumn>();
                var columns = (ComponentPhoneEditor.GetColumns()).ToList();
                foreach (var item in itemList)
                {
                    Column column = columns.Find(p => (p.Name.Equals(item)));
                    if (column is not null)
                    {
                        _ConditionDic[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(138734), ex);
            }
        }
        #endregion
    }
}
