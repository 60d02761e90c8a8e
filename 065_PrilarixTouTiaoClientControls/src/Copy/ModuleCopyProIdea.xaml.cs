/*
 * Shows one source creative being copied to a target account and plan, lets the user edit its
 * titles and pick a component, and builds the creative to publish. SetValue loads the source
 * creative and clears the status area. ClickPublish (or SetTargetPlan) then stores the target plan
 * and, through a thread-pool item that posts back to the UI thread, fills the target title text
 * and the status icons. GetValue, reached through ResultFilter, reads the title icon's Tag to
 * decide success, applies the chosen component and, for a different target account, re-crops the
 * media into it. The editors and GetValue all change the same sourceItem object.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ImageFileInfo = global::QuaveNor.Toutiao.Model.ImageFileInfo;
using VideoFileInfo = global::QuaveNor.Toutiao.Model.VideoFileInfo;
using TitleMaterial = global::QuaveNor.Model.TitleMaterial;
using WordList = global::QuaveNor.Model.WordList;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    using QuaveNor.Toutiao;
    public partial class ModuleCopyProIdea : UserControlPopup, IResultFilter<CreativePro>
    {
        #region constructed method
        /// <summary>
        /// Expanded and Collapsed share one handler, and Checked and Unchecked both go to
        /// IsPublish_Changed, so that handler sees every toggle. IsPublishChecked starts as true
        /// without reading the checkbox.
        /// </summary>
        public ModuleCopyProIdea() : base()
        {
            InitializeComponent();
            CreativeWordIds = new List<long>();
            Result = new Models.Result<CreativePro>();
            Expander_Idea.Expanded += Expander_Idea_Expanded;
            Expander_Idea.Collapsed += Expander_Idea_Expanded;
            JwButton_Edit_Idea.Click += Edit_Idea;
            JwButton_Edit_Component.Click += Edit_Component;
            JwCheckBox_Idea.Unchecked+= IsPublish_Changed;
            JwCheckBox_Idea.Checked += IsPublish_Changed;
            IsPublishChecked = true;
        }
        /// <summary>
        /// 创意发布发生变化事件
        /// </summary>
        public event Action<bool, string> DownloadLinkChangedEvent;
        /// <summary>
        /// Copies the arguments into locals captured by the lambda, then queues the update on the
        /// image's dispatcher. Sucessed replaces any description with a fixed success text, while
        /// Warn and Falied keep the caller's text. None leaves Source unchanged but still makes the
        /// image visible. Tag keeps the status enum, which GetValue later converts back with ToInt
        /// to judge the title result.
        /// </summary>
        private void BeginSetStateImage(Image image,ECopyLocalStatus status,string description= "")
        {
            var stateControl = image;
            var state = status;
            var des= description;
            InvokeHelper.BeginInvoke(() => {
                Brush brush = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        des = "复制成功";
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
                stateControl.Tag = state;
                if (string.IsNullOrEmpty(des))
                {
                    stateControl.ToolTip = null;
                }
                stateControl.ToolTip = des;
            }, stateControl, priority: System.Windows.Threading.DispatcherPriority.Normal);
        }
        #endregion

        #region event

        /// <summary>
        /// 发布状态修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IsPublish_Changed(object sender, RoutedEventArgs e)
        {
            // Until a target account is set (id 0 or below), toggling the checkbox changes neither
            // IsPublishChecked nor any icon or button.
            if (TarAccountId <= 0) 
            {
                return;
            }
            var isCheck = JwCheckBox_Idea.IsChecked.GetValueOrDefault();
            IsPublishChecked = isCheck;
            // Hidden, unlike Collapsed, keeps the icons' layout space, so the row does not shift
            // when the checkbox is cleared.
            var state = Visibility.Visible;
            if (!isCheck) 
            {
                state = Visibility.Hidden;
            }
            Image_State_IdeaTitle.Visibility = state;
            Image_State_IdeaDownloadLink.Visibility = state;
            ChangedCheckedState(isCheck);
        }

        /// <summary>
        /// The three edit buttons are always shown or hidden together. SetValue and a successful or
        /// warned publish pass false; ClickPublish passes true; the checkbox passes its own state.
        /// </summary>
        private void ChangedCheckedState(bool isChecked) 
        {
            var visibility = isChecked ? Visibility.Visible : Visibility.Hidden;
            JwButton_Edit_Idea.Visibility = visibility;
            JwButton_Edit_IdeaDownloadLink.Visibility = visibility;
            JwButton_Edit_Component.Visibility = visibility;
        }

        /// <summary>
        /// 编辑组件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_Component(object sender, RoutedEventArgs e)
        {
            // Loads the target account's components through OperManager.GetByPage, which receives
            // the listing callback and 40. The filter keeps one component type and both enabled
            // and disabled status.
            var resultData = new List<ModelIdeaComponent>();
            var lstData = OperManager.GetByPage((page, pageSize) => {
                var filter = new AssetsList();
                filter.ComponentTypes = new string[] { "COMPONENT_TYPE_BYTE" };
                filter.Status = new string[] { "COMPONENT_STATUS_ENABLE", "COMPONENT_STATUS_DISABLED" };
                return Assets.List(TarAccountId, filter);
            },40);
            var customControl = new Prilarix.TouTiao.Client.Controls.Modules.ModuleIdeaComonent();
            foreach (var item in lstData.Datas)
            {
                // The null-conditional chains leave a field null when ComponentData or its image
                // list is missing. Only the first image id is kept.
                resultData.Add(new ModelIdeaComponent()
                {
                    ComponentId = item.ComponentId,
                    ComponentName = item.ComponentName,
                    ComponentImageId = item.ComponentData?.ImageInfo?.FirstOrDefault()?.Id,
                    Title = item.ComponentData?.Title,
                    ProductSellingPoints = item.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = item.ComponentData?.ButtonText,
                    EnablePersonalAction = item.ComponentData?.EnablePersonalAction
                });
            }

            customControl.AccountId = TarAccountId;
            customControl.SetValue(resultData);
            // On submit, the first selected entry, if there is one, becomes the shown component
            // name and TarComponentId, which GetValue later writes into the creative. The dialog's
            // result is returned unchanged.
            customControl.ClickSubmit += (buttonType, data) => 
            {
                var result = customControl.Result;
                if (result != null && result.Data.Count > 0)
                {
                    JwTextBlock_Component_ComponentName.Text = result.Data[0].ComponentName;
                    this.TarComponentId = result.Data[0].ComponentId;
                }
                return result;
            };
            // The return value is ignored because the submit handler has already stored the
            // choice.
            ShellWindow.PopupShowDialog("组件设置", customControl, Window.GetWindow(this));

        }
        /// <summary>
        /// 编辑创意标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_Idea(object sender, RoutedEventArgs e)
        {
            // sourceItem must already be set by SetValue. The editor is seeded with its titles and
            // their word ids, and the titles are replaced only when the dialog returns true.
            CustomIdeaTitle customControl = new CustomIdeaTitle();
            customControl.Width = 650;
            customControl.SetValue(sourceItem.TitleMaterials.Select(o => new TitleList() {
                title = o.Title,
                creativeWordIds = o.WordList?.Select(i => i.WordId.Value).ToList()
            }).ToList());
            // For example, if the editor returns 3 titles, the text shows the count 3 and
            // TitleMaterials is rebuilt with 3 entries, with each id list turned back into
            // WordList items.
            if (ShellWindow.PopupShowDialog("创意标题管理", customControl, Window.GetWindow(this)))
            {
                //回显标题数量
                var datas = customControl.Result.Data;
                JwTextBlock_Target_IdeaTitle.Text =  $"{datas.Count}条标题";
                sourceItem.TitleMaterials =  datas.Select(o => new TitleMaterial()
                {
                    Title = o.title,
                    WordList = o.creativeWordIds?.Select(i => new WordList()
                    {
                        WordId = i
                    }).ToList()
                }).ToList();
            }
        }

        private void Expander_Idea_Expanded(object sender, RoutedEventArgs e)
        {
        }
        #endregion


        #region property

        private System.Windows.Media.Imaging.BitmapImage _LocalStateBrush_IdeaVideo;
        /// <summary>
        /// 源创意
        /// </summary>
        public CreativePro sourceItem;
        public long SourceAccountId { get; set; }
        /// <summary>
        ///  源计划编号
        /// </summary>
        public long SourcePlanId { get; set; }
        /// <summary>
        /// 源创意编号
        /// </summary>
        public long SourceIdeaId { get; set; }
        /// <summary>
        /// 源创意名称
        /// </summary>
        public List<string> SourceIdeaTitle { get; set; }
        /// <summary>
        /// 源创意关联视频编号
        /// </summary>
        public string SourceVideoId { get; set; }
        /// <summary>
        /// 源创意关联组件编号
        /// </summary>
        public long? SourceComponentId { get; set; }
        /// <summary>
        /// 源创意关联组件名称
        /// </summary>
        public string SourceComponentName { get; set; }
        /// <summary>
        /// 源创意类型
        /// </summary>
        public EMaterialType1 IdeaStyle { get; set; }
        /// <summary>
        /// 目标账户编号
        /// </summary>
        public long TarAccountId { get; set; }
        /// <summary>
        /// 目标广告组编号
        /// </summary>
        public long TarGroupId { get; set; }
        /// <summary>
        /// 目标计划编号
        /// </summary>
        public long TarPlanId { get; set; }
        /// <summary>
        /// 目标创意编号
        /// </summary>
        public long TarIdeaId { get; set; }
        /// <summary>
        /// 图片素材ID1
        /// </summary>
        public string TarPic1Id { get; set; }
        /// <summary>
        /// 图片素材ID2
        /// </summary>
        public string TarPic2Id { get; set; }
        /// <summary>
        /// 图片素材ID3
        /// </summary>
        public string TarPic3Id { get; set; }
        /// <summary>
        /// Set only by the component dialog. When it is non-null, GetValue replaces the creative's
        /// component list with one entry holding this id.
        /// </summary>
        public long? TarComponentId { get; set; }
        public string TarComponentName { get; set; }
        /// <summary>
        /// 变化后的创意词ID
        /// </summary>
        public List<long> CreativeWordIds { get; set; }
        /// <summary>
        /// 创意是否被发布
        /// </summary>
        public bool IsPublish { get; set; }
        /// <summary>
        /// 发布复选框是否选中
        /// </summary>
        public bool IsPublishChecked { get; set; }
        /// <summary>
        /// 界面过滤后的结果值
        /// </summary>
        public Result<CreativePro> Result { get; private set; }

        #endregion

        #region function
        /// <summary>
        /// 获取控件值
        /// </summary>
        public Result<CreativePro> GetValue()
        {
            // When a target creative id already exists, this returns success with a default
            // (empty) creative, so no new creative is produced.
            if (TarIdeaId > 0)
            {
                return Result.Success(default(CreativePro));
            };
            var ideaTitleName = string.Empty;
            string erroMsg = string.Empty;
            // The check runs synchronously on the UI thread because it reads controls. The return
            // inside the lambda only leaves the lambda; erroMsg carries the failure out.
            InvokeHelper.Invoke(() =>
            {
                ideaTitleName = JwTextBlock_Target_IdeaTitle.Text.ReplaceSpecialChar();

                var titleResult = (ECopyLocalStatus)Image_State_IdeaTitle.Tag.ToInt();
                // Only a Sucessed or Warn title status passes. Any other status fails with the
                // target title text in brackets followed by the icon's tooltip.
                if (titleResult != ECopyLocalStatus.Sucessed && titleResult != ECopyLocalStatus.Warn)
                {
                    erroMsg = $"[{ideaTitleName}]:" + Image_State_IdeaTitle.ToolTip?.ToString();
                    return;
                }
            }, JwTextBlock_Target_IdeaTitle);

            if (!string.IsNullOrEmpty(erroMsg))
            {
                return Result.Fail(erroMsg);
            }

            // The component chosen in the dialog overrides whatever components the source creative
            // had.
            if (this.TarComponentId != null)
            {
                sourceItem.ComponentMaterials = new ComponentMaterials[] {
                    new ComponentMaterials()
                    {
                       ComponentId = this.TarComponentId
                    }
                };
            }

            // Media ids belong to an account, so copying across accounts re-crops each item into
            // the target account. Within the same account the materials are returned untouched.
            if (this.TarAccountId != this.SourceAccountId)
            {
                if (sourceItem.ImageMaterials != null && sourceItem.ImageMaterials.Count > 0)
                {
                    foreach (var item in sourceItem.ImageMaterials)
                    {
                        // The first image is always re-cropped. Atlas mode also re-crops the
                        // second and third images, so these items must hold at least three image
                        // infos.
                        item.ImageInfos[0].ImageId = MaterialStyleHelper.SmartCropImage(this.SourceAccountId, TarAccountId, item.ImageInfos[0].ImageId);
                        if (item.ImageMode == QuaveNor.EMaterialType1.IMAGE_MODE_ATLAS)
                        {
                            item.ImageInfos[1].ImageId = MaterialStyleHelper.SmartCropImage(this.SourceAccountId, TarAccountId, item.ImageInfos[1].ImageId);
                            item.ImageInfos[2].ImageId = MaterialStyleHelper.SmartCropImage(this.SourceAccountId, TarAccountId, item.ImageInfos[2].ImageId);
                        }
                    }
                }
                else if (sourceItem.VideoMaterials != null && sourceItem.VideoMaterials.Count > 0) 
                {
                    foreach (var item in sourceItem.VideoMaterials)
                    {
                        var croppedVideo = MaterialStyleHelper.SmartCropVideoNew(this.SourceAccountId, TarAccountId, item.VideoInfo.VideoId);
                        // A null or empty cropped video id fails the whole result. Items rewritten
                        // in earlier passes stay rewritten on sourceItem.
                        if (string.IsNullOrEmpty(croppedVideo?.VideoId))
                        {
                            return Result.Fail("视频素材复制失败");
                        }
                        item.VideoInfo.VideoId = croppedVideo.VideoId;
                        item.ImageInfo.ImageId = MaterialStyleHelper.SmartCropImage(this.SourceAccountId, TarAccountId, item.ImageInfo.ImageId);
                    }
                }
            }
            return Result.Success(sourceItem);
        }

        /// <summary>
        /// 点击发布创意
        /// </summary>
        /// <param name="plainId"></param>
        // ModuleCopyPlan.SetIdeaPlan's name for the same step.
        internal void SetTargetPlan(long planId) => ClickPublish(planId);

        /// <summary>
        /// Shows the edit buttons and stores the plan id, then queues a thread-pool item named
        /// CopyManager.PublishIdeaTitle. That item only posts ChangeToIdeaTitleUIState back to the
        /// UI thread, with the current TarIdeaId and null video and cover image.
        /// </summary>
        internal void ClickPublish(long plainId) 
        {
            ChangedCheckedState(true);
            this.TarPlanId = plainId;
            ThreadPoolHelper.Work(() => {
                VideoFileInfo tarVideoInfo = null;
                ImageFileInfo sourceVideoFaceImage = null;
                InvokeHelper.BeginInvoke(() => {
                    ChangeToIdeaTitleUIState(TarIdeaId, tarVideoInfo, sourceVideoFaceImage);
                }, this);
            }, "CopyManager.PublishIdeaTitle");
        }

        /// <summary>
        /// The title status is Warn, with a tooltip, when a target creative id already exists;
        /// otherwise it is Sucessed. The target title text is copied from the source title text.
        /// </summary>
        private void ChangeToIdeaTitleUIState(long ideaId,VideoFileInfo videoInfo,ImageFileInfo faceImage) 
        {
            var publishState = ECopyLocalStatus.None;
            var publishStateTip = string.Empty;
            if (ideaId > 0)
            {
                publishState = ECopyLocalStatus.Warn;
                publishStateTip = "同计划编号";
            }
            else
            {
                publishState = ECopyLocalStatus.Sucessed;
            }
            JwTextBlock_Target_IdeaTitle.Text = JwTextBlock_Source_IdeaTitle.Text;
            BeginSetStateImage(Image_State_IdeaTitle, publishState, publishStateTip);
            publishState = ECopyLocalStatus.None;
            publishStateTip = string.Empty;
            // The component status is Warn when there is no source component name. A different
            // target account always forces Warn as well and leaves the target component text
            // blank. For example, with source account 100, target 200 and component name A, the
            // result is Warn; with target 100 it is Sucessed and A is shown.
            if (this.SourceComponentName == null)
            {
                publishState = ECopyLocalStatus.Warn;
                publishStateTip = "现无组件，不可复制";
            }
            else
            {
                publishState = ECopyLocalStatus.Sucessed;
            }
            if (this.TarAccountId != this.SourceAccountId)
            {
                publishState = ECopyLocalStatus.Warn;
                publishStateTip = "现无组件，不可复制";
            }
            else 
            {
                this.JwTextBlock_Component_ComponentName.Text = this.SourceComponentName;
            }
            BeginSetStateImage(this.Image_State_Component, publishState, publishStateTip);
        }

        /// <summary>
        /// 界面过滤接口
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The dialog's filter therefore yields exactly what GetValue builds.
            return GetValue();
        }

        /// <summary>
        /// 设置控件初始值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(CreativePro data)
        {
            // Clears the status area first, then hides the edit buttons until ClickPublish runs.
            // The title text shows the count, for example 5 titles gives the number 5, and the Tag
            // holds the title list itself.
            ClearIdeaTitleState();
            this.SourceIdeaId = data.CreativeId.ToLong();
            sourceItem = data;
            ChangedCheckedState(false);
            //其它源创意信息
            this.IdeaStyle = data.ImageMode;
            JwTextBlock_Source_IdeaTitle.Text = data.TitleMaterials.Count + "条标题";
            JwTextBlock_Source_IdeaTitle.Tag = data.TitleMaterials;
            // SourceAccountId and SourceComponentId must be assigned before this call. The lookup
            // is a synchronous Assets.List call. If nothing matches, SourceComponentName keeps its
            // previous value, which ChangeToIdeaTitleUIState later checks.
            if (this.SourceComponentId != null)
            {
                var getComponent = Assets.List(this.SourceAccountId, new AssetsList()
                {
                    Id = SourceComponentId
                });
                if (getComponent.Datas != null && getComponent.Datas.Length > 0)
                {
                    this.SourceComponentName = JwTextBlock_Source_Component.Text = getComponent.Datas[0].ComponentName;
                }
            }
        }
        /// <summary>
        /// Hides the three status icons and blanks their texts. The icons' Tag values are left as
        /// they were.
        /// </summary>
        private void ClearIdeaTitleState()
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
        /// 设置控件复制状态
        /// </summary>
        /// <param name="state"></param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                var icoName = string.Empty;
                Brush colorBrush = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        icoName = "TargetAnimation_Finish";
                        colorBrush = new SolidColorBrush(Colors.Green);
                        this.IsPublish = true;
                        des = "发布成功";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        ChangedCheckedState(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        icoName = "Warn";
                        colorBrush = new SolidColorBrush(Colors.Black);
                        des = "总标题超过最大限制，可能导致错误";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        ChangedCheckedState(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        icoName = "TargetAnimation_Erro";
                        colorBrush = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        icoName = "";
                        break;
                }
                this.JwTextBlock_Publish_IdeaTitle.Foreground = colorBrush;
                this.JwTextBlock_Publish_IdeaTitle.Text = icoName;
                this.JwTextBlock_Publish_IdeaTitle.Tag = state;
                this.JwTextBlock_Publish_IdeaTitle.ToolTip = des;
            }, JwTextBlock_Publish_IdeaTitle);
        }
        #endregion
    }
}
