/*
 * Copies one creative from a source account and plan to a target plan, letting the user adjust the
 * title, word packages and component before the copy is sent. SetValue loads the source creative
 * and its component name, and SetTarAccount then fills the target title and the status icons. Each
 * status icon's Tag holds an ECopyLocalStatus that GetValue reads back to decide whether the title
 * may be used. GetValue (also reached through ResultFilter) rewrites the stored source object with
 * the target title, words and component, and copies video or image materials when the accounts
 * differ. SetPublisState shows the outcome afterwards, so SetValue must run before SetTarAccount,
 * and both before GetValue.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Client.Controls.Models;
using ImageFileInfo = global::QuaveNor.Toutiao.Model.ImageFileInfo;
using VideoFileInfo = global::QuaveNor.Toutiao.Model.VideoFileInfo;

using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using TitleMaterial = global::QuaveNor.Toutiao.Api.CreativeService.TitleMaterial;
using WordList = global::QuaveNor.Toutiao.Api.CreativeService.WordList;
using ComponentMaterials = global::QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials;
namespace Prilarix.TouTiao.Client.Controls.Copy
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// 创意复制
    /// </summary>
    public partial class ModuleCopyIdea : UserControlPopup, IResultFilter<CustomCreativeList>
    {
        /// <summary>
        /// 原创意数据
        /// </summary>
        public CustomCreativeList sourceItem;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long SourceAccountId { get; set; } = 0;
        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long SourcePlanId { get; set; } = 0;
        /// <summary>
        /// 原创意ID
        /// </summary>
        public long SourceIdeaId { get; set; } = 0;
        /// <summary>
        /// 原创意标题
        /// </summary>
        public string SourceIdeaTitle { get; set; }
        /// <summary>
        /// 原素材ID
        /// </summary>
        public string SourceVideoId { get; set; }
        /// <summary>
        /// 原组件ID
        /// </summary>
        public long? SourceComponentId { get; set; } = null;
        /// <summary>
        /// 原组件名称
        /// </summary>
        public string SourceComponentName { get; set; }

        /// <summary>
        /// 创意样式
        /// </summary>
        public EMaterialType1 IdeaStyle { get; set; }

        /// <summary>
        /// 目的账户ID
        /// </summary>
        public long TarAccountId { get; set; } = 0;
        /// <summary>
        /// 目的推广组ID
        /// </summary>
        public long TarGroupId { get; set; } = 0;
        /// <summary>
        /// 目的推广计划ID
        /// </summary>
        public long TarPlanId { get; set; } = 0;
        /// <summary>
        /// 目的创意ID
        /// </summary>
        public long TarIdeaId { get; set; } = 0;
        /// <summary>
        /// 目的素材ID
        /// </summary>
        public string TarPic1Id { get; set; }
        /// <summary>
        /// 目的素材ID
        /// </summary>
        public string TarPic2Id { get; set; }
        /// <summary>
        /// 目的素材ID
        /// </summary>
        public string TarPic3Id { get; set; }

        /// <summary>
        /// 目的组件ID
        /// </summary>
        public long? TarComponentId { get; set; } = null;
        /// <summary>
        /// 目的组件名称
        /// </summary>
        public string TarComponentName { get; set; }
        /// <summary>
        /// 创意词包
        /// </summary>
        public List<long> CreativeWordIds { get; set; } = new List<long>();

        /// <summary>
        /// 复制是否成功
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// Mirrors the idea checkbox; it is updated on both Checked and Unchecked, but only after a
        /// target account is set.
        /// </summary>
        public bool IsPublishChecked { get; set; } = true;

        /// <summary>
        /// 结果值
        /// </summary>
        public Result<CustomCreativeList> Result { get; private set; } = new Result<CustomCreativeList>();

        public ModuleCopyIdea()
        {
            InitializeComponent();

            // Both expander events go to one handler, so expanding and collapsing share any logic
            // placed there.
            Expander_Idea.Expanded += JwExpander_Idea_StateChanged;
            Expander_Idea.Collapsed += JwExpander_Idea_StateChanged;

            JwButton_Edit_Idea.Click += JwButton_Edit_IdeaTitle_Click;
            JwButton_Edit_Component.Click += JwButton_Edit_Component_Click;

            // Checked and Unchecked share one handler, which reads IsChecked itself, so one method
            // covers both directions.
            JwCheckBox_Idea.Unchecked += JwCheckBox_Unchecked;
            JwCheckBox_Idea.Checked += JwCheckBox_Unchecked;
            IsPublishChecked = true;

        }

        /// <summary>
        /// Loads the target account's enabled online-video components and offers them in a
        /// selection popup; on submit, the first chosen component becomes TarComponentId and the
        /// component row shows success.
        /// </summary>
        private void JwButton_Edit_Component_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ModuleIdeaComonent moduleIdeaComonent;
            List<ModelIdeaComponent> ideaComponent = new List<ModelIdeaComponent>();
            ReturnArray<AssetsInfo> assetslist = new ReturnArray<AssetsInfo>();
            // Requests are fetched in pages of 40; the filter keeps only ONLINE_VIDEO components
            // whose status is ENABLE or ENABLE_WITH_ILLEGAL, read for TarAccountId at the time of
            // each call.
            assetslist = OperManager.GetByPage<AssetsInfo>((page, pageSize) =>
            {
                long accountId = this.TarAccountId;
                AssetsList asset = new AssetsList();
                asset.ComponentTypes = new string[] { "ONLINE_VIDEO" };
                asset.Status = new string[] { "ENABLE", "ENABLE_WITH_ILLEGAL" };
                return Assets.List(accountId, asset);
            }, 40);
            moduleIdeaComonent = new ModuleIdeaComonent();
            foreach (AssetsInfo a in assetslist.Datas)
            {
                // The null-conditional chain leaves fields null when a component has no
                // ComponentData; only the first image's id is kept.
                ideaComponent.Add(new ModelIdeaComponent()
                {
                    ComponentId = a.ComponentId,
                    ComponentName = a.ComponentName,

                    ComponentImageId = a.ComponentData?.ImageInfo?.FirstOrDefault()?.Id,
                    Title = a.ComponentData?.Title,
                    ProductSellingPoints = a.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = a.ComponentData?.ButtonText,
                    EnablePersonalAction = a.ComponentData?.EnablePersonalAction
                });
            }
            moduleIdeaComonent.AccountId = TarAccountId;
            moduleIdeaComonent.SetValue(ideaComponent);
            // The handler returns the dialog's result unchanged; when several components are
            // chosen, only index 0 is applied.
            moduleIdeaComonent.ClickSubmit += (a, data) =>
            {
                Result<List<ModelIdeaComponent>> result = moduleIdeaComonent.Result;
                if (result != null && result.Data.Count > 0)
                {
                    JwTextBlock_Component_ComponentName.Text = result.Data[0].ComponentName;
                    this.TarComponentId = result.Data[0].ComponentId;
                    SetLocalState(Image_State_Component, ECopyLocalStatus.Sucessed);
                }
                return result;
            };
            // The owner window is the one hosting this control, so the dialog is modal over it.
            ShellWindow.PopupShowDialog("选择组件", moduleIdeaComonent, Window.GetWindow(this));
        }

        /// <summary>
        /// 选择图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SelectImage_Click(object sender, RoutedEventArgs e)
        {
            // Allowed sizes depend on the style: landscape allows 1280x720 and 2560x1440, portrait
            // the same sizes turned upright; any other style passes an empty list.
            List<Size> sizes = new List<Size>();
            switch (IdeaStyle)
            {
                case EMaterialType1.VIDEO_PROMOTION_FEED_LANDSCAPE:
                    sizes.Add(new Size(1280, 720));
                    sizes.Add(new Size(2560, 1440));
                    break;
                case EMaterialType1.VIDEO_PROMOTION_FEED_PORTRAIT:
                    sizes.Add(new Size(720, 1280));
                    sizes.Add(new Size(1440, 2560));
                    break;
                default:
                    break;
            }
            ModuleImageSelector selectImage = new ModuleImageSelector() { Width = 600, Height = 500 };
            selectImage.SetAccounts(new List<long> { TarAccountId }, sizes);
            // The selection is handled only when the dialog is confirmed, and an empty or null
            // selection ends the method.
            if (ShellWindow.PopupShowDialog("选择图片", selectImage, Window.GetWindow(this)))
            {
                List<ImageSelectorItem> data = selectImage.Result.Data;
                if (data == null || data.Count == 0)
                {
                    return;
                }

                foreach (ImageSelectorItem item in data)
                {
                }
            }
            return;
        }
        /// <summary>
        /// 选择视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SelectVideo_Click(object sender, RoutedEventArgs e)
        {
            ModuleVideoSelector selectImage = new ModuleVideoSelector() { Width = 600, Height = 500 };
            // The flag tells the selector whether the style is landscape; portrait and every other
            // style pass false.
            selectImage.SetAccounts(new List<long> { TarAccountId }, IdeaStyle == EMaterialType1.VIDEO_PROMOTION_FEED_LANDSCAPE, new List<Size>());
            if (ShellWindow.PopupShowDialog("选择视频", selectImage, Window.GetWindow(this)))
            {
                List<VideoSelectorItem> data = selectImage.Result.Data;
                if (data == null || data.Count == 0)
                {
                    return;
                }

                foreach (VideoSelectorItem item in data)
                {
                    // Each chosen video is looked up in the target account, and the first one not
                    // found ends the method.
                    if (BIdea.GetVideoFileItem(TarAccountId, item.Id) == null)
                    {
                        return;
                    }
                }
            }
            return;
        }
        /// <summary>
        /// 设置检测标识
        /// </summary>
        /// <param name="stateControl"></param>
        /// <param name="state"></param>
        private void SetLocalState(Image stateControl, ECopyLocalStatus state, string des = "")
        {
            // Updates a status icon through InvokeHelper.BeginInvoke with the icon as target: the
            // picture follows the state, Tag records the state and ToolTip shows des. For None or
            // any other unlisted state the picture is left as it was, but the icon is still shown
            // and tagged.
            InvokeHelper.BeginInvoke(() =>
            {
                SolidColorBrush scb = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        // A success never carries a message, so any passed text is dropped.
                        des = "";
                        stateControl.Source = ModuleCopy.ImageFinishBrush;
                        break;
                    case ECopyLocalStatus.Warn:
                        stateControl.Source = ModuleCopy.ImageWarnBrush;
                        break;
                    case ECopyLocalStatus.Falied:
                        stateControl.Source = ModuleCopy.ImageErroBrush;
                        break;
                    default:
                        break;
                }
                stateControl.Visibility = Visibility.Visible;
                // GetValue later reads this Tag back through MyConvert.ToInt, so the Tag is the
                // only record of the checked state.
                stateControl.Tag = state;
                if (string.IsNullOrEmpty(des))
                {
                    stateControl.ToolTip = null;
                }
                stateControl.ToolTip = des;
            }, stateControl);
        }
        /// <summary>
        /// 点击创意复制按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Until a target account is set, toggling the box changes nothing, including
            // IsPublishChecked.
            if (TarAccountId <= 0)
            {
                return;
            }

            bool isChecked = JwCheckBox_Idea.IsChecked.GetValueOrDefault();
            IsPublishChecked = isChecked;

            // Hidden rather than Collapsed keeps the icons' space in the layout when unchecked.
            Visibility visibility = Visibility.Visible;
            if (!isChecked)
            {
                visibility = Visibility.Hidden;
            }
            Image_State_IdeaTitle.Visibility = visibility;
            Image_State_IdeaDownloadLink.Visibility = visibility;
            Image_State_Component.Visibility = visibility;

            // The edit buttons follow the checkbox, so an unchecked row cannot be edited.
            SetEditBtnState(isChecked);
        }
        /// <summary>
        /// Resets all three rows (title, download link, component): status icons hidden and their
        /// texts emptied.
        /// </summary>
        private void InitState()
        {
            Image_State_IdeaTitle.Visibility = Visibility.Hidden;
            JwTextBlock_Publish_IdeaTitle.Text = "";
            JwTextBlock_Target_IdeaTitle.Text = "";

            Image_State_IdeaDownloadLink.Visibility = Visibility.Hidden;
            JwTextBlock_Source_IdeaDownloadLink.Text = "";
            JwTextBlock_Target_IdeaDownloadLink.Text = "";

            Image_State_Component.Visibility = Visibility.Hidden;
            JwTextBlock_Source_Component.Text = "";
            JwTextBlock_Component_ComponentName.Text = "";
        }

        /// <summary>
        /// enable switches all three edit buttons between Visible and Hidden. isSelect false then
        /// collapses the title and component buttons and icons, leaving the download-link button as
        /// enable set it; for example SetEditBtnState(false, false) collapses four elements and
        /// hides one.
        /// </summary>
        private void SetEditBtnState(bool enable, bool isSelect = true)
        {
            Visibility visibility = enable ? Visibility.Visible : Visibility.Hidden;
            JwButton_Edit_Idea.Visibility = visibility;
            JwButton_Edit_IdeaDownloadLink.Visibility = visibility;
            JwButton_Edit_Component.Visibility = visibility;
            if (!isSelect)
            {
                JwButton_Edit_Idea.Visibility = Visibility.Collapsed;
                JwButton_Edit_Component.Visibility = Visibility.Collapsed;

                Image_State_IdeaTitle.Visibility = Visibility.Collapsed;
                Image_State_Component.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 设置创意标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_IdeaTitle_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog is pre-filled with the current target title; on confirm both the title
            // text and the whole word-package list are replaced.
            ModuleIdeaTitle moduleIdeaTitle = new ModuleIdeaTitle();
            moduleIdeaTitle.Width = 400;
            moduleIdeaTitle.SetAccount(this.TarAccountId, "操作创意标题");
            moduleIdeaTitle.SetValue(new ModelTextWithWordPackage() { Text = JwTextBlock_Target_IdeaTitle.Text });
            if (ShellWindow.PopupShowDialog("操作创意标题", moduleIdeaTitle, Window.GetWindow(this)))
            {
                ModelTextWithWordPackage data = moduleIdeaTitle.Result.Data;
                JwTextBlock_Target_IdeaTitle.Text = data.Text;
                // The list is replaced, not merged; GetValue turns each id into one WordList
                // entry.
                this.CreativeWordIds = data.WordPackageIds;
            }
        }

        private void JwExpander_Idea_StateChanged(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 得到值
        /// </summary>
        /// <returns></returns>
        public Result<CustomCreativeList> GetValue()
        {
            // A target creative that already exists yields success with null data, and nothing is
            // built or copied.
            if (this.TarIdeaId > 0)
            {
                return Result.Success(null);
            }

            string str = string.Empty;
            string ideaTitleName = string.Empty;
            string erroMsg = string.Empty;
            string picId = string.Empty;

            // The title text and its icon's Tag are read through InvokeHelper.Invoke; special
            // characters are removed by StringHelper.ReplaceSpecialChar before use.
            InvokeHelper.Invoke(() =>
             {
                 ideaTitleName = StringHelper.ReplaceSpecialChar(this.JwTextBlock_Target_IdeaTitle.Text);
                 ECopyLocalStatus state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_IdeaTitle.Tag, 0);
                 // Only Sucessed or Warn let the copy go on; any other value, including a Tag that
                 // was never set and so converts to the default 0, builds an error from the icon's
                 // tooltip.
                 if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                 {
                     erroMsg = $"创意标题（{ideaTitleName}）" + Image_State_IdeaTitle.ToolTip?.ToString();
                     return;
                 }
             }, JwTextBlock_Target_IdeaTitle);
            // erroMsg is assigned inside the delegate and checked here once Invoke returns.
            if (!string.IsNullOrEmpty(erroMsg))
            {
                return Result.Fail(erroMsg);
            }


            // The source object passed to SetValue is changed in place, so the caller's creative
            // receives the new title and words.
            this.sourceItem.TitleMaterial = new TitleMaterial() { Title = ideaTitleName, WordList = CreativeWordIds.Select(a => new WordList() { WordId = a }).ToList() };
            // Without a chosen component, the source's component materials are kept unchanged.
            if (TarComponentId.HasValue)
            {
                this.sourceItem.ComponentMaterials = new ComponentMaterials[] { new ComponentMaterials() {  ComponentId=TarComponentId } };
            }
            // Within the same account, material ids are reused as they are; across accounts, each
            // material is copied to the target account through MaterialStyleHelper.
            if (this.TarAccountId != this.SourceAccountId)
            {

                if (sourceItem.ImageMode == EMaterialType1.VIDEO_PROMOTION_FEED_LANDSCAPE || sourceItem.ImageMode == EMaterialType1.VIDEO_PROMOTION_FEED_PORTRAIT)
                {
                    // If the crop helper gives no video id (it signals failure by an empty
                    // result), the copy fails instead of sending no video.
                    var croppedVideo = MaterialStyleHelper.SmartCropVideoNew(SourceAccountId, TarAccountId, sourceItem.VideoMaterial.VideoInfo.VideoId, null, null);
                    if (string.IsNullOrEmpty(croppedVideo?.VideoId))
                    {
                        return Result.Fail("视频素材复制失败");
                    }
                    sourceItem.VideoMaterial.VideoInfo.VideoId = croppedVideo.VideoId;
                    // The cover image id is replaced by whatever SmartCropImage returns for the
                    // target account.
                    sourceItem.VideoMaterial.ImageInfo.ImageId = MaterialStyleHelper.SmartCropImage(SourceAccountId, TarAccountId, sourceItem.VideoMaterial.ImageInfo.ImageId, null);
                }
                else
                {
                    // Image styles copy every image material in turn, each one replacing its own
                    // ImageId.
                    foreach (var item in sourceItem.ImageMaterials)
                    {
                        item.ImageInfo.ImageId = MaterialStyleHelper.SmartCropImage(SourceAccountId, TarAccountId, item.ImageInfo.ImageId, null);
                    }
                }
            }


            return Result.Success(sourceItem);
        }

        /// <summary>
        /// 设置目标账户信息
        /// </summary>
        /// <param name="planId"></param>
        // ModuleCopyPlan.SetIdeaPlan's name for the same step.
        internal void SetTargetPlan(long planId) => SetTarAccount(planId);

        /// <summary>
        /// Stores planId in TarPlanId, shows the edit buttons and hands SetState to
        /// ThreadPoolHelper.Work, which passes it on through InvokeHelper.BeginInvoke; both
        /// file-info arguments passed to it are null, and SetState does not read them.
        /// </summary>
        internal void SetTarAccount(long planId)
        {
            SetEditBtnState(true, true);
            TarPlanId = planId;
            ThreadPoolHelper.Work(() =>
            {
                VideoFileInfo tarVideoInfo = null;
                ImageFileInfo sourceVideoFaceImage = null;
                InvokeHelper.BeginInvoke(() =>
                {
                    this.SetState(this.TarIdeaId, tarVideoInfo, sourceVideoFaceImage);
                }, this);
            }, nameof(SetTarAccount));
        }
        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="tarIdeaId"></param>
        /// <param name="tarVideoInfo"></param>
        /// <param name="sourceVideoFaceImage"></param>
        private void SetState(long tarIdeaId, VideoFileInfo tarVideoInfo, ImageFileInfo sourceVideoFaceImage)
        {
            // The title row becomes Warn with a message when the target creative already exists,
            // otherwise Sucessed; GetValue accepts both states.
            ECopyLocalStatus state = ECopyLocalStatus.None;
            string message = string.Empty;

            if (tarIdeaId > 0)
            {
                state = ECopyLocalStatus.Warn;
                message = "该创意已存在!";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }

            // The target title starts as the source title stored by SetValue.
            JwTextBlock_Target_IdeaTitle.Text = this.SourceIdeaTitle;
            SetLocalState(Image_State_IdeaTitle, state, message);

            state = ECopyLocalStatus.None;
            message = string.Empty;

            // The component row is Warn when no source component name was found and Sucessed
            // otherwise, but the account check below can override it.
            if (this.SourceComponentName == null)
            {
                state = ECopyLocalStatus.Warn;
                message = "请选择组件或该创意类型无需组件";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            // Across accounts the row is always Warn and the target name is left empty. For
            // example, with accounts 5 and 5 and a source name of X, the row is Sucessed and shows
            // X; with 5 and 6 it is Warn whatever the name.
            if (this.TarAccountId != SourceAccountId)
            {
                state = ECopyLocalStatus.Warn;
                message = "请选择组件或该创意类型无需组件";
            }
            else
            {
                JwTextBlock_Component_ComponentName.Text = SourceComponentName;
            }

            SetLocalState(Image_State_Component, state, message);
        }

        /// <summary>
        /// 检测
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Validation and value building are one step, so each call also runs GetValue's
            // cross-account material copies.
            return GetValue();
        }
        /// <summary>
        /// 设置信息
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(CustomCreativeList data)
        {
            // CreativeId must have a value, or reading Value throws; the data object is kept by
            // reference and later changed by GetValue.
            this.SourceIdeaId = (data.CreativeId.Value);
            this.sourceItem = data;
            // InitState runs first, on the calling thread, so it clears only earlier values.
            InitState();
            // The edit buttons stay hidden until SetTarAccount shows them.
            SetEditBtnState(false, true);
            IdeaStyle = data.ImageMode;
            // The four image styles hide Expander_Idea; video portrait and every other style leave
            // it as it is.
            switch (IdeaStyle)
            {
                case EMaterialType1.IMAGE_PROMOTION_FEED_SMALL:
                case EMaterialType1.IMAGE_PROMOTION_FEED_LANDSCAPE:
                case EMaterialType1.IMAGE_PROMOTION_FEED_GROUP:
                case EMaterialType1.IMAGE_PROMOTION_FEED_PORTRAIT:
                    Expander_Idea.Visibility = Visibility.Hidden;
                    break;
                case EMaterialType1.VIDEO_PROMOTION_FEED_PORTRAIT:
                    break;
                default:
                    break;
            }
            this.JwTextBlock_Source_IdeaTitle.Text = data.TitleMaterial.Title;

            // SourceAccountId and SourceComponentId must be set before this call for the lookup to
            // run; if nothing is found, SourceComponentName keeps its earlier value, and null
            // there makes SetState warn.
            if (this.SourceComponentId != null)
            {
                ReturnArray<AssetsInfo> source = Assets.List(this.SourceAccountId, new AssetsList() { Id = SourceComponentId });
                if (source.Datas != null && source.Datas.Length > 0)
                {
                    // One assignment fills both the displayed source component text and
                    // SourceComponentName.
                    SourceComponentName = (this.JwTextBlock_Source_Component.Text = source.Datas[0].ComponentName);
                }
            }

            // SetState later copies this title into the target title field.
            this.SourceIdeaTitle = data.TitleMaterial.Title;

        }

        /// <summary>
        /// 设置发布状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            // Shows the publish outcome as a label, colour and tooltip. Sucessed and Warn mark
            // IsPublish true and disable the checkbox, locking the row, and replace des with a
            // fixed message; Falied only turns the label red and keeps the caller's des.
            InvokeHelper.BeginInvoke(() =>
            {
                string text = string.Empty;
                SolidColorBrush scb = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        text = "成功";
                        scb = new SolidColorBrush(Colors.Green);
                        IsPublish = true;
                        des = "创意复制成功";
                        JwCheckBox_Idea.IsEnabled = false;
                        SetEditBtnState(false, true);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        text = "警告";
                        scb = new SolidColorBrush(Colors.Black);
                        des = "创意复制警告";
                        JwCheckBox_Idea.IsEnabled = false;
                        // Warn passes isSelect false, so the title and component buttons and icons
                        // collapse, whereas success only hides the buttons.
                        SetEditBtnState(false, false);
                        break;
                    case ECopyLocalStatus.Falied:
                        text = "失败";
                        scb = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        text = "";
                        break;
                }
                JwTextBlock_Publish_IdeaTitle.Foreground = scb;
                JwTextBlock_Publish_IdeaTitle.Text = text;
                // The state is stored in the label's Tag, the same way status icons store theirs.
                JwTextBlock_Publish_IdeaTitle.Tag = state;
                JwTextBlock_Publish_IdeaTitle.ToolTip = des;
            }, JwTextBlock_Publish_IdeaTitle);
        }
    }
}
