/*
 * Shows the creative groups held in the shared dictionary BatchAddPreviewItemData.IdeaData, keyed
 * by group name, as rows in a select box, each with up to three image paths and a panel of edit,
 * copy and delete buttons. The list is rebuilt from that dictionary whenever the preview component
 * raises ShowIdeaGroupImagesEvent, and again after a copy or delete here changes the dictionary.
 * Add and edit clicks do not touch the data: they fill fields on _ModuleBatchMarketing and raise
 * IdeaAddChangedEvent for a subscriber, so that property must be set before either button is used.
 * GetValue and ResultFilter report failure while no rows are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Popups;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaList : UserControlPopup, IResultFilter<List<ImageList>>
    {
        /// <summary>
        /// Rows currently bound to the select box; each rebuild replaces this reference with the
        /// new bound list, and GetValue reports whatever it holds.
        /// </summary>
        private List<ImageList> m_listImageList = new List<ImageList>();
        /// <summary>
        /// Subscribers receive the shared _ModuleBatchMarketing after its level and operation have
        /// been set; the add or edit itself happens in the subscriber.
        /// </summary>
        public event System.Action<ModuleBatchMarketing> IdeaAddChangedEvent = null;
        /// <summary>
        /// 模块批量营销
        /// </summary>
        public ModuleBatchMarketing _ModuleBatchMarketing { get; set; }
        /// <summary>
        /// 勾选中的账户ID和名称
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        public BatchAddIdeaList()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the named buttons only exist once the XAML
            // has loaded.
            InitEvents();
        }

        private void InitEvents()
        {
            // The add button is wired to JwButton_PeopleAdd_Click, which raises an add request for
            // the creative level.
            this.JwButton_IdeaAdd.Click += JwButton_PeopleAdd_Click;
            this.JwButton_Import.Click += JwButton_Import_Click;
            //预览组件展示图片
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowIdeaGroupImagesEvent += BatchAddPreviewItem_ShowIdeaGroupImagesEvent;
            this.JwButton_Empty.Click += JwButton_Empty_Click;
        }

        /// <summary>
        /// Rebuilds every row from IdeaData. The first item of a group decides the mode: in Program
        /// mode images come from that first item's ProCreativeMediaList only; otherwise one
        /// ImagePath is taken from each item in the group. For example, a non-program group of five
        /// items fills Image1 to Image3 from the first three and ignores the rest.
        /// </summary>
        private void BatchAddPreviewItem_ShowIdeaGroupImagesEvent()
        {
            var oItems = new List<ImageList>();
            var listJwSelectBoxItems = new List<ImageList>();
            foreach (var info in BatchAddPreviewItemData.IdeaData)
            {
                var item = new ImageList()
                {
                    IdeaGroupName = info.Key
                };
                // First throws InvalidOperationException if a group's list is empty.
                var ideaContext = info.Value.First();
                if (ideaContext.CreativeMaterialMode == ECreativeMaterialModel.Program)
                {
                    foreach (var item1 in ideaContext.ProCreativeMediaList)
                    {
                        // Slots fill in order; a null or empty path leaves the slot empty, so the
                        // next path is tried for that same slot.
                        if (string.IsNullOrEmpty(item.Image1))
                        {
                            item.Image1 = item1.ImagePath;
                        }
                        else if (string.IsNullOrEmpty(item.Image2))
                        {
                            item.Image2 = item1.ImagePath;
                        }
                        else if (string.IsNullOrEmpty(item.Image3))
                        {
                            item.Image3 = item1.ImagePath;
                        }

                    }
                }
                else
                {
                    foreach (var item1 in info.Value)
                    {
                        if (string.IsNullOrEmpty(item.Image1))
                        {
                            item.Image1 = item1.ImagePath;
                        }
                        else if (string.IsNullOrEmpty(item.Image2))
                        {
                            item.Image2 = item1.ImagePath;
                        }
                        else if (string.IsNullOrEmpty(item.Image3))
                        {
                            item.Image3 = item1.ImagePath;
                        }
                    }
                }
                oItems.Add(item);
            }

            // Each row is passed through CreateItemTemplate, which builds a new object carrying
            // the button panel.
            foreach (var info in oItems)
            {
                listJwSelectBoxItems.Add(CreateItemTemplate(info));
            }
            this.JwSelectBox_IdeaItem.ItemsSource = listJwSelectBoxItems;
            // Keeps the field pointing at the bound list so GetValue sees the rows just displayed.
            m_listImageList = listJwSelectBoxItems;

            //展示创意数量
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();

            // This tracking call fires on every rebuild, including those triggered by copy and
            // delete, not only on the preview event.
            TrackingManager.ClickAsync(ETrackCode.Click, 1002001L, "ClickOneBuildTemplateCreatifyEnter", "");
        }

        private void JwButton_PeopleAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // At least one account must be checked before an add request is raised.
            if (DicSelectedAccs.Count == 0)
            {
                Control.JwMessageBox.Show("请先选择账户", "提示", Control.JwMessageBoxButton.YesNo);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.Click, 1002000L, "ClickOneBuildTemplateCreatifyNewCreative", "");

            // AccountId takes the key of the first entry enumerated, while the whole dictionary is
            // handed over by reference in AccoundItems.
            this._ModuleBatchMarketing.AccountId = DicSelectedAccs.First().Key;
            this._ModuleBatchMarketing.AccoundItems = DicSelectedAccs;
            this._ModuleBatchMarketing.DistributionLevel = EDistributionLevel.Idea;
            this._ModuleBatchMarketing.Operation = EOperation.Add;
            IdeaAddChangedEvent?.Invoke(this._ModuleBatchMarketing);

            // Moves keyboard focus off the add button to the next element after the request has
            // been raised.
            this.JwButton_IdeaAdd.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Copies the row's name and image paths into a new object, then builds three icon buttons,
        /// each tagged with that copy, and attaches them as the row's tail control.
        /// </summary>
        private ImageList CreateItemTemplate(ImageList data)
        {
            ImageList itemModel = new ImageList()
            {
                IdeaGroupName = data.IdeaGroupName,
                Image1 = data.Image1,
                Image2 = data.Image2,
                Image3 = data.Image3,
            };
            StackPanel panelMain = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };

            Control.JwButton btnCreate = new Control.JwButton()
            {
                ToolTip = "编辑",
                Image = FindResource("Key_Edit") as System.Windows.Media.Imaging.BitmapImage,
                Style = FindResource("OnlyIconButtonStyle") as System.Windows.Style,
                Tag = itemModel
            };
            btnCreate.Click += BtnCreate_Click;
            Control.JwButton btnBatchCopy = new Control.JwButton()
            {
                ToolTip = "批量复制",
                Image = FindResource("Key_Copy") as System.Windows.Media.Imaging.BitmapImage,
                Style = FindResource("OnlyIconButtonStyle") as System.Windows.Style,
                Tag = itemModel
            };
            btnBatchCopy.Click += BtnBatchCopy_Click;
            Control.JwButton btnDelete = new Control.JwButton()
            {
                ToolTip = "删除",
                Image = FindResource("Key_Delete") as System.Windows.Media.Imaging.BitmapImage,
                Style = FindResource("OnlyIconButtonStyle") as System.Windows.Style,
                Tag = itemModel
            };
            btnDelete.Click += BtnDelete_Click;

            //组合
            panelMain.Children.Add(btnCreate);
            panelMain.Children.Add(btnBatchCopy);
            panelMain.Children.Add(btnDelete);

            itemModel.TailControl = panelMain;

            return itemModel;
        }

        /// <summary>
        /// Reads the row from the button's DataContext, not its Tag. An edit request carrying the
        /// group name in mName is raised only if the group still exists in IdeaData; the tracking
        /// call runs either way.
        /// </summary>
        private void BtnCreate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var itemModel = (sender as Control.JwButton).DataContext as ImageList;
            if (BatchAddPreviewItemData.IdeaData.TryGetValue(itemModel.IdeaGroupName, out var itemAds))
            {
                this._ModuleBatchMarketing.DistributionLevel = EDistributionLevel.Idea;
                this._ModuleBatchMarketing.Operation = EOperation.Edit;
                this._ModuleBatchMarketing.mName = itemModel.IdeaGroupName;
                IdeaAddChangedEvent?.Invoke(this._ModuleBatchMarketing);
            }

            TrackingManager.ClickAsync(ETrackCode.Click, 1007000L, "ClickOneBuildTemplateCreatifyModify", "");
        }

        /// <summary>
        /// Duplicates a group under a new name built from a minute timestamp (yyyyMMddHHmm, 12
        /// digits). Any exception, including one from adding the new name, is caught and logged.
        /// </summary>
        private void BtnBatchCopy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var itemModel = (sender as Control.JwButton).DataContext as ImageList;
                BatchAddPreviewItemData.IdeaData.TryGetValue(itemModel.IdeaGroupName, out var itemAds);
                if (itemAds == null)
                {
                    return;
                }
                var strName = string.Empty;
                var strArrys = itemModel.IdeaGroupName.Split('_');
                var liPairs = new List<BatchAddIdeaItem>();
                // A name with at most one underscore, such as "a_b", becomes "a_b_" plus the
                // stamp.
                if (strArrys != null && strArrys.Length <= 2)
                {
                    strName = itemModel.IdeaGroupName + "_" + DateTime.Now.ToString("yyyyMMddHHmm"); ;
                }
                else if (strArrys != null && strArrys.Length > 2)
                {
                    // With more than two parts, a last part that is a positive number exactly 13
                    // characters long is replaced: "a_b_1234567890123" becomes "a_b_" plus the
                    // stamp. A name produced here ends in 12 digits, so copying it again appends a
                    // further stamp instead.
                    if (Prilarix.Common.MyConvert.ToLong(strArrys[strArrys.Length - 1], 0) > 0 && strArrys[strArrys.Length - 1].Length == 13)
                    {
                        var strTemp = string.Empty;
                        for (int i = 0; i < strArrys.Length - 1; i++)
                        {
                            strTemp = strTemp + strArrys[i] + "_";
                        }
                        strName = strTemp + DateTime.Now.ToString("yyyyMMddHHmm");
                    }
                    else
                    {
                        strName = itemModel.IdeaGroupName + "_" + DateTime.Now.ToString("yyyyMMddHHmm");
                    }
                }
                else
                {
                    strName = itemModel.IdeaGroupName + "_" + DateTime.Now.ToString("yyyyMMddHHmm");
                }
                
                // Each item is copied through Copy so the new group gets its own list.
                foreach (var info in itemAds)
                {
                    var newData = info.Copy();
                    liPairs.Add(newData);
                }
                var itemName = strName;
                // Dictionary.Add throws if the name already exists, for example when the same
                // group is copied twice within one minute; the catch block logs it.
                BatchAddPreviewItemData.IdeaData.Add(itemName, liPairs);
                //刷新素材列表数据源
                BatchAddPreviewItem_ShowIdeaGroupImagesEvent();
                //展示创意数量
                BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
            }
            catch (Exception ex)
            {
                LogUtil.PCLog.Error("批量复制广告创意分组报错", ex);
            }
        }

        /// <summary>
        /// The tracking call is sent first; the group is removed and the list rebuilt only when the
        /// name is found, while the count is refreshed in every case.
        /// </summary>
        private void BtnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 1008000L, "ClickOneBuildTemplateCreatifyRemove", "");
            var itemModel = (sender as Control.JwButton).DataContext as ImageList;
            if (BatchAddPreviewItemData.IdeaData.TryGetValue(itemModel.IdeaGroupName, out var itemAds))
            {
                BatchAddPreviewItemData.IdeaData.Remove(itemModel.IdeaGroupName);
                //刷新素材列表数据源
                BatchAddPreviewItem_ShowIdeaGroupImagesEvent();
            }

            //展示创意数量
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
        }

        /// <summary>
        /// Clears everything only after the user confirms with Yes; failures are logged rather than
        /// shown.
        /// </summary>
        private void JwButton_Empty_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (Control.JwMessageBox.Show("确定要清空全部创意吗?", "提示", Control.JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    Clear();
                    //展示创意数量
                    BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
                }
            }
            catch (Exception ex)
            {
                LogUtil.PCLog.Error("清空计划异常", ex);
            }
        }

        /// <summary>
        /// Opens the template import popup as a modal dialog owned by this control's window;
        /// nothing in this handler rebuilds the list after it closes.
        /// </summary>
        private void JwButton_Import_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var popup = new BatchAddImportTemplate();
            ShellWindow.PopupShowDialog("从素材模板导入", popup, System.Windows.Window.GetWindow(this));
        }

        /// <summary>
        /// Empties the row list in place and rebinds it, then replaces IdeaData with a new empty
        /// dictionary rather than clearing it, so any other holder of the old dictionary keeps its
        /// contents.
        /// </summary>
        public void Clear()
        {
            this.m_listImageList.Clear();
            this.JwSelectBox_IdeaItem.ItemsSource = m_listImageList;
            BatchAddPreviewItemData.IdeaData = new Dictionary<string, List<BatchAddIdeaItem>>();
        }

        public Result<List<ImageList>> Result { get; private set; } = new Result<List<ImageList>>();

        /// <summary>
        /// Fails with a prompt to create a creative when no rows exist; otherwise succeeds with the
        /// live row list, not a copy.
        /// </summary>
        public Result<List<ImageList>> GetValue()
        {
            if (m_listImageList.Count == 0)
            {
                return Result.Fail("请新建创意");
            }
            return Result.Success(m_listImageList);
        }

        /// <summary>
        /// Only a null argument has an effect, clearing all data; a non-null list is ignored.
        /// </summary>
        public void SetValue(List<ImageList> aData)
        {
            if (aData == null)
            {
                Clear();
                return;
            }
        }

        /// <summary>
        /// Validation entry point for the popup base class; it just returns GetValue's result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }

    /// <summary>
    /// Row model for the select box; each named setter raises a change notification so bound views
    /// update when a value is set.
    /// </summary>
    public class ImageList : Control.JwSelectBoxItem
    {
        private string m_strIdeaGroupName;
        private string m_strImage1;
        private string m_strImage2;
        private string m_strImage3;

        /// <summary>
        /// 广告账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 创意组名称
        /// </summary>
        public string IdeaGroupName
        {
            get { return m_strIdeaGroupName; }
            set
            {
                m_strIdeaGroupName = value;
                NotifyPropertyChanged(nameof(IdeaGroupName));
            }
        }
        /// <summary>
        /// 素材一
        /// </summary>
        public string Image1
        {
            get { return m_strImage1; }
            set
            {
                m_strImage1 = value;
                NotifyPropertyChanged(nameof(Image1));
            }
        }
        /// <summary>
        /// 素材二
        /// </summary>
        public string Image2
        {
            get { return m_strImage2; }
            set
            {
                m_strImage2 = value;
                NotifyPropertyChanged(nameof(Image2));
            }
        }
        /// <summary>
        /// 素材三
        /// </summary>
        public string Image3
        {
            get { return m_strImage3; }
            set
            {
                m_strImage3 = value;
                NotifyPropertyChanged(nameof(Image3));
            }
        }
    }
}
