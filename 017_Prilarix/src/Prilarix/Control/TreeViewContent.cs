/*
 * Renders one row of a tree as an eight-column Grid and binds it to one JwTreeViewItem. The row
 * holds an indent spacer, expand and select check boxes, an icon, a trimmed name, a pause image
 * and two buttons. Assigning Item copies the item's state into these children and wires the check
 * boxes, buttons and row events to the item's methods and handlers. Each style dependency property
 * pushes its value onto one child control. The download button shows on hover over top-level rows,
 * and only while the item's IsShowDownloadButton is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Prilarix.Control
{
    public class TreeViewContent : Grid
    {
        /// <summary>
        /// Column 0; its width is set to the item's Interval, which pushes every other child of the
        /// row right by that amount.
        /// </summary>
        private TextBlock indentBlock;

        /// <summary>
        /// Column 1; checking or unchecking it calls Item.SetExpanded, and its visibility follows
        /// the item's Count.
        /// </summary>
        private CheckBox expandCheckBox;

        /// <summary>
        /// Column 2; checking it calls Item.SetSelect and unchecking it calls Item.RemoveSelect.
        /// </summary>
        private CheckBox selectCheckBox;

        private TextBlock nameBlock;

        /// <summary>
        /// Column 6; it starts hidden and this class only ever changes its Style.
        /// </summary>
        private Button abnormalButton;

        /// <summary>
        /// Column 7; its visibility depends on isShowDownloadButton, the DownloadButtonVisibility
        /// property and hover over top-level rows.
        /// </summary>
        private Button downloadButton;

        private Image iconImage;

        /// <summary>
        /// Column 5; collapsed, so taking no width, unless the item's Pause is above zero.
        /// </summary>
        private Image pauseImage;

        /// <summary>
        /// Each style property's change callback passes a non-null style to the CLR setter, which
        /// puts it on one child control; a null value is ignored, so that child keeps its last
        /// style.
        /// </summary>
        public static readonly DependencyProperty ExpandedStyleProperty = DependencyProperty.Register("ExpandedStyle", typeof(Style), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnExpandedStyleChanged));

        public static readonly DependencyProperty SelectedStyleProperty = DependencyProperty.Register("SelectedStyle", typeof(Style), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnSelectedStyleChanged));

        public static readonly DependencyProperty IconImageStyleProperty = DependencyProperty.Register("IconImageStyle", typeof(Style), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnIconImageStyleChanged));

        public static readonly DependencyProperty PauseImageStyleProperty = DependencyProperty.Register("PauseImageStyle", 
            typeof(Style), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnPauseImageStyleChanged));

        /// <summary>
        /// Copied from the item on each Item assignment; while false, hover and
        /// DownloadButtonVisibility cannot make the download button visible.
        /// </summary>
        private bool isShowDownloadButton;

        public static readonly DependencyProperty DownloadButtonStyleProperty = DependencyProperty.Register("DownloadButtonStyle", typeof(Style), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnDownloadButtonStyleChanged));

        public static readonly DependencyProperty AbnormalButtonStyleProperty = DependencyProperty.Register("AbnormalButtonStyle", typeof(Style), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnAbnormalButtonStyleChanged));

        /// <summary>
        /// Defaults to Hidden, so the button stays hidden until a visibility is assigned while the
        /// gate is open or the pointer enters a top-level row.
        /// </summary>
        public static readonly DependencyProperty DownloadButtonVisibilityProperty = DependencyProperty.Register(
            "DownloadButtonVisibility", 
            typeof(Visibility), typeof(TreeViewContent), 
            new FrameworkPropertyMetadata(Visibility.Hidden, OnDownloadButtonVisibilityChanged));

        /// <summary>
        /// Raised after the row's own hover handling with the same sender and arguments; the
        /// current item's ItemMouseEnter and ItemMouseLeave are subscribed to this event and
        /// ItemMouseLeave.
        /// </summary>
        public event Action<object, MouseEventArgs> ItemMouseEnter;

        public event Action<object, MouseEventArgs> ItemMouseLeave;

        /// <summary>
        /// Carries the row's current Item; the item's DownloadClick is the subscribed handler.
        /// </summary>
        public event Action<JwTreeViewItem> DownLoadButtonClick;

        public event Action<JwTreeViewItem> AbnormalButtonClick;

        public Style ExpandedStyle
        {
            get
            {
                return (Style)GetValue(ExpandedStyleProperty);
            }
            set
            {
                // The child style is written before SetValue; when the change callback calls this
                // setter, SetValue receives the value already stored and the callback does not
                // fire again, so the two never loop.
                expandCheckBox.Style = value;
                SetValue(ExpandedStyleProperty, value);
            }
        }

        public Style SelectedStyle
        {
            get
            {
                return (Style)GetValue(SelectedStyleProperty);
            }
            set
            {
                selectCheckBox.Style = value;
                SetValue(SelectedStyleProperty, value);
            }
        }

        public Style IconImageStyle
        {
            get
            {
                return (Style)GetValue(IconImageStyleProperty);
            }
            set
            {
                iconImage.Style = value;
                SetValue(IconImageStyleProperty, value);
            }
        }

        public Style PauseImageStyle
        {
            get
            {
                return (Style)GetValue(PauseImageStyleProperty);
            }
            set
            {
                pauseImage.Style = value;
                SetValue(PauseImageStyleProperty, value);
            }
        }

        private bool IsShowDownloadButton
        {
            get
            {
                return isShowDownloadButton;
            }
            set
            {
                isShowDownloadButton = value;
                // Only false acts here: true does not show the button, it only lets hover and
                // DownloadButtonVisibility show it later.
                if (!isShowDownloadButton)
                {
                    downloadButton.Visibility = Visibility.Hidden;
                }
            }
        }

        public Style DownloadButtonStyle
        {
            get
            {
                return (Style)GetValue(DownloadButtonStyleProperty);
            }
            set
            {
                downloadButton.Style = value;
                SetValue(DownloadButtonStyleProperty, value);
            }
        }

        public Style AbnormalButtonStyle
        {
            get
            {
                return (Style)GetValue(AbnormalButtonStyleProperty);
            }
            set
            {
                abnormalButton.Style = value;
                SetValue(AbnormalButtonStyleProperty, value);
            }
        }

        public Visibility DownloadButtonVisibility
        {
            get
            {
                return (Visibility)GetValue(DownloadButtonVisibilityProperty);
            }
            set
            {
                // With the gate closed the value is neither applied nor stored. When reached from
                // the change callback, the property already holds the new value, so a closed gate
                // only keeps it off the button.
                if (IsShowDownloadButton)
                {
                    downloadButton.Visibility = value;
                    SetValue(DownloadButtonVisibilityProperty, value);
                }
            }
        }

        public static readonly DependencyProperty ItemProperty = DependencyProperty.Register("Item", 
            typeof(JwTreeViewItem), typeof(TreeViewContent), new FrameworkPropertyMetadata(null, OnItemChanged));

        public JwTreeViewItem Item
        {
            get
            {
                return (JwTreeViewItem)GetValue(ItemProperty);
            }
            set
            {
                // SetValue runs first. When the item really changes, OnItemChanged unhooks the old
                // item and calls this setter again with the same value. So the body below runs
                // twice for one assignment from code and once for a binding or XAML assignment,
                // which bypasses this setter. The -= before each += keeps exactly one subscription
                // either way.
                SetValue(ItemProperty, value);
                if (value != null)
                {
                    indentBlock.Width = value.Interval;
                    // The handlers are detached before IsChecked is copied from the item, so
                    // syncing the boxes does not call SetExpanded, SetSelect or RemoveSelect back
                    // on that same item.
                    PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
                    expandCheckBox.Checked -= OnExpandCheckChanged;
                    expandCheckBox.Unchecked -= OnExpandCheckChanged;
                    selectCheckBox.Checked -= OnSelectCheckChanged;
                    selectCheckBox.Unchecked -= OnSelectCheckChanged;
                    downloadButton.Click -= OnDownloadButtonClick;
                    abnormalButton.Click -= OnAbnormalButtonClick;
                    expandCheckBox.IsChecked = value.IsExpanded;
                    selectCheckBox.IsChecked = value.IsSelected;
                    // The icon gets the item as its DataContext, so bindings in IconImageStyle
                    // read from the item.
                    iconImage.DataContext = value;
                    nameBlock.Text = value.Name;
                    nameBlock.ToolTip = value.Name;
                    // The expand box is hidden for items without children and shown otherwise.
                    if (value.Count <= 0)
                    {
                        expandCheckBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        expandCheckBox.Visibility = Visibility.Visible;
                    }
                    // For example, Pause 0 collapses the image and Pause 2 shows it; either way
                    // the number is also kept on the image's Tag.
                    if (value.Pause > 0)
                    {
                        pauseImage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        pauseImage.Visibility = Visibility.Collapsed;
                    }
                    pauseImage.Tag = value.Pause;
                    // These handlers are detached above and attached again each time a non-null
                    // Item is assigned.
                    PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
                    expandCheckBox.Checked += OnExpandCheckChanged;
                    expandCheckBox.Unchecked += OnExpandCheckChanged;
                    selectCheckBox.Checked += OnSelectCheckChanged;
                    selectCheckBox.Unchecked += OnSelectCheckChanged;
                    downloadButton.Click += OnDownloadButtonClick;
                    abnormalButton.Click += OnAbnormalButtonClick;
                    // The row's own events are forwarded to the current item, so it receives
                    // clicks and hover for this row.
                    DownLoadButtonClick -= value.DownloadClick;
                    AbnormalButtonClick -= value.AbnormalClick;
                    ItemMouseEnter -= value.ItemMouseEnter;
                    ItemMouseLeave -= value.ItemMouseLeave;
                    DownLoadButtonClick += value.DownloadClick;
                    AbnormalButtonClick += value.AbnormalClick;
                    ItemMouseEnter += value.ItemMouseEnter;
                    ItemMouseLeave += value.ItemMouseLeave;
                    // Applied last; false hides the download button at once, true leaves its
                    // current visibility unchanged.
                    IsShowDownloadButton = value.IsShowDownloadButton;
                }
            }
        }

        /// <summary>
        /// The children are created first because every property setter and change callback writes
        /// to these fields.
        /// </summary>
        public TreeViewContent()
        {
            indentBlock = new TextBlock();
            expandCheckBox = new CheckBox();
            selectCheckBox = new CheckBox();
            nameBlock = new TextBlock();
            abnormalButton = new Button();
            downloadButton = new Button();
            iconImage = new Image();
            pauseImage = new Image();
            // Eight columns in order: indent, expand box, select box, icon, name, pause image,
            // abnormal button, download button. Only the name column is star-sized, so it takes
            // the remaining width, and its ellipsis trimming applies when the row is narrow.
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1.0, GridUnitType.Star)
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            base.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            Children.Add(indentBlock);
            Grid.SetColumn(indentBlock, 0);
            Children.Add(expandCheckBox);
            Grid.SetColumn(expandCheckBox, 1);
            selectCheckBox.VerticalContentAlignment = VerticalAlignment.Center;
            Children.Add(selectCheckBox);
            Grid.SetColumn(selectCheckBox, 2);
            Children.Add(iconImage);
            Grid.SetColumn(iconImage, 3);
            nameBlock.VerticalAlignment = VerticalAlignment.Center;
            nameBlock.TextTrimming = TextTrimming.CharacterEllipsis;
            Children.Add(nameBlock);
            Grid.SetColumn(nameBlock, 4);
            // The pause image starts collapsed until an item with Pause above zero is assigned.
            pauseImage.Visibility = Visibility.Collapsed;
            Children.Add(pauseImage);
            Grid.SetColumn(pauseImage, 5);
            abnormalButton.Visibility = Visibility.Hidden;
            Children.Add(abnormalButton);
            Grid.SetColumn(abnormalButton, 6);
            Children.Add(downloadButton);
            Grid.SetColumn(downloadButton, 7);
            // The hover handlers are attached once for the row's lifetime, unlike the
            // item-dependent handlers that the Item setter re-wires.
            MouseEnter += OnMouseEnterRow;
            MouseLeave += OnMouseLeaveRow;
        }

        private void OnMouseLeaveRow(object sender, MouseEventArgs e)
        {
            // Only a top-level row (Level 0) with the gate open hides the button on leave. The
            // Visibility is set directly, so DownloadButtonVisibility keeps its previous value.
            if (IsShowDownloadButton && Item != null && Item.Level == 0)
            {
                downloadButton.Visibility = Visibility.Hidden;
            }
            // Forwarded to the handlers of the item most recently assigned to this row.
            ItemMouseLeave?.Invoke(sender, e);
        }

        private void OnMouseEnterRow(object sender, MouseEventArgs e)
        {
            // This mirrors the leave handler, so a top-level row shows the download button only
            // while the pointer is over it.
            if (IsShowDownloadButton && Item != null && Item.Level == 0)
            {
                downloadButton.Visibility = Visibility.Visible;
            }
            ItemMouseEnter?.Invoke(sender, e);
        }

        private void OnAbnormalButtonClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnDownloadButtonClick(object sender, RoutedEventArgs e)
        {
            // Passes the item bound to the row at the moment of the click.
            DownLoadButtonClick?.Invoke(Item);
        }

        private void OnSelectCheckChanged(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("OnSelected");
            CheckBox checkBox = (CheckBox)sender;
            // A null IsChecked is the indeterminate state of a three-state box; it is ignored so
            // neither select method runs.
            if (!checkBox.IsChecked.HasValue)
            {
                return;
            }
            if (checkBox.IsChecked.Value)
            {
                Item.SetSelect();
            }
            else
            {
                Item.RemoveSelect();
            }
        }

        private void OnExpandCheckChanged(object sender, RoutedEventArgs e)
        {
            // Checked and unchecked both call SetExpanded; only the null state is skipped, so this
            // single call serves both directions.
            if (((CheckBox)sender).IsChecked.HasValue)
            {
                Item.SetExpanded();
            }
        }

        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ClickCount above 1 covers double clicks and later clicks in a multi-click. As a
            // tunneling preview event it reaches the row before its children, so a double click
            // anywhere in the row calls SetExpanded.
            if (e.LeftButton == MouseButtonState.Pressed && e.ClickCount > 1)
            {
                Item.SetExpanded();
            }
        }

        private static void OnExpandedStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Routes the new style through the CLR setter so the expand box's Style is updated as
            // well as the stored value.
            TreeViewContent treeViewContent = (TreeViewContent)d;
            Style style = (Style)e.NewValue;
            if (style != null)
            {
                treeViewContent.ExpandedStyle = style;
            }
        }

        private static void OnSelectedStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewContent treeViewContent = (TreeViewContent)d;
            Style style = (Style)e.NewValue;
            if (style != null)
            {
                treeViewContent.SelectedStyle = style;
            }
        }

        private static void OnIconImageStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewContent treeViewContent = (TreeViewContent)d;
            Style style = (Style)e.NewValue;
            if (style != null)
            {
                treeViewContent.IconImageStyle = style;
            }
        }

        private static void OnPauseImageStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewContent treeViewContent = (TreeViewContent)d;
            Style style = (Style)e.NewValue;
            if (style != null)
            {
                treeViewContent.PauseImageStyle = style;
            }
        }

        private static void OnDownloadButtonStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewContent treeViewContent = (TreeViewContent)d;
            Style style = (Style)e.NewValue;
            if (style != null)
            {
                treeViewContent.DownloadButtonStyle = style;
            }
        }

        private static void OnAbnormalButtonStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewContent treeViewContent = (TreeViewContent)d;
            Style style = (Style)e.NewValue;
            if (style != null)
            {
                treeViewContent.AbnormalButtonStyle = style;
            }
        }

        private static void OnDownloadButtonVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TreeViewContent)d).DownloadButtonVisibility = (Visibility)e.NewValue;
        }

        private static void OnItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewContent treeViewContent = (TreeViewContent)d;
            JwTreeViewItem item = (JwTreeViewItem)e.NewValue;
            JwTreeViewItem oldItem = (JwTreeViewItem)e.OldValue;
            // The old item's handlers are removed here because the Item setter only sees the new
            // item; without this, a row reused for another item would keep raising events to the
            // one before.
            if (oldItem != null)
            {
                treeViewContent.DownLoadButtonClick -= oldItem.DownloadClick;
                treeViewContent.AbnormalButtonClick -= oldItem.AbnormalClick;
                treeViewContent.ItemMouseEnter -= oldItem.ItemMouseEnter;
                treeViewContent.ItemMouseLeave -= oldItem.ItemMouseLeave;
            }
            // A null new item only detaches the old item's event handlers; the children keep
            // showing the old values, and their check box and button handlers stay attached.
            if (item != null)
            {
                treeViewContent.Item = item;
            }
        }
    }
}
