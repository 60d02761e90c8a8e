/*
 * A popup control for copying one program creative from a source account into a target ad group,
 * showing the source values, the values proposed for the target and the publish outcome side by
 * side. SetValue loads the source creative, and SetTarget/PrepareIdeaData then look up on a worker
 * thread whether the creative name and landing page already exist in the target. The result
 * marshals back to ResultData, which stamps each state image with an ECopyLocalStatus in its Tag.
 * GetValue later reads those tags, re-resolves the photo files against the source account and
 * builds the ProgramIdeaEdit to create. SetPublisState reports the final publish outcome.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.KuaiShou.Bll;
// The Kuaishou video file, and the copy's apply-to-all of a click-track link (ModuleCopy).
using VideoFileInfo = QuaveNor.Kuaishou.Model.VideoFileInfo;
using PLinkUrl = Prilarix.KuaiShou.Client.Controls.ModuleCopy;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Prilarix.KuaiShou.Client.Controls
{
  public partial class ModuleCopyAdvProgramIdea : UserControlPopup, IResultFilter<ProgramIdeaEdit>
  {
    /// <summary>
    /// Source creative passed to SetValue; GetValue changes its photos in place and copies its
    /// other settings into the result, so SetValue must run before GetValue.
    /// </summary>
    private ProgramIdeaEdit _InnorIdea;

    public bool IsPublish { get; set; }

    public bool IsPublishChecked { get; set; }

    /// <summary>
    /// Each of the paired Expanded/Collapsed and Checked/Unchecked events goes to one handler that
    /// re-reads the current state, so either transition gives the same result.
    /// </summary>
    public ModuleCopyAdvProgramIdea()
    {
      this.InitializeComponent();
      this.Expander_Idea.Expanded += new RoutedEventHandler(this.Expander_Advs_Expanded);
      this.Expander_Idea.Collapsed += new RoutedEventHandler(this.Expander_Advs_Expanded);
      this.JwButton_Edit_Idea.Click += new RoutedEventHandler(this.JwButton_Edit_Idea_Click);
      this.JwButton_Edit_Site.Click += new RoutedEventHandler(this.JwButton_Edit_Site_Click);
      this.JwButton_Edit_TrackUrl.Click += new RoutedEventHandler(this.JwButton_Edit_TrackUrl_Click);
      this.JwCheckBox_Idea.Unchecked += new RoutedEventHandler(this.JwCheckBox_Unchecked);
      this.JwCheckBox_Idea.Checked += new RoutedEventHandler(this.JwCheckBox_Unchecked);
      // Publishing is opted in until the user unticks the checkbox.
      this.IsPublishChecked = true;
    }

    /// <summary>
    /// A null IsChecked counts as unticked, which also hides the status image and the edit button.
    /// </summary>
    private void JwCheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
      bool isChecked = this.JwCheckBox_Idea.IsChecked.GetValueOrDefault();
      this.IsPublishChecked = isChecked;
      this.Image_State_IdeaTitle.Visibility = isChecked ? Visibility.Visible : Visibility.Hidden;
      this.SetEditVisibility(isChecked);
    }

    /// <summary>
    /// The dialog opens with the current target title; cancelling leaves it unchanged.
    /// </summary>
    private void JwButton_Edit_Idea_Click(object sender, RoutedEventArgs e)
    {
      ModuleName data = new ModuleName();
      data.SetValue(this.JwTextBlock_Target_IdeaTitle.Text);
      if (!ShellWindow.PopupShowDialog("程序名称", (UserControlPopup) data, Window.GetWindow((DependencyObject) this)))
        return;
      this.JwTextBlock_Target_IdeaTitle.Text = data.Result.Data;
    }

    /// <summary>
    /// Only a source creative with a landing page can pick a target one. The name goes to Text for
    /// display and the id to Tag, which GetValue reads back as TarSiteId.
    /// </summary>
    private void JwButton_Edit_Site_Click(object sender, RoutedEventArgs e)
    {
      if (string.IsNullOrEmpty(this.SourceActivity))
        return;
      ModuleLandingPage data = new ModuleLandingPage(this.TarAccountId);
      if (!ShellWindow.PopupShowDialog("落地页", (UserControlPopup) data, Window.GetWindow((DependencyObject) this)) || data.Result.Data == null)
        return;
      this.JwTextBlock_Target_Site.Text = data.Result.Data.Name;
      this.JwTextBlock_Target_Site.Tag = (object) data.Result.Data.Id;
    }

    /// <summary>
    /// The track link editor starts from the current target link; when the user asks to apply it to
    /// all, the link is also handed to ModuleCopy.AddLinkUrl.
    /// </summary>
    private void JwButton_Edit_TrackUrl_Click(object sender, RoutedEventArgs e)
    {
      ModuleGroupLinkUrl data = new ModuleGroupLinkUrl();
      data.SetTipName("落地页", 1024, true);
      data.SetValue(new MGroupLinkUrl()
      {
        Url = this.JwTextBlock_Target_TrackUrl.Text
      });
      if (!ShellWindow.PopupShowDialog("程序链接", (UserControlPopup) data, Window.GetWindow((DependencyObject) this)))
        return;
      MGroupLinkUrl result = data.Result.Data;
      this.JwTextBlock_Target_TrackUrl.Text = result.Url;
      if (!result.IsToAll)
        return;
      PLinkUrl.AddLinkUrl(result.Url);
    }

    /// <summary>
    /// The child panel is shown only while the expander is collapsed.
    /// </summary>
    private void Expander_Advs_Expanded(object sender, RoutedEventArgs e)
    {
      this.StackPanel_Child.Visibility = this.Expander_Idea.IsExpanded ? Visibility.Collapsed : Visibility.Visible;
    }

    public GroupEdit SourceGroup { get; set; }

    public long SourceAccountId { get; set; }

    public long SourceIdeaId { get; set; }

    public string SourceIdeaName { get; set; }

    private string SourceActivity { get; set; }

    private string SourceTrackUrl { get; set; }

    public long TarAccountId { get; set; }

    public long TarGroupId { get; set; }

    public long TarPlanId { get; set; }

    public long TarIdeaId { get; set; }

    public string TarVideoId { get; set; }

    public List<PhotoList> TarPhotoList { get; set; }

    public long? TarSiteId { get; set; }

    public string TarTrackUrl { get; set; }

    public Result<ProgramIdeaEdit> Result { get; private set; } = new Result<ProgramIdeaEdit>();

    /// <summary>
    /// Returns success with null data when the target already has this creative, so nothing new is
    /// created; otherwise validates the status tags and builds the creative to create.
    /// </summary>
    public Result<ProgramIdeaEdit> GetValue()
    {
      if (this.TarIdeaId > 0L)
        return this.Result.Success((ProgramIdeaEdit) null);
      string ideaName = string.Empty;
      string erroMsg = string.Empty;
      JwTextBlock targetIdeaTitle1 = this.JwTextBlock_Target_IdeaTitle;
      // Controls are read on their dispatcher; ideaName and erroMsg are captured and checked after
      // Invoke returns.
      InvokeHelper.Invoke((DispatcherObject) targetIdeaTitle1, (Action) (() =>
      {
        ideaName = StringHelper.ReplaceSpecialChar(this.JwTextBlock_Target_IdeaTitle.Text);
        ECopyLocalStatus tag = (ECopyLocalStatus) MyConvert.ToInt(this.Image_State_IdeaTitle.Tag, 0);
        // The title status tag comes from SetCopyResult: only Sucessed or Warn lets the copy
        // proceed; None (never checked) or Falied yields a failure message with the image's
        // tooltip.
        if (tag != ECopyLocalStatus.Sucessed && tag != ECopyLocalStatus.Warn)
        {
          erroMsg = "程序组" + ideaName + "创建失败: " + this.Image_State_IdeaTitle.ToolTip?.ToString();
        }
        else
        {
          // Each photo is re-pointed at the source account's files: the local file list is tried
          // first, then the remote video list. VideoName is kept only when it differs from the id.
          foreach (PhotoList photo in this._InnorIdea.PhotoList)
          {
            photo.VideoAccountId = this.SourceAccountId;
            photo.ImageAccountId = this.SourceAccountId;
            List<MVideoFileItem> videoFileItems = BIdea.GetVideoFileItems(this.SourceAccountId, new List<string>()
            {
              photo.PhotoId.ToString()
            });
            if (videoFileItems.Count > 0)
            {
              photo.VideoPath = videoFileItems[0].VideoFullFile;
              photo.VideoName = !videoFileItems[0].VideoId.Equals(videoFileItems[0].VideoName) ? videoFileItems[0].VideoName : (string) null;
              photo.ImagePath = videoFileItems[0].VideoThumbFullFile;
            }
            else
            {
              QuaveNor.ReturnArray<VideoFileInfo> returnArray = QuaveNor.Feed.Kuaishou.Video.VideoList(this.SourceAccountId, new List<string>()
              {
                photo.PhotoId.ToString()
              });
              if (((QuaveNor.Return) returnArray).Status == QuaveNor.EStatus.Success)
              {
                photo.VideoPath = returnArray.Datas[0].FullFile;
                photo.VideoName = !returnArray.Datas[0].Id.Equals(returnArray.Datas[0].Name) ? returnArray.Datas[0].Name : (string) null;
                photo.ImagePath = returnArray.Datas[0].ThumbnailImagePath;
              }
            }
            bool? smartCover = this.SourceGroup.SmartCover;
            bool flag = true;
            // With smart cover on, the image token is cleared; otherwise the cover file found for
            // the token replaces the thumbnail path set above.
            if (smartCover.GetValueOrDefault() == flag & smartCover.HasValue)
            {
              photo.ImageToken = (string) null;
            }
            else
            {
              List<MCoverFileItem> coverFileItems = BIdea.GetCoverFileItems(this.SourceAccountId, new List<string>()
              {
                photo.ImageToken
              });
              if (coverFileItems.Count > 0)
                photo.ImagePath = coverFileItems[0].CoverFullFile;
            }
          }
          // The landing page is checked only when the source had one. A failed site tag ends the
          // delegate early, leaving TarTrackUrl unchanged and erroMsg set.
          if (!string.IsNullOrEmpty(this.SourceActivity))
          {
            tag = (ECopyLocalStatus) MyConvert.ToInt(this.Image_State_Site.Tag, 0);
            if (tag != ECopyLocalStatus.Sucessed && tag != ECopyLocalStatus.Warn)
            {
              erroMsg = "程序组" + ideaName + "落地页创建失败: " + this.Image_State_Site.ToolTip?.ToString();
              return;
            }
            this.TarSiteId = new long?(MyConvert.ToLong(this.JwTextBlock_Target_Site.Tag, 0L));
          }
          this.TarTrackUrl = this.JwTextBlock_Target_TrackUrl.Text;
        }
      }), "", 0);
      // Account and group come from the target and the package name from the cleaned title.
      // ClickUrl and SiteId use the target values read above, and the other settings and adjusted
      // photos come from the source.
      return !string.IsNullOrEmpty(erroMsg) ? this.Result.Fail(erroMsg) : this.Result.Success(new ProgramIdeaEdit()
      {
        AccountId = this.TarAccountId,
        GroupId = this.TarGroupId,
        ActionBar = this._InnorIdea.ActionBar,
        ActionbarClickUrl = this._InnorIdea.ActionbarClickUrl,
        AssetMining = this._InnorIdea.AssetMining,
        Captions = this._InnorIdea.Captions,
        ClickUrl = this.TarTrackUrl,
        CoverSlogans = this._InnorIdea.CoverSlogans,
        CreativeCategory = this._InnorIdea.CreativeCategory,
        CreativeTag = this._InnorIdea.CreativeTag,
        PackageName = ideaName,
        SiteId = this.TarSiteId,
        StickerStyles = this._InnorIdea.StickerStyles,
        SmartCover = this._InnorIdea.SmartCover,
        PhotoList = this._InnorIdea.PhotoList
      });
    }

    public override IResult ResultFilter()
    {
      return (IResult) this.GetValue();
    }

    /// <summary>
    /// SourceAccountId must be set first, since the landing page name is looked up with it. A
    /// SiteId of zero or less hides the whole landing page row.
    /// </summary>
    public void SetValue(ProgramIdeaEdit data)
    {
      this._InnorIdea = data;
      this.SetEditVisibility(false);
      long num = MyConvert.ToLong((object) this._InnorIdea.SiteId, 0L);
      if (num > 0L)
      {
        SourceActivity = KuaiShouClient.Data.KuaiShouDataHelper.GetActivity(this.SourceAccountId, num);
        this.JwTextBlock_Source_Site.Text = this.SourceActivity;
      }
      else
        this.DockPanel_Site.Visibility = Visibility.Collapsed;
      this.SourceTrackUrl = this._InnorIdea.ClickUrl;
      this.JwTextBlock_Source_TrackUrl.Text = this.SourceTrackUrl;
      this.JwTextBlock_Source_IdeaTitle.Text = this._InnorIdea.PackageName;
      this.SourceIdeaName = this._InnorIdea.PackageName;
      // ResetView runs later on the UI thread through a pool thread, clearing target fields and
      // status images.
      ThreadHelper.Pool((Action) (() => InvokeHelper.Invoke((DispatcherObject) this, (Action) (() => this.ResetView()), "", 0)), "加载落地页名称");
    }

    private void SetEditVisibility(bool isVisibility)
    {
      this.JwButton_Edit_Idea.Visibility = isVisibility ? Visibility.Visible : Visibility.Hidden;
    }

    private void ResetView()
    {
      this.Image_State_IdeaTitle.Visibility = Visibility.Hidden;
      this.JwTextBlock_Publish_IdeaTitle.Text = "";
      this.JwTextBlock_Target_IdeaTitle.Text = "";
      this.Image_State_Site.Visibility = Visibility.Collapsed;
      this.JwTextBlock_Target_Site.Text = "";
      this.JwTextBlock_Target_TrackUrl.Text = string.Empty;
    }

    /// <summary>
    /// Looks up the target on a worker thread, then updates the view on the UI thread. TarAccountId
    /// and SourceIdeaName must be set first.
    /// </summary>
    // ModuleCopyGroup's name for PrepareIdeaData.
    internal void SetTarget(long tarGroupId) => PrepareIdeaData(tarGroupId);

    /// <summary>
    /// The edit button becomes visible before the lookup. TarAccountId is read on the worker
    /// thread, and ResultData gets both ids back on the UI thread.
    /// </summary>
    internal void PrepareIdeaData(long tarGroupId)
    {
      this.SetEditVisibility(true);
      this.TarGroupId = tarGroupId;
      ThreadPoolHelper.Work((Action) (() =>
      {
        // A positive id means a creative with this name already exists in the target group.
        this.TarIdeaId = KuaiShouClient.Data.KuaiShouDataHelper.GetProgramIdeaId(this.TarAccountId, this.TarGroupId, this.SourceIdeaName);
        long tarSiteId = 0L;
        // Without a source landing page tarSiteId stays 0, which ResultData marks as failed;
        // GetValue then skips the site check because SourceActivity is empty.
        if (!string.IsNullOrEmpty(this.SourceActivity))
          tarSiteId = KuaiShouClient.Data.KuaiShouDataHelper.GetActivityId(this.TarAccountId, this.SourceActivity);
        InvokeHelper.BeginInvoke((DispatcherObject) this, (Action) (() => this.ResultData(this.TarIdeaId, tarSiteId)), "");
      }), "创建广告子项");
    }

    /// <summary>
    /// The title shows Warn when the creative exists, else Sucessed. When a target site is found,
    /// the site image reuses that same state; for example, an existing creative with a found page
    /// marks both images Warn.
    /// </summary>
    private void ResultData(long tarIdeaId, long tarSiteId)
    {
      ECopyLocalStatus state = ECopyLocalStatus.None;
      string des = string.Empty;
      if (tarIdeaId > 0L)
      {
        state = ECopyLocalStatus.Warn;
        des = "广告创意已存在";
      }
      else
        state = ECopyLocalStatus.Sucessed;
      this.JwTextBlock_Target_IdeaTitle.Text = this.SourceIdeaName;
      this.SetCopyResult(this.Image_State_IdeaTitle, state, des);
      string des1 = string.Empty;
      if (tarSiteId > 0L)
      {
        this.JwTextBlock_Target_Site.Text = this.SourceActivity;
        this.JwTextBlock_Target_Site.Tag = (object) tarSiteId;
      }
      else
      {
        // No matching landing page in the target account clears the name and marks the site
        // Falied, which makes GetValue fail if the source had a page.
        this.JwTextBlock_Target_Site.Text = "";
        state = ECopyLocalStatus.Falied;
        des1 = "落地页创建失败: " + this.SourceActivity;
      }
      this.SetCopyResult(this.Image_State_Site, state, des1);
      // The proposed link starts as the source link and can be changed through the track link
      // editor.
      this.JwTextBlock_Target_TrackUrl.Text = this.SourceTrackUrl;
    }

    /// <summary>
    /// Sucessed and Warn both mark the creative published and lock the checkbox and edit button;
    /// Falied expands the owning group so the error is visible. The state is kept in the text
    /// block's Tag.
    /// </summary>
    public void SetPublisState(ModuleCopyGroup itemGroup, ECopyLocalStatus state, string des = "")
    {
      JwTextBlock goalIdeaTitle = this.JwTextBlock_Publish_IdeaTitle;
      InvokeHelper.BeginInvoke((DispatcherObject) goalIdeaTitle, (Action) (() =>
      {
        string str = string.Empty;
        SolidColorBrush solidColorBrush = new SolidColorBrush(Colors.Black);
        switch (state)
        {
          case ECopyLocalStatus.Sucessed:
            str = "发布:已保存";
            solidColorBrush = new SolidColorBrush(Colors.Green);
            this.IsPublish = true;
            des = "已保存到系统";
            this.JwCheckBox_Idea.IsEnabled = false;
            this.SetEditVisibility(false);
            break;
          case ECopyLocalStatus.Warn:
            this.IsPublish = true;
            str = "发布:已保存,客户已存在";
            solidColorBrush = new SolidColorBrush(Colors.Black);
            des = "广告程序已存在，不再重复建立";
            this.JwCheckBox_Idea.IsEnabled = false;
            this.SetEditVisibility(false);
            break;
          case ECopyLocalStatus.Falied:
            str = "发布失败";
            solidColorBrush = new SolidColorBrush(Colors.Red);
            itemGroup.SetExpended(true);
            break;
          default:
            str = "";
            break;
        }
        this.JwTextBlock_Publish_IdeaTitle.Foreground = (Brush) solidColorBrush;
        this.JwTextBlock_Publish_IdeaTitle.Text = str;
        this.JwTextBlock_Publish_IdeaTitle.Tag = (object) state;
        this.JwTextBlock_Publish_IdeaTitle.ToolTip = (object) des;
      }), "");
    }

    /// <summary>
    /// The image Tag holds the state that GetValue checks. Sucessed always replaces the description
    /// with a fixed text, None leaves the image source as it was but still shows it, and an empty
    /// description clears the tooltip.
    /// </summary>
    private void SetCopyResult(Image stateControl, ECopyLocalStatus state, string des = "")
    {
      InvokeHelper.BeginInvoke((DispatcherObject) stateControl, (Action) (() =>
      {
        switch (state)
        {
          case ECopyLocalStatus.Sucessed:
            des = "已保存";
            stateControl.Source = ModuleCopy.ImageFinishBrush;
            break;
          case ECopyLocalStatus.Warn:
            stateControl.Source = ModuleCopy.ImageWarnBrush;
            break;
          case ECopyLocalStatus.Falied:
            stateControl.Source = ModuleCopy.ImageErroBrush;
            break;
        }
        stateControl.Visibility = Visibility.Visible;
        stateControl.Tag = (object) state;
        if (string.IsNullOrEmpty(des))
          stateControl.ToolTip = (object) null;
        else
          stateControl.ToolTip = (object) des;
      }), "");
    }
  }
}
