/*
 * Lists the idea groups held in the shared SmartAddPreviewItemData.IdeaData dictionary as
 * select-box rows, each showing up to two images and a panel of edit, copy and delete buttons.
 * Whenever the shared preview item raises ShowIdeaGroupImagesEvent, every row is rebuilt from that
 * dictionary; copy and delete change the dictionary and then rebuild directly. Add and edit do not
 * change the data here: they fill in the shared _ModuleSmartAddRule and raise IdeaAddChangedEvent
 * for a subscriber to act on. Copy, delete, clear-all and each rebuild end by asking the preview
 * item to refresh its distribution counts, and GetValue and ResultFilter hand back the current
 * rows, failing when there are none.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddIdeaList : IResultFilter<List<ImageList>>
    {
        /// <summary>
        /// Rows currently bound to JwSelectBox_IdeaItem; each rebuild replaces it wholesale and
        /// GetValue reads it, so it stays empty until the first rebuild.
        /// </summary>
        private List<ImageList> IdeaList = new List<ImageList>();

        /// <summary>
        /// Raised by the add and edit buttons with the shared rule object after its fields are
        /// filled in; Operation tells subscribers which of the two happened.
        /// </summary>
        public event Action<ModuleSmartAddRule> IdeaAddChangedEvent;

        /// <summary>
        /// Must be assigned before the add or edit buttons are used, since both write to it without
        /// a null check.
        /// </summary>
        public ModuleSmartAddRule _ModuleSmartAddRule { get; set; }

        /// <summary>
        /// Selected delivery accounts keyed by account id; adding is refused while this is empty,
        /// and the first entry enumerated becomes the rule's AccountId.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        public SmartAddIdeaList()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.JwButton_IdeaAdd.Click += JwButton_IdeaAdd_Click;
            // The rebuild is driven from outside: each time the shared preview item raises this
            // event, all rows are regenerated from IdeaData.
            SmartAddPreviewItemData.SmartAddPreviewItem.ShowIdeaGroupImagesEvent += ShowIdeaGroupImages;
            JwButton_Empty.Click += JwButton_Empty_Click;
        }

        /// <summary>
        /// 展示创意组显示内容
        /// </summary>
        private void ShowIdeaGroupImages()
        {
            // imageLists gets one bare summary per group, selectBoxItems the decorated copies that
            // are actually displayed.
            List<ImageList> imageLists = new List<ImageList>();
            List<ImageList> selectBoxItems = new List<ImageList>();
            foreach (var item in SmartAddPreviewItemData.IdeaData)
            {
                ImageList imageList = new ImageList();
                imageList.IdeaGroupName = item.Key;
                if (item.Value.CreativeMaterialMode != null && item.Value.CreativeMaterialMode == ECreativeMaterialMode.Custom)
                {
                    // Image1 takes the first non-empty path and Image2 the next one; later images
                    // are ignored. For paths "", "a", "b", "c" the row gets Image1 "a" and Image2
                    // "b", and a group with no images yields a row without pictures.
                    foreach (var itemImage in item.Value.IdeaDataList)
                    {
                        if (string.IsNullOrEmpty(imageList.Image1))
                        {
                            imageList.Image1 = itemImage.ImageItem.Image1;
                        }
                        else if (string.IsNullOrEmpty(imageList.Image2))
                        {
                            imageList.Image2 = itemImage.ImageItem.Image1;
                        }
                    }
                }
                else
                {
                    foreach (var itemImage in item.Value.IdeaDataList)
                    {
                        if (string.IsNullOrEmpty(imageList.Image1))
                        {
                            imageList.Image1 = itemImage.ImageItem.Image1;
                        }
                        else if (string.IsNullOrEmpty(imageList.Image2))
                        {
                            imageList.Image2 = itemImage.ImageItem.Image1;
                        }
                    }
                }
                imageLists.Add(imageList);
            }

            foreach (var item in imageLists)
            {
                selectBoxItems.Add(AddImageListData(item));
            }

            // The select box and IdeaList point at the same new list, so GetValue stays in step
            // with what is shown.
            JwSelectBox_IdeaItem.ItemsSource = selectBoxItems;
            IdeaList = selectBoxItems;

            // Refreshes the preview item's distribution counts to match the rebuilt rows.
            SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();

            //埋点
            TrackingManager.ClickAsync(ETrackCode.CreatorV3_1, 1002001L, "创意校验-显示创意列表", "");
        }

        /// <summary>
        /// 添加基础投放项
        /// </summary>
        private void JwButton_IdeaAdd_Click(object sender, RoutedEventArgs e)
        {
            // Without an account nothing is raised; the message box answer is ignored and the
            // click simply ends.
            if (DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请先选择投放账户", "提示", JwMessageBoxButton.YesNo);
                return;
            }

            //埋点
            TrackingManager.ClickAsync(ETrackCode.CreatorV3_1, 1002000L, "批量添加创意-创意数量更改为0时，提交按钮被点击", "");

            // The first account enumerated is taken as the main account, while the whole selection
            // is passed along in DicAccounts.
            _ModuleSmartAddRule.AccountId = DicSelectedAccs.First().Key;
            _ModuleSmartAddRule.DicAccounts = DicSelectedAccs;
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Idea;
            _ModuleSmartAddRule.IsSubmitEdit = false;
            _ModuleSmartAddRule.Operation = EOperation.Add;
            IdeaAddChangedEvent?.Invoke(_ModuleSmartAddRule);
            // Focus moves to the next element after the event, so the button does not stay
            // focused.
            JwButton_IdeaAdd.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// 创建创意下拉项
        /// </summary>
        /// <param name="imageList"></param>
        /// <returns></returns>
        private ImageList AddImageListData(ImageList imageList)
        {
            // Returns a new ImageList rather than the input, carrying over only the group name and
            // the two images; each button's Tag holds this copy.
            ImageList itemData = new ImageList
            {
                IdeaGroupName = imageList.IdeaGroupName,
                Image1 = imageList.Image1,
                Image2= imageList.Image2,
            };

            StackPanel stackPanelUpDowmReverse = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            // FindResource throws if a key is missing, so the three image keys and the
            // SmartAddImageBtn style must be reachable from this control.
            JwButton jwButtonDetails = new JwButton() { ToolTip = "编辑", Image = FindResource("FeedEditImage") as BitmapImage, Style = FindResource("SmartAddImageBtn") as Style, Tag = itemData };
            jwButtonDetails.Click += JwButtonEditIdea_Click;
            JwButton jwButtonCopy = new JwButton() {ToolTip = "复制一个", Image = FindResource("FeedCopyImage") as BitmapImage, Style = FindResource("SmartAddImageBtn") as Style, Tag = itemData };
            jwButtonCopy.Click += JwButtonCopyIdea_Click;
            JwButton jwButtonDelete = new JwButton() {ToolTip = "删除", Image = FindResource("FeedDeleteImage") as BitmapImage, Style = FindResource("SmartAddImageBtn") as Style, Tag = itemData };
            jwButtonDelete.Click += JwButtonDeleteIdea_Click;
            stackPanelUpDowmReverse.Children.Add(jwButtonDetails);
            stackPanelUpDowmReverse.Children.Add(jwButtonCopy);
            stackPanelUpDowmReverse.Children.Add(jwButtonDelete);
            // The button panel is attached to the row as its TailControl.
            itemData.TailControl = stackPanelUpDowmReverse;

            return itemData;
        }

        /// <summary>
        /// 编辑一个创意
        /// </summary>
        private void JwButtonEditIdea_Click(object sender, RoutedEventArgs e)
        {
            // The group is found through the button's DataContext and its IdeaGroupName; if the
            // group is no longer in IdeaData nothing is raised, but tracking still fires.
            ImageList imageList = (sender as JwButton).DataContext as ImageList;
            if (SmartAddPreviewItemData.IdeaData.TryGetValue(imageList.IdeaGroupName, out SmartCreateIdeaModel project))
            {
                _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Idea;
                _ModuleSmartAddRule.Operation = EOperation.Edit;
                _ModuleSmartAddRule.IsSubmitEdit = false;
                // mName is set to the group being edited; add leaves mName untouched, so after an
                // edit it keeps the last edited name.
                _ModuleSmartAddRule.mName = imageList.IdeaGroupName;
                IdeaAddChangedEvent?.Invoke(_ModuleSmartAddRule);
            }

            //埋点
            TrackingManager.ClickAsync(ETrackCode.CreatorV3_1, 1007000L, "批量添加创意 => 创意列表 => 编辑", "");
        }

        /// <summary>
        /// 复制一个创意
        /// </summary>
        private void JwButtonCopyIdea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ImageList imageList = (sender as JwButton).DataContext as ImageList;
                // A missing group leaves the out value null and the copy is abandoned.
                SmartAddPreviewItemData.IdeaData.TryGetValue(imageList.IdeaGroupName, out SmartCreateIdeaModel smartCreateIdeaModel);

                if (smartCreateIdeaModel == null)
                {
                    return;
                }

                // The new name starts from the group count plus one and counts up until it is
                // free. With groups "创意组-1" and "创意组-3", the count is 2, so 3 is tried, found
                // taken, and "创意组-4" is used.
                int index = SmartAddPreviewItemData.IdeaData.Count + 1;
                string Name = $"创意组-{index}";
                while (SmartAddPreviewItemData.IdeaData.ContainsKey(Name))
                {
                    index++;
                    Name = $"创意组-{index}";
                }
                // The clone is stored under the new name and the rows are rebuilt so the copy
                // appears at once.
                SmartAddPreviewItemData.IdeaData.Add(Name, smartCreateIdeaModel.CloneDeep());
                ShowIdeaGroupImages();
                SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
            }
            catch (Exception ex)
            {
                // Any failure, such as the DataContext not being an ImageList, is logged and not
                // rethrown.
                LogManager.GetLogger("Log").Error("创意表-复制一个", ex);
            }
        }

        /// <summary>
        /// 删除一个创意
        /// </summary>
        private void JwButtonDeleteIdea_Click(object sender, RoutedEventArgs e)
        {
            //埋点
            TrackingManager.ClickAsync(ETrackCode.CreatorV3_1, 1008000L, "批量添加创意 => 创意列表 => 删除", "");
            // Removal and rebuild happen only if the group still exists; the counts are refreshed
            // either way.
            ImageList imageList = (sender as JwButton).DataContext as ImageList;
            if (SmartAddPreviewItemData.IdeaData.TryGetValue(imageList.IdeaGroupName, out SmartCreateIdeaModel project))
            {
                SmartAddPreviewItemData.IdeaData.Remove(imageList.IdeaGroupName);
                ShowIdeaGroupImages();
            }

            SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
        }

        /// <summary>
        /// 清空创意信息
        /// </summary>
        private void JwButton_Empty_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a Yes answer clears; any other answer leaves the data untouched, and
                // exceptions are logged rather than rethrown.
                if (JwMessageBox.Show("您确认要清空创意信息吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Clear();

                    SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Log").Error("创意表-清空", ex);
            }
        }

        /// <summary>
        /// 清空创意数据
        /// </summary>
        public void Clear()
        {
            // The current list is cleared in place and then replaced with a new one, so anything
            // holding the old reference sees it empty too.
            IdeaList.Clear();
            IdeaList = new List<ImageList>();
            // Rebinding to the new empty list keeps the select box and GetValue in step.
            JwSelectBox_IdeaItem.ItemsSource = IdeaList;
            // The shared dictionary is replaced rather than cleared, so any code still holding the
            // old dictionary keeps its entries, while later lookups through IdeaData see an empty
            // set.
            SmartAddPreviewItemData.IdeaData = new Dictionary<string, SmartCreateIdeaModel>();
        }

        /// <summary>
        /// 操作结果
        /// </summary>
        public Result<List<ImageList>> Result { get; private set; } = new Result<List<ImageList>>();

        /// <summary>
        /// 获取 value
        /// </summary>
        /// <returns></returns>
        public Result<List<ImageList>> GetValue()
        {
            // An empty list counts as a failure with a prompt to add a configuration.
            if (IdeaList.Count == 0)
            {
                return Result.Fail("请添加配置");
            }
            // Otherwise it reports success with the current IdeaList through the shared Result
            // instance.
            return Result.Success(IdeaList);
        }

        /// <summary>
        /// 设置 value
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(List<ImageList> aData)
        {
            // A null argument clears the rows and the shared group data.
            if (aData == null)
            {
                Clear();
                return;
            }
        }

        public override IResult ResultFilter()
        {
            // Validation through the result-filter interface is the same as GetValue, so it fails
            // when there are no rows.
            return GetValue();
        }
    }

    /// <summary>
    /// 创意下拉框数据
    /// </summary>
    public class ImageList : JwSelectBoxItem
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// Each setter below stores the value and calls NotifyPropertyChanged with the property's
        /// name, even when the value is unchanged, so bound views redraw the row.
        /// </summary>
        private string mIdeaGroupName;
        /// <summary>
        /// 创意组名
        /// </summary>
        public string IdeaGroupName
        {
            get { return mIdeaGroupName; }
            set
            {
                mIdeaGroupName = value;
                NotifyPropertyChanged("IdeaGroupName");
            }
        }

        private string mImage1;
        /// <summary>
        /// 图片1
        /// </summary>
        public string Image1
        {
            get { return mImage1; }
            set
            {
                mImage1 = value;
                NotifyPropertyChanged("Image1");
            }
        }

        private string mImage2;
        /// <summary>
        /// 图片2
        /// </summary>
        public string Image2
        {
            get { return mImage2; }
            set
            {
                mImage2 = value;
                NotifyPropertyChanged("Image2");
            }
        }

        private string mImage3;
        /// <summary>
        /// 图片3
        /// </summary>
        public string Image3
        {
            get { return mImage3; }
            set
            {
                mImage3 = value;
                NotifyPropertyChanged("Image3");
            }
        }
    }
}
