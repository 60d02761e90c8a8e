/*
 * Defines a DataGrid template column configured through dependency properties for title, bound
 * field name, searchability, sort type, filter type and header centring. Each change callback
 * copies the new value into a private Current* property, which the matching Get* method returns,
 * and applies a side effect: the header text, a tag set through TagProperties, SortMemberPath, or
 * a HeaderStyle looked up in the application resources. InitColumn applies these settings in one
 * pass, chooses among four header styles, and requires ColumnName to be set. Failures inside the
 * change callbacks are logged and not rethrown, while InitColumn lets its exceptions reach the
 * caller.
 */
using Logging;

namespace Prilarix.Control
{
   using System;
   using System.Collections.Generic;
   using System.Windows;
   using System.Windows.Controls;
   using AttachedProperties;
   using Prilarix.Common;
   using Logging;

   /// <summary>
   /// 表格列
   /// </summary>
   /// <specification>
   /// 1.ColumnTitle属性（String）-列标题
   /// 2.ColumnName属性（String）- 绑定字段（必填）
   /// 3.CanSearch属性（Bool）- 是否可以搜索
   /// 4.SortType属性 - 排序类型
   /// 5.FilterType属性 - 过滤类型
   /// </specification>
   public class JwDataGridColumn : DataGridTemplateColumn
   {
      /// <summary>
      /// 显示的标题名称
      /// </summary>
      public static readonly DependencyProperty ColumnTitleProperty = DependencyProperty.Register(
          "ColumnTitle",
          typeof(String),
          typeof(JwDataGridColumn),
          new PropertyMetadata(String.Empty, new PropertyChangedCallback(OnColumnTitlePropertyChanged)));

      /// <summary>
      /// 值发生变化的处理方法
      /// </summary>
      /// <param name="b"></param>
      /// <param name="c"></param>
      private static void OnColumnTitlePropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
      {
         // Catching here keeps a failure in the callback from propagating out of the SetValue call
         // that triggered it; the error is only logged.
         try
         {
            var jwDataGridColumn = b as JwDataGridColumn;
            // The callback is registered on this type, so the sender is normally this column or a
            // subclass; any other sender is ignored.
            if (null == jwDataGridColumn)
            {
               return;
            }

            // The Current* copy is written only by this callback, which WPF calls only when the
            // value actually changes; if ColumnTitle is never set it keeps its String.Empty
            // default while GetColumnTitle returns null.
            jwDataGridColumn.CurrentColumnTitle = jwDataGridColumn.ColumnTitle;

            //设置表头显示值
            jwDataGridColumn.Header = jwDataGridColumn.ColumnTitle;
         }
         catch (Exception ex)
         {
            Diagnostics2.AppLog.Error(
                "JwDataGridColumn.OnColumnTitlePropertyChanged", ex);
         }
      }

      /// <summary>
      /// 属性-标题列
      /// </summary>
        public string ColumnTitle
      {
         get
         {
            return (string)this.GetValue(ColumnTitleProperty);
         }

         set
         {
            // The change callback runs on any change of the dependency property, including changes
            // made by XAML or bindings that never call this setter.
            this.SetValue(ColumnTitleProperty, value);
         }
      }

      /// <summary>
      /// 最近一次变更后的标题
      /// </summary>
      private string CurrentColumnTitle { get; set; }

      /// <summary>
      /// 获取标题
      /// </summary>
      /// <returns></returns>
      public string GetColumnTitle()
      {
         // Returns the value captured by the change callback and does not read the dependency
         // property.
         return this.CurrentColumnTitle;
      }

      /// <summary>
      /// 显示的列名称
      /// </summary>
      public static readonly DependencyProperty ColumnNameProperty = DependencyProperty.Register(
          "ColumnName",
          typeof(String),
          typeof(JwDataGridColumn),
          new PropertyMetadata(String.Empty, new PropertyChangedCallback(OnColumnNameChanged)));

      /// <summary>
      /// 列名值发生变化的处理
      /// </summary>
      /// <param name="b"></param>
      /// <param name="c"></param>
      private static void OnColumnNameChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
      {
         try
         {
            var jwDataGridColumn = b as JwDataGridColumn;
            if (null == jwDataGridColumn)
            {
               return;
            }

            jwDataGridColumn.CurrentColumnName = jwDataGridColumn.ColumnName;

            // Stores the field name as the column's tag through TagProperties; InitColumn sets the
            // same tag again, so the tag follows the latest ColumnName either way.
            TagProperties.SetTag(
                jwDataGridColumn, jwDataGridColumn.ColumnName);
         }
         catch (Exception ex)
         {
            Diagnostics2.AppLog.Error(
                "JwDataGridColumn.OnColumnStyleChanged", ex);
         }
      }

      /// <summary>
      /// 属性-列名
      /// </summary>
        public string ColumnName
      {
         get
         {
            return (string)this.GetValue(ColumnNameProperty);
         }

         set
         {
            this.SetValue(ColumnNameProperty, value);
         }
      }

      /// <summary>
      /// 最近一次变更后的列名
      /// </summary>
      private string CurrentColumnName { get; set; }

