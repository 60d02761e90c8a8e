/*
 * Extends a WPF template column so that its title, bound field name, search flag, sort mode and
 * filter mode can be set as dependency properties, typically from XAML. Each property-changed
 * callback copies the new value into a private field that a matching Get method returns. Some
 * callbacks also push the value into the column: the title into Header, the field name into the
 * sort path and clipboard binding, the sort mode into SortMemberPath and the filter mode into
 * HeaderStyle. InitColumn applies all of these at once, choosing among four header styles from
 * application resources, and requires ColumnName to be set first.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Control.JwDataGrid;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// DataGridTemplateColumn 扩展类
    /// </summary>
    public class ExGridTemplateColumn : DataGridTemplateColumn
    {
        /// <summary>
        /// GetColumnTitle
        /// </summary>
        public static readonly DependencyProperty ColumnTitleProperty =
            DependencyProperty.Register(
                "ColumnTitle", 
                typeof(String), 
                typeof(ExGridTemplateColumn), 
                new PropertyMetadata(
                        String.Empty, 
                        new PropertyChangedCallback(OnColumnTitleChanged)
                    )
            );
        /// <summary>
        /// Cached copy of ColumnTitle for GetColumnTitle. It stays null until the callback runs,
        /// and WPF runs the callback only when the value differs from the current one, so setting
        /// the title to an empty string on a fresh column leaves this null while ColumnTitle
        /// returns empty.
        /// </summary>
        private string _ColumnTitle;
        private static void OnColumnTitleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Failures while applying the title are logged and swallowed, so assigning the
            // property never throws from here.
            try
            {
                ExGridTemplateColumn wC = obj as ExGridTemplateColumn;
                if (wC == null) { return; }

                wC._ColumnTitle = wC.ColumnTitle;
                // The visible header follows every title change, so a column retitled after
                // InitColumn updates without calling InitColumn again.
                wC.Header = wC.ColumnTitle;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("OnCurrentTimeBlinkChanged", e);
            }
        }

        public string ColumnTitle
        {
            get { return (string)GetValue(ColumnTitleProperty); }
            set { SetValue(ColumnTitleProperty, value); }
        }

        public string GetColumnTitle()
        {
            return _ColumnTitle;
        }

        /// <summary>
        /// GetColumnName
        /// </summary>
        public static readonly DependencyProperty ColumnNameProperty =
        DependencyProperty.Register("ColumnName", typeof(String), typeof(ExGridTemplateColumn),
        new PropertyMetadata(String.Empty, new PropertyChangedCallback(OnColumnNameChanged)));
        private string _ColumnName;
        private static void OnColumnNameChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ExGridTemplateColumn wC = obj as ExGridTemplateColumn;
                if (wC == null) { return; }

                wC._ColumnName = wC.ColumnName;

                // Bind resets SortMemberPath to the new name, so a name change re-points sorting
                // even if SortType was set earlier while the name was still empty.
                wC.Bind(wC.ColumnName);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("OnCurrentTimeBlinkChanged", e);
            }
        }
        public string ColumnName
        {
            get { return (string)GetValue(ColumnNameProperty); }
            set { SetValue(ColumnNameProperty, value); }
        }
        /// <summary>
        /// Returns the cached name, which matches ColumnName only after the callback has run at
        /// least once.
        /// </summary>
        public string GetColumnName()
        {
            return _ColumnName;
        }
        /// <summary>
        /// CanSearch
        /// </summary>
        public static readonly DependencyProperty CanSearchProperty =
            DependencyProperty.Register("CanSearch", typeof(Boolean), typeof(ExGridTemplateColumn),
            new PropertyMetadata(false, new PropertyChangedCallback(OnCanSearchChanged)));
        private bool _CanSearch;
        private static void OnCanSearchChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ExGridTemplateColumn wC = obj as ExGridTemplateColumn;
                if (wC == null) { return; }

                // CanSearch is only cached; nothing in this class reacts to it, so it is read
                // through GetCanSearch or the property.
                wC._CanSearch = wC.CanSearch;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("OnCurrentTimeBlinkChanged", e);
            }
        }
        public bool CanSearch
        {
            get { return (bool)GetValue(CanSearchProperty); }
            set { SetValue(CanSearchProperty, value); }
        }
        public bool GetCanSearch()
        {
            return _CanSearch;
        }

        /// <summary>
        /// SortType
        /// </summary>
        public static readonly DependencyProperty SortTypeProperty = DependencyProperty.Register(
                "SortType", typeof(ExGridSortType), typeof(ExGridTemplateColumn),
                new PropertyMetadata(ExGridSortType.None, new PropertyChangedCallback(OnSortTypeChanged))
            );
        private ExGridSortType _SortType;
        private static void OnSortTypeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ExGridTemplateColumn wC = obj as ExGridTemplateColumn;
                if (wC == null) { return; }

                wC._SortType = wC.SortType;

                // With SortType None the sort path is cleared; otherwise it is taken from the
                // current ColumnName. For example, setting SortType before ColumnName gives an
                // empty path until the name arrives and Bind replaces it.
                if (wC.SortType != ExGridSortType.None)
                {
                    wC.SortMemberPath = wC.ColumnName;
                }
                else
                {
                    wC.SortMemberPath = null;
                }
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("OnCurrentTimeBlinkChanged", e);
            }
        }
        public ExGridSortType SortType
        {
            get { return (ExGridSortType)GetValue(SortTypeProperty); }
            set { SetValue(SortTypeProperty, value); }
        }
        public ExGridSortType GetSortType()
        {
            return _SortType;
        }
        /// <summary>
        /// 过滤器类型
        /// </summary>
        public static readonly DependencyProperty FilterTypeProperty = DependencyProperty.Register(
            "FilterType", typeof(ExGridFilterType), typeof(ExGridTemplateColumn),
                new PropertyMetadata(ExGridFilterType.None, new PropertyChangedCallback(OnFilterTypeChanged))
            );
        private ExGridFilterType _FilterType;
        private static void OnFilterTypeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ExGridTemplateColumn wC = obj as ExGridTemplateColumn;
                if (wC == null) { return; }

                wC._FilterType = wC.FilterType;
                // This callback only chooses between the two non-centred header styles, whatever
                // HeaderCenterStyle says; the centred variants are picked only in InitColumn.
                if (wC.FilterType != ExGridFilterType.None)
                {
                    // A missing resource key yields null from the resource dictionary, which the
                    // cast passes through, leaving the column with no header style.
                    wC.HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle"];
                }
                else
                {
                    wC.HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle1"];
                }
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("OnCurrentTimeBlinkChanged", e);
            }
        }
        public ExGridFilterType FilterType
        {
            get { return (ExGridFilterType)GetValue(FilterTypeProperty); }
            set { SetValue(FilterTypeProperty, value); }
        }
        public ExGridFilterType GetFilterType()
        {
            return _FilterType;
        }

        /// <summary>
        /// HeaderCenterStyle
        /// </summary>
        public static readonly DependencyProperty HeaderCenterStyleProperty = DependencyProperty.Register(
            "HeaderCenterStyle", typeof(bool), typeof(ExGridTemplateColumn), new PropertyMetadata(false));
        /// <summary>
        /// Has no change callback and is read only by InitColumn, so changing it afterwards does
        /// not restyle the header until InitColumn runs again.
        /// </summary>
        public bool HeaderCenterStyle
        {
            get
            {
                return (bool)GetValue(HeaderCenterStyleProperty);
            }
            set { SetValue(HeaderCenterStyleProperty, value); }
        }
        public bool GetHeaderCenterStyle()
        {
            return HeaderCenterStyle;
        }
        /// <summary>
        /// 自定义排序事件
        /// </summary>
        private ExGridSortCustomDelegate _SortDelegate;
        /// <summary>
        /// Custom sort and filter hooks are only stored here; this class never invokes them.
        /// </summary>
        public ExGridSortCustomDelegate SortDelegate
        {
            get { return _SortDelegate; }
            set { _SortDelegate = value; }
        }
        /// <summary>
        /// 自定义过滤事件
        /// </summary>
        private ExGridFilterCustomDelegate<bool, object> _FilterDelegate;

        public ExGridFilterCustomDelegate<bool, object> FilterDelegate
        {
            get { return _FilterDelegate; }
            set { _FilterDelegate = value; }
        }

        public ExGridTemplateColumn()
        {

        }

        /// <summary>
        /// Applies all settings in one pass, which also covers properties left at their defaults,
        /// whose callbacks never fire. The column is made read-only regardless of any earlier
        /// setting.
        /// </summary>
        public void InitColumn()
        {
            IsReadOnly = true;
            Header = ColumnTitle;

            // IsReadOnly and Header are already changed when this check throws, so a failing call
            // still leaves those applied.
            if (string.IsNullOrEmpty(ColumnName))
            {
                throw new Exception("DataGridTemplateColumn 没有增加本列的对应数据列属性 ColumnName!");
            }

            // Here a None sort leaves any existing SortMemberPath untouched, unlike the SortType
            // callback, which clears it.
            if (SortType != ExGridSortType.None)
            {
                SortMemberPath = ColumnName;  // 指定排序属性名称
            }
            //  根据是否居中及过滤器类型设置header的格式
            if (HeaderCenterStyle == true)
            {
                // Header style is a two-by-two choice: centred with filter uses Style4, centred
                // without uses Style3, left with filter uses the plain key, left without uses
                // Style1. For example, HeaderCenterStyle true and FilterType None selects
                // ExUserDataGridGridHeaderStyle3.
                if (FilterType != ExGridFilterType.None)
                {
                    // 居中且排序过滤列
                    HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle4"];
                }
                else
                {
                    // 居中
                    HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle3"];
                }
            }
            else
            {
                if (FilterType != ExGridFilterType.None)
                {
                    // 这一个是排序过滤的
                    HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle"];
                }
                else
                {
                    // 这一个是空的
                    HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle1"];
                }
            }

            // 绑定属性
            this.Bind(ColumnName);
        }

        /// <summary>
        /// Points the column's own bindings (sorting and the cell's copied value) at the field
        /// named aColumnName, so they follow the current ColumnName.
        /// </summary>
        private void Bind(string aColumnName)
        {
            // Runs after the sort setup in InitColumn and on every ColumnName change, and assigns
            // the path whatever SortType is, so its value is the one that stands.
            SortMemberPath = aColumnName;
            // A null or empty name clears the clipboard binding rather than binding to an empty
            // path; otherwise copying a cell copies the row's property of that name.
            ClipboardContentBinding = string.IsNullOrEmpty(aColumnName) ? null : new System.Windows.Data.Binding(aColumnName);
        }
        /// <summary>
        /// 如果是枚举过滤，过滤条件
        /// </summary>
        private List<MEnumFilterItem> _FilterEnumSource;
        /// <summary>
        /// Enum filter choices are only held here; nothing in this class reads them or checks them
        /// against FilterType.
        /// </summary>
        public List<MEnumFilterItem> FilterEnumSource
        {
            get { return _FilterEnumSource; }
            set { _FilterEnumSource = value; }
        }
    }
}
