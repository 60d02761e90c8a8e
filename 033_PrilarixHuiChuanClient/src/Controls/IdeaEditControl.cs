/*
 * A popup that edits one existing creative under a single account, going from account setup to
 * loading the creative to returning the edited version. SetAccountItems puts one account in the
 * account box, and its selection handler loads that account's logo choices. SetValue stores the
 * creative in _idea, converts it into the content box's value and fills the other boxes. GetValue
 * reads the boxes back into a new IdeaEdit, copies ids and flags from _idea, and wraps it in a
 * one-item result. SetAccountItems should run before SetValue, because SetValue looks up the
 * group, images and logo by _accountId and the loaded logo items.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Bll;
    using QuaveNor;
    using QuaveNor.Ellanix;
    using static QuaveNor.Ellanix.Account;
    using QuaveNor.Feed.Lanmenia;
    using QuaveNor.Feed.Lanmenia.Model;
    using EPlatform = QuaveNor.EPlatform;
    using MFileItem = Prilarix.LanmeNia.MFileItem;

    public partial class IdeaEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        #region 私有变量

        /// <summary>
        /// Holds the creative given to SetValue. GetValue copies GroupId, PlanId, Style, IdeaId,
        /// AttachCreative and Paused from it, so before SetValue these come from an empty instance.
        /// </summary>
        private IdeaEdit _idea = new IdeaEdit();
        /// <summary>
        /// Zero means no account has been set. GetValue fails while this is not positive.
        /// </summary>
        private long _accountId = 0;

        #endregion

        #region 构造

        public IdeaEditControl()
        {
            InitializeComponent();
            this.JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            this.JwComboBox_Interest.JwGroupBox_Interest.ItemsText = " 注:仅用于优化投放";
        }

        #endregion

        #region 初始数据

        /// <summary>
        /// Shows a single account, makes it the selection, limits the content box to it and raises
        /// a targeting-condition change for creative adding.
        /// </summary>
        public void SetAccountItems(AccItem accItem)
        {
            try
            {
                // A null account leaves the current items, account id and logo list untouched.
                if (accItem == null) return;
                var value = new KeyValueItem
                {
                    Key = accItem.Aid.ToString(),
                    Value = accItem.AName
                };
                var item = new JwComboBoxItem
                {
                    Key = accItem.Aid.ToString(),
                    Value = accItem.AName,
                    Content = $"[{accItem.Aid}]{accItem.AName}",
                    Tag = value,
                };

                this.JwComboBox_Account.ItemsSource =
                    new List<JwComboBoxItem>
                    {
                    item
                    };
                // Selecting here, before _accountId is assigned below, means the selection handler
                // sees a different id and loads that account's logos.
                this.JwComboBox_Account.SelectedIndex = 0;
                this._accountId = accItem.Aid;
                JwSelectBox_Content.SetAccount(new List<long> { accItem.Aid });
                TargetEvent.ConditionChanged(_accountId, QuaveNor.Feed.Lanmenia.EOptTarget.IdeaAdd, EObjectiveType.PreciseAudience);
            }
            catch (Exception ext)
            {
                AppLog.Log.Error("IdeaEditControl.SetAccountItems", ext);
            }
        }

        /// <summary>
        /// Rebuilds the logo box whenever a different account is selected. The list always starts
        /// with a "no default logo" entry.
        /// </summary>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region 加载账户对应LOGO

            if (e.AddedItems.Count > 0)
            {
                var newAccount = e.AddedItems[0] as JwComboBoxItem;
                if (newAccount != null)
                {
                    var tag = newAccount.Tag as KeyValueItem;
                    if (tag != null)
                    {
                        long newAccountid = Convert.ToInt64(tag.Key);
                        // Reselecting the current account returns early, keeping the existing logo
                        // list and its selection.
                        if (Convert.ToInt64(tag.Key) == _accountId)
                            return;
                        _accountId = newAccountid;

                        List<JwComboBoxItem> list = new List<JwComboBoxItem>();
                        // The "no default logo" entry has key "0". GetValue converts that key like
                        // any other logo id.
                        list.Add(new JwComboBoxItem
                        {
                            Content = "不使用默认LOGO",
                            Key = "0",
                            Tag = new KeyValueItem
                            {
                                Key = "0",
                                Value = "不使用默认LOGO"
                            }
                        });

                        // If the logo query fails or returns no data, only the "no default logo"
                        // entry remains.
                        var result = QuaveNor.Feed.Lanmenia.Material.LogoList(_accountId);//读取LOGO列表
                        if (result.Status == EStatus.Success && result.Datas != null)
                        {
                            foreach (var item in result.Datas)
                            {
                                BitmapImage bitmap = BitmapLoader.LoadImage(item.FullFile);
                                var comboboxitem = new JwComboBoxItem
                                {
                                    Content = item.Name ?? "",
                                    Key = item.Id.ToString(),
                                    Image = bitmap,
                                };
                                comboboxitem.ImageHeight = 50;
                                comboboxitem.ImageWidth = 50;
                                comboboxitem.ImageStretch = Stretch.Uniform;
                                list.Add(comboboxitem);
                            }
                        }

                        this.JwComboBox_logoId.ItemsSource = list;
                        // Picks the first real logo when there is one, otherwise the placeholder.
                        // For example, 3 logos give 4 items, so index 1 is selected.
                        this.JwComboBox_logoId.SelectedIndex = list.Count > 1 ? 1 : 0;
                    }
                }
            }

            #endregion 加载账户对应LOGO
        }

        #endregion 初始数据

        #region Value

        /// <summary>
        /// A single Result instance is reused. Each GetValue call returns it through Fail or
        /// Success.
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 创意返回值
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            try
            {
                // The click is tracked before any validation, so failed confirmations are tracked
                // too.
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(
                    Prilarix.HuiChuan.Common.ETrackCode.IdeaEdit,
                    1014001L,
                    "创意确认",
                    "IdeaEdit");

                if (this._accountId <= 0)
                {
                    return this.Result.Fail("账户有误");
                }

                var showMode = this.JwGroupBox_showMode.GetSelectedKey<int>();
                var clickMonitorUrl = this.JwComboBox_clickMonitorUrl.Text.Trim();
                // Blank monitor URLs are sent as null rather than an empty string. The same
                // applies to the exposure URL below.
                if (string.IsNullOrEmpty(clickMonitorUrl))
                {
                    clickMonitorUrl = null;
                }
                var exposureMonitorUrl = this.JwComboBox_exposureMonitorUrl.Text.Trim();
                if (string.IsNullOrEmpty(exposureMonitorUrl))
                {
                    exposureMonitorUrl = null;
                }

                // The content box is validated first, and its failure messages are returned
                // unchanged.
                var resultContent = JwSelectBox_Content.GetValue();
                if (resultContent.State != ResultState.Success)
                {
                    return this.Result.Fail(resultContent.Fails);
                }

                // Only the Data of the tag and interest results is used.
                var tag = JwComboBox_Tag.GetValue();
                var labels = tag.Data;

                var industry = JwComboBox_Interest.GetValue();
                var industries = industry.Data;

                // LogoId stays null only when no logo item is selected.
                long? logoId = null;
                var selectedLogo = this.JwComboBox_logoId.SelectedItem as JwComboBoxItem;
                if (selectedLogo != null)
                {
                    logoId = MyConvert.ToLong(selectedLogo.Key);
                }
                long videoId = 0;

                // Video styles need a positive video id resolved from the chosen video URI. Other
                // styles send 0.
                if (resultContent.Data.Style == EIdeaStyle.Video
                    || resultContent.Data.Style == EIdeaStyle.VideoWithName)
                {
                    videoId = Bll.BIdea.GetVideoId(resultContent.Data.VideoUri);
                    if (videoId <= 0)
                    {
                        return this.Result.Fail("视频物料有误");
                    }
                }

                var ideaUrl = string.Empty;
                // Builds the creative content for this account. A non-empty ideaUrl coming out of
                // this call is treated as an error message further down.
                var ideaContent = BitmapLoader.ToIdeaContent(
                    this._accountId, resultContent.Data, out ideaUrl);

                // Style comes from the stored creative, not from the style chosen in the content
                // box. Wildcards is the word package id as text only when it is positive, for
                // example 12 becomes "12", otherwise null.
                var ideaEdit = new QuaveNor.Feed.Lanmenia.Model.IdeaEdit
                {
                    GroupId = this._idea.GroupId,
                    PlanId = this._idea.PlanId,
                    ShowMode = showMode,
                    ClickMonitorUrl = clickMonitorUrl,
                    Label = labels,
                    Industry = industries,
                    LogoId = logoId,
                    Style = this._idea.Style,
                    Content = ideaContent,
                    VideoId = videoId,

                    Wildcards = resultContent.Data.WordPackageId > 0 ? resultContent.Data.WordPackageId.ToString() : null,
                };

                ideaEdit.IdeaId = this._idea.IdeaId;
                ideaEdit.AttachCreative = this._idea.AttachCreative;
                ideaEdit.Paused = this._idea.Paused;
                ideaEdit.ExposureMonitorUrl = exposureMonitorUrl;

                // This check runs after the creative is built. On failure the built object is
                // discarded and the message returned.
                if (!string.IsNullOrEmpty(ideaUrl))
                {
                    return this.Result.Fail(ideaUrl);
                }

                // Returns exactly one creative for this account, tagged as a single-creative
                // selection.
                var select = new SelectedIndex<IdeaEdit>(SelectedIndex<string>.ESelectType.IdeaSingle,
                    this._accountId, new List<IdeaEdit>
                    {
                    ideaEdit
                    });

                return this.Result.Success(new List<SelectedIndex<IdeaEdit>>
                {
                    select
                });
            }
            catch (Exception ext)
            {
                // Any exception is logged and its message returned as the failure.
                AppLog.Log.Error("IdeaEditControl.GetValue", ext);
                return this.Result.Fail(ext.Message);
            }
        }

        /// <summary>
        /// 创意初始化
        /// 这是用以 编辑的
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
            try
            {
                // _idea is replaced before conversion, so GetValue uses this creative even if the
                // steps below stop early.
                this._idea = data[0].keys[0];

                var value = this.ConvertIdeaValue(this._idea);
                // If the conversion failed, the other boxes keep their previous contents.
                if (value == null) return;


                // The content box is given the group's object type before its value, so it is
                // configured when the value arrives.
                var objtype = BGroup.GetObjType(this._accountId, this._idea.GroupId);
                this.JwSelectBox_Content.SetObjType(objtype);

                this.JwSelectBox_Content.SetValue(value);

                this.JwComboBox_clickMonitorUrl.Text = this._idea.ClickMonitorUrl;
                this.JwComboBox_exposureMonitorUrl.Text = this._idea.ExposureMonitorUrl;
                this.JwGroupBox_showMode.SetSelectedByKey(this._idea.ShowMode);
                // Logo items are matched by their string key. Without a loaded logo list there is
                // no match, and the default chosen by the account handler stays selected.
                var logoId = this._idea.LogoId.HasValue ? this._idea.LogoId.ToString() : string.Empty;

                if (!string.IsNullOrEmpty(logoId)
                    && this.JwComboBox_logoId.Items != null)
                {
                    JwComboBoxItem combox = null;
                    foreach (JwComboBoxItem m in this.JwComboBox_logoId.Items)
                    {
                        if (m == null)
                            continue;
                        if (m.Key == logoId)
                        {
                            combox = m;
                            break;
                        }
                    }
                    // An unmatched logo id leaves the current logo selection unchanged.
                    if (combox != null)
                    {
                        this.JwComboBox_logoId.SelectedItem = combox;
                    }
                }
                this.JwComboBox_Interest.SetValue(this._idea.Industry);
                this.JwComboBox_Tag.SetValue(this._idea.Label);
            }
            catch (Exception ext)
            {
                AppLog.Log.Error("IdeaEditControl.SetValue", ext);
            }
        }

        /// <summary>
        /// 创意编辑时，转换Value值
        /// </summary>
        /// <param name="idea"></param>
        /// <returns></returns>
        private ModuleIdeaContentValue ConvertIdeaValue(IdeaEdit idea)
        {
            try
            {
                var data = new ModuleIdeaContentValue
                {
                    Description = idea.Content.Description,
                    HalfTitle = idea.Content.HalfTitle,
                    Source = idea.Content.Source,
                    Title = idea.Content.Title,
                    Style = (EIdeaStyle)idea.Style.Value,
                    VideoId = idea.VideoId,
                    WordPackageId = MyConvert.ToNullableLong(idea.Wildcards)
                };

                // 图片或视频
                MFileItem image = BIdea.GetImageFileItem(this._accountId, idea.Content.Pic1Img);
                // Images are used only when their local file exists.
                if (image != null && File.Exists(image.FileFullFile))
                {
                    data.Image1Name = image.FileHcName;
                    data.Image1 = image.FileFullFile;
                }
                long videoId = data.VideoId.GetValueOrDefault();
                // For video styles with a known video, Image1 becomes the video thumbnail and the
                // first picture moves to Image2.
                if (data.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.Video
                    || data.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.VideoWithName)
                {
                    if (videoId > 0)
                    {
                        var videoItem = BIdea.GetVideoFileItem(this._accountId, videoId);
                        if (videoItem != null)
                        {
                            data.Image1Name = videoItem.Name;
                            data.Image1 = videoItem.ThumbnailImagePath;
                            data.Image2Name = image?.FileHcName;
                            data.Image2 = image?.FileFullFile;
                            data.VideoName = videoItem.Name;
                            data.VideoUri = new MyUriEx(EPlatform.EllanixHC, this._accountId, videoItem.Url);
                        }
                    }
                }

                // If the second picture's file exists, it overwrites Image2, including the first
                // picture placed there for video styles.
                image = BIdea.GetImageFileItem(this._accountId, idea.Content.Pic2Img);
                if (image != null && File.Exists(image.FileFullFile))
                {
                    data.Image2Name = image.FileHcName;
                    data.Image2 = image.FileFullFile;
                }

                image = BIdea.GetImageFileItem(this._accountId, idea.Content.Pic3Img);
                if (image != null && File.Exists(image.FileFullFile))
                {
                    data.Image3Name = image.FileHcName;
                    data.Image3 = image.FileFullFile;
                }

                return data;
            }
            catch (Exception ext)
            {
                AppLog.Log.Error("IdeaEditControl.ConvertIdeaValue", ext);
                return null;
            }
        }
        #endregion Value        
    }
}
