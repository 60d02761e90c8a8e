/*
 * Shows a row of removable filter labels, each keyed by a tag string, and hides itself when none
 * remain. SetFilter adds a label or updates the text of an existing one; ToCloseFilter and
 * ToClearFilter remove one label or all of them. HeaderList and the StackPanel_Filter children are
 * changed together, and each change ends with TableSelectChanged, which recomputes the visibility
 * of the banner and the clear button. Closing a label through its own close button removes it and
 * then raises FilterHeaderCloseEvent with its tag. Apart from the constructor, every method
 * catches and logs exceptions instead of throwing them.
 */
using Logging;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace Prilarix.Control
{
    /// <summary>
    /// JwFilterBanner.xaml 的交互逻辑
    /// </summary>
    public partial class JwFilterBanner : UserControl
    {

        /// <summary>
        /// Holds the same labels, in the same order, as StackPanel_Filter. Tag lookups search this
        /// list, not the panel.
        /// </summary>
        public List<JwFilterLabelItem> HeaderList = new List<JwFilterLabelItem>();

        /// <summary>
        /// Raised with the closed label's tag as sender, not the label control itself.
        /// </summary>
        public event RoutedEventHandler FilterHeaderCloseEvent;
        /// <summary>
        /// Raised with the clear button's original sender, after all labels have already been
        /// removed.
        /// </summary>
        public event RoutedEventHandler FilterClearEvent;

        public JwFilterBanner()
        {
            InitializeComponent();
            // The banner and its clear button start collapsed until the first SetFilter call.
            Clear();
        }

        private void Clear() 
        {
            try
            {
                this.FilterClear.Visibility = Visibility.Collapsed;
                this.Visibility = Visibility.Collapsed;
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[Clear]异常------------------", exp);
            }
        }


        private void OnConditionCloseEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                JwFilterLabelItem item = sender as JwFilterLabelItem;
                // Labels without a tag cannot be matched in HeaderList, so they are ignored.
                if (item == null || item.Tag == null) return;
                // The label is removed before the event fires, so subscribers see the banner
                // already without it.
                this.ToCloseFilter(item);
                if (FilterHeaderCloseEvent != null) FilterHeaderCloseEvent(item.Tag, e);
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[OnConditionCloseEvent]异常------------------", exp);
            }
        }
        private void Border_Filter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The banner collapses only when no label is visible. An empty list also counts as
                // all closed.
                bool isCloseAll = true;
                foreach (var item in HeaderList)
                {
                    if(item.Visibility == Visibility.Visible) 
                    {
                        isCloseAll = false; break;
                    }
                }
                if(isCloseAll) this.Visibility = Visibility.Collapsed;
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[Border_Filter_Click]异常------------------", exp);
            }
        }

        private void FilterClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ToClearFilter();
                if (FilterClearEvent != null) FilterClearEvent(sender, e);
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[FilterClear_Click]异常------------------", exp);
            }
        }

        private void TableSelectChanged()
        {
            try
            {
                int itemCount = HeaderList.Count;
                // The clear-all button needs at least two labels. With a count of 1 the banner
                // shows but the button stays hidden; with 0 both are collapsed.
                this.FilterClear.Visibility = itemCount >= 2 ? Visibility.Visible : Visibility.Collapsed;
                this.Visibility = itemCount > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[NewLable]异常------------------", exp);
            }
        }


        //添加
        private JwFilterLabelItem NewLable(string aTag,string aHeader,string aDesc)
        {
            try
            {
                JwFilterLabelItem item = new JwFilterLabelItem();
                item.VerticalAlignment = VerticalAlignment.Center;
                // Every label gets the same fixed blue background and a 6-unit right margin as a
                // gap.
                item.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF2D98D2"));
                // This routes each label's close click back through OnConditionCloseEvent, which
                // removes it and notifies listeners.
                item.ConditionCloseEvent += new RoutedEventHandler(OnConditionCloseEvent);
                // A full-width colon is appended, so a header of "Status" is shown as "Status：".
                item.FilterHeader = string.Format("{0}：", aHeader);
                item.Margin = new Thickness(0d, 0d, 6d, 0d);
                item.Visibility = Visibility.Visible;
                item.Tag = aTag;
                item.FilterContext = aDesc;
                return item;
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[NewLable]异常------------------", exp);
                // Returning null makes SetFilter skip adding the label.
                return null;
            }

        }


        //添加
        public void SetFilter(string aTag, string aHeader, string aDesc)
        {
            try
            {
                // Tags are compared as strings. A repeated tag updates only the description, and
                // the header keeps its first value.
                var header = HeaderList.Find(c => c.Tag != null && c.Tag.ToString() == aTag);
                if (header == null)
                {
                    header = NewLable(aTag, aHeader, aDesc);
                    // If label creation failed, nothing is added and visibility is left unchanged.
                    if (header == null) return;
                    this.HeaderList.Add(header);
                    this.StackPanel_Filter.Children.Add(header);
                }
                else
                {
                    header.FilterContext = aDesc;
                }
                TableSelectChanged();
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[SetColumnHeaderFilter]异常------------------", exp);
            }
        }

        //删除列头
        public void ToCloseFilter(string aTag) 
        {
            try
            {
                // On an empty list there is nothing to find, so visibility is not recomputed.
                if (this.HeaderList == null || this.HeaderList.Count == 0) return;

                var header = this.HeaderList.Find(c => c.Tag != null && c.Tag.ToString() == aTag);
                if (header != null) 
                {
                    // Only the first match is removed. SetFilter never adds a duplicate tag, so at
                    // most one label matches.
                    this.HeaderList.Remove(header);
                    this.StackPanel_Filter.Children.Remove(header);
                    TableSelectChanged();
                }

            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[ToClearGridFilter]异常------------------", exp);
            }
        }


        //删除列头
        public void ToCloseFilter(JwFilterLabelItem aFilterLabelItem)
        {
            try
            {
                if (aFilterLabelItem == null || aFilterLabelItem.Tag == null) return;
                // This hands off to the string overload, so both overloads share one removal path.
                this.ToCloseFilter(aFilterLabelItem.Tag.ToString());
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[ToClearGridFilter]异常------------------", exp);
            }
        }

        //删除全部
        public void ToClearFilter()
        {
            try
            {
                // Both collections are emptied before the recount, which then collapses the banner
                // and the clear button.
                this.HeaderList.Clear();
                this.StackPanel_Filter.Children.Clear();
                TableSelectChanged();
            }
            catch (Exception exp)
            {
                LogRegistry.Control.Error("------------------[ToClearFilter]异常------------------", exp);
            }
        }
    }
}
