/*
 * Lets the user pick the video and cover materials of a Kuaishou program idea inside a popup
 * panel, keeping at most five videos and four covers in two in-memory lists that feed two data
 * grids and their count labels. SetValue stores the edit object and fills the lists by looking up
 * its saved photo ids and cover tokens through BIdea. The add buttons open selector dialogs
 * limited to AccountIds and append the picks, while row delete and clear buttons remove entries.
 * GetValue, which ResultFilter calls, writes ids, tokens and paths back into the object stored by
 * SetValue, so SetValue must run first.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using QuaveNor.Feed.Kuaishou;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleProgramIdeaContent : UserControlPopup, IResultFilter<QuaveNor.Feed.Kuaishou.Model.ProgramIdeaEdit>
    {
        /// <summary>
        /// Accounts whose materials the selector dialogs offer; null or empty blocks both add
        /// buttons with a prompt instead of opening a dialog.
        /// </summary>
        public List<long> AccountIds { get; set; }

        // 创意的基础数据
        private QuaveNor.Feed.Kuaishou.Model.ProgramIdeaEdit _data;

        // 横版和竖版视频（包括上传的，以及本地的）
        private List<AdvProgramIdeaGridItem> VideoGridItems = new List<AdvProgramIdeaGridItem>();

        // 封面
        private List<AdvProgramIdeaGridItem> CoverGridItems = new List<AdvProgramIdeaGridItem>();

        /// <summary>
        /// Hides the base Result; GetValue calls Fail or Success on this one instance for every
        /// validation.
        /// </summary>
        public new Result<QuaveNor.Feed.Kuaishou.Model.ProgramIdeaEdit> Result { get; private set; } = new Result<QuaveNor.Feed.Kuaishou.Model.ProgramIdeaEdit>();

        public ModuleProgramIdeaContent()
        {
            InitializeComponent();
            this.Options_Init();
        }
        private void Options_Init()
        {
            // Only the add and clear buttons are subscribed here; the two row delete handlers find
            // their row through the clicked button's Tag.
            JwButton_AddVideo.Click += JwButton_AddVideo_Click;
            JwButton_AddCover.Click += JwButton_AddCover_Click;
            Button_VideoClear.Click += Button_VideoClear_Click;
            Button_CoverClear.Click += Button_CoverClear_Click;
        }
        /// <summary>
        ///添加视频素材
        /// </summary>
        private void JwButton_AddVideo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.AccountIds == null || this.AccountIds.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "提示");
                }
                else
                {
                    // Cap on the combined number of vertical and horizontal videos.
                    const int IndexMax = 5;
                    // At the cap, the click does nothing, not even a message, and no dialog opens.
                    if (this.VideoGridItems.Count == IndexMax)
                        return;
                    //查看弹窗
                    var box = new ModuleVideoSelector
                    {
                        Width = 600,
                        Height = 500,
                    };
                    // Offers the selector exactly two frame sizes, landscape 1280x720 and portrait
                    // 720x1280.
                    List<Size> sizes = new List<Size>() {
                        new Size(1280, 720),
                        new Size(720, 1280),
                    };

                    box.SetAccounts(this.AccountIds,null,sizes);
                    // Picks are read only when the dialog returns true; cancelling leaves the list
                    // untouched.
                    if (ShellWindow.PopupShowDialog("选择视频", box, Window.GetWindow(this)))
                    {
                        foreach (VideoSelectorItem item in box.Result.Data)
                        {
                            // Each pick keeps its Style, which GetValue later uses to sort it into
                            // the vertical or horizontal lists.
                            var value = new AdvProgramIdeaGridItem
                            {
                                Image1Name = item.VideoName,
                                Image1 = item.ThumbnailImagePath,

                                VideoPath = item.VideoFullFile,
                                VideoId = item.PhotoId,
                                VideoName = item.VideoName,
                                Style = item.Style,
                                AccountId = item.AccountId
                            };
                            this.VideoGridItems.Add(value);
                            // Stops adding once the cap is reached, so extra picks are dropped:
                            // with 3 videos already held and 4 chosen, only the first 2 are added.
                            if (this.VideoGridItems.Count == IndexMax)
                            {
                                break;
                            }
                        }
                        this.DataGrid_Video.ItemsSource = this.VideoGridItems;
                        this.Label_VideoCount.Number = this.VideoGridItems.Count;
                    }  
                }

            }
            catch (Exception exp)
            {
                // Errors are logged and swallowed, so a failure leaves any items added before it
                // in the list.
                LogHelper.Error("添加视频素材时报错", exp);
            }
        }
        /// <summary>
        /// 删除 视频素材
        /// </summary>
        private void JwButton_AddJianji_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender must be a JwButton whose Tag holds the row's grid item; otherwise the
                // click is ignored.
                JwButton jwButton = sender as JwButton;
                if (jwButton == null)
                {
                    return;
                }
                var item = jwButton.Tag as AdvProgramIdeaGridItem;
                if (item == null)
                {
                    return;
                }

                // Removes by reference, so the Tag must be the very item stored in the list.
                this.VideoGridItems.Remove(item);

                this.DataGrid_Video.ItemsSource = this.VideoGridItems;
                this.Label_VideoCount.Number = this.VideoGridItems.Count;
            }
            catch (Exception exp)
            {
                LogHelper.Error("删除视频素材", exp);
            }
        }
        /// <summary>
        /// 重置 视频表格
        /// </summary>
        private void Button_VideoClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing needs a Yes answer; the count label is set straight to zero.
                if(JwMessageBox.Show("确定要清空素材","提示",JwMessageBoxButton.YesNo)== MessageBoxResult.Yes)
                {
                    this.VideoGridItems.Clear();
                    this.DataGrid_Video.ItemsSource = this.VideoGridItems;
                    this.Label_VideoCount.Number = 0;
                }
            }
            catch(Exception exp)
            {
                LogHelper.Error("清空素材", exp);
            }
        }
        /// <summary>
        ///添加静态封面 素材
        /// </summary>
        private void JwButton_AddCover_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.AccountIds == null || this.AccountIds.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "提示");
                }
                else
                {
                    // Cap on cover images.
                    const int IndexMax = 4;
                    if (this.CoverGridItems.Count == IndexMax)
                        return;
                    //查看弹窗
                    var box = new ModuleImageSelector
                    {
                        Width = 600,
                        Height = 500,
                    };
                    // Covers are limited to a single square size of 540x540.
                    box.SetAccounts(this.AccountIds, new List<Size> { new Size { Height = 540, Width = 540 } });
                    if (ShellWindow.PopupShowDialog("选择图片", box, Window.GetWindow(this)))
                    {
                        foreach (ImageSelectorItem item in box.Result.Data)
                        {
                            // Image1Name takes the selector's image name, and GetValue sends that
                            // field as the cover token.
                            var value = new AdvProgramIdeaGridItem
                            {
                                Image1Name = item.ImageName,
                                Image1 = item.Image,          
                                AccountId = item.AccountId
                            };
                            this.CoverGridItems.Add(value);
                            // Same cap rule as for videos: with 2 covers held and 3 chosen, only
                            // the first 2 picks are added.
                            if (this.CoverGridItems.Count == IndexMax)
                            {
                                break;
                            }
                        }
                        this.DataGrid_Cover.ItemsSource = this.CoverGridItems;
                        this.Label_CoverCount.Number = this.CoverGridItems.Count;
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error("添加封面素材时报错", exp);
            }
        }

        /// <summary>
        /// 删除 封面素材
        /// </summary>
        private void Button_CoverSelectVideo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton jwButton = sender as JwButton;
                if (jwButton == null)
                {
                    return;
                }
                var item = jwButton.Tag as AdvProgramIdeaGridItem;
                if (item == null)
                {
                    return;
                }

                // Like the video delete, removal is by reference and updates the cover count.
                this.CoverGridItems.Remove(item);

                this.DataGrid_Cover.ItemsSource = this.CoverGridItems;
                this.Label_CoverCount.Number = this.CoverGridItems.Count;
            }
            catch (Exception exp)
            {
                LogHelper.Error("删除竖版封面", exp);
            }
        }


        /// <summary>
        /// 重置 封面表格
        /// </summary>
        private void Button_CoverClear_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the video clear, this handler has no try/catch, so an exception here is not
            // logged.
            if (JwMessageBox.Show("确定要清空素材", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.CoverGridItems.Clear();
                this.DataGrid_Cover.ItemsSource = this.CoverGridItems;
                this.Label_CoverCount.Number = 0;
            }
        }

        /// <summary>
        /// 获取控件的数据
        /// </summary>
        public Result<QuaveNor.Feed.Kuaishou.Model.ProgramIdeaEdit> GetValue()
        {
            // Both checks run before anything is written, so a failed check leaves the edit object
            // unchanged.
            if (!this.VideoGridItems.Any())
            {
                return this.Result.Fail("请添加视频素材");
            }


            if (!this.CoverGridItems.Any())
            {
                return this.Result.Fail("请添加封面");
            }

            // Videos are split by Style; an item whose Style is neither VerticalV nor HorizontalV
            // goes into none of the id or path lists.
            var ids1 = this.VideoGridItems.FindAll(p => p.Style == EIdeaMaterialType.VerticalV
               ).Select(f => f.VideoId).ToArray();
            var ids2 = this.VideoGridItems.FindAll(p => p.Style == EIdeaMaterialType.HorizontalV
               ).Select(f => f.VideoId).ToArray();
            // Cover tokens come from Image1Name, which SetValue fills with the stored image token.
            var ids3 = this.CoverGridItems.Select(f => f.Image1Name).ToArray();

            // Overwrites the arrays in the object stored by SetValue rather than building a new
            // edit object.
            _data.VerticalPhotoIds = ids1;
            _data.HorizontalPhotoIds = ids2;
            _data.CoverImageTokens = ids3;

            // Each path entry carries the file path as Key, the video name as Value and the owning
            // account as Tag.
            _data.VerticalVideoPaths = this.VideoGridItems.FindAll(p => p.Style == EIdeaMaterialType.VerticalV
              ).Select(f => new KeyValueItem { Key = f.VideoPath, Value = f.VideoName,Tag=f.AccountId }).ToList();
            _data.HorizontalVideoPaths = this.VideoGridItems.FindAll(p => p.Style == EIdeaMaterialType.HorizontalV
               ).Select(f => new KeyValueItem { Key = f.VideoPath, Value = f.VideoName, Tag = f.AccountId }).ToList();


            // Cover entries differ from the video entries: the account id goes into Value as a
            // string, and Tag is not set.
            _data.CoverImagePaths = this.CoverGridItems.Select(f => new Prilarix.Common.KeyValueItem { Key = f.Image1, Value = f.AccountId.ToString() }).ToList();

            return this.Result.Success(_data);
        }
        /// <summary>
        /// 返回校验结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Validation for the popup is whatever GetValue returns, including its failure
            // messages.
            return this.GetValue();
        }

        /// <summary>
        /// 设置展示值
        /// </summary>
        public void SetValue(QuaveNor.Feed.Kuaishou.Model.ProgramIdeaEdit data)
        {
            // Keeps the reference so GetValue can write into the same object later.
            this._data = data;
            // Each lookup is skipped when its id array is null or empty, so a new idea shows empty
            // grids.
            if (this._data.VerticalPhotoIds != null && this._data.VerticalPhotoIds.Length > 0)
            {
                // Looks up every id under the idea's single AccountId; the row's AccountId comes
                // from each returned record.
                var videos = Prilarix.KuaiShou.Bll.BIdea.GetVideoFileItems(this._data.AccountId, this._data.VerticalPhotoIds.ToList());
                foreach (var v in videos)
                {
                    // Rows are appended to whatever the list already holds; Style is set from the
                    // array the id came from, not from the record.
                    this.VideoGridItems.Add(new AdvProgramIdeaGridItem()
                    {
                        Image1Name = v.VideoName,
                        Image1 = v.VideoThumbFullFile,


                        VideoName = v.VideoName,
                        VideoId = v.VideoId,
                        Style = EIdeaMaterialType.VerticalV,
                        AccountId = v.AccId
                    });
                }
            }

            if (this._data.HorizontalPhotoIds != null && this._data.HorizontalPhotoIds.Length > 0)
            {
                var videos = Prilarix.KuaiShou.Bll.BIdea.GetVideoFileItems(this._data.AccountId, this._data.HorizontalPhotoIds.ToList());
                foreach (var v in videos)
                {
                    this.VideoGridItems.Add(new AdvProgramIdeaGridItem()
                    {
                        Image1Name = v.VideoName,
                        Image1 = v.VideoThumbFullFile,


                        VideoName = v.VideoName,
                        VideoId = v.VideoId,
                        Style = EIdeaMaterialType.HorizontalV,
                        AccountId = v.AccId
                    });
                }
            }
            // The video grid and its count are refreshed once, after both orientations are loaded.
            this.DataGrid_Video.ItemsSource = this.VideoGridItems;
            this.Label_VideoCount.Number = this.VideoGridItems.Count;

            if (this._data.CoverImageTokens != null && this._data.CoverImageTokens.Length > 0)
            {
                // Returns cover records for the stored tokens; each row's Image1Name takes the
                // token, so GetValue sends it back unchanged.
                var videos = Prilarix.KuaiShou.Bll.BIdea.GetCoverFileItems(this._data.AccountId, this._data.CoverImageTokens.ToList());
                foreach (var v in videos)
                {

                    this.CoverGridItems.Add(new AdvProgramIdeaGridItem()
                    {
                        Image1Name = v.ImageToken,
                        Image1 = v.CoverFullFile,
                        AccountId = v.AccId
                    });
                }
            }
            // The cover grid is refreshed even when no tokens were loaded, so its count label
            // shows the current list size.
            this.DataGrid_Cover.ItemsSource = this.CoverGridItems;
            this.Label_CoverCount.Number = this.CoverGridItems.Count;
        }
    }
}
