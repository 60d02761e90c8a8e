/*
 * Edits one existing creative group in a popup and turns the edits back into an update request.
 * The caller assigns m_Value and modelIdeaStyle and calls SetAccount. SetValue then fills the form
 * from the read IdeaEdit and loads its creatives into _IdeaGridItems, the working list behind the
 * grid. The add and delete buttons change that list, and deleted creatives that already have ids
 * are queued in _DeleteIdeas. GetValue, which ResultFilter returns, checks the fields and uploads
 * local images or videos that lack ids. It then builds CustomCreativeList entries and AdData on
 * the same IdeaEdit object and wraps it in a SelectedIndex with code 6.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using File = QuaveNor.Toutiao.Material;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
// The creatives the edit lists are the read creative's items (QuaveNor.Model.CreativeItem).
using IdeaInfo = global::QuaveNor.Model.CreativeItem;
// The names this screen shares with QuaveNor's other enums and the API models it builds its request from.
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
using EInventoryType = QuaveNor.Toutiao.EInventoryType;
using EPlatform = QuaveNor.EPlatform;
using Auth = QuaveNor.Auth;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using AdData = global::QuaveNor.Model.AdData;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using CustomCreativeList = QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using TitleMaterial = QuaveNor.Toutiao.Api.CreativeService.TitleMaterial;
using WordList = QuaveNor.Toutiao.Api.CreativeService.WordList;
using ImageMaterials = QuaveNor.Toutiao.Api.CreativeService.ImageMaterials;
using ImageInfo2 = QuaveNor.Toutiao.Api.CreativeService.ImageInfo;
using VideoMaterial = QuaveNor.Toutiao.Api.CreativeService.VideoMaterial;
using VideoInfo = QuaveNor.Toutiao.Api.CreativeService.VideoInfo;
using ComponentMaterials = QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials;
using SubTitleMaterial = QuaveNor.Toutiao.Api.CreativeService.SubTitleMaterial;
using FileImageGet = QuaveNor.Toutiao.Model.FileImageGet;
using FileImageGetFilter = QuaveNor.Toutiao.Api.ToolsService.FileImageGetFilter;
using ToolsIesAccountSearch = global::QuaveNor.Model.ToolsIesAccountSearch;
using Tools = QuaveNor.Toutiao.Tools;
using PromotionCard = global::QuaveNor.Model.PromotionCard;

namespace Prilarix.TouTiao.Client.Controls.Idea
{
    public partial class IdeaEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        // ASSIGN VARIABLE
        private long _AccountID = 0;

        // ASSIGN VARIABLE
        private long? _PlanID = 0;

        // ASSIGN VARIABLE
        private IdeaEdit _IdeaEdit = new IdeaEdit();

        // ASSIGN VARIABLE
        public List<IdeaInfo>? _CreativeItem = new List<IdeaInfo>();

        // ASSIGN VARIABLE
        public List<KeyValueItem>? _CalllToAction = new List<KeyValueItem>();

        // ASSIGN VARIABLE
        public int? _ThirdIndustryId = 0;

        // ASSIGN VARIABLE
        public string? _AwemeId = null;

        // ASSIGN VARIABLE
        public List<long>? _DeleteIdeas = new List<long>();

        // ASSIGN VARIABLE
        public ModelIdeaStyle? modelIdeaStyle { get; set; }
        // ASSIGN VARIABLE
        public PromotionCard? _PromotionCard { get; set; }

        // ASSIGN VARIABLE
        public value? m_Value { get; set; }

        // ASSIGN VARIABLE
        private List<IdeaGridItem> _IdeaGridItems = new List<IdeaGridItem>();

        // INIT FORM
        public IdeaEditControl()
        {
            // InitializeComponent has to run first, because the controls that ControlEvent
            // attaches handlers to are created from the XAML here.
            InitializeComponent();
            // Wires the byte counters, the industry select and clear buttons, the Aweme account
            // switch and the add and delete creative buttons.
            ControlEvent();
        }
        // CONTROL EVENT
        private void ControlEvent()
        {
            // TEXT CHANGED
            JwTextBox_Source.TextChanged += TextBox_TextChanged;
            // TEXT CHANGED
            JwTextBox_AppName.TextChanged += TextBox_TextChanged_1;
            // TEXT CHANGED
            JwTextBox_AppHalfTitle.TextChanged += TextBox_TextChanged_2;
            // CLICK EVENT
            JwButton_Select.Click += Button_Click;
            // CLICK EVENT
            JwButton_Delete.Click += Button_Click_1;
            // SELECTED EVENT
            JwGroupBox_IesCoreUserId.Selected += JwGroupBox_IsFeedAndFavSee_Selected;
            // CLICK EVENT
            JwButton_AddContent.Click += JwButton_AddContent_Click;
            // CLICK EVENT
            JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;
        }
        // CLICK EVENT
        private void JwButton_DelIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            // Selected rows are removed from _IdeaGridItems. Rows that carry a CreativeId already
            // exist on the server, so their ids go into _DeleteIdeas, which GetValue copies into
            // DeleteIdeaIds. Rows added in this session have no CreativeId and are only dropped.
            // Any exception is logged and not shown to the user.
            try
            {
                // IF EXIT VALUE
                var row = this.IdeaList_Content.SelectedItems();
                // IF FALSE
                if (row == null || row.Count <= 0)
                {
                    // POPUP
                    JwMessageBox.Show("请先选择创意", "提示");
                    // RETURN
                    return;
                }
                // LOOP OBJECT
                foreach (var item in row)
                {
                    // REMOVE
                    _IdeaGridItems.Remove(item);
                    // IF EXIT VALUE
                    if (item.IdeaContent.CreativeId != null)
                    {
                        // ADD TO LIST
                        _DeleteIdeas.Add(item.IdeaContent.CreativeId.Value);
                    }
                }
                // SET VALUE
                this.IdeaList_Content.SetValue(_IdeaGridItems);
            }
            catch (Exception ex)
            {
                // LOG ERROR
                StaticConfig.SystemLogger.Error("IdeaEditControl Error in JwButton_DelIdeaContent_Click", ex);
            }
        }
        // CLICK EVENT
        private void JwButton_AddContent_Click(object sender, RoutedEventArgs e)
        {
            // Needs _AccountID from SetAccount. modelIdeaStyle and m_Value are used without null
            // checks, so the caller must assign both first. Idea-type key 0 selects the Common
            // material mode and any other key clears it. Union video type 1 or 2 sets the style
            // caption. The component option is hidden when InventoryCatalog is 0 and a non-null
            // inventory list lacks WeChatChannel. Each creative the dialog returns is copied field
            // by field into a new IdeaGridItem and appended, so GetValue later sees it with no
            // CreativeId and treats it as new.
            try
            {
                // IF TRUE
                if (_AccountID <= 0)
                {
                    // POPUP
                    JwMessageBox.Show("请先选择账户", "提示");
                    // RETURN
                    return;
                }
                // ASSIGN VARIABLE
                modelIdeaStyle._CreativeMaterialMode = ECreativeMaterialMode.Common;
                // IF TRUE
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                {
                    // ASSIGN VARIABLE
                    modelIdeaStyle._CreativeMaterialMode = ECreativeMaterialMode.Common;
                }
                else
                {
                    // ASSIGN VARIABLE
                    modelIdeaStyle._CreativeMaterialMode = null;
                }
                // INIT OBJECT
                ModuleIdeaContentNew ideaContent = new ModuleIdeaContentNew()
                {
                    Width = 800d
                };
                // ASSIGN VARIABLE
                ideaContent._IsSearch = JwGroupBox_GroupType.GetSelectedKey<int>() == 1;
                // ASSIGN VARIABLE
                ideaContent.UnionVideoType = m_Value._UnionVideoType;
                // IF EXIT VALUE
                if (m_Value._UnionVideoType == 1)
                {
                    // ASSIGN VARIABLE
                    ideaContent.JwGroupBox_Style.ItemsText = "原生样式";
                }
                else if (m_Value._UnionVideoType == 2)
                {
                    // ASSIGN VARIABLE
                    ideaContent.JwGroupBox_Style.ItemsText = "大图样式";
                }
                // IF TRUE
                if (m_Value._InventoryCatalog == 0 && m_Value._InventoryType != null && !m_Value._InventoryType.Contains((int)EInventoryType.WeChatChannel))
                {
                    // ASSIGN VARIABLE
                    ideaContent.IsShowComponent = false;
                }
                // SET VALUE
                ideaContent.SetIdeaStyle(modelIdeaStyle);
                // ASSIGN VARIABLE
                ideaContent.SetAccount(new List<long>() { _AccountID });
                // POPUP
                if (ShellWindow.PopupShowDialog("添加创意", ideaContent, Window.GetWindow(this)))
                {
                    // IF EXIT VALUE
                    if (ideaContent.Result.Data is { } data)
                    {
                        // LOOP OBJECT
                        foreach (var item in data)
                        {
                            // INIT OBJECT
                            var model = new IdeaGridItem()
                            {
                                IdeaContent = item,
                                Image1 = item.Image1,
                                Image1Name = item.Image1Name,
                                Image1Path = item.Image1Path,
                                Image1Id = item.Image1Id,
                                Image2 = item.Image2,
                                Image2Name = item.Image2Name,
                                Image2Path = item.Image2Path,
                                Image2Id = item.Image2Id,
                                Image3 = item.Image3,
                                Image3Name = item.Image3Name,
                                Image3Path = item.Image3Path,
                                Image3Id = item.Image3Id,
                                Title = item.Title,
                                ImageMode = item.ImageMode,
                                VideoName = item.VideoName,
                                VideoUri = item.VideoUri,
                                VideoId = item.VideoId,
                                AbstractMaterials = item.AbstractMaterials
                            };
                            // ADD TO LIST
                            _IdeaGridItems.Add(model);
                        }
                        // SET VALUE
                        this.IdeaList_Content.SetValue(_IdeaGridItems);
                    }
                }
            }
            catch (Exception ex)
            {
                // LOG ERROR
                StaticConfig.SystemLogger.Error("IdeaEditControl Error in JwButton_AddContent_Click", ex);
            }
        }
        // EVENTEMITTER
        private void JwGroupBox_IsFeedAndFavSee_Selected(object obj)
        {
            // ASSIGN VARIABLE
            KeyValueItem model = (KeyValueItem)obj;
            // IF EXIT VALUE
            if (model.EqualsKey("0"))
            {
                // ASSIGN VALUE
                StackPanel_Enable.Visibility = Visibility.Collapsed;
            }
            // IF EXIT VALUE
            else if (model.EqualsKey("1"))
            {
                // ASSIGN VALUE
                StackPanel_Enable.Visibility = Visibility.Visible;
                // ASSIGN VARIABLE
                var aweme = AwemeID();
                // IF EXIT VALUE
                if (aweme != null)
                {
                    // ASSIGN VARIABLE
                    TextBlock_Id.Text = aweme;
                    // ASSIGN VARIABLE
                    _AwemeId = aweme;
                }
                else
                {
                    // ASSIGN VARIABLE
                    TextBlock_Id.Text = "未分配";
                    // ASSIGN VARIABLE
                    _AwemeId = null;
                }
            }
        }
        // GET VALUE
        public string? AwemeID()
        {
            // ASSIGN VARIABLE
            var ret = Tools.ListToolsAccountSearch(_AccountID, new ToolsIesAccountSearch() { AccountId = _AccountID });
            // IF TRUE
            if (ret.Code == 0 && ret.Status == EStatus.Success && ret.Datas.Length > 0)
            {
                // ASSIGN VARIABLE
                var search = ret.Datas.FirstOrDefault();
                // IF EXIT VALUE
                if (search.AwemeId != null)
                {
                    // RETURN
                    return search.AwemeId;
                }
                // ELSE
                else
                {
                    // RETURN
                    return null;
                }
            }
            // ELSE
            else
            {
                // RETURN
                return null;
            }
        }
        // CLICK EVENT
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // INIT OBJECT
            ThirdIndustryId industryId = new ThirdIndustryId(_AccountID);
            // POPUP
            if (ShellWindow.PopupShowDialog("选择行业", industryId, Window.GetWindow(this)) && industryId.Result.Data != null)
            {
                // ASSIGN VARIABLE
                _ThirdIndustryId = industryId.Result.Data.IndustryId;
                // ASSIGN VALUE
                JwTextBox_IdeaType.Text = industryId.Result.Data.IndustryDesc;
            }
        }
        // CLICK EVENT
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // ASSIGN VALUE
            JwTextBox_IdeaType.Clear();
        }
        // TEXT CHANGED
        private void TextBox_TextChanged_2(object sender, TextChangedEventArgs e)
        {
            // ASSIGN VALUE
            JwLabelCount_AppHalfTitle.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_AppHalfTitle.Text + 1)) / 2;
        }
        // TEXT CHANGED
        private void TextBox_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            // ASSIGN VALUE
            JwLabelCount_AppName.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_AppName.Text + 1)) / 2;
        }
        // TEXT CHANGED
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // ASSIGN VALUE -> BYTE COUNT
            JwLabelCount_Source.Number = (Encoding.Default.GetByteCount(JwTextBox_Source.Text) + 1) / 2;
        }
        // SET VALUE
        internal void SetAccount(List<QuaveNor.Ellanix.V4.Account.AccItem> Account, long planid)
        {
            // IF TRUE
            if (Account == null || Account.Count <= 0)
            {
                // RETURN
                return;
            }
            // ASSIGN VARIABLE
            _AccountID = MyConvert.ToLong(Account[0].Aid, 0);
            // ASSIGN VARIABLE
            _PlanID = planid;
            // SET VALUE
            IdeaList_Content.SetAccount(_AccountID);
        }

        // ASSIGN VARIABLE
        public Models.Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Models.Result<List<SelectedIndex<IdeaEdit>>>();

        // RESULT FILTER
        public override IResult ResultFilter()
        {
            // RETURN
            return GetValue();
        }
        // GET VALUE
        public Models.Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            // IF TRUE
            if (_IdeaEdit == null)
            {
                // RETURN
                return Models.Result.Fail("请添加创意组");
            }
            // ASSIGN VALUE
            var IdeaInfo = _IdeaEdit.Creatives.ToList();
            // IF FALSE
            if (IdeaInfo == null || IdeaInfo.Count <= 0)
            {
                // RETURN
                return Models.Result.Fail("请添加创意");
            }
            // GET VALUE
            JwGroupBox_Type.GetSelectedKey<int>();
            // ASSIGN VALUE -> TRIM
            var faceuri = JwTextBox_Source.Text.Trim();
            // IF TRUE
            if (String.IsNullOrEmpty(faceuri))
            {
                // ASSIGN VALUE
                faceuri = null;
            }
            // ASSIGN VALUE -> TRIM
            var appname = JwTextBox_AppName.Text.Trim();
            // IF TRUE
            if (String.IsNullOrEmpty(appname))
            {
                // ASSIGN VALUE
                appname = null;
            }
            // IF TRUE
            if (m_Value._LandingType == 1 && m_Value._DownloadType == 0)
            {
                // IF TRUE
                if (string.IsNullOrEmpty(appname))
                {
                    // RETURN
                    return Models.Result.Fail("下载类型为应用下载时，必填");
                }
                // IF TRUE
                if (Encoding.Default.GetByteCount(appname) < 1 || Encoding.Default.GetByteCount(appname) > 40)
                {
                    // RETURN
                    return Models.Result.Fail("应用名称必须在20个中文字符以内");
                }
            }
            // ASSIGN VALUE
            string? subTitle = JwTextBox_AppHalfTitle.Text.Trim();
            // IF FALSE
            if (String.IsNullOrEmpty(subTitle))
            {
                // ASSIGN VALUE
                subTitle = null;
            }
            // ASSIGN VALUE
            int autoGenerate = JwGroupBox_CreativeAutoGenerateSwitch.GetSelectedKey<int>();
            // ASSIGN VALUE
            int introduce = JwGroupBox_IsPresentedVideo.GetSelectedKey<int>();
            // ASSIGN VALUE -> TRIM
            var weburl = JwTextBox_web_url.Text.Trim();
            // IF TRUE
            if (String.IsNullOrEmpty(weburl))
            {
                // ASSIGN VALUE
                weburl = null;
            }
            // IF TRUE
            if (m_Value._LandingType == 1 && m_Value._AppType == 0 && string.IsNullOrEmpty(weburl))
            {
                // RETURN
                return Models.Result.Fail("下载类型为应用下载需填写微信小程序跳转链接");
            }
            // ASSIGN VALUE -> TRIM
            var ssi = JwTextBox_ExternalUrl.Text.Trim();
            // IF FALSE
            if (String.IsNullOrEmpty(ssi))
            {
                // ASSIGN VALUE
                ssi = null;
            }
            // ASSIGN VALUE
            int pl = JwGroupBox_IsCommentDisable.GetSelectedKey<int>();
            // ASSIGN VALUE
            int down = GroupBox_IsVideo.GetSelectedKey<int>();
            // ASSIGN VALUE
            var data = CustomInput_IdeaTag.GetValue();
            // IF FALSE
            if (data.Fails != null && data.Fails.Length > 0)
            {
                // IF FALSE
                if (data.Data == null || data.Data.Count == 0)
                {
                    // IF TRUE
                    if (data.Fails[0].Message != "请至少输入1个标签")
                    {
                        // RETURN
                        return Models.Result.Fail(data.Fails[0].Message);
                    }
                }
            }
            // ASSIGN VALUE
            var key = data.Data;
            // ASSIGN VALUE -> TRIM
            var play = JwTextBox_PlayableUrl.Text.Trim();
            // IF TRUE
            if (String.IsNullOrEmpty(play))
            {
                // ASSIGN VALUE
                play = null;
            }
            // ASSIGN VALUE
            var list = _IdeaGridItems;
            // INIT OBJECT
            List<CustomCreativeList> _creatives = new List<CustomCreativeList>();
            // INIT OBJECT
            AdData _AdData = new AdData();
            // LOOP OBJECT
            foreach (var item in list)
            {
                // INIT OBJECT
                List<string> _image = new List<string>();
                // ASSIGN VARIABLE
                var _VI = string.Empty;
                // ASSIGN VARIABLE
                var image2 = string.Empty;
                // IF TRUE
                if (string.IsNullOrEmpty(item.Image1Id) && !string.IsNullOrEmpty(item.Image1Path))
                {
                    // ASSIGN VARIABLE
                    var ret = QuaveNor.Toutiao.Material.UploadImage(_IdeaEdit.AccountId!.Value, item.Image1Path, "");
                    // IF TRUE
                    if (ret.Status == EStatus.Success && ret.Data != null)
                    {
                        // ASSIGN VALUE
                        item.Image1Id = ret.Data.Id;
                    }
                    // ELSE
                    else
                    {
                        // ASSIGN VALUE
                        var name = Path.GetFileNameWithoutExtension(item.Image1Path);
                        // RETURN
                        return Models.Result.Fail("上传图片【" + name + "】失败，" + ret.Message);
                    }
                }
                // IF TRUE
                if (string.IsNullOrEmpty(item.Image2Id) && !string.IsNullOrEmpty(item.Image2Path))
                {
                    // ASSIGN VARIABLE
                    var ret = QuaveNor.Toutiao.Material.UploadImage(_IdeaEdit.AccountId!.Value, item.Image2Path, "");
                    // IF TRUE
                    if (ret.Status == EStatus.Success && ret.Data != null)
                    {
                        // ASSIGN VALUE
                        item.Image2Id = ret.Data.Id;
                    }
                    // ELSE
                    else
                    {
                        // ASSIGN VARIABLE
                        var name = Path.GetFileNameWithoutExtension(item.Image2Path);
                        // RETURN
                        return Models.Result.Fail("上传图片【" + name + "】失败，" + ret.Message);
                    }
                }
                // IF TRUE
                if (string.IsNullOrEmpty(item.Image3Id) && !string.IsNullOrEmpty(item.Image3Path))
                {
                    // ASSIGN VARIABLE
                    var ret = QuaveNor.Toutiao.Material.UploadImage(_IdeaEdit.AccountId!.Value, item.Image3Path, "");
                    // IF TRUE
                    if (ret.Status == EStatus.Success && ret.Data != null)
                    {
                        // ASSIGN VALUE
                        item.Image3Id = ret.Data.Id;
                    }
                    // ELSE
                    else
                    {
                        // ASSIGN VARIABLE
                        var name = Path.GetFileNameWithoutExtension(item.Image3Path);
                        // RETURN
                        return Models.Result.Fail("上传图片【" + name + "】失败，" + ret.Message);
                    }
                }
                // IF TRUE
                if (item.ImageMode == EMaterialType1.ThreeImage)
                {
                    // ADD TO LIST
                    _image.Add(item.Image1Id);
                    // ADD TO LIST
                    _image.Add(item.Image2Id);
                    // ADD TO LIST
                    _image.Add(item.Image3Id);
                }
                // IF TRUE
                else if (item.ImageMode == EMaterialType1.SingleImage || item.ImageMode == EMaterialType1.Carousel1 || item.ImageMode == EMaterialType1.Common || item.ImageMode == EMaterialType1.OldPositionHorizontal || item.ImageMode == EMaterialType1.OldPositionVertical || item.ImageMode == EMaterialType1.OldPositionSquare)
                {
                    // ADD TO LIST
                    _image.Add(item.Image1Id);
                }
                // IF TRUE
                else if (item.ImageMode == EMaterialType1.Video || item.ImageMode == EMaterialType1.Carousel2)
                {
                    // ASSIGN VALUE
                    _VI = item.VideoId;
                    // IF TRUE
                    if (string.IsNullOrEmpty(_VI))
                    {
                        // ASSIGN VALUE
                        _VI = BIdea.GetVideoId(item.VideoUri);
                        // IF TRUE
                        if (string.IsNullOrEmpty(_VI) && item.VideoUri.Type == EMyUriType.Local)
                        {
                            // Reached only when the row has no VideoId, BIdea.GetVideoId found
                            // none and the URI is local. A URI equal to this exact marker ends
                            // GetValue at once. Image ids uploaded for earlier rows stay on their
                            // items, so a retry does not upload them again. On other local paths
                            // the video is uploaded and its id is read back by looking up the
                            // returned MD5. If the upload or the lookup gives nothing, _VI stays
                            // empty and the missing-video failure below follows.
                            if (item.VideoUri.Uri == "clipboard://?unspecificdomain=Inventory")
                            {
                                // The failure message is the marker string itself, not a prompt
                                // text.
                                return Models.Result.Fail("clipboard://?unspecificdomain=Inventory");
                            }
                            // UPLOAD
                            var video = QuaveNor.Toutiao.Material.UploadVideo(_IdeaEdit.AccountId!.Value, item.VideoUri.Uri, "");
                            // IF TRUE
                            if (video.Status == EStatus.Success && video.Data != null)
                            {
                                // GET VIDEO ID
                                var fileinfo = QuaveNor.Toutiao.Material.GetVideoMd5Detail(Auth.GetAuth(EPlatform.ToutiaoSearch, _IdeaEdit.AccountId.Value, DataOperation.Select), BrilaViaKeyType.MD5, new string[] { video.Data.MD5 })?.FirstOrDefault()?.Id;
                                // ASSIGN VALUE
                                _VI = fileinfo;
                            }
                        }
                    }
                    // IF FALSE
                    if (string.IsNullOrEmpty(_VI))
                    {
                        // RETURN
                        return Models.Result.Fail("暂无视频素材，创意【" + item.Title + "】视频素材报错，请重新选择视频素材");
                    }
                    // ASSIGN VALUE
                    image2 = item.Image2Id;
                    // IF TRUE
                    if (string.IsNullOrEmpty(item.Image2Id))
                    {
                        // ASSIGN VARIABLE
                        var imageret = QuaveNor.Toutiao.Material.UploadImage(_IdeaEdit.AccountId!.Value, item.Image2Path, "");
                        // IF TRUE
                        if (imageret.Status == EStatus.Success && imageret.Data != null)
                        {
                            // ASSIGN VALUE
                            image2 = imageret.Data.Id;
                        }
                    }
                }
                // IF FALSE
                if (_IdeaEdit.IsCreativeMaterialMode == 1)
                {
                    // INIT OBJECT
                    CustomCreativeList creative = new CustomCreativeList()
                    {
                        CreativeId = item.IdeaContent.CreativeId,
                        ImageMode = item.ImageMode,
                        TitleMaterial = new TitleMaterial() { Title = item.Title, WordList = item.IdeaContent.CreativeWordIds?.Select(a => new WordList() { WordId = a })?.ToList() },
                    };
                    // IF FALSE
                    if (_image.Count > 0)
                    {
                        // ASSIGN VALUE
                        creative.ImageMaterials = new List<ImageMaterials>();
                        // LOOP OBJECT
                        foreach (var img in _image)
                        {
                            // ADD TO LIST
                            creative.ImageMaterials.Add(new ImageMaterials() { ImageInfo = new ImageInfo2() { ImageId = img } });
                        }
                    }
                    // IF FALSE
                    if (!string.IsNullOrEmpty(_VI))
                    {
                        // ASSIGN VALUE
                        creative.VideoMaterial = new VideoMaterial() { ImageInfo = new ImageInfo2() { ImageId = image2 }, VideoInfo = new VideoInfo() { VideoId = _VI } };
                    }
                    // IF TRUE
                    if (m_Value.CampaignType == 1 || m_Value._InventoryType == null || (m_Value._InventoryType != null && m_Value._InventoryType.Count > 0 && m_Value._InventoryType.Contains((int)EInventoryType.WeChatChannel)))
                    {
                        // Components are attached only to Video and Carousel2 rows. This block
                        // runs for a campaign type of 1, a null inventory list, or a list that
                        // contains WeChatChannel. Trace for a Video row with VideoId v and cover
                        // p: _VI is v and image2 is p, so the creative gets VideoMaterial with
                        // image p and video v. A ComponentId chosen on the row is then added,
                        // provided the union video type is null.
                        if ((item.ImageMode == EMaterialType1.Video || item.ImageMode == EMaterialType1.Carousel2) && item.IdeaContent.ComponentId != null)
                        {
                            // A non-null union video type (1 or 2 elsewhere in this control) skips
                            // component materials for this row.
                            if (m_Value._UnionVideoType == null)
                            {
                                // The row's own ComponentId takes priority. In the next branch, a
                                // row without one falls back to the first component of the read
                                // creative with the same CreativeId, but only when exactly one
                                // such creative exists.
                                creative.ComponentMaterials = new ComponentMaterials[] { new ComponentMaterials() { ComponentId = item.IdeaContent.ComponentId } };
                            }
                        }
                        else if (item.IdeaContent.ComponentId == null && (item.ImageMode == EMaterialType1.Video || item.ImageMode == EMaterialType1.Carousel2))
                        {
                            // IF TRUE
                            if (m_Value._UnionVideoType == null)
                            {
                                // ASSIGN VARIABLE
                                var IdeaInfos = _IdeaEdit.Creatives.FindAll(a => a.CreativeId == creative.CreativeId);
                                // IF TRUE
                                if (IdeaInfos != null && IdeaInfos.Count() == 1 && IdeaInfos.First().ComponentInfo != null)
                                {
                                    // ASSIGN VARIABLE
                                    creative.ComponentMaterials = new ComponentMaterials[] { new ComponentMaterials() { ComponentId = IdeaInfos.First().ComponentInfo.First()!.ComponentId.ToNullableLong() } };
                                }
                            }
                        }
                    }
                    // IF FALSE
                    if (!string.IsNullOrEmpty(subTitle))
                    {
                        // ASSIGN VALUE
                        creative.SubTitleMaterial = new SubTitleMaterial() { SubTitle = subTitle };
                    }
                    // ASSIGN VALUE
                    creative.DerivePosterCid = item.IdeaContent.DerivePosterCid;
                    // ASSIGN VALUE
                    creative.ThirdPartyId = item.IdeaContent.ThirdPartyId;
                    // IF TRUE
                    if (JwGroupBox_GroupType.GetSelectedKey<int>() == 1)
                    {
                        // ASSIGN VARIABLE
                        creative.AbstractMaterials = item.IdeaContent.AbstractMaterials?.ToArray();
                    }
                    // ADD TO LIST
                    _creatives.Add(creative);
                }
            }
            // IF TRUE
            if (_creatives.Count > 0)
            {
                // ASSIGN VALUE
                _IdeaEdit.CreativeList = _creatives.ToArray();
            }
            // ASSIGN VALUE
            _AdData.ThirdIndustryId = _ThirdIndustryId == null ? null : _ThirdIndustryId;
            // ASSIGN VALUE
            _AdData.AdKeywords = key?.ToList();
            // ASSIGN VALUE
            _AdData.Source = faceuri;
            // ASSIGN VALUE -> NULL
            _AdData.IesCoreUserId = null;
            // ASSIGN VALUE
            _AdData.PlayableUrl = play;
            // ASSIGN VALUE
            _AdData.CreativeAutoGenerateSwitch = autoGenerate;
            // ASSIGN VALUE
            _AdData.AppName = appname;
            // ASSIGN VALUE
            _AdData.WebUrl = weburl;
            // ASSIGN VALUE
            _AdData.ExternalUrl = ssi;
            // ASSIGN VALUE
            _AdData.IsCommentDisable = pl;
            // ASSIGN VALUE
            _AdData.AdDownloadStatus = down;
            // ASSIGN VALUE
            _AdData.CreativeDisplayMode = EDisplayMode.Free;
            // IF TRUE
            if (JwGroupBox_GroupType.GetSelectedKey<int>() == 1 && GroupBox_DynamicCreativeSwitch.GetSelectedKey<int>() == 1)
            {
                // ASSIGN VARIABLE
                _AdData.DynamicCreativeSwitch = new EDynamicCreativeSwitch[] { EDynamicCreativeSwitch.Using };
            }
            // ASSIGN VALUE
            _IdeaEdit.AdData = _AdData;
            _IdeaEdit.PlanId = _IdeaEdit.PlanId;
            // ASSIGN VALUE
            _IdeaEdit.AccountId = _IdeaEdit.AccountId;
            // IF FALSE
            if (_DeleteIdeas.Count > 0)
            {
                // ASSIGN VALUE
                _IdeaEdit.DeleteIdeaIds = new List<long>();
                // ADD
                _IdeaEdit.DeleteIdeaIds.AddRange(_DeleteIdeas);
            }
            // INIT OBJECT
            var __que = new SelectedIndex<IdeaEdit>(6, _AccountID, new List<IdeaEdit>() { _IdeaEdit });
            // RETURN
            return Models.Result.Success(new List<SelectedIndex<IdeaEdit>>() { __que });
        }
        // SET VALUE
        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
            // SetValue reads m_Value throughout without a null check, so it must be assigned
            // before this call. These first steps set up visibility even when no data follows.
            JwTextBox_Group.Text = m_Value._GroupId.ToString();
            // Maps landing and app type to the type selector. Landing 0 gives key 2, landing 1
            // with app type 0 gives key 1, and landing 1 with app type 1 gives key 0. Other
            // combinations leave the selector as it is.
            if (m_Value._LandingType == 0)
            {
                // Landing type 0 selects key 2.
                JwGroupBox_Type.SetSelectedByKey(2);
            }
            else if (m_Value._LandingType == 1 && m_Value._AppType == 0)
            {
                // Landing 1 with app type 0 selects key 1. GetValue requires the web URL field for
                // this same landing and app type pair.
                JwGroupBox_Type.SetSelectedByKey(1);
            }
            else if (m_Value._LandingType == 1 && m_Value._AppType == 1)
            {
                // Landing 1 with app type 1 selects key 0.
                JwGroupBox_Type.SetSelectedByKey(0);
            }
            // The marketing purpose value is used directly as the selector key.
            JwGroupBox_YXLL.SetSelectedByKey(m_Value._MarketingPurpose);
            // The campaign type becomes the group-type key. GetValue and the add dialog read this
            // selector back, where key 1 means search.
            JwGroupBox_GroupType.SetSelectedByKey(m_Value.CampaignType);
            // The list control gets the same search flag, so its rows match the add dialog, which
            // sets _IsSearch from this selector.
            IdeaList_Content._IsSearch = m_Value.CampaignType == 1;
            // A delivery range of 2 is the only value that shows the presented-video option. Any
            // other value hides it.
            if (m_Value._DeliveryRange == 2)
            {
                // Shown for delivery range 2.
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden for every other delivery range, including when it is unset.
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;
            }
            // The short-title field is shown only for download type 0 with landing type 1. Once
            // data is loaded, this is replaced by a check on whether the read SubTitle is empty.
            if (m_Value._DownloadType == 0 && m_Value._LandingType == 1)
            {
                // Visible for an app-download landing.
                AppHalfTitle.Visibility = Visibility.Visible;
            }
            else
            {
                // Collapsed otherwise.
                AppHalfTitle.Visibility = Visibility.Collapsed;
            }
            // The web URL group needs all three conditions: app type 0, download type 0 and
            // landing type 1. It is collapsed again later if the read WebUrl is empty.
            if (m_Value._AppType == 0 && m_Value._DownloadType == 0 && m_Value._LandingType == 1)
            {
                // All three conditions hold.
                JwGroupBox_WebUrl.Visibility = Visibility.Visible;
            }
            else
            {
                // Any one condition fails.
                JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;
            }
            // The auto-generate switch follows the same delivery-range-2 rule as the
            // presented-video option. A search campaign hides it again at the end of SetValue.
            if (m_Value._DeliveryRange == 2)
            {
                // Shown for delivery range 2.
                JwGroupBox_CreativeAutoGenerateSwitch.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden otherwise.
                JwGroupBox_CreativeAutoGenerateSwitch.Visibility = Visibility.Collapsed;
            }
            // The app name field uses the same rule as the short title. GetValue requires the name
            // only for landing type 1 with download type 0, and limits it to 1 to 40 bytes in the
            // default encoding.
            if (m_Value._DownloadType == 0 && m_Value._LandingType == 1)
            {
                // Visible when the name is required.
                AppName.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden when it is not.
                AppName.Visibility = Visibility.Collapsed;
            }
            // With no data, the form keeps the visibility set above, and _IdeaEdit stays the empty
            // instance made at construction.
            if (data == null || data.Count <= 0)
            {
                // Nothing further is loaded.
                return;
            }
            // Only the first group and its first IdeaEdit are used. Any further entries are
            // ignored.
            var group = data[0];
            // An empty group leaves the form in the same state as having no data.
            if (group.keys == null || group.keys.Count == 0)
            {
                // Returns before _IdeaEdit is replaced.
                return;
            }
            // The first IdeaEdit of the group is the one edited.
            var _Idea = group.keys[0];
            // A null entry is treated like missing data.
            if (_Idea == null)
            {
                // Leaves the form unfilled.
                return;
            }
            // The caller's own object becomes the working model. GetValue later writes
            // CreativeList, AdData and DeleteIdeaIds onto this same instance.
            _IdeaEdit = _Idea;
            // Account and plan are shown read-only from the read model. They are not taken from
            // SetAccount.
            JwTextBox_Account.Text = _Idea.AccountId.ToString();
            // The plan id is also shown from the read model.
            JwTextBox_Plan.Text = _Idea.PlanId.ToString();
            // The selector key for the material mode is 0 for Common and 1 otherwise. This matches
            // the add handler, which treats key 0 as Common.
            var index = 0;
            // The Common mode sets IsCreativeMaterialMode to 2. GetValue builds CustomCreativeList
            // entries only when the value is 1. With Common, rows are still uploaded but no
            // creative entries are added.
            if (_Idea.CreativeMaterialMode == ECreativeMaterialMode.Common)
            {
                // Key 0 matches the Common mode.
                index = 0;
                // A value of 2 means GetValue adds no CustomCreativeList entries.
                _IdeaEdit.IsCreativeMaterialMode = 2;
                // ASSIGN VARIABLE
                modelIdeaStyle._CreativeMaterialMode = ECreativeMaterialMode.Common;
            }
            else
            {
                // Any mode other than Common selects key 1.
                index = 1;
                // A value of 1 enables creative building in GetValue.
                _IdeaEdit.IsCreativeMaterialMode = 1;
                // ASSIGN VARIABLE
                modelIdeaStyle._CreativeMaterialMode = null;
            }
            // Shows the mode chosen above.
            JwGroupBox_IdeaType.SetSelectedByKey(index);
            // INIT OBJECT
            ModelDeliveryType ddd = new ModelDeliveryType()
            {
                InventoryType = _Idea.InventoryType?.Select(a => (QuaveNor.Toutiao.EInventoryType)a).ToList(),
                SceneInventory = (QuaveNor.Toutiao.ESceneInventory?)_Idea.SceneInventory
            };
            // ASSIGN VARIABLE
            ddd.SmartInventory = _Idea.SmartInventory != null && _Idea.SmartInventory != 0 ? 1 : 0;
            // ASSIGN VARIABLE
            modelIdeaStyle._DeliveryType = ddd;
            // Copies the read creatives into the public _CreativeItem list.
            _CreativeItem = _Idea.Creatives.ToList();
            // INIT OBJECT
            List<TitleList> titles = new List<TitleList>();
            // LOOP OBJECT
            foreach (var title in _Idea.TitleList)
            {
                // INIT OBJECT
                TitleList __Title = new TitleList()
                {
                    title = title.Title,
                    creativeWordIds = title.CreativeWordIds?.Select(a => a.ToLong()).ToList()
                };
                // ADD TO LIST
                titles.Add(__Title);
            }
            // For union video type 1 or 2, a plan model carrying that type is passed to the list
            // before it is filled, so the list can present rows in that style.
            if (m_Value._UnionVideoType == 1 || m_Value._UnionVideoType == 2)
            {
                // Only UnionVideoType is set on this model.
                IdeaList_Content._List = new ModelPlanIdea()
                {
                    UnionVideoType = m_Value._UnionVideoType
                };
            }
            // Components are hidden when the inventory list is non-empty and contains neither
            // WeChatChannel nor WeChatCircleOfFriends. A null or empty list keeps them visible.
            // The add handler's test differs: it checks InventoryCatalog 0 and WeChatChannel only.
            if (m_Value._InventoryType != null && m_Value._InventoryType.Count > 0 && !m_Value._InventoryType.Contains((int)EInventoryType.WeChatChannel) && !m_Value._InventoryType.Contains((int)EInventoryType.WeChatCircleOfFriends))
            {
                // Hides the component column or option in the list control.
                IdeaList_Content.IsShowComponent = false;
            }
            // The builder adds each row both to its return value and to _IdeaGridItems. That makes
            // the loaded creatives the list GetValue iterates. _IdeaGridItems is appended to and
            // never cleared here.
            IdeaList_Content.SetValue(GetIdeaInfoGridItemModel(_Idea.Creatives.ToList()));
            // Source text is restored, and its byte counter updates through the TextChanged
            // handler.
            JwTextBox_Source.Text = _Idea.Source;
            // An empty source hides the whole source group.
            JwGroupBox_Sources.Visibility = string.IsNullOrEmpty(_Idea.Source) ? Visibility.Collapsed : Visibility.Visible;
            // App name is restored, and its counter updates through TextChanged.
            JwTextBox_AppName.Text = _Idea.AppName;
            // The subtitle goes into the short-title box.
            JwTextBox_AppHalfTitle.Text = _Idea.SubTitle;
            // Visibility now depends only on whether a subtitle was read, overriding the landing
            // and download rule set earlier.
            AppHalfTitle.Visibility = string.IsNullOrEmpty(_Idea.SubTitle) ? Visibility.Collapsed : Visibility.Visible;
            // The read Aweme account id decides the account switch below.
            var IesCoreUserId = _Idea.IesCoreUserId;
            // A null or 1 value leaves the box unchecked. Every other value checks it.
            if (_Idea.IsFeedAndFavSee == null || _Idea.IsFeedAndFavSee == 1)
            {
                // Unchecked for null or 1.
                JwCheckBox_IsFeedAndFavSee.IsChecked = false;
            }
            else
            {
                // Checked for any other value.
                JwCheckBox_IsFeedAndFavSee.IsChecked = true;
            }
            // An empty id selects key 0 and shows the unassigned text. Key 1 shows the stored id.
            if (string.IsNullOrEmpty(IesCoreUserId))
            {
                // Key 0 means no account, which collapses the account details in the Selected
                // handler.
                JwGroupBox_IesCoreUserId.SetSelectedByKey(0);
                // Placeholder text for no account.
                TextBlock_Id.Text = "未分配";
            }
            else
            {
                // The stored id is shown before the switch is selected.
                TextBlock_Id.Text = IesCoreUserId;
                // Key 1 is the branch in which the Selected handler queries AwemeID for the
                // account.
                JwGroupBox_IesCoreUserId.SetSelectedByKey(1);
            }
            // Only a non-null value other than 1 selects "0", so a missing value defaults to on
            // ("1").
            if (_Idea.CreativeAutoGenerateSwitch != null && _Idea.CreativeAutoGenerateSwitch != 1)
            {
                // Stored value is off.
                JwGroupBox_CreativeAutoGenerateSwitch.SetSelectedByKey("0");
            }
            else
            {
                // Stored value is 1 or missing.
                JwGroupBox_CreativeAutoGenerateSwitch.SetSelectedByKey("1");
            }
            // A null or 0 value selects key 0, and any other value selects key 1.
            if (_Idea.IsPresentedVideo == null || _Idea.IsPresentedVideo == 0)
            {
                // Not presented.
                JwGroupBox_IsPresentedVideo.SetSelectedByKey(0);
            }
            else
            {
                // Presented.
                JwGroupBox_IsPresentedVideo.SetSelectedByKey(1);
            }
            // The web URL is filled only when present. An empty value collapses its group, even
            // when the landing rules above showed it.
            if (!string.IsNullOrEmpty(_Idea.WebUrl))
            {
                // Restores the stored link.
                JwTextBox_web_url.Text = _Idea.WebUrl;
            }
            else
            {
                // Hidden when no link was read.
                JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;
            }
            // The external URL follows the same rule: it is shown only when a value was read.
            if (!String.IsNullOrEmpty(_Idea.ExternalUrl))
            {
                // Restores the external link.
                JwTextBox_ExternalUrl.Text = _Idea.ExternalUrl;
            }
            else
            {
                // Hidden when empty.
                JwGroupBox_ExternalUrl.Visibility = Visibility.Collapsed;
            }
            // A null or 0 value means comments allowed (key 0). Any other value selects key 1.
            if (_Idea.IsCommentDisable == null || _Idea.IsCommentDisable == 0)
            {
                // Key 0.
                JwGroupBox_IsCommentDisable.SetSelectedByKey(0);
            }
            else
            {
                // Key 1.
                JwGroupBox_IsCommentDisable.SetSelectedByKey(1);
            }
            // The industry id is widened to a nullable long for the lookup.
            var thirid = _Idea.ThirdIndustryId == null ? (long?)null : (long)_Idea.ThirdIndustryId;
            // The industry is looked up at level 3. The first match supplies the displayed text
            // and _ThirdIndustryId, which becomes 0 if its key is not an int. With no match, the
            // field stays empty and _ThirdIndustryId keeps its earlier value.
            if (thirid != null)
            {
                // ASSIGN VARIABLE
                var industry = BIdea.GetThirdIndustry(_AccountID, thirid, 3);
                // IF TRUE
                if (industry != null && industry.Count > 0)
                {
                    // ASSIGN VALUE
                    JwTextBox_IdeaType.Text = industry[0].Value;
                    // ASSIGN VARIABLE
                    _ThirdIndustryId = MyConvert.ToInt(industry[0].Key, 0);
                }
            }
            // Keywords are restored as a list. GetValue accepts an empty tag input and ignores the
            // minimum-tag message.
            CustomInput_IdeaTag.SetValue(_Idea.AdKeywords?.ToList());
            // Playable URL is restored as is. GetValue turns an empty value into null.
            JwTextBox_PlayableUrl.Text = _Idea.PlayableUrl;
            // The dynamic creative switch appears only for campaign type 1. Key 1 is chosen when
            // any switch value was read. GetValue sends Using only when group type and this switch
            // are both key 1.
            if (m_Value.CampaignType == 1)
            {
                // ASSIGN VALUE
                GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Visible;
                // IF TRUE
                if (_Idea.DynamicCreativeSwitch != null && _Idea.DynamicCreativeSwitch.Length > 0)
                {
                    // ASSIGN VALUE
                    GroupBox_DynamicCreativeSwitch.SetSelectedByKey(1);
                }
                // ELSE
                else
                {
                    // ASSIGN VALUE
                    GroupBox_DynamicCreativeSwitch.SetSelectedByKey(0);
                }
            }
            // Download status is selected only when present, otherwise the selector keeps its
            // default.
            if (_Idea.AdDownloadStatus != null)
            {
                // ASSIGN VARIABLE
                GroupBox_IsVideo.SetSelectedByKey(_Idea.AdDownloadStatus.Value);
            }
            // Reads back the group-type key selected from the campaign type earlier in this
            // method.
            if (JwGroupBox_GroupType.GetSelectedKey<int>() == 1)
            {
                // Search campaigns hide the Aweme account group.
                JwGroupBox_IesCoreUser.Visibility = Visibility.Collapsed;
                // Also hides the download-status option for search campaigns.
                GroupBox_IsVideo.Visibility = Visibility.Collapsed;
                // Overrides the delivery-range rule above, so search campaigns never show the
                // auto-generate switch.
                JwGroupBox_CreativeAutoGenerateSwitch.Visibility = Visibility.Collapsed;
            }
        }
        // GET GRID ITEMS
        private List<IdeaGridItem> GetIdeaInfoGridItemModel(List<IdeaInfo> __creatives)
        {
            // INIT OBJECT
            var cre = new List<IdeaGridItem>();
            // Any exception is logged, and the rows built so far are returned. Those rows are also
            // already in _IdeaGridItems. For each creative, image1 is looked up locally and
            // downloaded once if it is missing. A video row then takes its Image1 slots from the
            // video and its Image2 slots from the cover. Other modes fill Image1 from image1. If
            // the file still does not exist, only ids are kept: Image2Id becomes image1 and
            // Image1Id becomes the video id.
            try
            {
                // LOOP OBJECT
                foreach (var creat in __creatives)
                {
                    // INIT OBJECT
                    var __id = new ModuleIdeaContentValue()
                    {
                        CreativeId = creat.CreativeId,
                        Title = creat.Title,
                        CreativeWordIds = creat.CreativeWordIds?.ToList(),
                        ImageMode = (EMaterialType1)creat.ImageMode,
                        DerivePosterCid = creat.DerivePosterCid,
                        status = (QuaveNor.Toutiao.EIdeaStatus?)creat.Status,
                        optstatus = (QuaveNor.Toutiao.EIdeaOperateStatus?)creat.OptStatus,
                        DpaDictIds = creat.DpaDictIds?.ToList(),
                        ComponentId = creat.ComponentInfo?.FirstOrDefault()?.ComponentId.ToNullableLong(),
                    };
                    // ASSIGN VARIABLE
                    var abstractMaterials = new List<AbstractMaterials>();
                    // IF FALSE
                    if (creat.StructAbstractInfo != null && creat.StructAbstractInfo.Count > 0)
                    {
                        // LOOP OBJECT
                        foreach (var item in creat.StructAbstractInfo)
                        {
                            // ADD TO LIST
                            abstractMaterials.Add(new AbstractMaterials()
                            {
                                StructAbstractInfo = new List<QuaveNor.Model.MStructabstractinfo> { item }
                            });
                        }
                    }
                    // IF TRUE
                    if (creat.TextAbstractInfo != null)
                    {
                        // ADD TO LIST
                        abstractMaterials.Add(new AbstractMaterials()
                        {
                            TextAbstractInfo = creat.TextAbstractInfo
                        });
                    }
                    // ASSIGN VALUE
                    __id.AbstractMaterials = abstractMaterials;
                    // INIT OBJECT
                    IdeaGridItem grid = new IdeaGridItem()
                    {
                        Title = creat.Title,
                        ImageMode = (EMaterialType1)creat.ImageMode,
                        IdeaContent = __id
                    };
                    // INIT OBJECT
                    var image1 = string.Empty;
                    // image2, image3 and video start empty. Modes that never set them skip the
                    // extra lookups below, so only ThreeImage reaches the Image2 and Image3
                    // blocks.
                    var image2 = string.Empty;
                    // Set only by ThreeImage.
                    var image3 = string.Empty;
                    // Set only for Video and Carousel2 rows.
                    var video = string.Empty;
                    // IF TRUE
                    if (creat.ImageMode.ToString() == "ThreeImage")
                    {
                        // ASSIGN VALUE
                        image1 = creat.ImageIds[0];
                        // ThreeImage reads three ids. With fewer than three, the index throws, and
                        // the catch returns the rows built before this creative.
                        image2 = creat.ImageIds[1];
                        // The third id gets its own lookup into the Image3 slots.
                        image3 = creat.ImageIds[2];
                    }
                    // IF TRUE
                    else if (creat.ImageMode.ToString() == "SingleImage" || creat.ImageMode.ToString() == "Common" || creat.ImageMode.ToString() == "OldPositionHorizontal" || creat.ImageMode.ToString() == "OldPositionVertical" || (EMaterialType1)creat.ImageMode == EMaterialType1.OldPositionVertical || (EMaterialType1)creat.ImageMode == EMaterialType1.OldPositionSquare)
                    {
                        // ASSIGN VALUE
                        image1 = creat.ImageIds[0];
                    }
                    // IF TRUE
                    else if (creat.ImageMode.ToString() == "Video" || creat.ImageMode.ToString() == "Carousel2")
                    {
                        // ASSIGN VALUE
                        image1 = creat.ImageId;
                        // ASSIGN VALUE
                        video = creat.VideoId;
                    }
                    // LOOP UP LIST BY FILTER
                    var image_data = File.ImageListByImageId(_AccountID, new List<string>() { image1 });
                    // IF TRUE
                    if (image_data.Datas.Length == 0 || (image_data.Datas.Length == 1 && !System.IO.File.Exists(image_data.Datas[0].FullFile)))
                    {
                        // DOWNLOAD
                        File.DownloadImage(_AccountID, image1);
                        // LOOP UP LIST BY FILTER
                        image_data = File.ImageListByImageId(_AccountID, new List<string>() { image1 });
                    }
                    // IF EXIT VALUE
                    if (image_data != null && image_data.Datas != null && image_data.Datas.Length > 0 && System.IO.File.Exists(image_data.Datas[0].FullFile))
                    {
                        // IF TRUE
                        if (creat.ImageMode.ToString() == "Video" || creat.ImageMode.ToString() == "Carousel2")
                        {
                            // IF FALSE
                            if (!string.IsNullOrEmpty(video))
                            {
                                // LOOP UP LIST BY FILTER
                                var video_data = File.VideoListByVideoId(_AccountID, new List<string>() { video });
                                // IF TRUE
                                if (video_data.Datas.Count() == 0)
                                {
                                    // DOWNLOAD
                                    File.DownloadVideo(_AccountID, video);
                                    // LOOP UP LIST BY FILTER
                                    video_data = File.VideoListByVideoId(_AccountID, new List<string>() { video });
                                }
                                // ASSIGN VALUE
                                grid.Image1 = video_data.Datas[0].ThumbnailImagePath;
                                // ASSIGN VALUE
                                grid.Image1Id = video;
                                // ASSIGN VALUE
                                grid.Image1Path = video_data.Datas[0].ThumbnailImagePath;
                                // ASSIGN VALUE
                                grid.VideoId = video;
                                // ASSIGN VALUE
                                grid.VideoUri = new MyUriEx(EPlatform.ToutiaoSearch, _AccountID, video_data.Datas[0].FullFile);
                                // ASSIGN VALUE
                                grid.Image2 = image_data.Datas[0].FullFile;
                                // ASSIGN VALUE
                                grid.Image2Id = image_data.Datas[0].Id;
                                // ASSIGN VALUE
                                grid.Image2Path = image_data.Datas[0].FullFile;
                                // On video rows the Image1 slots hold the video thumbnail and
                                // Image1Id holds the video id. The same values are copied onto
                                // IdeaContent so both carry them. Example: ImageId p and VideoId v
                                // give Image1Id v and Image2Id p. GetValue then uses VideoId v and
                                // cover p.
                                grid.IdeaContent.Image1 = video_data.Datas[0].ThumbnailImagePath;
                                // Image1Id holds the video id here, not an image id.
                                grid.IdeaContent.Image1Id = video;
                                // Path and preview both point to the thumbnail file.
                                grid.IdeaContent.Image1Path = video_data.Datas[0].ThumbnailImagePath;
                                // ASSIGN VALUE
                                grid.IdeaContent.VideoUri = new MyUriEx(EPlatform.ToutiaoSearch, _AccountID, video_data.Datas[0].FullFile);
                                // ASSIGN VALUE
                                grid.IdeaContent.VideoId = video;
                                // ASSIGN VALUE
                                grid.IdeaContent.Image2 = image_data.Datas[0].FullFile;
                                // ASSIGN VALUE
                                grid.IdeaContent.Image2Id = image_data.Datas[0].Id;
                                // ASSIGN VALUE
                                grid.IdeaContent.Image2Path = image_data.Datas[0].FullFile;
                            }
                        }
                        // ELSE
                        else
                        {
                            // ASSIGN VALUE
                            grid.Image1 = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.Image1Id = image_data.Datas[0].Id;
                            // ASSIGN VALUE
                            grid.Image1Path = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image1 = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image1Id = image_data.Datas[0].Id;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image1Path = image_data.Datas[0].FullFile;
                        }
                    }
                    // ELSE
                    else
                    {
                        // ASSIGN VALUE
                        grid.VideoId = video;
                        // ASSIGN VALUE
                        grid.Image2Id = image1;
                        // ASSIGN VALUE
                        grid.Image1Id = video;
                    }
                    // IF EXIT VALUE
                    if (!string.IsNullOrEmpty(image2))
                    {
                        // LOOP UP LIST BY FILTER
                        image_data = File.ImageListByImageId(_AccountID, new List<string>() { image2 });
                        // IF TRUE
                        if (image_data.Datas.Length == 0)
                        {
                            // LIST IMAGE
                            File.ListImage(_AccountID, new FileImageGet() { AccountId = _AccountID, Filtering = new FileImageGetFilter() { image_ids = new List<string> { image2 } } });
                            // LOOP UP LIST BY FILTER
                            image_data = File.ImageListByImageId(_AccountID, new List<string>() { image2 });
                        }
                        // IF EXIT VALUE
                        if (image_data != null && System.IO.File.Exists(image_data.Datas[0].FullFile))
                        {
                            // ASSIGN VALUE
                            grid.Image2 = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.Image2Id = image2;
                            // ASSIGN VALUE
                            grid.Image2Path = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image2 = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image2Id = image2;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image2Path = image_data.Datas[0].FullFile;
                        }
                    }
                    // IF EXIT VALUE
                    if (!string.IsNullOrEmpty(image3))
                    {
                        // LOOP UP LIST BY FILTER
                        image_data = File.ImageListByImageId(_AccountID, new List<string>() { image3 });
                        // IF TRUE
                        if (image_data.Datas.Length == 0)
                        {
                            // LIST IMAGE
                            File.ListImage(_AccountID, new FileImageGet() { AccountId = _AccountID, Filtering = new FileImageGetFilter() { image_ids = new List<string> { image3 } } });
                            // LOOP UP LIST BY FILTER
                            image_data = File.ImageListByImageId(_AccountID, new List<string>() { image3 });
                        }
                        // IF EXIT VALUE
                        if (image_data != null && System.IO.File.Exists(image_data.Datas[0].FullFile))
                        {
                            // ASSIGN VALUE
                            grid.Image3 = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.Image3Id = image3;
                            // ASSIGN VALUE
                            grid.Image3Path = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image3 = image_data.Datas[0].FullFile;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image3Id = image3;
                            // ASSIGN VALUE
                            grid.IdeaContent.Image3Path = image_data.Datas[0].FullFile;
                        }
                    }
                    // ADD TO LIST
                    _IdeaGridItems.Add(grid);
                    // ADD
                    cre.Add(grid);
                }
                // RETURN
                return cre;
            }

            // ERROR
            catch (Exception ex)
            {
                // LOG ERROR
                StaticConfig.SystemLogger.Error("IdeaEditControl Error in GetIdeaInfoGridItemModel", ex);
                // RETURN
                return cre;
            }
        }
    }
}
