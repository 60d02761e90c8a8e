/*
 * Wraps a WPF DockPanel as a module whose title, size, alignment, docking, grid placement and
 * LastChildFill can be read into a JwModuleProperty and written back from one, so GetProperty and
 * SetProperty form a round trip. AddChild, RemoveChild and ClearChild change the Children
 * collection and raise AddChildEvent or RemoveChildEvent with this module's key and the child. The
 * property, add and remove methods log exceptions through LogRegistry instead of throwing them to
 * the caller.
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
    /// JwModuleDock
    /// </summary>
    public class JwModuleDock : DockPanel, IJwModule
    {
        /// <summary>
        /// 构造
        /// </summary>
        public JwModuleDock()
        {
            ModuleKey = MyGuid.NewGuid();
            ModuleType = JwModuleType.Dock;
        }

        /// <summary>
        /// 构造
        /// </summary>
        public JwModuleDock(IJwModule aParentModule)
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
            // A fresh object is returned even when reading fails part way, so the caller can get
            // some fields filled and the rest left at their defaults.
            var data = new JwModuleProperty();
            try
            {
                data.Title = ModuleTitle;
                // The Dock attached property is read even when the panel is not inside a
                // DockPanel; it then holds WPF's default, Left.
                data.Dock = DockPanel.GetDock(this);
                // WPF uses NaN for automatic size; it is stored as null so that SetProperty can
                // turn it back into NaN, e.g. an unset Height is saved as null and restored as
                // NaN.
                data.Height = double.IsNaN(Height) ? null : Height;
                data.Width = double.IsNaN(Width) ? null : Width;
                data.HorizontalAlignment = HorizontalAlignment;
                data.VerticalAlignment = VerticalAlignment;
                data.GridRow = Grid.GetRow(this);
                data.GridRowSpan = Grid.GetRowSpan(this);
                data.GridColumn = Grid.GetColumn(this);
                data.GridColumnSpan = Grid.GetColumnSpan(this);
                data.LastChildFill = LastChildFill;
            }
            catch (Exception exception)
            {
                LogRegistry.Control.Error("取得模块属性器尝试", exception);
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
                // Title is always overwritten, even with null, while most fields below are applied
                // only when they hold a value and otherwise keep the panel's current setting.
                ModuleTitle = aData.Title;
                if (aData.Dock != null)
                    DockPanel.SetDock(this, aData.Dock.Value);
                // Height and Width differ from the other fields: a null value resets them to NaN,
                // meaning automatic size, instead of keeping the current size.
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
                    Grid.SetRow(this, aData.GridRow.Value);
                if (aData.GridRowSpan != null)
                    Grid.SetRowSpan(this, aData.GridRowSpan.Value);
                if (aData.GridColumn != null)
                    Grid.SetColumn(this, aData.GridColumn.Value);
                if (aData.GridColumnSpan != null)
                    Grid.SetColumnSpan(this, aData.GridColumnSpan.Value);
                if (aData.LastChildFill != null)
                    LastChildFill = aData.LastChildFill.Value;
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
            // RemoveChildEvent is raised for each module child while it is still in Children, and
            // only after the loop is the collection emptied; plain UI elements are cleared without
            // any event.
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
