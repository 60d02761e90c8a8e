/*
 * Builds a demo editing surface entirely in the constructor. It makes two strips of images and
 * buttons and attaches them as tail controls to the first two items of a fixed seven-item tree,
 * which it passes to FakeTree_Default. It also fills JwSelectBox_Default with seven coloured tags.
 * Images come from resources looked up by key, so the setup runs after InitializeComponent has
 * loaded the XAML. TagItem extends the select-box item with a background colour string that raises
 * a change notification whenever it is set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExEditTag.xaml 的交互逻辑
    /// </summary>
    public partial class ExEditTag : UserControl
    {
        List<KeyValueItem> _TagAllList;
        public ExEditTag()
        {
            _TagAllList = new List<KeyValueItem>();
            // InitializeComponent must come first: it creates FakeTree_Default and
            // JwSelectBox_Default and loads the resources that the FindResource calls below look
            // up, and FindResource throws when a key cannot be found.
            InitializeComponent();
            StackPanel tailControl = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };
            var r = new Random();
            r.Next();
            // r.Next(50) returns 0 to 49, which holds 25 even and 25 odd values, so each new
            // control picks one of the two images with equal odds.
            if (r.Next(50) % 2 == 0)
            {
                // When a resource exists but is not a BitmapImage, the "as" cast yields null and
                // the image simply shows nothing instead of throwing.
                tailControl.Children.Add(new Image()
                {
                    Width = 30,
                    Height = 30,
                    Visibility = Visibility.Visible,
                    Margin = new Thickness(0, 0, 60, 0),
                    Source = FindResource("del") as BitmapImage,
                });
            }
            else
            {
                tailControl.Children.Add(new Image()
                {
                    Width = 30,
                    Height = 30,
                    Visibility = Visibility.Visible,
                    Margin = new Thickness(0, 0, 60, 0),
                    Source = FindResource("del_rol") as BitmapImage,
                });
            }
            // Three image buttons follow the static image, each 30 by 30 and set to
            // ClickMode.Press; no Click handler is attached to any of them here.
            tailControl.Children.Add(new Prilarix.Control.JwButtonImage
            {
                Image = FindResource("del_fsft") as BitmapImage,
                Height = 30,
                Width = 30,
                ClickMode = System.Windows.Controls.ClickMode.Press
            });
            tailControl.Children.Add(new Prilarix.Control.JwButtonImage
            {
                Image = FindResource("del_sg") as BitmapImage,
                Height = 30,
                Width = 30,
                ClickMode = System.Windows.Controls.ClickMode.Press
            });
            tailControl.Children.Add(new Prilarix.Control.JwButtonImage
            {
                Image = FindResource("del_sgft") as BitmapImage,
                Height = 30,
                Width = 30,
                ClickMode = System.Windows.Controls.ClickMode.Press
            });

            // This second panel holds a single primary-styled button and becomes the tail control
            // of the second tree item.
            var stack = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };
            stack.Children.Add(new Control.JwButton
            {
                SetStyle = Control.JwButtonStyleTag.Primary,
                Content = "新建表格",
            });
            // Keys run "0" to "6". Items 3 and 4 pass "2" as their third argument and items 5 and
            // 6 pass "3", matching the keys of earlier items, while items 0 to 2 pass null. Only
            // the first four items get a head image. Each of the two panels is given to one item
            // only, because a WPF element can sit in just one parent at a time.
            FakeTree_Default.SetDataSource(new List<Control.JwTreeViewItemV2>()
            {
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("0",
                            "zyefebfsjmmyhlum",
                            null,
                            null),
                        null
                    )
                    {
                        HeadImage1 = new Control.JwTreeViewItemImage
                        {
                            ImageNormal = FindResource("Tree_add") as BitmapImage
                        },
                        TailControl= tailControl
                    },
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("1",
                            "djrhelsfmeebsmmy",
                            null,
                            null),
                        null
                    )
                    {
                        HeadImage1 = new Control.JwTreeViewItemImage
                        {
                            ImageNormal = FindResource("Tree_date") as BitmapImage
                        },
                        TailControl = stack,
                    },
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("2",
                            "sebm1",
                            null,
                            null),
                        null
                        )
                    {
                        HeadImage1 = new Control.JwTreeViewItemImage
                        {
                            ImageNormal = FindResource("Tree_add") as BitmapImage
                        }
                    },
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("3",
                            "sebm1",
                            "2",
                            null),
                        null
                        )
                    {
                      HeadImage1 = new Control.JwTreeViewItemImage
                      {
                          ImageNormal = FindResource("Tree_add") as BitmapImage
                      }
                    },
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("4",
                            "sebm1",
                            "2",
                            null),
                        null
                        ),
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("5",
                            "sebm1",
                            "3",
                            null),
                        null
                        ),
                    new Control.JwTreeViewItemV2(
                        new KeyValueUnionItem("6",
                            "sebm1",
                            "3",
                            null),
                        null
                        )
            }, false,true);

            // Each tag carries a hex colour string in #RRGGBB form. All keys are distinct, but
            // display texts repeat under different keys, so items can only be told apart by key.
            JwSelectBox_Default.SetItemsSource(
                new List<TagItem>() {
                    new TagItem(new KeyValueItem("Mary", "Mary",null)) { Background = "#D8743D" },
                    new TagItem(new KeyValueItem("Mse", "Mse",null)) { Background = "#DA9E50" },
                    new TagItem(new KeyValueItem("Ping", "Ping",null)) { Background = "#619258" },
                    new TagItem(new KeyValueItem("Mary_Mary", "Mary",null)) { Background = "#D8743D" },
                    new TagItem(new KeyValueItem("Mse_Mse", "Mse",null)) { Background = "#DA9E50" },
                    new TagItem(new KeyValueItem("Jack", "Mary",null)) { Background = "#D8743D" },
                    new TagItem(new KeyValueItem("Lucy", "Mse",null)) { Background = "#DA9E50" }
                });
        }
        public object GetValue()
        {
            return null;
        }

        private void MyButton_Click_1(object sender, RoutedEventArgs e)
        {

        }
    }
    /// <summary>
    /// Adds a Background string to the select-box item. Because it is a plain string rather than a
    /// Brush, any binding that uses it has to convert the hex text itself.
    /// </summary>
    public class TagItem : Control.JwSelectBoxItem
    {

        public TagItem() : base() { }
        /// <summary>
        /// Passes null as the base constructor's second argument, so every tag built this way
        /// leaves that argument empty.
        /// </summary>
        public TagItem(KeyValueItem kvItem) : base(kvItem, null) { }
        /// <summary>
        /// Stays null until a value is set, so a tag created without an initializer has no colour.
        /// </summary>
        string _tagBg = null;
        public string Background 
        {
            get { return _tagBg; }
            set
            {
                _tagBg = value;
                // The notification is raised on every assignment, even when the new value equals
                // the old one.
                NotifyPropertyChanged("Background");
            }
        }
    }
}