      /// <summary>
      /// 获取列名
      /// </summary>
      /// <returns></returns>
      public string GetColumnName()
      {
         return this.CurrentColumnName;
      }

      /// <summary>
      /// 是否可以进行列搜索
      /// </summary>
      public static readonly DependencyProperty CanSearchProperty = DependencyProperty.Register(
          "CanSearch",
          typeof(Boolean),
          typeof(JwDataGridColumn),
          new PropertyMetadata(false, new PropertyChangedCallback(OnCanSearchChanged)));

      /// <summary>
      /// 值发生变化的处理方法
      /// </summary>
      /// <param name="b"></param>
      /// <param name="c"></param>
      private static void OnCanSearchChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
      {
         try
         {
            var jwDataGridColumn = b as JwDataGridColumn;
            if (null == jwDataGridColumn)
            {
               return;
            }

            jwDataGridColumn.CurrentCanSearch = jwDataGridColumn.CanSearch;
         }
         catch (Exception ex)
         {
            Diagnostics2.AppLog.Error(
                "JwDataGridColumn.OnCanSearchChanged", ex);
         }
      }

      /// <summary>
      /// 属性-是否可以搜索
      /// </summary>
        public bool CanSearch
      {
         get
         {
            return (bool)this.GetValue(CanSearchProperty);
         }

         set
         {
            this.SetValue(CanSearchProperty, value);
         }
      }

      /// <summary>
      /// 最近一次变更后的CanSearch值
      /// </summary>
      private bool CurrentCanSearch { get; set; }

      /// <summary>
      /// 获取CanSearch值
      /// </summary>
      /// <returns></returns>
      public bool GetCanSearch()
      {
         // CurrentCanSearch and the dependency property both default to false, so this matches
         // CanSearch even before any change.
         return this.CurrentCanSearch;
      }

      /// <summary>
      /// 是否可以进行排序操作-DependencyProperty属性
      /// </summary>
      public static readonly DependencyProperty SortTypeProperty = DependencyProperty.Register(
          "SortType",
          typeof(JwDataGridSortType),
          typeof(JwDataGridColumn),
          new PropertyMetadata(JwDataGridSortType.None, new PropertyChangedCallback(OnSortTypeChanged)));

      /// <summary>
      /// 值发生变化的处理方法
      /// </summary>
      /// <param name="b"></param>
      /// <param name="c"></param>
      private static void OnSortTypeChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
      {
         try
         {
            var jwDataGridColumn = b as JwDataGridColumn;
            if (null == jwDataGridColumn)
            {
               return;
            }

            // SortMemberPath takes ColumnName as it stands when SortType changes: if SortType is
            // set before ColumnName, the path becomes the empty default, and a later ColumnName
            // change does not update it, which is why InitColumn assigns the path again.
            jwDataGridColumn.CurrentSortType = jwDataGridColumn.SortType;
            if (JwDataGridSortType.None != jwDataGridColumn.SortType)
            {
               jwDataGridColumn.SortMemberPath = jwDataGridColumn.ColumnName;
            }
            else
            {
               // Returning SortType to None clears the path, so the column no longer names a
               // member to sort by.
               jwDataGridColumn.SortMemberPath = null;
            }
         }
         catch (Exception ex)
         {
            Diagnostics2.AppLog.Error(
                "JwDataGridColumn.OnSorTypeChanged", ex);
         }
      }

      /// <summary>
      /// 属性-是否可以排序
      /// </summary>
        public JwDataGridSortType SortType
      {
         get
         {
            return (JwDataGridSortType)this.GetValue(SortTypeProperty);
         }

         set
         {
            this.SetValue(SortTypeProperty, value);
         }
      }

      /// <summary>
      /// 最近一次变更后的排序类型
      /// </summary>
      private JwDataGridSortType CurrentSortType { get; set; }

      /// <summary>
      /// 获取值
      /// </summary>
      /// <returns></returns>
      public JwDataGridSortType GetSortType()
      {
         return this.CurrentSortType;
      }

      /// <summary>
      /// 是否可以进行过滤操作-DependencyProperty属性
      /// </summary>
      public static readonly DependencyProperty FilterTypeProperty = DependencyProperty.Register(
          "FilterType",
          typeof(JwDataGridFilterType),
          typeof(JwDataGridColumn),
          new PropertyMetadata(JwDataGridFilterType.None, new PropertyChangedCallback(OnFilterTypeChanged)));

      /// <summary>
      /// 值发生变化的处理方法
      /// </summary>
      /// <param name="b"></param>
      /// <param name="c"></param>
      private static void OnFilterTypeChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
      {
         try
         {
            var jwDataGridColumn = b as JwDataGridColumn;
            if (null == jwDataGridColumn)
            {
               return;
            }

            jwDataGridColumn.CurrentFilterType = jwDataGridColumn.FilterType;

            // Picks only between the two non-centred styles; HeaderCenterStyle is considered only
            // in InitColumn, so a FilterType change after initialisation replaces a centred header
            // style with a non-centred one.
            if (JwDataGridFilterType.None != jwDataGridColumn.FilterType)
            {
               //设置表头样式
               jwDataGridColumn.HeaderStyle = (System.Windows.Style)(Application.Current.Resources["Column_Header_NormalStyle"]);
            }
            else
            {
               jwDataGridColumn.HeaderStyle = (System.Windows.Style)(Application.Current.Resources["Column_Header_NoFilterStyle"]);
            }
         }
         catch (Exception ex)
         {
            Diagnostics2.AppLog.Error(
                "JwDataGridColumn.OnFilterTypeChanged", ex);
         }
      }

