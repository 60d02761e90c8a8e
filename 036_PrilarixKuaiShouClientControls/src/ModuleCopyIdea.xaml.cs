/*
 * Lets the user copy one Kuaishou creative from a source account into a target ad group, showing
 * the source values beside editable target values and status icons. SetValue(IdeaEdit) must run
 * first: it stores the source creative, fills the source column and looks up the source
 * landing-page name, then on a pool thread clears the target column and records the video id.
 * SetValue(groupId), or SetTarget, then checks the target account on a worker thread for a
 * creative and a landing page with the same names, and shows the outcome in status images whose
 * Tag holds an ECopyLocalStatus. ResultFilter/GetValue reads those tags and the edited fields,
 * finds the local video and cover files, and builds the IdeaEdit to publish, while SetPublisState
 * shows the publish outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Prilarix.Control;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.KuaiShou.Bll;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Image = System.Windows.Controls.Image;
// The target account's landing-page look-ups (KuaiShouDataHelper).
using BGroupLinkUrl = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleCopyIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyIdea : UserControlPopup, IResultFilter<IdeaEdit>
    {
        #region IdeaCopy

        /// <summary>
        /// 是否已发布
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// 是否选择创意对象
        /// </summary>
        public bool IsPublishChecked { get; set; }

        /// <summary>
        /// 来源创意数据
        /// </summary>
        private IdeaEdit result;

        public ModuleCopyIdea()
        {
            // Result exists from construction, so every GetValue path can return through its
            // Success or Fail.
            this.Result = new Result<IdeaEdit>();
            InitializeComponent();
            //  控件事件绑定

            this.Expander_Idea.Expanded += (a, b) =>
            {
                this.ExpandedOrCollapsed();
            };
            this.Expander_Idea.Collapsed += (a, b) =>
            {
                this.ExpandedOrCollapsed();
            };

            this.JwButton_Edit_Idea.Click += (a, b) =>
            {
                // The title is edited in a popup, and the text block changes only when the dialog
                // returns true.
                var window = new ModuleName();
                window.SetValue(this.JwTextBlock_Target_IdeaTitle.Text);
                if (ShellWindow.PopupShowDialog("修改创意名称", window, Window.GetWindow(this)))
                {
                    this.JwTextBlock_Target_IdeaTitle.Text  = window.Result.Data;
                }
            };

            this.JwButton_Edit_Site.Click += (a, b) =>
            {

                // The landing-page picker opens only when the source creative had a landing page;
                // SetValue(IdeaEdit) fills targetSiteName only for a positive SiteId.
                if(!string.IsNullOrEmpty(this.targetSiteName))
                {
                    // The picker lists pages of the target account. The chosen Id goes into the
                    // Tag, which GetValue later reads as TarSiteId.
                    var window = new ModuleLandingPage(this.TarAccountId);
                    if (ShellWindow.PopupShowDialog("选择落地页", window, Window.GetWindow(this)))
                    {
                        if (null == window.Result.Data)
                        {
                            return;
                        }
                        this.JwTextBlock_Target_Site.Text = window.Result.Data.Name;
                        this.JwTextBlock_Target_Site.Tag = window.Result.Data.Id;
                    }
                }


            };
            this.JwButton_Edit_TrackUrl.Click += (a, b) =>
            {
                var window = new ModuleGroupLinkUrl();
                window.SetTipName("监测地址", 1024, true);
                window.SetValue(new MGroupLinkUrl { Url = this.JwTextBlock_Target_TrackUrl.Text });
                if (ShellWindow.PopupShowDialog("修改监测地址", window, Window.GetWindow(this)))
                {
                    var mGroupLinkUrl = window.Result.Data;
                    this.JwTextBlock_Target_TrackUrl.Text = mGroupLinkUrl.Url;
                    // When the dialog asks for the URL to apply to all, it is also passed to
                    // ModuleCopy.ActionLinkUrl, not just shown here.
                    if (mGroupLinkUrl.IsToAll)
                    {
                        ModuleCopy.ActionLinkUrl(mGroupLinkUrl.Url);
                    }
                }
            };
            // Both checkbox events go to one handler, which reads IsChecked again rather than
            // trusting which event fired.
            this.JwCheckBox_Idea.Unchecked += this.Publish_Changed;
            this.JwCheckBox_Idea.Checked += this.Publish_Changed;
            this.IsPublishChecked = true;

        }

        private void Publish_Changed(object sender, RoutedEventArgs e)
        {
            // A null IsChecked (indeterminate) counts as unchecked.
            var isChecked = this.JwCheckBox_Idea.IsChecked.GetValueOrDefault();
            this.IsPublishChecked = isChecked;
            var visibility = Visibility.Visible;
            if (!isChecked)
            {
                visibility = Visibility.Collapsed;
            }
            // Unticking hides the title status image and the edit button together, so a creative
            // that is not chosen shows no copy state.
            this.Image_State_IdeaTitle.Visibility = visibility;
            this.SetModifyButton(isChecked);
        }

        /// <summary>
        ///  展开收缩变化
        /// </summary>
        private void ExpandedOrCollapsed()
        {
            if (this.Expander_Idea.IsExpanded)
            {
                this.StackPanel_Child.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Child.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        ///  素材来源账户
        /// </summary>
        public long SourceAccountId { get; set; }

        /// <summary>
        /// 广告计划ID
        /// </summary>
        public long SourcePlanId { get; set; }

        /// <summary>
        /// 来源创意视频Id 
        /// </summary>
        public long SourceIdeaId { get; set; }

        /// <summary>
        /// 来源创意名称
        /// </summary>
        public string SourceIdeaName { get; set; }

        /// <summary>
        /// 来源视频名称
        /// </summary>
        public string SourceVideoName { get; set; }


        /// <summary>
        /// 来源视频Id 
        /// </summary>
        public string SourceVideoId { get; set; }

        /// <summary>
        /// 创意本地文件路径
        /// </summary>
        public string SourceVideoPath { get; set; }

        /// <summary>
        /// 创意本地图片文件
        /// </summary>
        public string SourceImagePath { get; set; }

        /// <summary>
        /// 来源创意落地页名称
        /// </summary>
        private string targetSiteName { get; set; }

        /// <summary>
        /// 来源监控地址
        /// </summary>
        private string targetTrackUrl { get; set; }

        /// <summary>
        /// 来源创意素材类型
        /// </summary>
        public EIdeaMaterialType IdeaStyle { get; set; }

        /// <summary>
        /// 目标账户Id
        /// </summary>
        public long TarAccountId { get; set; }

        /// <summary>
        /// 目标广告组 id
        /// </summary>
        public long TarGroupId { get; set; }

        /// <summary>
        /// 目标广告计划Id
        /// </summary>
        public long TarPlanId { get; set; }

        /// <summary>
        /// 目标创意Id
        /// </summary>
        public long TarIdeaId { get; set; }

        /// <summary>
        /// 目标创意视频名称
        /// </summary>
        public string TarVideoName { get; set; }


        /// <summary>
        /// 目标创意视频id
        /// </summary>
        public string TarVideoId { get; set; }


        /// <summary>
        /// 创意图片Token
        /// </summary>
        public string TarPicToken { get; set; }


        /// <summary>
        /// 目标创意落地页Id
        /// </summary>
        public long? TarSiteId { get; set; }

        /// <summary>
        /// 目标创意监控地址
        /// </summary>
        public string TarTrackUrl { get; set; }


          #endregion 取出参数
        #region 参数编辑触发

        #region IResultFilter
        /// <summary>
        /// 按需求取出源对象中的值，返回满足要求的对象实例
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The override only forwards to GetValue, so both entry points give the same Result.
            return this.GetValue();
        }
        /// <summary>
        /// 当前对象
        /// </summary>
        public Result<IdeaEdit> Result { get; private set; }


        #endregion

        #region 取出参数

        /// <summary>
        /// 取出参数
        /// </summary>
        /// <returns></returns>
        public Result<IdeaEdit> GetValue()
        {
            #region IdeaId and IdeaName


            // A positive TarIdeaId means a creative with this name already exists in the target
            // group, found in SetValue(groupId). Success with no data is returned, so there is
            // nothing to create.
            if (this.TarIdeaId > 0)
            {
                return this.Result.Success(null);
            }

            var ideaName = string.Empty;
            var erroMsg = string.Empty;
            // All control reads happen inside this call on the control's thread. The checks after
            // it rely on ideaName and erroMsg having been set inside it.
            InvokeHelper.Invoke(this.JwTextBlock_Target_IdeaTitle, () =>
            {
                 ideaName = Prilarix.QianChuan.Client.Common.StringHelper.ReplaceSpecialChar(this.JwTextBlock_Target_IdeaTitle.Text);

                 // The Tag was set by SetState_Inner. Only Sucessed or Warn let the copy go on,
                 // and the image's ToolTip supplies the reason in the error text.
                 var ideaState = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_IdeaTitle.Tag);
                if (ideaState != ECopyLocalStatus.Sucessed && ideaState != ECopyLocalStatus.Warn)
                {
                    erroMsg = $"创意:{ideaName}不能复制到此账户，{this.Image_State_IdeaTitle.ToolTip?.ToString()}";
                    return;
                }

                // With no source landing page, the site state is not checked and TarSiteId keeps
                // its current value. SetTargetState marks the site Falied in that case, but the
                // mark is ignored here.
                if (string.IsNullOrEmpty(this.targetSiteName))
                {
                }
                else
                {
                    // The same Sucessed/Warn rule applies to the landing-page image.
                    ideaState = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_Site.Tag);
                    if (ideaState != ECopyLocalStatus.Sucessed && ideaState != ECopyLocalStatus.Warn)
                    {
                        erroMsg = $"创意:{ideaName}不能复制到此账户，{this.Image_State_Site.ToolTip?.ToString()}";
                        return;
                    }

                    this.TarSiteId = Prilarix.Common.MyConvert.ToLong(this.JwTextBlock_Target_Site.Tag);
                }

                this.TarTrackUrl = this.JwTextBlock_Target_TrackUrl.Text;
            }, "", 0);
            // A non-empty message stops the copy before any file look-up.
            if (!string.IsNullOrEmpty(erroMsg))
            {
                return this.Result.Fail(erroMsg);
            }

            // The overlay background token wins when present. For example, an empty
            // OverlayBgImageToken and an ImageToken "t1" give "t1".
            var imageToken = string.IsNullOrEmpty(this.result.OverlayBgImageToken)
                ? this.result.ImageToken : this.result.OverlayBgImageToken;

            // SourceVideoId is set on the pool thread started by SetValue(IdeaEdit). Until then it
            // is empty, and this whole file look-up, including the cover, is skipped.
            if (!string.IsNullOrEmpty(this.SourceVideoId))
            {
                // Local video files are tried first, and the SDK video list is used only when none
                // is found.
                var localLiv = BIdea.GetVideoFileItems(this.SourceAccountId, new List<string> { this.SourceVideoId });

                if (localLiv.Count > 0)
                {
                    this.SourceVideoPath = localLiv[0].VideoFullFile;
                    // The name is kept only when it differs from the id, so a video named after
                    // its id keeps its earlier SourceVideoName.
                    if (!this.SourceVideoId.Equals(localLiv[0].VideoName))
                    {
                        this.SourceVideoName = localLiv[0].VideoName;
                    }
                }
                else
                {
                    var r = SDK.Feed.Kuaishou.Video.VideoList(this.SourceAccountId, new List<string> { this.SourceVideoId });
                    if (r.Status == SDK.EStatus.Sucessed)
                    {
                        this.SourceVideoPath = r.Datas[0].FullFile;
                        // Here a name equal to the id becomes null, not left unchanged.
                        this.SourceVideoName = r.Datas[0].Id.Equals(r.Datas[0].Name) ? null : r.Datas[0].Name;
                    }
                }

                // The cover is looked up by the token chosen above. When no local cover is found,
                // the token is cleared, so the copy carries no ImageToken.
                var localList = BIdea.GetCoverFileItems(this.SourceAccountId, new List<string> { imageToken });

                if (localList.Count > 0)
                {
                    this.SourceImagePath = localList[0].CoverFullFile;
                }
                 else
                {
                    imageToken = null;
                }
            }

            // Ids and the track URL come from the target side. Video and image files are credited
            // to the source account. Other creative fields are copied as they are from the stored
            // source.
            var copyData = new IdeaEdit
            {
                GroupId = this.TarGroupId,
                IdeaId = this.TarIdeaId,
                PlanId = this.TarPlanId,
                AccountId = this.TarAccountId,
                ActionbarClickUrl = result.ActionbarClickUrl,
                ActionBarText = result.ActionBarText,
                AdPhotoPlayedT3sUrl = result.AdPhotoPlayedT3sUrl,
                ClickTrackUrl = this.TarTrackUrl,
                CreativeCategory = result.CreativeCategory,
                CreativeMaterialType = result.CreativeMaterialType,
                CreativeTag = result.CreativeTag,
                Description = result.Description,
                ExposeTag = result.ExposeTag,
                IdeaName = ideaName,
                ImageToken = imageToken,
                ImpressionUrl = result.ImpressionUrl,
                PhotoId = result.PhotoId,
                NewExposeTag = result.NewExposeTag,
                OverlayType = result.OverlayType,

                PutStatus = result.PutStatus == EPutStatus.Repaired ? result.PutStatus : null,
                SiteId = this.TarSiteId,
                StickerTitle = result.StickerTitle,

                VideoAccountId = this.SourceAccountId,
                VideoPath = this.SourceVideoPath,
                VideoName = this.SourceVideoName,

                ImageAccountId = this.SourceAccountId,
                ImagePath = this.SourceImagePath,

            };
            return this.Result.Success(copyData);
            #endregion
        }

        #endregion

        #region 设置参数

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(IdeaEdit data)
        {
            // The stored creative is what GetValue reads later, so this overload must run before
            // GetValue.
            this.result = data;
            this.SetModifyButton(false);


            // A SiteId that is null or 0 converts to 0 and hides the landing-page row.
            var siteId = Prilarix.Common.MyConvert.ToLong(this.result.SiteId);
            if (siteId > 0)
            {
                targetSiteName = BGroupLinkUrl.GetLinkUrl(this.SourceAccountId, siteId);
                this.JwTextBlock_Source_Site.Text = targetSiteName;
            }
            else
            {
                this.DockPanel_Site.Visibility = Visibility.Collapsed;
            }

            this.targetTrackUrl = this.result.ClickTrackUrl;
            this.JwTextBlock_Source_TrackUrl.Text = this.targetTrackUrl;
            this.JwTextBlock_Source_IdeaTitle.Text = data.IdeaName;
            this.SourceIdeaName = data.IdeaName;

            // Clearing the target column is sent to the UI thread, while the video id is assigned
            // on the pool thread.
            Prilarix.Common.ThreadHelper.Pool(() =>
       {
           InvokeHelper.Invoke(this, () => { this.Init_UIState(); }, "", 0);
           this.SourceVideoId = data.PhotoId;
       }, "初始化当前复制视频");
        }

        private void SetModifyButton(bool  val)
        {
            // The edit button is the only control this toggles.
            var vi = val ? Visibility.Visible : Visibility.Collapsed;
            this.JwButton_Edit_Idea.Visibility = vi;
        }
        #endregion


        #endregion

        #region 设置状态与参数

        /// <summary>
        /// Hides both status images and empties the target and publish texts, so stale values from
        /// an earlier target are not shown.
        /// </summary>
        private void Init_UIState()
        {
            this.Image_State_IdeaTitle.Visibility = Visibility.Collapsed;
            this.JwTextBlock_Publish_IdeaTitle.Text = string.Empty;
            this.JwTextBlock_Target_IdeaTitle.Text = string.Empty;
            this.Image_State_Site.Visibility = Visibility.Collapsed;
            this.JwTextBlock_Target_Site.Text = string.Empty;
            this.JwTextBlock_Target_TrackUrl.Text = string.Empty;
        }


            /// <summary>
            /// 设置来源创意视频数据状态  
            /// </summary>
            /// <param name="groupId">目标广告组Id</param>
            internal void SetValue(long groupId)
        {

            // The edit button shows again once a target group is chosen.
            this.SetModifyButton(true);

            this.TarGroupId = groupId;

            ThreadPoolHelper.Work(() =>
             {
                 // The look-up is by creative name within the target account and group.
                 // TarAccountId must be set, and SourceIdeaName must come from SetValue(IdeaEdit),
                 // before this runs.
                 this.TarIdeaId = KuaiShouClient.Data.KuaiShouDataHelper.GetIdeaIdByName(this.TarAccountId,this.TarGroupId,this.SourceIdeaName);
                 var tarSiteId = 0L;
                 // With no source landing page, tarSiteId stays 0.
                 if (!string.IsNullOrEmpty(this.targetSiteName))
                 {
                     tarSiteId = BGroupLinkUrl.GetLinkUrlId(this.TarAccountId,this.targetSiteName);
                 }
                 // The results are posted back to the UI thread, because SetTargetState writes to
                 // controls.
                 InvokeHelper.BeginInvoke(this, () =>
                 {
                     this.SetTargetState(this.TarIdeaId, tarSiteId);
                 }, "");
             }, "验证状态");
        }

        // ModuleCopyGroup's name for SetValue(groupId).
        internal void SetTarget(long groupId) => SetValue(groupId);

        /// <summary>
        /// 设置目标账户创意与落地页状态
        /// </summary>
        /// <param name="ideaId">已存在创意ID</param>
        /// <param name="siteId">目标落地页ID</param>
        private void SetTargetState(long ideaId, long siteId)
        {
            var state = ECopyLocalStatus.None;
            var des = string.Empty;
            // An existing creative is a warning, not a failure, so GetValue still accepts it and
            // then returns early on TarIdeaId.
            if (ideaId > 0)
            {
                state = ECopyLocalStatus.Warn;
                des = "创意已存在";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }

            // The target title starts as the source name.
            this.JwTextBlock_Target_IdeaTitle.Text = this.SourceIdeaName;
            this.SetState(this.Image_State_IdeaTitle, state, des);

            des = string.Empty;
            // The landing page is matched by name. A miss, or an empty source landing page, marks
            // the site Falied, and the message names the missing page.
            if (siteId > 0)
            {
                this.JwTextBlock_Target_Site.Text = this.targetSiteName;
                this.JwTextBlock_Target_Site.Tag = siteId;
            }
            else
            {
                this.JwTextBlock_Target_Site.Text = "";
                state = ECopyLocalStatus.Falied;
                des = "目标账户中没有落地页：" + this.targetSiteName;
            }

            this.SetState(this.Image_State_Site, state, des);
            // The track URL copies the source value and can be edited afterwards.
            this.JwTextBlock_Target_TrackUrl.Text = this.targetTrackUrl;
        }

        /// <summary>
        /// 账户广告组创意名称状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            // Runs without waiting, on the publish text block's thread.
            InvokeHelper.BeginInvoke(this.JwTextBlock_Publish_IdeaTitle, () =>
            {
                var txt = string.Empty;
                SolidColorBrush color = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    // Sucessed and Warn both set IsPublish, lock the checkbox and hide the edit
                    // button, and their fixed tooltips replace des.
                    case ECopyLocalStatus.Sucessed:
                        txt = "成功发布";
                        color = new SolidColorBrush(Colors.Green);
                        this.IsPublish = true;
                        des = "已成功发布";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        this.SetModifyButton(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        txt = "提示发布";
                        color = new SolidColorBrush(Colors.Black);
                        des = "已发布，但有警告";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        this.SetModifyButton(false);
                        break;
                    // A failed publish shows red text, keeps the given des and leaves the checkbox
                    // usable.
                    case ECopyLocalStatus.Falied:
                        txt = "不可取消";
                        color = new SolidColorBrush(Colors.Red);

                        break;
                    default:
                        txt = "";
                        break;
                }

                this.JwTextBlock_Publish_IdeaTitle.Foreground = color;
                this.JwTextBlock_Publish_IdeaTitle.Text = txt;
                // The state is kept in the Tag next to the text shown.
                this.JwTextBlock_Publish_IdeaTitle.Tag = state;
                this.JwTextBlock_Publish_IdeaTitle.ToolTip = des;
            }, "");
        }

        /// <summary>
        /// 设置账户创意名称状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        private void SetState(Image a, ECopyLocalStatus state, string des = "")
        {
            // Posts to the image's thread, so callers on any thread can use it.
            InvokeHelper.BeginInvoke(a, () =>
             {
                 this.SetState_Inner(a, state, des);
             }, "");
        }
        /// <summary>
        /// 设置账户创意名称状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        private void SetState_Inner(Image a, ECopyLocalStatus state, string des = "")
        {

            SolidColorBrush color = new SolidColorBrush(Colors.Black);
            switch (state)
            {
                // Success always clears the tooltip, even when des was given.
                case ECopyLocalStatus.Sucessed:
                    des = "";
                    a.Source = ModuleCopy.ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    a.Source = ModuleCopy.ImageWarnBrush;
                    break;
                case ECopyLocalStatus.Falied:
                    a.Source = ModuleCopy.ImageErroBrush;
                    break;
                // Other states leave the current image source unchanged, but the image is still
                // shown and tagged.
                default:
                    break;
            }



            a.Visibility = Visibility.Visible;
            // GetValue reads this Tag to decide whether the copy may go ahead.
            a.Tag = state;
            // An empty des removes any earlier tooltip, not just leaving it in place.
            if (string.IsNullOrEmpty(des))
            {
                a.ToolTip = null;
            }
            else
            {
                a.ToolTip = des;
            }
        }
        #endregion

    }
}
