/*
 * Wraps a WPF Grid as a module whose layout can be captured into a JwModuleProperty and rebuilt
 * from one. GetProperty copies the title, size, alignment, docking, this grid's own cell in a
 * parent grid, and the lengths of its row and column definitions; SetProperty restores the same
 * state and replaces every definition. AddChild, RemoveChild and ClearChild change Children and
 * raise AddChildEvent or RemoveChildEvent with this module's key and the child. The property, add
 * and remove methods log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// JwModuleGrid
    /// </summary>
    public class JwModuleGrid : Grid, IJwModule
    {
        /// <summary>
        /// 构造
        /// </summary>
        public JwModuleGrid()
        {
            ModuleKey = MyGuid.NewGuid();
            ModuleType = JwModuleType.Grid;
        }

        /// <summary>
        /// 构造
        /// </summary>
        public JwModuleGrid(IJwModule aParentModule)
            : this()
        {
            // Runs after the parameterless constructor, so ModuleKey and ModuleType are already
            // set when the parent is stored.
            ParentModule = aParentModule;
        }

        #region 基础属性

        /// <summary>
        /// 模块编号,全局唯一串,以_subname分割父级
        /// </summary>
        public string ModuleKey { get; set; }

        /// <summary>
        /// 模块标题
        /// </summary>
        public string ModuleTitle { get; set; }

        /// <summary>
        /// 模块类型
        /// </summary>
        public JwModuleType ModuleType { get; set; }

        /// <summary>
        /// 父级模块
        /// </summary>
        public IJwModule ParentModule { get; set; }

        /// <summary>
        ///     取得模块属性器
        /// </summary>
        /// <returns></returns>
        public JwModuleProperty GetProperty()
        {
            // A fresh object is returned even if reading throws part way, so the caller can get a
            // partly filled result.
            var data = new JwModuleProperty();
            try
            {
                data.Title = ModuleTitle;
                // Read even when the grid is not inside a DockPanel; the value is then WPF's
                // default, Left.
                data.Dock = DockPanel.GetDock(this);
                // NaN, WPF's automatic size, is saved as null and turned back into NaN by
                // SetProperty.
                data.Height = double.IsNaN(Height) ? null : Height;
                data.Width = double.IsNaN(Width) ? null : Width;
                data.HorizontalAlignment = HorizontalAlignment;
                data.VerticalAlignment = VerticalAlignment;
                // GetRow, GetColumn and the span getters read this grid's placement inside a
                // parent Grid, not anything about its own rows and columns.
                data.GridRow = GetRow(this);
                // The saved span is never below 1; e.g. a span read as 0 would be saved as 1.
                data.GridRowSpan = Math.Max(1, GetRowSpan(this));
                data.GridColumn = GetColumn(this);
                data.GridColumnSpan = Math.Max(1, GetColumnSpan(this));
                // An empty definition list is saved as null, and SetProperty treats null and empty
                // alike, so either way the restored grid has no explicit rows.
                if (RowDefinitions == null || RowDefinitions.Count == 0)
                    data.RowDefinitions = null;
                else
                {
                    // Only each row's Height GridLength is kept; other settings on the
                    // RowDefinition objects are not copied.
                    data.RowDefinitions = new List<GridLength>();
                    foreach (var definition in RowDefinitions)
                        data.RowDefinitions.Add(definition.Height);
                }
                if (ColumnDefinitions == null || ColumnDefinitions.Count == 0)
                    data.ColumnDefinitions = null;
                else
                {
                    // Only each column's Width GridLength is kept, in the same order as
                    // ColumnDefinitions.
                    data.ColumnDefinitions = new List<GridLength>();
                    foreach (var definition in ColumnDefinitions)
                        data.ColumnDefinitions.Add(definition.Width);
                }
            }
            catch (Exception exception)
            {
                LogRegistry.Control.Error("取得模块属性器尝试",exception);
            }
            return data;
        }
        /// <summary>
        ///     设置模块属性器
        /// </summary>
        /// <param name="aData"></param>
        public void SetProperty(JwModuleProperty aData)
        {
            try
            {
                if (aData == null)
                    return;
                // Title is always overwritten, even with null; most other fields are applied only
                // when they hold a value.
                ModuleTitle = aData.Title;
                if (aData.Dock != null)
                    DockPanel.SetDock(this, aData.Dock.Value);
                // A null Height or Width resets the size to NaN, meaning automatic, instead of
                // keeping the current value.
                if (aData.Height != null)
                    Height = aData.Height.Value;
                else
                    Height = double.NaN;
                if (aData.Width != null)
                    Width = aData.Width.Value;
                else
                    Width = double.NaN;
                if (aData.HorizontalAlignment != null)
                    HorizontalAlignment = aData.HorizontalAlignment.Value;
                if (aData.VerticalAlignment != null)
                    VerticalAlignment = aData.VerticalAlignment.Value;
                if (aData.GridRow != null)
                    SetRow(this, aData.GridRow.Value);
                if (aData.GridRowSpan != null)
                    SetRowSpan(this, aData.GridRowSpan.Value);
                if (aData.GridColumn != null)
                    SetColumn(this, aData.GridColumn.Value);
                if (aData.GridColumnSpan != null)
                    SetColumnSpan(this, aData.GridColumnSpan.Value);

                // Existing definitions are always cleared first, so the grid ends up with exactly
                // the saved rows; with none saved WPF falls back to its single implicit row.
                if (aData.RowDefinitions == null || aData.RowDefinitions.Count == 0)
                    RowDefinitions.Clear();
                else
                {
                    RowDefinitions.Clear();
                    foreach (var row in aData.RowDefinitions)
                        RowDefinitions.Add(new RowDefinition { Height = row });
                }
                if (aData.ColumnDefinitions == null || aData.ColumnDefinitions.Count == 0)
                    ColumnDefinitions.Clear();
                else
                {
                    ColumnDefinitions.Clear();
                    // Columns are rebuilt the same way, one new ColumnDefinition per saved width.
                    foreach (var col in aData.ColumnDefinitions)
                        ColumnDefinitions.Add(new ColumnDefinition { Width = col });
                }

            }
            catch (Exception exception)
            {
                LogRegistry.Control.Error("设置模块属性器尝试", exception);
            }
        }
        #endregion

        #region 基础操作

        /// <summary>
        ///     添加子项,将会添加到显示项目中
        /// </summary>
        /// <param name="aChildItem"></param>
        public void AddChild(IJwModule aChildItem)
        {
            try
            {
                // A null child is ignored and no event is raised.
                if (aChildItem == null)
                    return;
                Children.Add(aChildItem as UIElement);
                // The event fires only after Children.Add succeeds; if Add throws, for example
                // because the element already has another parent, the exception is logged and
                // listeners hear nothing.
                AddChildEvent?.Invoke(ModuleKey,aChildItem);
            }
            catch (Exception exception)
            {
                LogRegistry.Control.Error("添加子项尝试", exception);
            }
        }

        /// <summary>
        ///     移出子项
        /// </summary>
        /// <param name="aChildItem"></param>
        public void RemoveChild(IJwModule aChildItem)
        {
            try
            {
                Children.Remove(aChildItem as UIElement);
                // Listeners receive this module's key as the parent key together with the child
                // passed in.
                RemoveChildEvent?.Invoke(ModuleKey,aChildItem);
            }
            catch (Exception exception)
            {
                LogRegistry.Control.Error("移出子项尝试", exception);
            }
        }

        /// <summary>
        ///     得到子项
        /// </summary>
        /// <returns></returns>
        public List<IJwModule> GetChild()
        {
            // Builds a new list, so changing it does not touch Children; elements that do not
            // implement IJwModule are left out.
            var rs = new List<IJwModule>();
            foreach (var element in Children)
            {
                var ele = element as IJwModule;
                if (ele != null)
                    rs.Add(ele);
            }
            return rs;
        }

        /// <summary>
        ///  清除子项
        /// </summary>
        public void ClearChild()
        {
            if (Children == null || Children.Count == 0)
                return;
            // RemoveChildEvent is raised for each module child while it is still attached, and the
            // collection is emptied only after the loop; plain UI elements are cleared without an
            // event.
            foreach (var element in Children)
            {
                var ele = element as IJwModule;
                if (ele != null)
                    RemoveChildEvent?.Invoke(ModuleKey, ele);
            }
            Children.Clear();
        }

        /// <summary>
        /// 父级添加子项
        /// </summary>
        /// <remarks>
        /// 父模块键,子模块对象
        /// </remarks>
        public event Action<string, IJwModule> AddChildEvent;

        /// <summary>
        /// 父级移出子项
        /// </summary>
        /// <remarks>
        /// 父模块键,子模块对象
        /// </remarks>
        public event Action<string, IJwModule> RemoveChildEvent;

        #endregion
    }
}
