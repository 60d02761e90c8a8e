/*
 * Edits one creative for a single ad account inside a popup. SetValue fills the form from an
 * existing IdeaEdit, the event handlers let the user add or remove materials and pick an industry,
 * word packs and promotion cards, and GetValue validates the form and writes it back into that
 * same IdeaEdit. Callers must set m_Value and modelIdeaStyle and call SeAccount before SetValue,
 * because those members are read without null checks and file lookups use _AccountId. _IdeaContent
 * is the shared list behind the material grid: ImageList fills it on load, the add and delete
 * handlers change it, GetIsVideo reads it, and GetValue uploads its local files and turns it into
 * materials.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;
using Result = Prilarix.TouTiao.Client.Controls.Models.Result<object>;
using Prilarix.TouTiao.Bll;
using System.Text.RegularExpressions;
using File = QuaveNor.Toutiao.Material;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using IdeaInfo = global::QuaveNor.Model.CreativeItem;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using ToolsIesAccountSearch = global::QuaveNor.Model.ToolsIesAccountSearch;
using ToolsIesAccountSearchItem = global::QuaveNor.Model.ToolsIesAccountSearchItem;
using Auth = global::QuaveNor.Auth;
using EPlatform = global::QuaveNor.EPlatform;
using EMaterialType1 = global::QuaveNor.Toutiao.EMaterialType1;
using MFileInfo = global::QuaveNor.Ellanix.Cloud.MFileInfo;
using VideoMaterial = global::QuaveNor.Model.VideoMaterial;
using ImageMaterials = global::QuaveNor.Model.ImageMaterials;
using AdData = global::QuaveNor.Model.AdData;
using ImageInfo2 = global::QuaveNor.Model.ImageInfoItem;
using SubTitleMaterial = global::QuaveNor.Model.SubTitleMaterial;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using TextAbstractInfo = global::QuaveNor.Model.TextAbstractInfo;
using StructAbstractInfo = global::QuaveNor.Model.MStructabstractinfo;
using AbstractList = global::QuaveNor.Model.AbstractList;
using VideoInfo = global::QuaveNor.Model.VideoInfoItem;
using TitleMaterial = global::QuaveNor.Model.TitleMaterial;
using TitleItem = global::QuaveNor.Model.TitleItem;
using ImageItem = global::QuaveNor.Model.ImageItem;
using ImageFileInfo = global::QuaveNor.Toutiao.Model.ImageFileInfo;
using VideoFileInfo = global::QuaveNor.Toutiao.Model.VideoFileInfo;
using PromotionCard = global::QuaveNor.Model.PromotionCard;
using WordList = global::QuaveNor.Model.WordList;

namespace Prilarix.TouTiao.Client.Controls.Idea
{
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// 过程导流创意编辑及详细
    /// </summary>
    public partial class ProceduralIdeaEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        private long _AccountId;
        /// <summary>
        /// 计划Id
        /// </summary>
        private long? _PlanId = 0;
        /// <summary>
        /// 创意对象
        /// </summary>
        private IdeaEdit _Idea = new IdeaEdit();
        /// <summary>
        /// 创意风格
        /// </summary>
        public ModelIdeaStyle modelIdeaStyle { get; set; }
        /// <summary>
        /// 推广卡片
        /// </summary>
        public PromotionCard _PromotionCard { get; set; }
        /// <summary>
        /// 创意组织设置
        /// </summary>
        public value m_Value { get; set; }
        /// <summary>
        /// 创意列表
        /// </summary>
        public List<IdeaInfo> _CreativeItem = new List<IdeaInfo>();
        /// <summary>
        /// 创意行动号召评论
        /// </summary>
        public List<KeyValueItem> _CalllToAction = new List<KeyValueItem>();
        /// <summary>
        /// 第三行业 ID
        /// </summary>
        public int? _ThirdIndustryId = 0;
        /// <summary>
        /// 抖音号
        /// </summary>
        public string _AwemeId;
        /// <summary>
        /// 需要删除的创意列表
        /// </summary>
        public List<long> _DeleteIdeas = new List<long>();
        /// <summary>
        /// 创意列表
        /// </summary>
        private List<IdeaGridItem> _IdeaContent = new List<IdeaGridItem>();
        /// <summary>
        /// 创意词包列表
        /// </summary>
        private List<KeyValueItem> _listContent = new List<KeyValueItem>();



        /// <summary>
        /// 构造函数
        /// </summary>
        public ProceduralIdeaEditControl()
        {
            // InitializeComponent must run first, because it creates the XAML-named elements that
            // InitEvent subscribes to; before it runs those fields are null.
            InitializeComponent();
            InitEvent();
          
        }
        #region 事件



        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Each text box feeds a live counter label. The keyword, card and abstract selectors
            // toggle panels. The buttons open dialogs whose results land in the fields of this
            // control.
            JwTextBox_Source.TextChanged += JwTextBox_Source_TextChanged;
            JwTextBox_AppName.TextChanged += JwTextBox_AppName_TextChanged;
            JwTextBox_AppHalfTitle.TextChanged += JwTextBox_AppHalfTitle_TextChanged;
            JwButton_Select.Click+= JwButton_Select_Click;
            JwButton_Delete.Click += JwButton_Delete_Click;
            JwGroupBox_IesCoreUserId.Selected += JwGroupBox_IesCoreUserId_Selected;

            JwButton_AddContent.Click += JwButton_AddContent_Click;
            JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;
            JwButton_PromotionCardSelect.Click+= JwButton_PromotionCardSelect_Click;
            JwGroupBox_MaterialsAbstract.Selected+= JwGroupBox_MaterialsAbstract_Selected;
            JwButton_More.Click += JwButton_More_Click;
            JwTextBoxRich_TextAbstract.TextChanged += JwTextBoxRich_TextAbstract_TextChanged;
        }
        /// <summary>
        /// 文本摘要内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBoxRich_TextAbstract_TextChanged(object? sender, EventArgs e)
        {
            // The counter shows how many lines the rich text box holds, which matches the rule
            // GetValue applies later: at most 10 abstract lines, each checked on its own.
            JwLabelCount_TextAbstractCount.Number = JwTextBoxRich_TextAbstract.LineCount;
        }
        /// <summary>
        /// 选择词包按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            // Opens a single-select list of the account's word packs, which SeAccount loaded into
            // _listContent; if SeAccount has not run, the list is empty.
            ModuleSelectBox a = new ModuleSelectBox() { Width = 360, Height = 400 };
            a.SelectBox.Title = "关联详细词包";
            a.SelectBox.SetStyle = JwSelectBoxStyleTag.Badge;
            a.SelectBox.ShowCount = true;
            a.SelectBox.ShowSearch = true;
            a.SelectBox.SelectionMode = SelectionMode.Single;
            a.SetItemsSource(_listContent, true);
            if(ShellWindow.PopupShowDialog("关联详细词包", a, Window.GetWindow(this) ))
            {

                List<KeyValueItem>? list = a.Result.Data;
                if (list != null && list.Count > 0)
                {
                    // Entries with an empty Tag are ignored, so only a named word pack can be
                    // inserted.
                    if (!string.IsNullOrEmpty(list[0].Tag?.ToString()))
                    {
                        // The tag is wrapped in @ signs and inserted at the caret; for example,
                        // text "abc" with the caret at 1 and tag "X" becomes "a@X@bc".
                        // DirectionalWordList later looks for these @…@ spans to attach word-pack
                        // ids.
                        string text = "@" + list[0].Tag?.ToString() + "@";
                        JwTextBoxRich_TextAbstract.Text = JwTextBoxRich_TextAbstract.Text.Insert(JwTextBoxRich_TextAbstract.SelectionStart, text);
                    }
                }
            }
        }

        /// <summary>
        /// 素材摘要切换事件
        /// </summary>
        /// <param name="arg1"></param>
        private void JwGroupBox_MaterialsAbstract_Selected(KeyValueItem arg1)
        {
            // Key 1 hides the structured-abstract inputs; any other key shows them. GetValue only
            // validates the three label/text pairs when key 0 is selected.
            if(JwGroupBox_MaterialsAbstract.GetSelectedKey<int>() == 1)
            {
                StackPanel_MaterialsAbstract.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_MaterialsAbstract.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_DelIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selected rows are the same IdeaGridItem objects held in _IdeaContent, so
                // Remove matches them by reference.
                List<IdeaGridItem> selectedId = IdeaList_Content.SelectedItems();
                if(selectedId == null || selectedId.Count <= 0)
                {
                    JwMessageBox.Show("请至少选择一个创意！", "系统提示");
                    return;
                }
                foreach (var item in selectedId)
                {
                    _IdeaContent.Remove(item);
                }
                // After the list changes, the grid is re-bound and GetIsVideo runs again, because
                // removing the last video material may hide the card panels.
                IdeaList_Content.SetValue(_IdeaContent);
                GetIsVideo();
            }
            catch (Exception ex)
            {

                ServiceManager.Log.Error("删除创意失败！", ex);
            }
        }

        /// <summary>
        /// 新增创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AddContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adding materials needs an account, since the dialog receives it for material
                // lookups; _AccountId is only set by SeAccount.
                if(_AccountId <= 0)
                {
                    JwMessageBox.Show("未找到账户信息，请刷新！","系统提示");
                }
                else
                {
                    ECreativeMaterialMode? CreativeMaterialMode = null;
                    // Key 0 of the creative-type selector means 程序化创意 mode; any other key clears
                    // the mode. The value is written into the shared modelIdeaStyle, so it also
                    // affects later dialogs that read that object.
                    if(JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                    {
                        CreativeMaterialMode = QuaveNor.Toutiao.ECreativeMaterialMode.程序化创意;
                    }
                    else
                    {
                        CreativeMaterialMode = null;
                    }

                    modelIdeaStyle._CreativeMaterialMode = CreativeMaterialMode;

                    ModuleIdeaContentNew a = new ModuleIdeaContentNew() { Width = 800 };
                    a.UnionVideoType = m_Value._UnionVideoType;
                    // For union video types 1 and 2 the dialog's style selector is replaced with a
                    // fixed option list; for any other value the dialog keeps its own options.
                    if(m_Value._UnionVideoType == 1)
                    {
                        a.JwGroupBox_Style.ItemsText = "5|真实照片|付费素材创意,1|原生动物(真实照片视频)|付费素材创意,2|真实视频|付费素材创意";
                    }
                    else if(m_Value._UnionVideoType == 2)
                    {
                        a.JwGroupBox_Style.ItemsText = "0|竖版封面图组|付费素材创意,3|单图素材|付费素材创意,1|单图素材&视频广告|付费素材创意,6|自动匹配组图&视频|付费素材创意";
                    }
                    
                    // The dialog is told it is in search mode when the group-type selector has key
                    // 1, which SetValue selects when m_Value.CampaignType is 1.
                    a._IsSearch = JwGroupBox_GroupType.GetSelectedKey<int>() == 1;
                    a.SetIdeaStyle(modelIdeaStyle);
                    a.SetAccount(new List<long>() {_AccountId});
                    if(ShellWindow.PopupShowDialog("新增创意",a,Window.GetWindow(this)))
                    {
                        List<ModuleIdeaContentValue> ModuleIdeaContentValue = a.Result.Data;
                        if(ModuleIdeaContentValue != null)
                        {
                            foreach (ModuleIdeaContentValue item in ModuleIdeaContentValue)
                            {
                                // Each dialog value becomes a grid row. The row keeps the original
                                // value in IdeaContent and also copies the image, title, mode and
                                // video fields, which are the copies GetValue reads when it builds
                                // materials.
                                IdeaGridItem val = new IdeaGridItem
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
                                    VideoId = item.VideoId
                                };
                                _IdeaContent.Add(val);
                                // GetIsVideo runs after every added row so the card panels follow
                                // the current mix of materials; the grid is bound once after the
                                // loop.
                                GetIsVideo();
                            }
                            IdeaList_Content.SetValue(_IdeaContent);
                        }
                    }

                }
            }
            catch (Exception ex)
            {

                ServiceManager.Log.Error("新增创意失败！",ex);
            }
        }
        /// <summary>
        /// 是否收藏后关注切换
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_IesCoreUserId_Selected(KeyValueItem obj)
        {
            // Key "1" hides the Douyin account panel. Key "2" shows it and queries the account's
            // Douyin id, storing it in _AwemeId or clearing it to null when none comes back.
            if (obj.EqualsKey("1"))
            {
                StackPanel_Enable.Visibility = Visibility.Collapsed;
            }
            else if (obj.EqualsKey("2"))
            {
                StackPanel_Enable.Visibility = Visibility.Visible;
                string aweme= AwemeID();
                if (aweme != null)
                {
                    TextBlock_Id.Text = aweme;
                    _AwemeId = (aweme);
                    return;
                }
                TextBlock_Id.Text = "未获取到抖音号！";
                _AwemeId=null;
            }
        }

        /// <summary>
        /// Returns the Douyin id for _AccountId, or null when the call fails, reports a non-zero
        /// code, returns no data, or the deserialized item has no id.
        /// </summary>
        public string AwemeID()
        {
            ReturnArray<ToolsIesAccountSearchItem> list = Tools.ListToolsAccountSearch(_AccountId, new ToolsIesAccountSearch { AccountId = _AccountId });
            if (list.Code == 0 && list.Status == EStatus.Success && list.Datas.Length != 0)
            {
                ToolsIesAccountSearchItem model = MyJson.Deserialize<ToolsIesAccountSearchItem>(list.Datas);
                if (model.AwemeId != null)
                {
                    return model.AwemeId;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 选择第三层级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            // The industry dialog is built for the current account; only a confirmed dialog with
            // data changes _ThirdIndustryId and the displayed industry text.
            ThirdIndustryId _thirdIndustry=new ThirdIndustryId(_AccountId);
            if (ShellWindow.PopupShowDialog("行业选择",_thirdIndustry,Window.GetWindow(this)))
            {
                if(_thirdIndustry.Result.Data != null)
                {
                    _ThirdIndustryId = _thirdIndustry.Result.Data.IndustryId;
                    JwTextBox_IdeaType.Text = _thirdIndustry.Result.Data.IndustryDesc;
                }
            }
        }

        /// <summary>
        /// 行业id清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            JwTextBox_IdeaType.Clear();
        }

        /// <summary>
        /// app字数统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_AppHalfTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_AppHalfTitle.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_AppHalfTitle.Text + 1)) / 2;
        }
        /// <summary>
        /// APP名称字数统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_AppName_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_AppName.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_AppName.Text + 1)) / 2;
        }
        /// <summary>
        /// 来源信息字数统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_Source_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The byte count is halved rounding up, so two bytes count as one unit: 5 bytes gives
            // (5 + 1) / 2 = 3. The same formula is used by GetValue for abstracts and labels.
            JwLabelCount_Source.Number = (Encoding.Default.GetByteCount(JwTextBox_Source.Text) + 1) / 2;
        }
        #endregion 事件

        /// <summary>
        /// 设置账户信息
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void SeAccount(List<QuaveNor.Ellanix.V4.Account.AccItem> a, long b)
        {
            // Only the first account in the list is used; an empty or null list leaves every field
            // unchanged.
            if (a == null || a.Count <= 0)
            {
                return;
            }
            // An Aid that does not parse gives 0, which later makes JwButton_AddContent_Click
            // refuse to open its dialog.
            _AccountId =  MyConvert.ToLong(a[0].Aid, 0L);
            // The account's word-pack dictionary is loaded here; the insert dialog and
            // DirectionalWordList both search this list.
            _listContent = Bll.BIdea.GetDictList(_AccountId);
            _PlanId = b;
            // The title editor and the material grid receive the same account id so their own
            // lookups run against it.
            CustomIdeaTitle.SetAccount(_AccountId);
            IdeaList_Content.SetAccount(_AccountId);
        }

        /// <summary>
        /// 提交结果
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();

        /// <summary>
        /// 结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup framework calls this when the user submits, so every validation in
            // GetValue runs at that point.
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            if(_Idea == null)
            {
                return Result.Fail("请新增创意！");
            }
            if (_Idea.Creatives.ToList() == null)
            {
                return Result.Fail("请选择创意！");
            }
            // Validation runs in a fixed order, and the first failure returns immediately with its
            // message. Image and video uploads happen partway through, so a failure after them
            // still leaves the new ids stored on the grid items.
            int type = JwGroupBox_Type.GetSelectedKey<int>();
            List<TitleMaterial> titleMaterials = new List<TitleMaterial>();
            // Titles are only collected in 程序化创意 mode; in the other mode TitleMaterials stays an
            // empty list.
            if (_Idea.CreativeMaterialMode == QuaveNor.Toutiao.ECreativeMaterialMode.程序化创意)
            {
                Result<List<TitleList>> titleResult = CustomIdeaTitle.GetValue();
                if(titleResult.Fails.Length != 0 && titleResult.Fails != null && titleResult.Data == null)
                {
                    return Result.Fail(titleResult.Fails[0].Message);
                }
                if (titleResult== null || titleResult.Data == null || titleResult.Data.Count < 0 )
                {
                    return Result.Fail("标题列表至少添加一条！");
                }
                foreach (var item in titleResult.Data)
                {
                    TitleMaterial titleMaterial=new TitleMaterial();
                    titleMaterial.Title= item.title;
                    // Each title keeps its creative word ids as WordList entries; a title without
                    // ids gets a null WordList.
                    titleMaterial.WordList=item.creativeWordIds?.Select(a => new WordList { WordId = a })?.ToList();
                    titleMaterials.Add(titleMaterial);
                }
            }
            // Blank optional text fields are turned into null rather than empty strings, so those
            // values are left unset in AdData.
            string text = JwTextBox_Source.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                text = null;
            }
            string text2 = JwTextBox_AppName.Text.Trim();
            if (string.IsNullOrEmpty(text2))
            {
                text2 = null;
            }
            // When landing type is 1 and download type is 0, the app name is required and must be
            // 1 to 40 bytes; the message words this as 20 Chinese characters or 40 English ones.
            if ((m_Value._LandingType == 1)
                && (m_Value._DownloadType == 0))
            {
                if (string.IsNullOrEmpty(text2))
                {
                    return Result.Fail("APP推广时，APP名称均为必填！");
                }
                if (Encoding.Default.GetByteCount(text2) < 1 || Encoding.Default.GetByteCount(text2) > 40)
                {
                    return Result.Fail("APP名称字符长度为1-20个汉字或40个英文字符（支持数字、中英文、下划线、空格）");
                }
            }
            // A blank subtitle clears _Idea.SubTitle; a non-blank one is only used later to build
            // SubTitleMaterial.
            string subTitle = JwTextBox_AppHalfTitle.Text.Trim();
            if(string.IsNullOrEmpty(subTitle))
            {
                _Idea.SubTitle = null;
            }
            int CreativeAutoGenerateSwitch = JwGroupBox_CreativeAutoGenerateSwitch.GetSelectedKey<int>();
            int IsPresentedVideo = JwGroupBox_IsPresentedVideo.GetSelectedKey<int>();

            string web_url = JwTextBox_web_url.Text.Trim();
            if(string.IsNullOrEmpty(web_url))
            {
                web_url = null;
            }
            // Landing type 1 with app type 0 requires a landing page URL.
            if ((m_Value._LandingType == 1) && (m_Value._AppType == 0) && string.IsNullOrEmpty(web_url))
            {
                return Result.Fail("请输入落地页URL（和信息不能为空）");
            }
            string externalUrl = JwTextBox_ExternalUrl.Text.Trim();
            if (string.IsNullOrEmpty(externalUrl))
            {
                externalUrl = null;
            }
            int IsCommentDisable = JwGroupBox_IsCommentDisable.GetSelectedKey<int>();
            int GroupBox_IsVideoKey = GroupBox_IsVideo.GetSelectedKey<int>();
            Result<List<string>> CustomInput_IdeaTagResult= CustomInput_IdeaTag.GetValue();
            // A keyword-input failure blocks saving only when no keywords came back and the
            // message differs from the specific "keywords not shown" text, which is tolerated.
            if (CustomInput_IdeaTagResult.Fails != null && CustomInput_IdeaTagResult.Fails.Length != 0)
            {
                if (CustomInput_IdeaTagResult.Data == null || CustomInput_IdeaTagResult.Data.Count == 0)
                {
                    if (CustomInput_IdeaTagResult.Fails[0].Message != "关键词不显示！")
                    {
                        return Result.Fail(CustomInput_IdeaTagResult.Fails[0].Message);
                    }
                }
            }
            string PlayableUrl = JwTextBox_PlayableUrl.Text.Trim();
            
            if (string.IsNullOrEmpty(PlayableUrl))
            {
                PlayableUrl = null;
            }

            // creativeMaterials is the same list as _IdeaContent, so ids written onto items in the
            // loop below persist on the grid rows.
            List<IdeaGridItem> creativeMaterials = _IdeaContent;
            CreativePro Creative = new CreativePro()
            {
                VideoMaterials = new List<VideoMaterial>(),
                ImageMaterials = new List<ImageMaterials>(),
                TitleMaterials = titleMaterials,
            };


            AdData adData = new AdData();
            foreach (IdeaGridItem item in creativeMaterials)
            {
                List<string> list = new List<string>();
                string text3 = string.Empty;
                string text4 = string.Empty;
                // A local path with no remote id is uploaded first and the returned id is stored
                // on the item; an item that already has an id is not uploaded again. Any failed
                // upload stops the whole save and names the file without its extension.
                if (string.IsNullOrEmpty(item.Image1Id) && !string.IsNullOrEmpty(item.Image1Path))
                {
                    // _Idea.AccountId must have a value here; reading .Value on an empty nullable
                    // throws.
                    Return<MFileInfo> ReturnFile = File.UploadImage(_Idea.AccountId.Value, item.Image1Path);
                    if(ReturnFile.Status == EStatus.Success && ReturnFile.Data != null)
                    {
                        item.Image1Id = ReturnFile.Data.Id;
                    }
                    else
                    {
                        string? name = Path.GetFileNameWithoutExtension(item.Image1Path);
                        return Result.Fail("素材"+ name + "上传失败："+ ReturnFile.Message);

                    }
                }
                if (string.IsNullOrEmpty(item.Image2Id) && !string.IsNullOrEmpty(item.Image2Path))
                {
                    Return<MFileInfo> ReturnFile = File.UploadImage(_Idea.AccountId.Value, item.Image2Path);
                    if (ReturnFile.Status == EStatus.Success && ReturnFile.Data != null)
                    {
                        item.Image2Id = ReturnFile.Data.Id;
                    }
                    else
                    {
                        string? name = Path.GetFileNameWithoutExtension(item.Image2Path);
                        return Result.Fail("素材" + name + "上传失败：" + ReturnFile.Message);

                    }
                }
                if (string.IsNullOrEmpty(item.Image3Id) && !string.IsNullOrEmpty(item.Image3Path))
                {
                    Return<MFileInfo> ReturnFile = File.UploadImage(_Idea.AccountId.Value, item.Image3Path);
                    if (ReturnFile.Status == EStatus.Success && ReturnFile.Data != null)
                    {
                        item.Image3Id = ReturnFile.Data.Id;
                    }
                    else
                    {
                        string? name = Path.GetFileNameWithoutExtension(item.Image3Path);
                        return Result.Fail("素材" + name + "上传失败：" + ReturnFile.Message);

                    }
                }
                // Image mode decides which ids are used: a grouped-image material contributes all
                // three image ids, the single-image style modes contribute only the first, and the
                // two video modes use a video id plus a cover image instead.
                if (item.ImageMode == EMaterialType1.素材组图)
                {
                    list.Add(item.Image1Id);
                    list.Add(item.Image2Id);
                    list.Add(item.Image3Id);
                }
                else if (item.ImageMode == EMaterialType1.单图素材 || item.ImageMode == EMaterialType1.基础组图 || item.ImageMode == EMaterialType1.竖版视频创意无虚化 || item.ImageMode == EMaterialType1.图文组合)
                {
                    list.Add(item.Image1Id);

                }
                else if (item.ImageMode == EMaterialType1.素材视频 || item.ImageMode == EMaterialType1.自动匹配组图与视频)
                {

                    // The video id is resolved in steps: the stored id, then a lookup by the
                    // video's URI, then, for a local file only, an upload followed by a lookup by
                    // the uploaded file's MD5 that takes the first match.
                    text4 = item.VideoId;

                    if (string.IsNullOrEmpty(text4))
                    {
                        text4 = BIdea.GetVideoId(item.VideoUri);
                        if (string.IsNullOrEmpty(text4))
                        {
                            if (item.VideoUri.Type == EMyUriType.本地文件)
                            {
                                // This compares the URI text with a fixed message string that
                                // marks a missing path, and reports that message.
                                if (item.VideoUri.Uri == "文件路径为空！")
                                {
                                    return Result.Fail("文件路径为空！");
                                }
                                else
                                {
                                    Return<MFileInfo> v = File.UploadVideo(_Idea.AccountId.Value, item.VideoUri.Uri);
                                    if(v.Status == EStatus.Success && v.Data != null)
                                    {
                                        text4 = File.GetVideoMd5Detail(Auth.GetAuth(EPlatform.Toutiao, _Idea.AccountId.Value), BrilaViaKeyType.MD5, v.Data.MD5)?.FirstOrDefault()?.Id;
                                    }
                                }

                            }
                        }
                    }
                    // Without a video id a video material cannot be saved, so the save stops and
                    // names the material by its title.
                    if (string.IsNullOrEmpty(text4))
                    {
                        return Result.Fail("素材" + item.Title + "，返回的视频为空！");
                    }
                    // The cover image is Image2; if it has no id, Image2Path is uploaded. A failed
                    // cover upload is not reported and leaves the cover id empty.
                    text3 = item.Image2Id;
                    if (string.IsNullOrEmpty(item.Image2Id))
                    {
                        Return<MFileInfo> image = File.UploadImage(_Idea.AccountId.Value, item.Image2Path);
                        if(image.Status == EStatus.Success && image.Data != null)
                        {
                            text3 = image.Data.Id;
                        }
                    }
                    if (string.IsNullOrEmpty(text4))
                    {
                        return Result.Fail("素材" + item.Title + "，返回的视频为空！");
                    }
                }
                // Image and video materials are only added when IsCreativeMaterialMode is 2, which
                // SetValue sets for 程序化创意 ideas; with any other value Creative keeps empty
                // material lists.
                if (_Idea.IsCreativeMaterialMode == 2)
                {
                    if (list.Count > 0)
                    {
                        // Every image id becomes its own ImageMaterials entry with one ImageInfo,
                        // so a grouped-image material with three ids adds three entries sharing
                        // the same mode.
                        foreach (string item2 in list)
                        {
                            Creative.ImageMaterials.Add(new ImageMaterials
                            {
                                ImageInfos = new List<ImageInfo2>
                                        {
                                            new ImageInfo2
                                            {
                                                ImageId = item2
                                            }
                                        },
                                ImageMode = (QuaveNor.EMaterialType1)item.ImageMode
                            });
                        }
                    }
                    if (!string.IsNullOrEmpty(text4))
                    {
                        // One video material pairs the resolved video id with the cover id from
                        // Image2.
                        Creative.VideoMaterials.Add(new VideoMaterial
                        {
                            ImageMode = (QuaveNor.EMaterialType1)item.ImageMode,
                            ImageInfo = new ImageInfo2
                            {
                                ImageId = text3
                            },
                            VideoInfo = new VideoInfo
                            {
                                VideoId = text4
                            }
                        });
                    }
                    // The subtitle material is rewritten for each grid item with the same value,
                    // so only the form's subtitle matters; a blank subtitle becomes an empty
                    // string here.
                    if (!string.IsNullOrEmpty(subTitle))
                    {
                        Creative.SubTitleMaterial = new SubTitleMaterial()
                        {
                            SubTitle = subTitle
                        };
                    }
                    else
                    {
                        Creative.SubTitleMaterial = new SubTitleMaterial()
                        {
                            SubTitle = ""
                        };
                    }

                    // TryHavedStyle looks across all of _IdeaContent, not only the current item,
                    // so one video material anywhere is enough to allow a component.
                    Result<List<ModelIdeaComponent>> componentResult= ModuleIdeaComonent.GetValue();
                    List<IdeaGridItem> TryHavedStyle= _IdeaContent.FindAll(a=>a.ImageMode == EMaterialType1.素材视频||a.ImageMode == EMaterialType1.自动匹配组图与视频);
                    // Components are only considered while the card content panel is visible,
                    // which GetIsVideo and SetValue control.
                    if (componentResult.Data != null&&JwGroupBox_CardContent.Visibility == Visibility.Visible)
                    {
                        if (componentResult != null && componentResult.Data.Count > 0 )
                        {
                            // When the first selected component has a positive id and there is a
                            // video material, that single component is attached and continue moves
                            // on to the next item, skipping the rest of this step for the current
                            // one.
                            if (componentResult.Data[0].ComponentId > 0 && TryHavedStyle.Count != 0)
                            {
                                Creative.ComponentMaterials = new ComponentMaterials[]
                                {
                                    new ComponentMaterials()
                                    {
                                        ComponentId = componentResult.Data[0].ComponentId
                                    }
                                };
                                continue;
                            }
                        }
                        if(TryHavedStyle.Count > 0 && TryHavedStyle != null)
                        {
                            // With video materials but no usable component, a null union video
                            // type stops the save; otherwise the component grid's source is
                            // cleared.
                            if (m_Value._UnionVideoType == null)
                            {
                                return Result.Fail("无卡片创意仅支持在视频转图创意中使用！");
                            }
                        }
                        ModuleIdeaComonent.DataGrid_IdeaComonent.ItemsSource = null;
                    }
                }
            }

            // AdData collects the idea-level settings gathered above; IesCoreUserId is always set
            // to null here.
            _Idea.Creative = Creative;
            adData.ThirdIndustryId = _ThirdIndustryId;
            adData.AdKeywords = CustomInput_IdeaTagResult.Data;
            adData.Source = text;
            adData.IesCoreUserId = null;
            adData.PlayableUrl = PlayableUrl;
            adData.CreativeAutoGenerateSwitch = CreativeAutoGenerateSwitch;
            adData.AppName = text2;
            adData.WebUrl = web_url;
            adData.ExternalUrl = externalUrl;
            adData.IsCommentDisable = IsCommentDisable;
            adData.AdDownloadStatus = GroupBox_IsVideoKey;
            // The display mode is fixed to one value for every idea saved through this control.
            adData.CreativeDisplayMode = QuaveNor.Toutiao.EDisplayMode.信息流卡片内贴片;
            // Dynamic text recommendation is only switched on when CampaignType is 1 and the
            // switch selector has key 1; otherwise DynamicCreativeSwitch stays unset.
            if (m_Value.CampaignType == 1 && GroupBox_DynamicCreativeSwitch.GetSelectedKey<int>() == 1)
            {
                adData.DynamicCreativeSwitch = new EDynamicCreativeSwitch[]
                {
                    QuaveNor.Toutiao.EDynamicCreativeSwitch.动态文本推荐
                };
            }
            List<AbstractMaterials> list3 = new List<AbstractMaterials>();
            // For CampaignType 1 at least one text-abstract line is required and at most 10 are
            // allowed.
            if (m_Value.CampaignType == 1)
            {
                List<string> AbstractText = JwTextBoxRich_TextAbstract.GetLinesText(true);

                if (AbstractText != null && AbstractText.Count > 0)
                {
                    TextAbstractInfo textAbstract = new TextAbstractInfo();
                    if (AbstractText.Count > 10)
                    {
                        return Result.Fail("开启动态文本推荐后，文本摘要不能超过10行！");
                    }
                    for (int i = 0; i < AbstractText.Count; i++)
                    {
                        string list = AbstractText[i];
                        // Line breaks are stored as <br/>; SetValue turns <br/> back into line
                        // breaks when loading, so text round-trips through the editor.
                        list=list.Replace("\r\n", "<br/>");
                        // Each line must measure 25 to 45 units by the rounded-up half-byte count:
                        // 60 bytes gives (60 + 1) / 2 = 30 and passes, 48 bytes gives 24 and
                        // fails.
                        int _count = (Encoding.Default.GetByteCount(list) + 1) / 2;
                        if (_count < 25 || _count > 45)
                        {
                            return Result.Fail("文本摘要第" + (i + 1) + "行字符长度应在25-45个汉字之间！");
                        }
                        // A line may reference at most two word packs; a null result from
                        // DirectionalWordList is not counted and leaves that line's WordList null.
                        List<WordList> WordLists = DirectionalWordList(list);
                        if (WordLists != null && WordLists.Count > 2)
                        {
                            return Result.Fail("文本摘要第" + (i + 1) + "行最多添加2个定向词包！");
                        }
                        list3.Add(new AbstractMaterials
                        {
                            TextAbstractInfo = new TextAbstractInfo
                            {
                                AbstractText = list,
                                WordList = WordLists
                            }
                        });
                    }
                }
                else
                {
                    return Result.Fail("请至少填写一行文本摘要！");
                }
            }
            // Key 0 turns on the structured abstract: all three labels are required, each 2 to 4
            // units, for example 6 bytes gives (6 + 1) / 2 = 3 and passes while 10 bytes gives 5
            // and fails. Each valid pair becomes a separate AbstractMaterials entry holding one
            // StructAbstractInfo.
            if (JwGroupBox_MaterialsAbstract.GetSelectedKey<int>() == 0)
            {
                int AbstractLabel= (Encoding.Default.GetByteCount(JwTextBox_Label1.Text) + 1) / 2; 
                int AbstractLabel2= (Encoding.Default.GetByteCount(JwTextBox_Label2.Text) + 1) / 2; 
                int AbstractLabel3= (Encoding.Default.GetByteCount(JwTextBox_Label3.Text) + 1) / 2;
                int AbstractText1= (Encoding.Default.GetByteCount(JwTextBox_Text1.Text) + 1) / 2;
                int AbstractText2= (Encoding.Default.GetByteCount(JwTextBox_Text2.Text) + 1) / 2;
                int AbstractText3= (Encoding.Default.GetByteCount(JwTextBox_Text3.Text) + 1) / 2;
                if (AbstractLabel >= 2 && AbstractLabel <= 4)
                {
                    list3.Add(new AbstractMaterials
                    {
                        StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo
                        {
                            AbstractLabel = JwTextBox_Label1.Text,
                            AbstractText = JwTextBox_Text1.Text
                        } }
                    });
                }
                else
                {
                    return Result.Fail("标签1的字符长度在2~4个汉字之间！");
                }
                if (AbstractLabel2 >= 2 && AbstractLabel2 <= 4)
                {
                    list3.Add(new AbstractMaterials
                    {
                        StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo
                        {
                            AbstractLabel = JwTextBox_Label2.Text,
                            AbstractText = JwTextBox_Text2.Text
                        } }
                    });
                }
                else
                {
                    return Result.Fail("标签2的字符长度在2~4个汉字之间！");
                }
                if (AbstractLabel3 >= 2 && AbstractLabel3 <= 4)
                {
                    list3.Add(new AbstractMaterials
                    {
                        StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo
                        {
                            AbstractLabel = JwTextBox_Label3.Text,
                            AbstractText = JwTextBox_Text3.Text
                        } }
                    });
                }
                else
                {
                    return Result.Fail("标签3的字符长度在2~4个汉字之间！");
                }
            }
            // Text and structured abstracts share one array, text lines first, in the order they
            // were validated.
            _Idea.Creative.AbstractMaterials = list3.ToArray();
            _Idea.AdData = adData;
            _Idea.PlanId = _Idea.PlanId;
            _Idea.AccountId = _Idea.AccountId;
            // The edited idea is returned as a one-element list wrapped with the account id,
            // matching the shape SetValue accepts.
            SelectedIndex<IdeaEdit> item1 = new SelectedIndex<IdeaEdit>(6, _AccountId, new List<IdeaEdit> { _Idea });
            return Result.Success(new List<SelectedIndex<IdeaEdit>> { item1 });
        }

        /// <summary>
        /// 定向词包
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private List<WordList> DirectionalWordList(string a)
        {
            try
            {
                // The lazy pattern stops at the next @, so "@a@ text @b@" yields two matches
                // instead of one spanning both.
                Regex regex = new Regex("@(.*?)@");
                MatchCollection matchCollection = regex.Matches(a);
                List<WordList> WordList=new List<WordList> ();
                foreach (Match match in matchCollection)
                {
                    string wp = match.Groups["title"].Value;
                    // Each match is looked up among the loaded word packs by Tag; a found entry
                    // contributes its Key parsed as a long, with 0 when parsing fails, and
                    // unmatched spans are skipped.
                    KeyValueItem? find = _listContent.Find(k => k.Tag?.ToString() == wp);
                    if (find != null)
                    {
                        WordList.Add(new WordList()
                        {
                            WordId = MyConvert.ToLong(find.Key, 0L)
                        });
                    }
                }
                return WordList;

            }
            catch(Exception ex) 
            {
                // On any exception the error is logged and null is returned, which GetValue treats
                // as no word packs for that line.
                ServiceManager.Log.Error("获取定向词包失败！",ex);
                return  null;
            }
        }

        /// <summary>
        /// 值设置器
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
            // The first part of SetValue only configures the form from m_Value, so it runs even
            // when data is empty; the idea itself is loaded afterwards.
            JwTextBox_Group.Text = m_Value._GroupId.ToString();
            // Landing type maps to the type selector: landing 0 selects key 2, landing 1 with app
            // type 0 selects key 1, and landing 1 with app type 1 selects key 0; other
            // combinations leave the selector unchanged.
            if (m_Value._LandingType == 0)
            {
                JwGroupBox_Type.SetSelectedByKey(new int[] { 2 });
            }
            else if (m_Value._LandingType == 1 && m_Value._AppType == 0)
            {
                JwGroupBox_Type.SetSelectedByKey(new int[] { 1 });
            }else if (m_Value._LandingType == 1 && m_Value._AppType == 1) {
               
                JwGroupBox_Type.SetSelectedByKey(new int[] { 0 });
            }


            JwGroupBox_YXLL.SetSelectedByKey(new int?[] { m_Value._MarketingPurpose});
            // Delivery range 2 shows both the presented-video and auto-generate selectors; any
            // other range hides them.
            if (m_Value._DeliveryRange == 2)
            {
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;
            }
            if (m_Value._AppType == 0 && m_Value._DownloadType == 0 && m_Value._LandingType == 1 )
            {
                JwGroupBox_WebUrl.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;
            }
            if (m_Value._DeliveryRange == 2)
            {
                JwGroupBox_CreativeAutoGenerateSwitch.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_CreativeAutoGenerateSwitch.Visibility = Visibility.Collapsed;
            }
            if (m_Value._LandingType == 1 && m_Value._DownloadType == 0)
            {
                AppName.Visibility = Visibility.Visible;
            }else 
            {
                AppName.Visibility = Visibility.Collapsed;
            }
            
            // Missing data, an empty key list or a null first idea leaves only the form
            // configuration above applied.
            if (data == null || data.Count <= 0)
            {
                return;
            }
            SelectedIndex<IdeaEdit> selectedIndex = data[0];
            if (selectedIndex.keys == null || selectedIndex.keys.Count == 0)
            {
                return;
            }
            IdeaEdit item = selectedIndex.keys[0];
            if (item == null)
            {
                return;
            }
            // The incoming idea object itself becomes _Idea, so GetValue later writes its results
            // into the caller's instance.
            _Idea = item;
            JwTextBox_Account.Text = item.AccountId.ToString();
            JwTextBox_Plan.Text = item.PlanId.ToString();
            int tabIndex = 0; //程序化创意使用
            // 程序化创意 ideas select tab 0, mark IsCreativeMaterialMode as 2, show the title editor
            // and switch the grid to its programmatic layout; all other ideas select tab 1, mark
            // mode 1 and hide titles. Mode 2 is what GetValue checks before adding materials.
            if (item.CreativeMaterialMode == QuaveNor.Toutiao.ECreativeMaterialMode.程序化创意)
            {
                tabIndex = 0;
                _Idea.IsCreativeMaterialMode = 2;
                modelIdeaStyle._CreativeMaterialMode = QuaveNor.Toutiao.ECreativeMaterialMode.程序化创意;
                JwGroupBox_Title.Visibility = Visibility.Visible;
                IdeaList_Content.isPro = true;
            }
            else
            {
                tabIndex = 1;
                _Idea.IsCreativeMaterialMode =1;
                modelIdeaStyle._CreativeMaterialMode = null;
                JwGroupBox_Title.Visibility = Visibility.Collapsed;
            }
            JwGroupBox_IdeaType.SetSelectedByKey(new int[] { tabIndex });
            // Inventory settings are copied into the shared style object; SmartInventory becomes 1
            // for any non-null, non-zero value and 0 otherwise.
            ModelDeliveryType deliveryType = new ModelDeliveryType
            {
                InventoryType = item.InventoryType.Select(t => (QuaveNor.Toutiao.EInventoryType)t).ToList(),
                SceneInventory = (QuaveNor.Toutiao.ESceneInventory?)item.SceneInventory,
                SmartInventory = (item.SmartInventory.HasValue && item.SmartInventory != 0) ? 1 : 0
            };
            modelIdeaStyle._DeliveryType = deliveryType;
            _CreativeItem = item.Creatives.ToList();
            List<TitleList> holder = new List<TitleList>();
            if (item.TitleList == null || item.TitleList.Count < 0)
            {
                CustomIdeaTitle.SetValue(holder);
            }
            List<TitleItem> titleList = item.TitleList;
            foreach (TitleItem  TitleItem in titleList)
            {
                
                TitleList titleList2 = new TitleList();
                    titleList2.title = TitleItem.Title;
                    // Word ids are parsed to long, with 0 for any id that does not parse.
                    titleList2.creativeWordIds = TitleItem.CreativeWordIds?.Select(w => MyConvert.ToLong(w, 0L)).ToList();
                holder.Add(titleList2);
            }
            CustomIdeaTitle.SetValue(holder);
            List<IdeaInfo> initList = new List<IdeaInfo>();
            // Only 程序化创意 ideas with a non-empty image list produce grid rows; other ideas leave
            // the grid empty.
            if (item.CreativeMaterialMode == QuaveNor.Toutiao.ECreativeMaterialMode.程序化创意 && item.ImageList != null && item.ImageList.Count != 0)
            {
                List<ImageItem> imageList = item.ImageList;
                foreach (ImageItem ImageItem in imageList)
                {
                    
                    initList.Add(new IdeaInfo
                    {
                        ImageMode = ImageItem.ImageMode,
                        ImageIds = ImageItem.ImageIds,
                        ImageId = ImageItem.ImageId,
                        VideoId = ImageItem.VideoId
                    });
                }
            }
            IdeaList_Content.IdeaStatusOptMenu.Visibility = Visibility.Collapsed;
            bool isHaveVideo = false;
            List<ImageItem> imageList2 = item.ImageList;
            // A single video-mode image is enough to treat the idea as having video.
            foreach (ImageItem ImageItem2 in imageList2)
            {
                if ((EMaterialType1)ImageItem2.ImageMode == EMaterialType1.素材视频 || (EMaterialType1)ImageItem2.ImageMode == EMaterialType1.自动匹配组图与视频)
                {
                    isHaveVideo = true;
                }
            }
            List<ModelIdeaComponent> Values = new List<ModelIdeaComponent>();
            // The card panels open either for a non-feed catalog with video, no union video type
            // and existing components, or for the feed catalog when inventory type 4 is present.
            // The block at the end of SetValue can hide them again.
            if ((isHaveVideo && m_Value._UnionVideoType == null && item.ComponentInfo.Count() > 0 && m_Value._InventoryCatalog != EInventoryCatalog.信息流) || (m_Value._InventoryCatalog == EInventoryCatalog.信息流 && m_Value._InventoryType != null && m_Value._InventoryType.Contains(4)))
            {

                JwGroupBox_Card.Visibility = Visibility.Visible;
                JwGroupBox_CardContent.Visibility = Visibility.Visible;
                JwButton_PromotionCardSelect.Content = "卡片选择";
                if (item.ComponentInfo.Count() > 0 && item.ComponentInfo != null)
                {
                    // The stored component is looked up by its id among assets of the given
                    // component type and statuses, and every returned asset becomes a row in the
                    // component grid.
                    AssetsList assetsList = new AssetsList()
                    {
                        ComponentTypes = new[] { "DPA_SMALL_IMAGE_VIDEO" },
                        Status = new[] { "CAN_RELATE", "SYSTEM_RELATED" },
                        Id = MyConvert.ToLong(item.ComponentInfo[0].ComponentId, 0L)
                    };
                    AssetsInfo[] GraphicCardsIdLists = QuaveNor.Toutiao.Assets.List(item.AccountId.Value, assetsList).Datas;
                    for (int i = 0; i < GraphicCardsIdLists.Length; i++)
                    {
                        AssetsInfo m_Value2 = GraphicCardsIdLists[i];
                        Values.Add(new ModelIdeaComponent
                        {
                            ComponentId = m_Value2.ComponentId,
                            ComponentName = m_Value2.ComponentName,
                            ComponentImageId = m_Value2.ComponentData?.ImageInfo[0].Id,
                            Title = m_Value2.ComponentData.Title,
                            ProductSellingPoints = m_Value2.ComponentData.ProductSellingPoints?.ToList(),
                            ButtonText = m_Value2.ComponentData.ButtonText,
                            EnablePersonalAction = m_Value2.ComponentData.EnablePersonalAction
                        });
                    }
                }
                ModuleIdeaComonent.AccountId = item.AccountId.Value;
                ModuleIdeaComonent.SetValue(Values);
            }
            // Union video types 1 and 2 are passed to the grid before binding so it can show the
            // matching layout.
            if (m_Value._UnionVideoType == 1 || m_Value._UnionVideoType == 2)
            {
                IdeaList_Content._List = new ModelPlanIdea
                {
                    UnionVideoType = m_Value._UnionVideoType
                };
            }
            // ImageList also appends every row to _IdeaContent, so the grid and GetValue start
            // from the same loaded items.
            IdeaList_Content.SetValue(ImageList(initList));
            if (m_Value.CampaignType == 1)
            {
                JwGroupBox_GroupType.SetSelectedByKey(new int[] { 1 });
                JwGroupBox_IesCore.Visibility = Visibility.Collapsed;
                JwGroupBox_TextAbstract.Visibility = Visibility.Visible;
                if (item.AbstractList != null && item.AbstractList.Count != 0)
                {
                    // Text abstracts are appended one per line with <br/> turned back into line
                    // breaks, reversing GetValue.
                    foreach (AbstractList abstractList in item.AbstractList.FindAll((AbstractList a) => a.TextAbstractInfo != null))
                    {
                        string abstractText = abstractList.TextAbstractInfo.AbstractText.Replace("<br/>", "\r\n");
                        JwTextBoxRich_TextAbstract.AppendText(abstractText + "\r\n");
                    }
                    List<AbstractList> list = item.AbstractList;
                    // Structured abstracts fill the first empty label slot in order; once all
                    // three slots are filled, further entries are ignored.
                    foreach (AbstractList abstractList2 in list.FindAll((AbstractList a) => a.StructAbstractInfo != null))
                    {
                        JwGroupBox_MaterialsAbstract.SetSelectedByKey(new int[] { 0 });
                        StackPanel_MaterialsAbstract.Visibility = Visibility.Visible;
                        if (string.IsNullOrEmpty(JwTextBox_Label1.Text))
                        {
                            JwTextBox_Label1.Text = abstractList2.StructAbstractInfo.AbstractLabel;
                            JwTextBox_Text1.Text = abstractList2.StructAbstractInfo.AbstractText;
                        }
                        else if (string.IsNullOrEmpty(JwTextBox_Label2.Text))
                        {
                            JwTextBox_Label2.Text = abstractList2.StructAbstractInfo.AbstractLabel;
                            JwTextBox_Text2.Text = abstractList2.StructAbstractInfo.AbstractText;
                        }
                        else if (string.IsNullOrEmpty(JwTextBox_Label3.Text))
                        {
                            JwTextBox_Label3.Text = abstractList2.StructAbstractInfo.AbstractLabel;
                            JwTextBox_Text3.Text = abstractList2.StructAbstractInfo.AbstractText;
                        }
                    }
                   
                }
                GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Visible;
                if (item.DynamicCreativeSwitch != null && item.DynamicCreativeSwitch.Length != 0)
                {
                    GroupBox_DynamicCreativeSwitch.SetSelectedByKey(new int[] { 1 });
                }
                else
                {
                    GroupBox_DynamicCreativeSwitch.SetSelectedByKey(new int[] { 0 });
                }
            }
            JwTextBox_Source.Text = item.Source;
            if (string.IsNullOrEmpty(item.Source))
            {
                JwGroupBox_Sources.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Sources.Visibility = Visibility.Visible;
            }
            JwTextBox_AppName.Text = item.AppName;
            JwTextBox_AppHalfTitle.Text = item.SubTitle;
            // The subtitle field is only shown for landing type 1, marketing purpose 1 or 2,
            // download type 0 and campaign type 0.
            if ((m_Value._LandingType == 1) && (m_Value._MarketingPurpose == 2 || m_Value._MarketingPurpose == 1) && (m_Value._DownloadType == 0 && m_Value.CampaignType == 0))
            {
                AppHalfTitle.Visibility = Visibility.Visible;
            }
            else
            {
                AppHalfTitle.Visibility = Visibility.Collapsed;
            }
            string text = item.IesCoreUserId;
           // A missing IsFeedAndFavSee or a value of 1 leaves the box unchecked; any other value
           // checks it.
           if ((!item.IsFeedAndFavSee.HasValue) || (item.IsFeedAndFavSee.HasValue && item.IsFeedAndFavSee.Value == 1))
            {
                JwCheckBox_IsFeedAndFavSee.IsChecked = false;
            }
            else
            {
                JwCheckBox_IsFeedAndFavSee.IsChecked = true;
            }
            if (string.IsNullOrEmpty(text))
            {
                JwGroupBox_IesCoreUserId.SetSelectedByKey(new int[] { 0 });
                TextBlock_Id.Text = "未获取到！";
            }
            else
            {
                TextBlock_Id.Text = text;
                JwGroupBox_IesCoreUserId.SetSelectedByKey(new int[] { 1 });
            }
            // A missing switch or a value of 1 selects key "24"; any other value selects key "25".
            if ((!item.CreativeAutoGenerateSwitch.HasValue) || (item.CreativeAutoGenerateSwitch.HasValue && item.CreativeAutoGenerateSwitch.Value == 1))
            {
                JwGroupBox_CreativeAutoGenerateSwitch.SetSelectedByKey("24");
            }
            else
            {
                JwGroupBox_CreativeAutoGenerateSwitch.SetSelectedByKey("25");
            }
            if ((!item.IsPresentedVideo.HasValue) || (item.IsPresentedVideo.HasValue && item.IsPresentedVideo.Value == 0))
            {
                JwGroupBox_IsPresentedVideo.SetSelectedByKey(new int[] { 0 });
            }
            else
            {
                JwGroupBox_IsPresentedVideo.SetSelectedByKey(new int[] { 1 });
            }
            // An empty stored URL hides the URL group even if the configuration step earlier made
            // it visible.
            if (!string.IsNullOrEmpty(item.WebUrl))
            {
                JwTextBox_web_url.Text = item.WebUrl;
            }
            else
            {
                JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;
            }
            if (!string.IsNullOrEmpty(item.ExternalUrl))
            {
                JwTextBox_ExternalUrl.Text = item.ExternalUrl;
            }
            else
            {
                JwGroupBox_ExternalUrl.Visibility = Visibility.Collapsed;
            }
            if ((!item.IsCommentDisable.HasValue) || (item.IsCommentDisable.HasValue && item.IsCommentDisable.Value == 0))
            {
                JwGroupBox_IsCommentDisable.SetSelectedByKey(new int[] { 0 });
            }
            else
            {
                JwGroupBox_IsCommentDisable.SetSelectedByKey(new int[] { 1 });
            }
            // The stored industry id is widened to long? for the lookup; when found, the first
            // entry supplies both the displayed text and _ThirdIndustryId.
            int? obj2 = (int?)item.ThirdIndustryId;
            long? thirdIndustry = obj2;
            if (thirdIndustry.HasValue)
            {
                List<KeyValueUnionItem> list3 = BIdea.GetThirdIndustryList(_AccountId, thirdIndustry, 3);
                if (list3 != null && list3.Count > 0)
                {
                    JwTextBox_IdeaType.Text = list3[0].Value;
                    _ThirdIndustryId = MyConvert.ToInt(list3[0].Key, 0);
                }
            }
            CustomInput_IdeaTag.SetValue(item.AdKeywords?.ToList());
            JwTextBox_PlayableUrl.Text = item.PlayableUrl;
            // This runs last and hides the card panels whenever a union video type is set or the
            // inventory types lack 4, overriding the earlier decision.
            if (m_Value._UnionVideoType != null || (m_Value._InventoryType != null && !m_Value._InventoryType.Contains(4)))
            {
                JwGroupBox_Card.Visibility = Visibility.Collapsed;
                JwGroupBox_CardContent.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 选择摘要卡片按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_PromotionCardSelect_Click(object sender, RoutedEventArgs e)
        {
            // Fetching cards needs the idea's account, so the dialog does not open for an account
            // id of zero or below.
            if (_Idea.AccountId <= 0)
            {
                JwMessageBox.Show("未找到账户信息，请刷新！", "系统提示");
                return;
            }
            List<ModelIdeaComponent> values = new List<ModelIdeaComponent>();
            // The paged helper gathers assets of the DPA small image and video component type with
            // a relatable or system-related status, using page size 40.
            AssetsInfo[] GraphicCardsIdLists = SDK.OperManager.GetByPage<AssetsInfo>((int page, int pageSize) => {
                AssetsList assetsList = new AssetsList()
                { ComponentTypes = new[] { "DPA_SMALL_IMAGE_VIDEO" }, Status = new[] { "CAN_RELATE", "SYSTEM_RELATED" } };
                return Assets.List(_Idea.AccountId.Value, assetsList);
            }, 40).Datas;
            ModuleIdeaComonent moduleIdeaComonent = new ModuleIdeaComonent();
            foreach (AssetsInfo item in GraphicCardsIdLists)
            {
                values.Add(new ModelIdeaComponent
                {
                    ComponentId = item.ComponentId,
                    ComponentName = item.ComponentName,
                    ComponentImageId = item.ComponentData?.ImageInfo[0].Id,
                    Title = item.ComponentData?.Title,
                    ProductSellingPoints = item.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = item.ComponentData?.ButtonText,
                    EnablePersonalAction = item.ComponentData?.EnablePersonalAction,
                });
            }
            moduleIdeaComonent.AccountId = _Idea.AccountId.Value; 
            moduleIdeaComonent.SetValue(values);
            // On submit, the dialog's chosen components replace the rows of the embedded component
            // grid, which GetValue reads through ModuleIdeaComonent.GetValue.
            moduleIdeaComonent.ClickSubmit += delegate (UserControlPopup.ButtonType a, UserControlPopup data)
            {
                Result<List<ModelIdeaComponent>> PromotionCardData = moduleIdeaComonent.Result;
                ModuleIdeaComonent.SetValue(PromotionCardData.Data);
                JwButton_PromotionCardSelect.Content = "卡片选择";
                return PromotionCardData;
            };
            ShellWindow.PopupShowDialog("推广卡片", moduleIdeaComonent, Window.GetWindow(this));
        }

        /// <summary>
        /// 过程导流创意图片列表
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private List<IdeaGridItem> ImageList(List<IdeaInfo> a)
        {
            List<IdeaGridItem> list = new List<IdeaGridItem>();
            try
            {
                foreach (IdeaInfo item in a)
                {
                    ModuleIdeaContentValue IdeaContent = new ModuleIdeaContentValue
                    {
                        CreativeId = item.CreativeId,
                        Title = item.Title,
                        CreativeWordIds = item.CreativeWordIds?.ToList(),
                        ImageMode = (EMaterialType1)item.ImageMode,
                        DerivePosterCid = item.DerivePosterCid,
                        status = (QuaveNor.Toutiao.EIdeaStatus?)item.Status,
                        optstatus = (QuaveNor.Toutiao.EIdeaOperateStatus?)item.OptStatus,
                        DpaDictIds = item.DpaDictIds?.ToList(),
                        VideoId = item.VideoId,
                        Image1 = item.ImageId
                    };
                    IdeaGridItem IdeaGridItem = new IdeaGridItem()
                    {
                        Title = item.Title,
                        ImageMode = (EMaterialType1)item.ImageMode,
                        IdeaContent = IdeaContent
                    };
                    string fileId = string.Empty;
                    string fileId2 = string.Empty;
                    string fileId3 = string.Empty;
                    string text = string.Empty;
                    // The mode is matched by its name text, so the source enum's member names must
                    // equal these strings; grouped images read three ids, single-image styles read
                    // one, and video modes read a cover image id and a video id.
                    if (item.ImageMode.ToString() == "素材组图")
                    {
                        fileId = item.ImageIds[0];
                        fileId2 = item.ImageIds[1];
                        fileId3 = item.ImageIds[2];
                    }
                    else if (item.ImageMode.ToString() == "单图素材" || item.ImageMode.ToString() == "基础组图" || item.ImageMode.ToString() == "竖版视频创意无虚化" || 
                        item.ImageMode.ToString() == "图文组合" || (EMaterialType1)item.ImageMode==EMaterialType1.视创意合一组件卡片 || (EMaterialType1)item.ImageMode==EMaterialType1.视频创意合一基础创意)
                    {
                        fileId = item.ImageIds[0];
                    }
                    else if (item.ImageMode.ToString() == "素材视频" || item.ImageMode.ToString() == "自动匹配组图与视频")
                    {
                        fileId = item.ImageId;
                        text = item.VideoId;
                    }
                    // If the image is not cached locally, it is downloaded and looked up again; a
                    // row is only filled with file paths when the file actually exists on disk.
                    ReturnArray<ImageFileInfo> FileList = File.ImageListByImageId(_AccountId, new List<string> { fileId });
                    if (FileList.Datas.Length == 0)
                    {
                        File.DownloadImage(this._AccountId, fileId);
                        FileList = File.ImageListByImageId(this._AccountId, new List<string> { fileId });
                    }
                    if (FileList != null && FileList.Datas != null && FileList.Datas.Length != 0 && System.IO.File.Exists(FileList.Datas[0].FullFile))
                    {
                        // For video modes the video thumbnail becomes Image1 and the cover image
                        // becomes Image2, so GetValue reads the cover from Image2Id; both the row
                        // and its IdeaContent get the same values.
                        if (item.ImageMode.ToString() == "素材视频" || item.ImageMode.ToString() == "自动匹配组图与视频")
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                ReturnArray<VideoFileInfo> videoPath = File.VideoListByVideoId(this._AccountId, new System.Collections.Generic.List<string> { text });
                                if (videoPath.Datas.Count() == 0)
                                {
                                    File.DownloadVideo(_AccountId, text);
                                    videoPath = File.VideoListByVideoId(_AccountId, new List<string> { text });
                                }
                                IdeaGridItem.Image1 = videoPath.Datas[0].ThumbnailImagePath;
                                IdeaGridItem.Image1Id = text;
                                IdeaGridItem.Image1Path = videoPath.Datas[0].ThumbnailImagePath;
                                IdeaGridItem.VideoUri = (MyUriEx)videoPath.Datas[0].FullFile;
                                IdeaGridItem.VideoId = text;
                                IdeaGridItem.Image2 = FileList.Datas[0].FullFile;
                                IdeaGridItem.Image2Id = FileList.Datas[0].Id;
                                IdeaGridItem.Image2Path = FileList.Datas[0].FullFile;
                                IdeaGridItem.IdeaContent.Image1 = videoPath.Datas[0].ThumbnailImagePath;
                                IdeaGridItem.IdeaContent.Image1Id = text;
                                IdeaGridItem.IdeaContent.Image1Path = videoPath.Datas[0].ThumbnailImagePath;
                                IdeaGridItem.IdeaContent.VideoUri = (MyUriEx)videoPath.Datas[0].FullFile;
                                IdeaGridItem.IdeaContent.VideoId = text;
                                IdeaGridItem.IdeaContent.Image2 = FileList.Datas[0].FullFile;
                                IdeaGridItem.IdeaContent.Image2Id = FileList.Datas[0].Id;
                                IdeaGridItem.IdeaContent.Image2Path = FileList.Datas[0].FullFile;
                            }
                        }
                        else
                        {
                            IdeaGridItem.Image1 = FileList.Datas[0].FullFile;
                            IdeaGridItem.Image1Id = FileList.Datas[0].Id;
                            IdeaGridItem.Image1Path = FileList.Datas[0].FullFile;
                            IdeaGridItem.IdeaContent.Image1 = FileList.Datas[0].FullFile;
                            IdeaGridItem.IdeaContent.Image1Id = FileList.Datas[0].Id;
                            IdeaGridItem.IdeaContent.Image1Path = FileList.Datas[0].FullFile;
                        }
                    }
                    else
                    {
                        // Without a local file the row still keeps the remote ids, so GetValue can
                        // save it without uploading.
                        IdeaGridItem.VideoId = text;
                        IdeaGridItem.Image2Id = fileId;
                        IdeaGridItem.Image1Id = text;
                    }
                    if (!string.IsNullOrEmpty(fileId2))
                    {
                        FileList = File.ImageListByImageId(_AccountId, new List<string> { fileId2 });
                        if (FileList != null && System.IO.File.Exists(FileList.Datas[0].FullFile))
                        {
                            IdeaGridItem.Image2 = FileList.Datas[0].FullFile;
                            IdeaGridItem.Image2Id = fileId2;
                            IdeaGridItem.Image2Path = FileList.Datas[0].FullFile;
                            IdeaGridItem.IdeaContent.Image2 = FileList.Datas[0].FullFile;
                            IdeaGridItem.IdeaContent.Image2Id = fileId2;
                            IdeaGridItem.IdeaContent.Image2Path = FileList.Datas[0].FullFile;
                        }
                    }
                    if (!string.IsNullOrEmpty(fileId3))
                    {
                        FileList = File.ImageListByImageId(_AccountId, new List<string> { fileId3 });
                        if (FileList != null && System.IO.File.Exists(FileList.Datas[0].FullFile))
                        {
                            IdeaGridItem.Image3 = FileList.Datas[0].FullFile;
                            IdeaGridItem.Image3Id = fileId3;
                            IdeaGridItem.Image3Path = FileList.Datas[0].FullFile;
                            IdeaGridItem.IdeaContent.Image3 = FileList.Datas[0].FullFile;
                            IdeaGridItem.IdeaContent.Image3Id = fileId3;
                            IdeaGridItem.IdeaContent.Image3Path = FileList.Datas[0].FullFile;
                        }
                    }
                    // Each row is added to _IdeaContent as well as the returned list; if any
                    // lookup throws, the catch logs it and returns the rows built so far.
                    _IdeaContent.Add(IdeaGridItem);
                    list.Add(IdeaGridItem);
                }
                return list;
            }
            catch (Exception ex)
            {
                ServiceManager.Log.Error("获取创意图片列表失败！", ex);
                return list;
            }
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private ModuleIdeaContentValue ImageListValue(IdeaInfo a)
        {
            // Builds a single content value from one creative, using the same id selection as
            // ImageList but without downloading missing files and without adding anything to
            // _IdeaContent.
            ModuleIdeaContentValue IdeaContent = new ModuleIdeaContentValue
            {
                CreativeId = a.CreativeId,
                Title = a.Title,
                CreativeWordIds = a.CreativeWordIds.ToList(),
                ImageMode = (EMaterialType1)a.ImageMode,
                DerivePosterCid = a.DerivePosterCid,
                DpaDictIds = a.DpaDictIds.ToList()
            };
            string fileId = string.Empty;
            string fileId2 = string.Empty;
            string fileId3 = string.Empty;
            string text = string.Empty;
            if (IdeaContent.ImageMode == EMaterialType1.素材组图)
            {
                fileId = a.ImageIds[0];
                fileId2 = a.ImageIds[1];
                fileId3 = a.ImageIds[2];
            }
            else if (IdeaContent.ImageMode == EMaterialType1.单图素材 || IdeaContent.ImageMode == EMaterialType1.基础组图 || IdeaContent.ImageMode == EMaterialType1.竖版视频创意无虚化)
            {
                fileId = a.ImageIds[0];
            }
            else if (IdeaContent.ImageMode == EMaterialType1.素材视频 || IdeaContent.ImageMode == EMaterialType1.自动匹配组图与视频)
            {
                fileId = a.ImageId;
                text = a.VideoId;
            }
            ReturnArray<ImageFileInfo> FileList = File.ImageListByImageId(_AccountId, new List<string> { fileId });
            if (FileList != null && System.IO.File.Exists(FileList.Datas[0].FullFile))
            {
                if (IdeaContent.ImageMode == EMaterialType1.素材视频 || IdeaContent.ImageMode == EMaterialType1.自动匹配组图与视频)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        ReturnArray<VideoFileInfo> videoPath = File.VideoListByVideoId(_AccountId, new System.Collections.Generic.List<string> { text });
                        IdeaContent.Image1 = videoPath.Datas[0].ThumbnailImagePath;
                        IdeaContent.Image1Id = text;
                        IdeaContent.Image1Path = videoPath.Datas[0].ThumbnailImagePath;
                        IdeaContent.VideoUri = (MyUriEx)videoPath.Datas[0].FullFile;
                        IdeaContent.Image2 = FileList.Datas[0].FullFile;
                        IdeaContent.Image2Id = FileList.Datas[0].Id;
                        IdeaContent.Image2Path = FileList.Datas[0].FullFile;
                    }
                }
                else
                {
                    IdeaContent.Image1 = FileList.Datas[0].FullFile;
                    IdeaContent.Image1Id = FileList.Datas[0].Id;
                    IdeaContent.Image1Path = FileList.Datas[0].FullFile;
                }
            }
            if (!string.IsNullOrEmpty(fileId2))
            {
                FileList = File.ImageListByImageId(_AccountId, new List<string> { fileId2 });
                if (FileList != null && System.IO.File.Exists(FileList.Datas[0].FullFile))
                {
                    IdeaContent.Image2 = FileList.Datas[0].FullFile;
                    IdeaContent.Image2Id = fileId2;
                    IdeaContent.Image2Path = FileList.Datas[0].FullFile;
                }
            }
            if (!string.IsNullOrEmpty(fileId3))
            {
                FileList = File.ImageListByImageId(_AccountId, new List<string> { fileId3 });
                if (FileList != null && System.IO.File.Exists(FileList.Datas[0].FullFile))
                {
                    IdeaContent.Image3 = FileList.Datas[0].FullFile;
                    IdeaContent.Image3Id = fileId3;
                    IdeaContent.Image3Path = FileList.Datas[0].FullFile;
                }
            }
            return IdeaContent;
        }

        /// <summary>
        /// 根据是否是视频创意，判断卡片是否开启，仅支持视频卡创意
        /// </summary>
        public void GetIsVideo()
        {
            // && binds tighter than ||, so the panels show when (a video material exists, the
            // union video type is null and the catalog is not feed) or (the catalog is feed and
            // inventory type 4 is present). For example, a feed catalog with types [1, 4] shows
            // them even without video.
            if (_IdeaContent.FindAll(a=>a.ImageMode == EMaterialType1.素材视频 || a.ImageMode == EMaterialType1.自动匹配组图与视频).Count > 0 && m_Value._UnionVideoType == null && m_Value._InventoryCatalog != EInventoryCatalog.信息流 || (m_Value._InventoryCatalog == EInventoryCatalog.信息流 && m_Value._InventoryType != null && m_Value._InventoryType.Contains(4)))
            {
                JwGroupBox_Card.Visibility = Visibility.Visible;
                JwGroupBox_CardContent.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_Card.Visibility = Visibility.Collapsed;
                JwGroupBox_CardContent.Visibility = Visibility.Collapsed;
            }
        }
    }
}
