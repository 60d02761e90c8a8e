/*
 * Lets the user set a creative's click destination in one of three modes, chosen in
 * JwGroupBox_GroupLink: key 1 is a typed click URL, key 2 is a single landing page, and any other
 * key is a landing-page group. The constructor wires the handlers and starts with the URL panel
 * visible. OnSelected then switches which input is shown. The two Add buttons open modal pickers
 * for AccId and load the pick into the matching select box, whose count label refreshes on
 * TotalCountChanged. GetValue checks the active input and returns a GroupLinkData result, and
 * SetValue loads one back.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using StringHelper = Prilarix.KuaiShou.Client.StringHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PreviewGroupLink.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewGroupLink : UserControlPopup, IResultFilter<GroupLinkData>
    {
        /// <summary>
        /// Read when an Add button is clicked, not at construction, so SetAccId must run before the
        /// user opens a picker.
        /// </summary>
        public long AccId { get; set; }

        public PreviewGroupLink()
        {
            InitializeComponent();

            AddEvent();
        }


        /// <summary>
        /// Shows only the URL panel at first, then subscribes the handlers. Hidden, unlike
        /// Collapsed, keeps each input's layout space while it is not shown.
        /// </summary>
        private void AddEvent()
        {
            StackPanel_Link.Visibility = Visibility.Visible;
            JwSelectBox_LandingPage.Visibility = Visibility.Hidden;
            JwSelectBox_LandingPageGroup.Visibility = Visibility.Hidden;
            
            JwGroupBox_GroupLink.SelectionChanged += OnSelected;

            JwButton_LandingPage_Add.Click += OnLandingPage_Add_Click;
            JwSelectBox_LandingPage.TotalCountChanged += OnLandingPage_TotalCountChanged;
            
            
            JwButton_LandingPageGroup_Add.Click += OnLandingPageGroup_Add_Click;
            JwSelectBox_LandingPageGroup.TotalCountChanged += OnLandingPageGroup_TotalCountChanged;

            // In automatic scope only the group box's item text changes; the three modes and their
            // handlers stay the same.
            if (BatchAddManager.Scope == SDK.Feed.Kuaishou.EScope.Auto)
            {
                JwGroupBox_GroupLink.ItemsText = "推广两套文案（1.通过落地页URL 2.通过落地页页面）";
            }
        }
        private void OnLandingPageGroup_TotalCountChanged(int value)
        {
            // Reads TotalCount from the select box rather than from the value argument.
            JwLabel_LandingPageGroup_Count.Content = string.Format("共计: {0}", JwSelectBox_LandingPageGroup.TotalCount);
        }
        private void OnLandingPageGroup_Add_Click(object sender, RoutedEventArgs e)
        {
            ModuleLandingPageGroup aDlg = new ModuleLandingPageGroup(AccId);
            // If the dialog is cancelled, or its result state is not Success, the current group
            // selection is left as it is.
            if (ShellWindow.PopupShowDialog("落地页组", aDlg, Window.GetWindow(this)) == false)
            {
                return;
            }

            if (aDlg.Result.State != ResultState.Success)
            {
                return;
            }

            // The group id is the key, the name is the shown text, and the whole picked object is
            // kept in Tag.
            KeyValueItem aItem = new KeyValueItem()
            {
                Key = aDlg.Result.Data.GroupId,
                Value = aDlg.Result.Data.GroupName,
                Tag = aDlg.Result.Data,
            };

            // The select box is given a one-item list holding only the newly picked group.
            JwSelectBox_LandingPageGroup.SetDataSource(new List<KeyValueItem>() { aItem });
        }

        private void OnLandingPage_TotalCountChanged(int value)
        {
            UpdateTotal();
        }

        private void OnLandingPage_Add_Click(object sender, RoutedEventArgs e)
        {
            ModuleLandingPage aDlg = new ModuleLandingPage(AccId);
            if (ShellWindow.PopupShowDialog("落地页URL组", aDlg, Window.GetWindow(this)) == false)
            {
                return;
            }

            if (aDlg.Result.State != ResultState.Success)
            {
                return;
            }

            // A landing page is keyed by its numeric Id as text and shown by its URL, with the
            // full object in Tag.
            KeyValueItem aItem = new KeyValueItem()
            {
                Key = aDlg.Result.Data.Id.ToString(),
                Value = aDlg.Result.Data.Url,
                Tag = aDlg.Result.Data,
            };

            JwSelectBox_LandingPage.SetDataSource(new List<KeyValueItem>() { aItem });
        }

        /// <summary>
        /// Each branch sets all three inputs so only one is visible. Any key other than 1 or 2
        /// falls through to the landing-page group box.
        /// </summary>
        private void OnSelected(object sender, SelectionChangedEventArgs e)
        {
            int aSelectedKey = JwGroupBox_GroupLink.GetSelectedKey<int>();
            if (aSelectedKey == 1)
            {
                StackPanel_Link.Visibility = Visibility.Visible;
                JwSelectBox_LandingPage.Visibility = Visibility.Hidden;
                JwSelectBox_LandingPageGroup.Visibility = Visibility.Hidden;
                return;
            }

            if (aSelectedKey == 2)
            {
                StackPanel_Link.Visibility = Visibility.Hidden;
                JwSelectBox_LandingPage.Visibility = Visibility.Visible;
                JwSelectBox_LandingPageGroup.Visibility = Visibility.Hidden;
                
                return;
            }
            
            StackPanel_Link.Visibility = Visibility.Hidden;
            JwSelectBox_LandingPage.Visibility = Visibility.Hidden;
            JwSelectBox_LandingPageGroup.Visibility = Visibility.Visible;
        }

        private void UpdateTotal()
        {
            JwLabel_LandingPage_Count.Content = string.Format("共计: {0}", JwSelectBox_LandingPage.TotalCount);
        }

        public void SetAccId(long aAccId)
        {
            AccId = aAccId;
        }

        public Result<GroupLinkData> Result {get; private set;} = new Result<GroupLinkData>();

        /// <summary>
        /// Checks only the selected mode's input and ignores data left in the other modes. The
        /// first failed check returns at once with its message.
        /// </summary>
        public Result<GroupLinkData> GetValue()
        {
            GroupLinkData aLinkData = new GroupLinkData();
            
            aLinkData.LinkType = JwGroupBox_GroupLink.GetSelectedKey<int>();

            if (aLinkData.LinkType == 1)
            {
                // Trimmed first, so text of only spaces counts as empty.
                var aLinkUrl = JwTextBox_Link.Text.Trim();
                if (string.IsNullOrEmpty(aLinkUrl))
                {
                    return Result.Fail("Click Url 是必填项");
                }

                if (!StringHelper.IsHttpHeader(aLinkUrl))
                {
                    return Result.Fail("Click Url 不符合规范 必须 http 或者 https 开头");
                }

                // Checked after trimming: a 2001-character URL fails and a 2000-character one
                // passes.
                if (aLinkUrl.Length > 2000)
                {
                    return Result.Fail("Click Url长度不能大于2000");
                }

                aLinkData.LinkUrl = aLinkUrl;
            }
            else if (aLinkData.LinkType == 2)
            {
                var aLandingPages = JwSelectBox_LandingPage.GetKeyValueItems();

                if (aLandingPages == null || aLandingPages.Count == 0)
                {
                    return Result.Fail("创意内容必须指定一个落地页");
                }

                // Only the first item is taken, even if the box holds more.
                aLinkData.LandingPage = aLandingPages[0];
            }
            else
            {
                var aLandingPages = JwSelectBox_LandingPageGroup.GetKeyValueItems();

                if (aLandingPages == null || aLandingPages.Count == 0)
                {
                    return Result.Fail("创意内容必须指定一个落地页组");
                }

                aLinkData.LandingPage = aLandingPages[0];
            }

            // IsChecked is a nullable bool, so an indeterminate (null) check box is stored as
            // false.
            if (JwCheckBox_VideoLandingPage.IsChecked == true)
            {
                aLinkData.VideoLandingPage = true;
            }
            else
            {
                aLinkData.VideoLandingPage = false;
            }
           

            return Result.Success(aLinkData);
        }
        public override IResult ResultFilter() => GetValue();
        /// <summary>
        /// A null argument changes nothing. Otherwise only the selected mode's input is filled, so
        /// other modes keep their earlier content, and the video check box is always set.
        /// </summary>
        public void SetValue(GroupLinkData data)
        {
            if (data == null)
            {
                return;
            }

            JwGroupBox_GroupLink.SetSelectedByKey(data.LinkType);

            if (data.LinkType == 1)
            {
                JwTextBox_Link.Text = data.LinkUrl;
            }
            else if (data.LinkType == 2)
            {
                // The stored KeyValueItem is put back as is, keeping its key, text and Tag.
                JwSelectBox_LandingPage.SetDataSource(new List<KeyValueItem>() { data.LandingPage });
            }
            else
            {
                JwSelectBox_LandingPageGroup.SetDataSource(new List<KeyValueItem>() { data.LandingPage });
            }

            JwCheckBox_VideoLandingPage.IsChecked = data.VideoLandingPage;
        }
    }
}