      /// <summary>
      /// 属性-过滤类型
      /// </summary>
        public JwDataGridFilterType FilterType
      {
         get
         {
            return (JwDataGridFilterType)this.GetValue(FilterTypeProperty);
         }

         set
         {
            this.SetValue(FilterTypeProperty, value);
         }
      }

      /// <summary>
      /// 最近一次变更后的过滤类型
      /// </summary>
      private JwDataGridFilterType CurrentFilterType { get; set; }

      /// <summary>
      /// 获取过滤类型值
      /// </summary>
      /// <returns></returns>
      public JwDataGridFilterType GetFilterType()
      {
         return this.CurrentFilterType;
      }

      /// <summary>
      /// 表头是否居中显示-DependencyProperty属性
      /// </summary>
      public static readonly DependencyProperty HeaderCenterStyleProperty = DependencyProperty.Register(
          "HeaderCenterStyle",
          typeof(bool),
          typeof(JwDataGridColumn),
          new PropertyMetadata(false));

      /// <summary>
      /// 属性-表头是否居中显示
      /// </summary>
        public bool HeaderCenterStyle
      {
         get
         {
            return (bool)this.GetValue(HeaderCenterStyleProperty);
         }

         set
         {
            // No change callback is registered for this property, so changing it after InitColumn
            // leaves HeaderStyle as it was.
            this.SetValue(HeaderCenterStyleProperty, value);
         }
      }

      /// <summary>
      /// 获取值
      /// </summary>
      /// <returns></returns>
      public bool GetHeaderCenterStyle()
      {
         // Unlike the other Get* methods this reads the dependency property directly, because
         // HeaderCenterStyle has no callback or Current* copy.
         return this.HeaderCenterStyle;
      }

      /// <summary>
      /// 用于排序的用户自定义函数
      /// </summary>
      public JwDataGridSortCustomDelegate SortDelegate { get; set; }

      /// <summary>
      /// 用于过滤的用户自定义函数
      /// </summary>
      public JwDataGridFilterCustomDelegate<bool, object> FilterDelegate { get; set; }

      /// <summary>
      /// 构造函数
      /// </summary>
      public JwDataGridColumn()
      {
      }

      /// <summary>
      /// 初始化表格列
      /// </summary>
      public void InitColumn()
      {
         // Forces the column read-only and sets the header from ColumnTitle before validation, so
         // both take effect even when the ColumnName check below throws.
         this.IsReadOnly = true;
         this.Header = ColumnTitle;

         if (string.IsNullOrEmpty(this.ColumnName))
         {
            // The exception reaches the caller, since InitColumn catches nothing, and the
            // SortMemberPath, HeaderStyle and tag steps below are skipped.
            throw new Exception("ColumnName属性不能为空！");
         }

         //没有对SortType和FilterType作空判断，这2个属性默认值为None
         if (JwDataGridSortType.None != this.SortType)
         {
            // The path is set only when sorting is enabled; a None SortType leaves any existing
            // SortMemberPath untouched here.
            this.SortMemberPath = ColumnName;
         }

         // Chooses one of four header styles from two flags: for example HeaderCenterStyle true
         // with FilterType None gives Jw_Column_Header_CenterNoFilterStyle, while false with a
         // non-None filter gives Column_Header_NormalStyle, the same style the FilterType callback
         // uses.
         if (this.HeaderCenterStyle)
         {
            if (JwDataGridFilterType.None != FilterType)
            {
               this.HeaderStyle = (System.Windows.Style)(Application.Current.Resources["Jw_Column_Header_CenterStyle2"]);
            }
            else
            {
               this.HeaderStyle = (System.Windows.Style)(Application.Current.Resources["Jw_Column_Header_CenterNoFilterStyle"]);
            }
         }
         else
         {
            if (JwDataGridFilterType.None != FilterType)
            {
               this.HeaderStyle = (System.Windows.Style)(Application.Current.Resources["Column_Header_NormalStyle"]);
            }
            else
            {
               this.HeaderStyle = (System.Windows.Style)(Application.Current.Resources["Column_Header_NoFilterStyle"]);
            }
         }

         // Reached only when ColumnName is non-empty, so this step never tags the column with an
         // empty name.
         TagProperties.SetTag(this, this.ColumnName);
      }

      /// <summary>
      /// Gets or sets FilterEnumSource.
      /// </summary>
      public List<MEnumFilterItem> FilterEnumSource
      {
         // A plain auto-property, not a dependency property, so it cannot be the target of a XAML
         // binding and triggers no change callback.
         get; set;
      }
   }
}
