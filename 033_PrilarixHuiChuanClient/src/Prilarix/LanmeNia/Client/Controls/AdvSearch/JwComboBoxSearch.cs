/*
 * A ComboBox subclass that finds parts in its control template and turns clicks and mouse presses
 * on them into its own public events. The add button is hooked in OnApplyTemplate. Item parts are
 * hooked each time the drop-down popup opens: Popup_Opened walks the visual tree under the
 * ItemsPresenter with FindVisualChild to collect the ComboBoxItem containers. alreadyFindChild
 * carries the containers found on one opening over to the next, so only newly seen ones get
 * handlers.
 */
using Prilarix.LanmeNia.Client.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// 高级搜索的模板
    /// </summary>
    public class JwComboBoxSearch : ComboBox
    {
        private Button buttonAdd;
        private Popup popup;

        public static readonly DependencyProperty SelectedTextProperty;

        //用来缓存ComboBoxItem的
        List<ComboBoxItem> alreadyFindChild = new List<ComboBoxItem>();
        static JwComboBoxSearch()
        {
            // Registered with an empty-string default, so SelectedText reads as an empty string
            // rather than null until something sets it.
            SelectedTextProperty = DependencyProperty.Register("SelectedText", typeof(string), typeof(JwComboBoxSearch), new PropertyMetadata(""));
            // Makes WPF look up the default style keyed by JwComboBoxSearch instead of the
            // ComboBox style, so the template that supplies buttonAdd, PART_Popup and
            // ItemsPresenter must come from that style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboBoxSearch), new FrameworkPropertyMetadata(typeof(JwComboBoxSearch)));
        }

        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }
        public event RoutedEventHandler ButtonAddClick;
        /// <summary>
        /// 编辑按钮
        /// </summary>
        public event RoutedEventHandler ButtonEditClick;
        /// <summary>
        /// 删除按钮。
        /// </summary>
        public event RoutedEventHandler ButtonDeleteClick;
        /// <summary>
        /// 菜单项边框被按下
        /// </summary>
        public event RoutedEventHandler ItemBorderMouseDown;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A part is looked up only while its field is still null, so a template applied again
            // keeps the first reference and does not attach a second Click handler.
            if (buttonAdd == null)
            {
                buttonAdd = Template.FindName("buttonAdd", this) as Button;
                if (buttonAdd != null)
                {
                    buttonAdd.Click += Button_Click;
                }
            }
            if (popup == null)
            {
                popup = Template.FindName("PART_Popup", this) as Popup;
                popup.Opened += Popup_Opened;
            }
        }

        #region Popup展开时

        /// <summary>
        /// 设置菜单项的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Popup_Opened(object sender, EventArgs e)
        {
            var ItemsPresenter = Template.FindName("ItemsPresenter", this) as ItemsPresenter;
            //取ComboBoxItem就会帮我们自动创建ComboBoxItem
            if (ItemsPresenter != null)
            {
                List<ComboBoxItem> box = FindVisualChild<ComboBoxItem>(ItemsPresenter);
                if (box != null)
                {
                    // Except compares the containers by reference and keeps only those not found
                    // on the previous opening, so reopening does not add another set of handlers
                    // to the same containers. The list is then replaced, not merged, so the next
                    // opening compares against this one.
                    IEnumerable<ComboBoxItem> boxA = box.Except(alreadyFindChild);
                    alreadyFindChild = box;
                    if (boxA != null)
                    {
                        foreach (var item in boxA)
                        {
                            // Each part is optional: a container whose template lacks one of these
                            // names gets no handler for it. The sender that reaches subscribers is
                            // this border or button, not the ComboBoxItem.
                            var border = item.Template.FindName("PART_ItemBorder", item) as Border;
                            var delButton = item.Template.FindName("PART_DeleteButton", item) as Button;
                            var editButton = item.Template.FindName("PART_EditButton", item) as Button;
                            if (border != null)
                            {
                                border.MouseDown += Border_MouseDown;
                            }
                            if (delButton != null)
                            {
                                delButton.Click += DelButton_Click;
                            }
                            if (editButton != null)
                            {
                                editButton.Click += EditButton_Click;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 菜单项边框按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The border is passed on as sender with the mouse args unchanged; with no subscriber
            // the press is ignored.
            if (ItemBorderMouseDown != null)
            {
                ItemBorderMouseDown(sender, e);
            }
        }
        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonDeleteClick != null)
            {
                ButtonDeleteClick(sender, e);
            }
        }
        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelButton_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonEditClick != null)
            {
                ButtonEditClick(sender, e);
            }
        }

        /// <summary>
        /// 新加按钮。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The add button is passed on as sender; nothing happens when no handler is attached.
            if (ButtonAddClick != null)
            {
                ButtonAddClick(sender, e);
            }
        }


        /// <summary>
        /// 获取ComboBoxItem
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <returns></returns>
        public List<T> FindVisualChild<T>(DependencyObject parent)
        where T : DependencyObject
        {
            // Depth-first, pre-order walk: each child is tested and then its own subtree is
            // searched, so matches come back in visual order. For example, ItemsPresenter, then a
            // StackPanel, then two ComboBoxItems gives a list of those two, first to last. A null
            // parent gives an empty list, never null.
            List<T> lst = new List<T>();

            if (parent != null)
            {
                T childItem = null;

                //这里是读取子类的数量。
                int count = VisualTreeHelper.GetChildrenCount(parent);

                for (int i = 0; i < count; i++)
                {
                    Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);

                    childItem = v as T;

                    if (childItem != null)
                    {
                        lst.Add(childItem);
                    }

                    // Recursion runs for every child whether or not it matched, so a match nested
                    // inside another match is also returned.
                    lst.AddRange(FindVisualChild<T>(v));
                }
            }

            return lst;
        }

        #endregion
    }
}
