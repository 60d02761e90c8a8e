/*
 * Extends the WPF DataGrid text column with settable column attributes: a title shown as the
 * header, a description, a cell name, a search flag, a filter kind and centering. It also adds an
 * optional row template that replaces the plain text cell. Most attributes pair a dependency
 * property with a private field: the CLR setter writes the field and then the property, and the
 * change callback copies the stored value back into the field, so the CLR getter stays current
 * when bindings or styles set the dependency property directly. Changes to FilterType or
 * ColumnIsCenter run RefreshControl, which picks one of four header styles. New columns start
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;
using Prilarix.Data;
using Prilarix.Common.Extensions;
using Logging;
namespace Prilarix.Control
{
    /// <summary>
    /// 表格文本列
    /// </summary>
    public class JwDataGridTextColumn : DataGridTextColumn, IJwDataGridColumn
    {
        // CellTemplate (033 BatchAddPublishItem's text columns with a button in each cell): when set, the cell shows its
        // row through this template, as a template column does; otherwise the text cell as before.
        public static readonly DependencyProperty CellTemplateProperty = DependencyProperty.Register(nameof(CellTemplate), typeof(DataTemplate), typeof(JwDataGridTextColumn), new PropertyMetadata(null));
        /// <summary>
        /// Unlike the other wrappers here, this one has no backing field and reads and writes the
        /// dependency property directly.
        /// </summary>
        public DataTemplate CellTemplate { get { return (DataTemplate)GetValue(CellTemplateProperty); } set => SetValue(CellTemplateProperty, value); }

        /// <summary>
        /// The DataGrid calls this to build each cell's display element. With a template set, the
        /// ContentPresenter receives the whole row object as its content, so the template's
        /// bindings resolve against the row and the column's Binding is not applied. With
        /// CellTemplate null, the base class builds its text element from Binding.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
            => CellTemplate != null ? new ContentPresenter { Content = dataItem, ContentTemplate = CellTemplate } : base.GenerateElement(cell, dataItem);

        #region ColumnTitle 自定义标题
        /// <summary>
        /// 列标题
        /// </summary>
        public static readonly DependencyProperty ColumnTitleProperty = DependencyProperty.Register("ColumnTitle", typeof(string),
                typeof(JwDataGridTextColumn), new PropertyMetadata(string.Empty, (a, b) =>
                {
                    try
                    {
                        // If the callback is raised on some other type of object, it exits without
                        // touching any field.
                        if (a is not JwDataGridTextColumn control)
                        {
                            return;
                        }

                        // Reads the stored value rather than the event arguments; when the
                        // callback runs, both hold the new value.
                        var value = control.GetValue(ColumnTitleProperty);

                        if (value == null)
                        {
                            // A null title is stored as an empty string, so ColumnTitle reads back
                            // as empty text rather than null.
                            control._columnTitle = string.Empty;
                        }
                        else
                        {
                            control._columnTitle = value.ToString()!;
                        }

                        // Mirrors the title into Header and replaces any header set earlier.
                        // Setting Header directly later is not copied back into ColumnTitle.
                        control.Header = control._columnTitle;
                    }
                    catch (Exception e)
                    {
                        // Exceptions are logged under the property name and not rethrown, so a
                        // failure in XAML or a binding does not stop the column from loading.
                        LogRegistry.Control.Error("ColumnTitle", e);
                    }
                })
            );

        /// <summary>
        /// Cache behind ColumnTitle, written both by the setter and by the change callback.
        /// </summary>
        private string _columnTitle = string.Empty;
        /// <summary>
        /// 自定义标题
        /// <para>
        /// <see langword="设计器所见即所得" />
        /// </para>
        /// </summary>
        public string ColumnTitle
        {
            get => _columnTitle;
            // The field is written first so the getter sees the value even when the dependency
            // property already held it and no callback fires. SetValue raises the callback only
            // when the value differs.
            set
            {
                _columnTitle = value;
                SetValue(ColumnTitleProperty, value);
            }
        }
        #endregion

        #region ColumnDesc 自定义描述 在编辑的时候用
        /// <summary>
        /// 列描述 在编辑的时候用
        /// </summary>
        public static readonly DependencyProperty ColumnDescProperty = DependencyProperty.Register("ColumnDesc", typeof(string),
                typeof(JwDataGridTextColumn),
                new PropertyMetadata(string.Empty, (a, b) =>
                {
                    try
                    {
                        if (a is not JwDataGridTextColumn control)
                        {
                            return;
                        }

                        // Only caches the value; unlike ColumnTitle, a description change updates
                        // no other property of the column.
                        var value = control.GetValue(ColumnDescProperty);

                        if (value == null)
                        {
                            // Null maps to empty text, the same as the registered default.
                            control._columnDesc = string.Empty;
                        }
                        else
                        {
                            control._columnDesc = value.ToString()!;
                        }
                    }
                    catch (Exception e)
                    {
                        LogRegistry.Control.Error("ColumnDesc", e);
                    }
                }));

        /// <summary>
        /// Cache behind ColumnDesc, kept in step by the setter and the callback.
        /// </summary>
        private string _columnDesc = string.Empty;
        /// <summary>
        /// 自定义描述
        /// <para>
        /// <see langword="设计器所见即所得" />
        /// </para>
        /// </summary>
        public string ColumnDesc
        {
            get => _columnDesc;
            set
            {
                _columnDesc = value;
                SetValue(ColumnDescProperty, value);
            }
        }
        #endregion

        #region ColumnName 自定义名称 给表格单元指定名称
        /// <summary>
        /// 列名称 给表格单元指定名称
        /// </summary>
        public static readonly DependencyProperty ColumnNameProperty = DependencyProperty.Register("ColumnName", typeof(string),
                typeof(JwDataGridTextColumn),
                new PropertyMetadata(string.Empty, (a, b) =>
                {
                    try
                    {
                        var control = a as JwDataGridTextColumn;

                        // Same guard as the other callbacks, written as an as-cast followed by a
                        // null check.
                        if (control == null)
                        {
                            return;
                        }

                        var value = control.GetValue(ColumnNameProperty);

                        if (value == null)
                        {
                            control._columnName = string.Empty;
                        }
                        else
                        {
                            control._columnName = value.ToString()!;
                        }

                        // Passes the cached name, already mapped from null to empty, to
                        // XamlNameHelper.SetXName on each change of ColumnName.
                        XamlNameHelper.SetXName(control, control._columnName);
                    }
                    catch (Exception e)
                    {
                        LogRegistry.Control.Error("ColumnName", e);
                    }
                }));

        /// <summary>
        /// Cache behind ColumnName, written by the setter and by the callback before the name is
        /// handed on.
        /// </summary>
        private string _columnName = string.Empty;
        /// <summary>
        /// 自定义名称
        /// <para>
        /// <see langword="设计器所见即所得" />
        /// </para>
        /// </summary>
        public string ColumnName
        {
            get => _columnName;
            set
            {
                _columnName = value;
                SetValue(ColumnNameProperty, value);
            }
        }
        #endregion

        #region CanSearch 允许查找
        /// <summary>
        /// 允许查找
        /// </summary>
        public static readonly DependencyProperty CanSearchProperty = DependencyProperty.Register("CanSearch", typeof(bool),
                            typeof(JwDataGridTextColumn),
                            new PropertyMetadata(false, (a, b) =>
                            {
                                try
                                {
                                    if (a is not JwDataGridTextColumn control)
                                    {
                                        return;
                                    }

                                    // The property is registered as bool with default false, so
                                    // the stored value unboxes as a bool.
                                    var value = control.GetValue(CanSearchProperty);

                                    if (value == null)
                                    {
                                        control._canSearch = false;
                                    }
                                    else
                                    {
                                        // The search flag is only cached; nothing in this class
                                        // changes the header or cells when it changes.
                                        control._canSearch = (bool)value;
                                    }
                                }
                                catch (Exception e)
                                {
                                    LogRegistry.Control.Error("ColumnCanSearchProperty", e);
                                }
                            }));

        /// <summary>
        /// Starts false, matching the registered default, so the getter and the dependency property
        /// agree before anything is set.
        /// </summary>
        private bool _canSearch;
        /// <summary>
        /// 自定义是否允许查找
        /// <para>
        /// <see langword="设计器所见即所得" />
        /// </para>
        /// </summary>
        public bool CanSearch
        {
            get => _canSearch;
            set
            {
                _canSearch = value;
                SetValue(CanSearchProperty, value);
            }
        }
        #endregion

        #region FilterType 过滤类型
        /// <summary>
        /// 过滤类型
        /// </summary>
        public static readonly DependencyProperty FilterTypeProperty = DependencyProperty.Register("FilterType", typeof(JwDataGridFilterType),
                typeof(JwDataGridTextColumn),
                new FrameworkPropertyMetadata(JwDataGridFilterType.None,
                    FrameworkPropertyMetadataOptions.AffectsMeasure |
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsParentArrange,
                    (a, b) =>
                    {
                        // A filter type change must also reselect the header style, because the
                        // styles differ by whether the header filters.
                        try
                        {
                            if (a is not JwDataGridTextColumn control)
                            {
                                return;
                            }

                            var value = control.GetValue(FilterTypeProperty);

                            if (value == null)
                            {
                                control._filterType = JwDataGridFilterType.None;
                            }
                            else
                            {
                                // Registration restricts the stored value to JwDataGridFilterType,
                                // so this cast matches the stored type.
                                control._filterType = (JwDataGridFilterType)value;
                            }

                            // Called after the field update on purpose: RefreshControl reads
                            // FilterType through its getter, so calling it first would pick a
                            // style from the old value.
                            control.RefreshControl();
                        }
                        catch (Exception e)
                        {
                            LogRegistry.Control.Error("ColumnFilterType", e);
                        }
                    }));

        private JwDataGridFilterType _filterType;
        /// <summary>
        /// 自定义过滤类型
        /// <para>
        /// <see langword="设计器所见即所得" />
        /// </para>
        /// </summary>
        public JwDataGridFilterType FilterType
        {
            get => _filterType;
            set
            {
                _filterType = value;
                SetValue(FilterTypeProperty, value);
            }
        }
        #endregion

        #region ColumnIsCenter 列居中
        /// <summary>
        /// 列居中
        /// </summary>
        public static readonly DependencyProperty ColumnIsCenterProperty = DependencyProperty.Register("ColumnIsCenter", typeof(bool),
                typeof(JwDataGridTextColumn),
                new FrameworkPropertyMetadata(false,
                    FrameworkPropertyMetadataOptions.AffectsMeasure |
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsParentArrange,
            (a, b) =>
            {
                // Same caching pattern as FilterType; the two values together decide the header
                // style.
                try
                {
                    if (a is not JwDataGridTextColumn control)
                    {
                        return;
                    }

                    var value = control.GetValue(ColumnIsCenterProperty);

                    if (value == null)
                    {
                        control._columnIsCenter = false;
                    }
                    else
                    {
                        control._columnIsCenter = (bool)value;
                    }

                    // Reselects the header style from the new centering flag together with the
                    // current FilterType.
                    control.RefreshControl();
                }
                catch (Exception e)
                {
                    LogRegistry.Control.Error("ColumnIsCenterProperty", e);
                }
            }));

        /// <summary>
        /// Starts false, matching the registered default of ColumnIsCenter.
        /// </summary>
        private bool _columnIsCenter;
        /// <summary>
        /// 自定义列居中
        /// <para>
        /// <see langword="设计器所见即所得" />
        /// </para>
        /// </summary>
        public bool ColumnIsCenter
        {
            get => _columnIsCenter;
            set
            {
                _columnIsCenter = value;
                SetValue(ColumnIsCenterProperty, value);
            }
        }
        #endregion

        #region HeaderControl 列头自定义控件
        /// <summary>
        /// 列头自定义控件
        /// </summary>
        public static readonly DependencyProperty HeaderControlProperty =
            DependencyProperty.Register("HeaderControl", typeof(FrameworkElement),
                typeof(JwDataGridTextColumn), new PropertyMetadata(null));

        /// <summary>
        /// 自定义列头控件
        /// </summary>
        public FrameworkElement HeaderControl
        {
            // HeaderControl goes straight through the dependency property, and this class
            // registers no callback for it.
            get => (FrameworkElement)GetValue(HeaderControlProperty);
            set => SetValue(HeaderControlProperty, value);
        }
        #endregion

        #region FilterEnumSource 枚举类型列过滤选项定义
        /// <summary>
        /// 枚举类型列过滤选项定义
        /// </summary>
        public List<MEnumFilterItem> FilterEnumSource { get; set; }
        #endregion

        #region Tag 标签属性
        /// <summary>
        /// 标签属性
        /// </summary>
        public object Tag { get; set; }
        #endregion

        /// <summary>
        /// 构造新实例
        /// </summary>
        public JwDataGridTextColumn()
        {
            //设置初始只读
            IsReadOnly = true;
        }

        /// <summary>
        /// 更新列的样式
        /// </summary>
        private void RefreshControl()
        {
            // Two independent choices, centered or not and filtered or not, give four header
            // styles. For example, ColumnIsCenter true with FilterType None selects
            // JwDataGridColumnHeaderCenterStyle, while ColumnIsCenter false with any other filter
            // type selects JwDataGridColumnHeaderWithFilterStyle. Only the FilterType and
            // ColumnIsCenter callbacks call it, so HeaderStyle is reselected only after one of
            // those values changes.
            try
            {
                // Reads the cached fields through the CLR getters, which the calling callback has
                // already updated.
                if (ColumnIsCenter)
                {
                    //判断列头是否具有过滤功能
                    if (FilterType != JwDataGridFilterType.None)
                    {
                        // Centered header whose filter type is anything other than None.
                        HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderCenterWithFilterStyle");
                    }
                    else
                    {
                        // Centered header with FilterType None.
                        HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderCenterStyle");
                    }
                }
                else
                {
                    //判断列头是否具有过滤功能
                    if (FilterType != JwDataGridFilterType.None)
                    {
                        // Left-aligned header whose filter type is anything other than None.
                        HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderWithFilterStyle");
                    }
                    else
                    {
                        // Left-aligned header with FilterType None; both flags left at their
                        // defaults would lead here if RefreshControl ran.
                        HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderStyle");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and not rethrown; if the style lookup throws,
                // HeaderStyle keeps its previous value.
                LogRegistry.Control.Error("RefreshControl Error", e);
            }
        }
    }
}
