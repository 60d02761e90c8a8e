/*
 * Extends a ComboBox whose template holds an add button, a popup, and edit, delete and border
 * parts for each item, and raises clicks on those parts again as the control's own events.
 * OnApplyTemplate wires the add button and the popup once. Each time the popup opens, the item
 * containers in the visual tree are compared with those seen the last time, and only the new ones
 * are hooked up. Items whose template UUID starts with "New_" have their edit and delete buttons
 * hidden and respond only to a mouse down on the border.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Prilarix.Control;
using System.Windows.Input;
using System.Diagnostics;
 
namespace Prilarix.ExControl
{
    /// <summary>
    /// Step 1a 为控件扩展功能
    /// </summary>
    public class ExAdvSearch : ComboBox
    {
        /// <summary>
        /// Both parts are filled once from the template; the null checks in OnApplyTemplate stop
        /// handlers from being added a second time.
        /// </summary>
        private Button _ButtonAdd = null;
        private Popup _Popup = null;
        public static readonly DependencyProperty SelectedTextProperty =
            DependencyProperty.Register("SelectedText", typeof(string), typeof(ExAdvSearch), new PropertyMetadata(""));
        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }
        /// <summary>
        /// 扩展的
        /// </summary>
        public event RoutedEventHandler ButtonAddClick;
        public event RoutedEventHandler ButtonEditClick;
        public event RoutedEventHandler ButtonDeleteClick;
        public event RoutedEventHandler ItemBorderMouseDown;
        // The filter events 065 PlanControl hands on to its grid: a filter (title, text, condition) and a template's condition.
        public event Action<string, string, Prilarix.Data.V3.WhereBuilder> FilterColumnEvent;
        public event Action<Prilarix.Data.V3.WhereBuilder> LoadFilterEvent;
        /// <summary>The template items shown in the drop-down (036 GroupControl fills them): the combo box's items.</summary>
        public ItemCollection Templates => Items;
        /// <summary>The add button's margin in the template (028 HourReport_AccountDay's view sets it).</summary>
        public Thickness? MarginButton { get; set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (_ButtonAdd == null)
            {
                _ButtonAdd = GetTemplateChild("ButtonAdd") as JwButtonImage;
                Debug.Assert(_ButtonAdd != null, "没有发现JwButtonImage控件");
                if (_ButtonAdd != null)
                {
                    _ButtonAdd.Click += new RoutedEventHandler(ButtonAdd_Click);
                    // MarginButton is read only here, so it must be set before the template is
                    // applied to take effect.
                    if (MarginButton.HasValue) _ButtonAdd.Margin = MarginButton.Value;
                }
            }
          
            if (_Popup == null)
            {
                _Popup = GetTemplateChild("PART_Popup") as JwPopup;
                Debug.Assert(_Popup != null, "没有发现Popup控件");
                if (_Popup != null)
                {
                    _Popup.Opened += SearchCombo_Opened;
                }
            }
        }
        /// <summary>
        /// Holds the item containers found on the previous popup opening; comparing against it
        /// stops a container from getting a second set of handlers on each open.
        /// </summary>
        private List<ComboBoxItem> diffList = new List<ComboBoxItem>();

        private void SearchCombo_Opened(object sender, EventArgs e)
        {
            ItemsPresenter presenter = this.Template.FindName("ItemPresenterKey", this) as ItemsPresenter;
            if (presenter != null)
            {
                var items = FindVisualChild<ComboBoxItem>(presenter);
                if (items != null)
                {
                    // Except uses reference equality for ComboBoxItem, so only containers not seen
                    // last time remain; for example, A and B last time and A, B and C now leaves
                    // only C.
                    var newItems = items.Except(diffList);
                    // The list is replaced rather than added to, so it holds just this opening's
                    // containers.
                    diffList = items;
                    if (newItems != null)
                    {
                        foreach (var item in newItems)
                        {
                            
                            // Content is cast to MAdvSearchTemplateItem, so every item shown must
                            // be one. A "New_" UUID marks an item whose edit and delete buttons
                            // are hidden.
                            if (((MAdvSearchTemplateItem)item.Content).UUID.StartsWith("New_"))
                            {
                                var Buttonedit = item.Template.FindName("ButtonEdit", item) as Button;
                                var Buttondelete = item.Template.FindName("ButtonDelete", item) as Button;
                                var border = item.Template.FindName("ItemBorder", item) as Border;
                                Buttonedit.Visibility = Visibility.Hidden;
                                Buttondelete.Visibility = Visibility.Hidden;
                                if (border != null)
                                {
                                    border.MouseDown += Item_MouseDown;
                                }
                               
                                
                            }
                            else
                            {
                                var border = item.Template.FindName("ItemBorder", item) as Border;
                                var buttonedit = item.Template.FindName("ButtonEdit", item) as Button;
                                var Buttondelete = item.Template.FindName("ButtonDelete", item) as Button;
                                if (border != null)
                                {
                                    border.MouseDown += Item_MouseDown;
                                }
                                if(buttonedit!=null)
                                	buttonedit.Click += Buttonedit_Click;
                                if (Buttondelete!=null)
                                 Buttondelete.Click += Buttondelete_Click; 
                            }
                           
                           
                        }
                    }
                }


            }
        }

        /// <summary>
        /// These four handlers pass on the original sender, so subscribers receive the border or
        /// button itself rather than this control.
        /// </summary>
        private void Item_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ItemBorderMouseDown?.Invoke(sender, e);
        }

        private void Buttondelete_Click(object sender, RoutedEventArgs e)
        {
            ButtonDeleteClick?.Invoke(sender, e);
        }

        private void Buttonedit_Click(object sender, RoutedEventArgs e)
        {
            ButtonEditClick?.Invoke(sender, e);
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            ButtonAddClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Searches depth first and collects every descendant of type T in the order visited,
        /// including ones nested inside a match. A null parent gives an empty list.
        /// </summary>
        public List<T> FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            List<T> childList = new List<T>();

            if (parent != null)
            {
                T item = default(T);
                var Count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < Count; i++)
                {
                    var child = VisualTreeHelper.GetChild(parent, i);

                    item = child as T;
                    if (item != null)
                    {
                        childList.Add(item);
                    }

                    childList.AddRange(FindVisualChild<T>(child));
                }
            }

            return childList;
        }
       
    }

}
