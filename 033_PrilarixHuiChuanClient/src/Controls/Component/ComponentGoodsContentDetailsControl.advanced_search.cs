/*
 * Manages saved advanced-search templates and turns their conditions into grid filters. Templates
 * are stored per template key and user. LoadAdvSearchTemplates reads them on a worker thread and
 * fills the combo box through InvokeHelper.BeginInvoke. Picking a template, or saving one in
 * ModuleAdvSearch, builds a WhereBuilder from its conditions with GetAdvSearchWhere and installs
 * it as the grid's "adsearch" custom filter. FilterByPlan attaches a separate plan filter.
 */
using Prilarix.LanmeNia;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsContentDetailsControl
    {
        #region 高级搜索
        private void AdvSearch_ItemBorderMouseDown(object a, System.Windows.RoutedEventArgs b)
        {
            // The clicked item's Border carries its template in Tag. Anything else is ignored.
            Prilarix.ExControl.MAdvSearchTemplateItem advSearchTemplateItem = (a as System.Windows.Controls.Border)?.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
            if (advSearchTemplateItem == null) return;
            Prilarix.Data.V3.WhereBuilder where = GetAdvSearchWhere(advSearchTemplateItem.Conditions);
            // A template that yields no clauses is not applied, so any filter already in place
            // stays as it is.
            if (where.WhereCount <= 0) return;
            this.JwDataGrid_Content.SetFilterCustomWhere("adsearch", advSearchTemplateItem.TemplateName, where);
        }

        public Prilarix.Data.V3.WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            // Null or empty conditions give an empty builder with a WhereCount of 0.
            if (conditions == null || conditions.Count <= 0) return where;

            foreach (MAdvSearchColumnCondition Cond in conditions)
            {
                string columnname = Cond.Column.Name.ToString().ToLower();
                if (Cond.Column.Type == Prilarix.Data.V3.DataType.Bool)
                {
                    if (Cond.Filter.FilterSign == Prilarix.Control.EFilterSign.Null || Cond.Filter.FilterSign == Prilarix.Control.EFilterSign.NotNull)
                    {
                        if (Cond.Filter.FilterSign == Prilarix.Control.EFilterSign.Null)
                        {
                            // The condition object is changed in place: Null becomes Equals "" and
                            // NotNull becomes NotEquals "", before FilterValue builds the clause.
                            // The template passed in keeps these changes.
                            Cond.Filter.FilterSign = Prilarix.Control.EFilterSign.Equals;
                            Cond.Filter.TextList = new List<string> { "" };
                            Cond.Filter.ValueList = new List<object> { "" };
                        }
                        if (Cond.Filter.FilterSign == Prilarix.Control.EFilterSign.NotNull)
                        {
                            Cond.Filter.FilterSign = Prilarix.Control.EFilterSign.NotEquals;
                            Cond.Filter.TextList = new List<string> { "" };
                            Cond.Filter.ValueList = new List<object> { "" };
                        }
                        var ClWhere = AdvSearchManager.FilterValue(Cond.Column, Cond.Filter);
                        if (ClWhere.WhereCount <= 0) continue;

                        where.And(ClWhere);
                        continue;
                    }
                }
                var CondWhere = AdvSearchManager.FilterValue(Cond.Column, Cond.Filter);
                // Conditions that produce no clauses are skipped. All others are combined with
                // AND.
                if (CondWhere.WhereCount > 0)
                {
                    where.And(CondWhere);
                }
            }
            return where;
        }

        private void AdvSearch_ButtonEditClick(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                // The sender must be a Button whose Tag holds the template. Otherwise nothing
                // happens.
                if (!(a is System.Windows.Controls.Button btn) || !(btn.Tag is Prilarix.ExControl.MAdvSearchTemplateItem advSearchTemplateItem)) return;

                ModuleAdvSearch c2 = new ModuleAdvSearch();
                // The existing template is passed in for editing. The add button passes null to
                // start a new one. Both use _searchColumnTypes as built by the last column build.
                c2.IniAdvSearch(_searchTemplateKey, _searchColumnTypes, AdvSearchSaved, advSearchTemplateItem);
                ShellWindow.PopupShowDialog(LanguageHelper.Advsearch, c2, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                Log.Error(this._searchTemplateKey + ".xU2DhqWwVlM", ex);
            }
        }

        private void AdvSearch_ButtonDeleteClick(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                if (!(a is System.Windows.Controls.Button btn) || !(btn.Tag is Prilarix.ExControl.MAdvSearchTemplateItem advSearchTemplateItem)) return;
                if (Prilarix.Control.JwMessageBox.Show(LanguageHelper.ThbrilaviaIsre + advSearchTemplateItem.TemplateName + LanguageHelper.Confirmdeleted, LanguageHelper.Remind, Prilarix.Control.JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage, and the one with the same UUID is
                    // removed. The list is saved even when no match is found, and the combo is
                    // then reloaded.
                    Prilarix.ExControl.MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_searchTemplateKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    Prilarix.ExControl.MAdvSearchTemplateItem deleteTemplateItem = null;
                    foreach (Prilarix.ExControl.MAdvSearchTemplateItem tempItem in templates)
                    {
                        if (advSearchTemplateItem.UUID == tempItem.UUID)
                        {
                            deleteTemplateItem = tempItem;
                            break;
                        }
                    }
                    if (deleteTemplateItem != null)
                    {
                        templates.Remove(deleteTemplateItem);
                    }
                    AdvSearchManager.SaveTemplates(_searchTemplateKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    this.LoadAdvSearchTemplates();
                }
            }
            catch (System.Exception ex1)
            {
                Log.Error(this._searchTemplateKey + ". 删除这个搜索条件异常。", ex1);
            }
        }

        private void AdvSearch_ButtonAddClick(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                ModuleAdvSearch c2 = new ModuleAdvSearch();
                c2.IniAdvSearch(_searchTemplateKey, _searchColumnTypes, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog(LanguageHelper.Advsearch, c2, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                Log.Error(this._searchTemplateKey + ".hieDGFLAtFh", ex);
            }
        }

        /// <summary>
        /// 高级搜索保存后应用条件
        /// </summary>
        private void AdvSearchSaved(Prilarix.ExControl.MAdvSearchTemplateItem a)
        {
            // The combo list is reloaded first. A null template returns without changing the
            // filter.
            this.LoadAdvSearchTemplates();
            if (a == null) return;
            Prilarix.Data.V3.WhereBuilder where = GetAdvSearchWhere(a.Conditions);
            // Unlike a click on an item, this applies the filter and refreshes even when the
            // conditions yield no clauses.
            this.JwDataGrid_Content.SetFilterCustomWhere("adsearch", a.TemplateName, where);
            this.RefreshData();
        }

        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // Reading templates runs on the thread pool. Only the ItemsSource assignment is sent
            // back through InvokeHelper.BeginInvoke.
            ThreadPoolHelper.Work(this.LoadAdvSearchTemplatesWork, "");
        }

        private void LoadAdvSearchTemplatesWork()
        {
            Prilarix.ExControl.MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_searchTemplateKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 按计划筛选
        /// </summary>
        internal void FilterByPlan(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                // The plan ID comes from the item's Tag. A value that is missing, not numeric, or
                // not positive leaves the filters unchanged.
                long planId = MyConvert.ToLong(a.Tag, 0);
                if (planId > 0)
                {
                    string key = a.Key;
                    Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
                    where.And(Prilarix.Data.V3.HuiChuan.PlanList.PlanId == planId);
                    // The plan filter is attached under its own key, the template key plus
                    // "_plan", and is shown with the item's Key.
                    this.JwDataGrid_Content.SetFilterAttach(_searchTemplateKey + "_plan", LanguageHelper.Buttons, key, where);
                }
            }
            catch (Exception ex)
            {
                Log.Error("按计划筛选异常", ex);
            }
        }

        #endregion
    }
}
