/*
 * Collects the settings for creating ad creatives on one selected account and turns them into one
 * IdeaEdit per selected plan. Selection handlers on the type, marketing purpose, download type,
 * position, media and group type controls decide which fields are visible. They also clear the
 * group and plan lists, because the queries behind those lists depend on these choices. The shared
 * _value, _plans and _IdeaList fields carry the chosen account, group, industry, plan attributes
 * and creative items between handlers. The expected order is account first, which also loads the
 * insertable word list, then group, then plans, then creatives added through the content popup.
 * GetValue, reached through ResultFilter, checks every field, uploads local images or videos that
 * lack an id, and returns all edits in a single SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using Prilarix.Login.V4;
using log4net;
using System.Text.RegularExpressions;
using Prilarix.Data.V3.Ellanix;
using System.IO;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using WordList = global::QuaveNor.Model.WordList;
using TitleMaterial = global::QuaveNor.Model.TitleMaterial;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using TextAbstractInfo = global::QuaveNor.Model.TextAbstractInfo;
using StructAbstractInfo = global::QuaveNor.Model.MStructabstractinfo;
using ImageMaterials = global::QuaveNor.Model.ImageMaterials;
using ImageInfo2 = global::QuaveNor.Model.ImageInfoItem;
using VideoMaterial = global::QuaveNor.Model.VideoMaterial;
using VideoInfo = global::QuaveNor.Model.VideoInfoItem;
using SubTitleMaterial = global::QuaveNor.Model.SubTitleMaterial;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;
using AdData = global::QuaveNor.Model.AdData;
using ToolsIesAccountSearch = global::QuaveNor.Model.ToolsIesAccountSearch;
using ToolsIesAccountSearchItem = global::QuaveNor.Model.ToolsIesAccountSearchItem;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using Api = global::QuaveNor.Toutiao.Api.CreativeService;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using QuaveNor.Toutiao;
    /// <summary>
    /// ProceduralIdeaCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class ProceduralIdeaCreateControl :UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        /// <summary>
        /// Holds the account, landing type, group, industry, aweme id and the built edits; most
        /// handlers write it and GetValue reads it.
        /// </summary>
        private Value _value = new Value();
        /// <summary>
        /// Passed to the content popup; its creative material mode is reset from the idea type just
        /// before each popup opens.
        /// </summary>
        private ModelIdeaStyle _ideaStyle = new ModelIdeaStyle();

        private List<KeyValueItem> _accountList = new List<KeyValueItem>();
        /// <summary>
        /// Keeps DownloadType, AppType and UnionVideoType. GetData fills them from the database for
        /// the confirmed plans, and the position and media handlers overwrite UnionVideoType, which
        /// the add-creative button reads to pick template options.
        /// </summary>
        private ModelPlanIdea _plans = new ModelPlanIdea();

        /// <summary>
        /// The list behind IdeaList_Content. Add and delete change it and then push it back with
        /// SetValue, and its VIDEO or SEARCH_VIDEO items decide whether the card groups show.
        /// </summary>
        private List<IdeaGridItem> _IdeaList = new List<IdeaGridItem>();

        /// <summary>
        /// Replaced with the last confirmed plan selection whenever GetListPlan returns data.
        /// </summary>
        private List<KeyValueItem> _listPlan = new List<KeyValueItem>();
        /// <summary>
        /// Recomputed from JwGroupBox_YXLL each time the group list is fetched; PRODUCT is only the
        /// starting value.
        /// </summary>
        private EMarketingPurpose emarketingPurpose = EMarketingPurpose.PRODUCT;
        /// <summary>
        /// Holds the landing page last picked in either link picker.
        /// </summary>
        private PromotionContent _adList = new PromotionContent();

        /// <summary>
        /// Insertable word items of the current account, reloaded on every account change; the
        /// insert popup and ToWord both match on their Tag values.
        /// </summary>
        private List<KeyValueItem> _myWorld = new List<KeyValueItem>();

        public ProceduralIdeaCreateControl()
        {
            // InitControl must run after InitializeComponent because it configures and wires the
            // named elements created there.
            InitializeComponent();
            InitControl();
        }

        private void InitControl()
        {
            // Starting visibility is set first; the handler calls below then adjust it to match
            // the default selections.
            ActionText.Visibility = Visibility.Collapsed;
            JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;

            AppHalfTitle.Visibility = Visibility.Visible;

            JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
            ActionText.Visibility = Visibility.Collapsed;

            // Changing the account reloads the word list and passes the new id to the title and
            // grid controls.
            JwCombobox_Account.SelectionChanged += JwCombobox_Account_SelectionChanged;
            // The marketing purpose group and the type group share one handler, because the
            // landing type and the field visibility depend on both.
            JwGroupBox_YXLL.SelectionChanged += JwGroupBox_YXLL_SelectionChanged;//营销类型
            JwGroupBox_Type.SelectionChanged += JwGroupBox_YXLL_SelectionChanged;//营销类型

            // Called once with null arguments so visibility matches the default selections; the
            // handler reads neither argument.
            JwGroupBox_YXLL_SelectionChanged(null, null);


            this.JwButton_PromotionCardSelect.Click += JwButton_PromotionCardSelect_Click;
            this.JwGroupBox_DownloadType.SelectionChanged += JwGroupBox_DownloadType_SelectionChanged;
            // Same start-up call for the download type rules, made after its handler is attached.
            JwGroupBox_DownloadType_SelectionChanged(null, null);

            JwSelectBox_Group.SelectBox.Title = "广告组";
            JwSelectBox_Group.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.LL;
            JwSelectBox_Group.SelectBox.ShowCount = false;
            JwSelectBox_Group.SelectBox.ShowSearch = false;
            JwSelectBox_Group.SelectBox.SelectionMode = SelectionMode.Multiple;
            // GetListGroup is handed to the group box here, and GetListPlan to the plan box below.
            // GetValue later reads plan ids back from JwSelectBox_Plan.ItemsSource.
            JwSelectBox_Group.SetButton("请选择", GetListGroup, true);

            JwGroupBox_IdeaType.Selected += JwGroupBox_IdeaType_Selected;

            JwSelectBox_Plan.SelectBox.Title = "计划";
            JwSelectBox_Plan.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.LL;
            JwSelectBox_Plan.SelectBox.ShowCount = false;
            JwSelectBox_Plan.SelectBox.ShowSearch = false;
            JwSelectBox_Plan.SelectBox.SelectionMode = SelectionMode.Multiple;
            JwSelectBox_Plan.SetButton("请选择", GetListPlan);


            this.JwButton_AddContent.Click += JwButton_AddIdeaContent_Click;

            this.JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;

            ///优选样式
            this.JwGroupBox_MaterialsAbstract.Selected += JwGroupBox_MaterialsAbstract_Selected;


            this.JwTextBox_AppHalfTitle.TextChanged += JwTextBox_AppHalfTitle_TextChanged;
            this.JwTextBox_Source.TextChanged += JwTextBox_Source_TextChanged;
            this.JwTextBox_AppName.TextChanged += JwTextBox_AppName_TextChanged;

            this.JwGroupBox_IesCoreUserId.Selected += JwGroupBox_IesCoreUserId_Selected;

            this.JwButton_Select.Click += JwButton_Select_Click;
            this.JwButton_Delete.Click += JwButton_Delete_Click;

            // The idea type options are set in code. Their keys decide whether GetValue builds the
            // custom creative list or the procedural creative.
            this.JwGroupBox_IdeaType.ItemsText = "常规创意,程序化创意";
            this.JwGroupBox_Position.SelectionChanged += JwGroupBox_Position_SelectionChanged;
            this.JwGroupBox_Media.SelectionChanged += JwGroupBox_Media_SelectionChanged;
            this.JwGroupBox_UnionVideoType.SelectionChanged += JwGroupBox_UnionVideoType_SelectionChanged;
            this.JwGroupBox_GroupType.SelectionChanged += JwGroupBox_GroupType_SelectionChanged;
            // The grid gets GetMType as a callback, and that callback only recomputes card
            // visibility.
            this.IdeaList_Content.GetMType = GetMType;

            this.IdeaList_Content.Column_Operation.Visibility = Visibility.Collapsed;

            this.JwButton_More.Click += JwButton_More_Click;

            // The counter shows the abstract box's line count. GetValue takes one abstract per
            // line and allows at most 10.
            this.JwTextBoxRich_TextAbstract.TextChanged += (a, b) =>
            {
                JwLabelCount_TextAbstractCount.Number = JwTextBoxRich_TextAbstract.LineCount;
            };
        }

        /// <summary>
        /// Lets the user pick one word from _myWorld and inserts a tag built from that item's Tag
        /// at the caret of the abstract box. Nothing is inserted when the dialog is cancelled,
        /// nothing is picked, or the Tag is null or empty.
        /// </summary>
        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox popup = new ModuleSelectBox() { Width = 360, Height = 400 };
            popup.SelectBox.Title = "镶嵌文案";
            popup.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.None;
            popup.SelectBox.ShowCount = true;
            popup.SelectBox.ShowSearch = true;
            popup.SelectBox.SelectionMode = SelectionMode.Single;
            popup.SetItemsSource(_myWorld);


            if (ShellWindow.PopupShowDialog("镶嵌文案", popup, Window.GetWindow(this)))
            {
                List<KeyValueItem> data = popup.Result.Data;
                if (data != null && data.Count > 0)
                {
                    if (!string.IsNullOrEmpty(data[0].Tag?.ToString()))
                    {
                        // For a Tag of "12" the inserted text is <insert text="12"/>.
                        string material_insert = "<insert text=\"" + data[0].Tag?.ToString() + "\"/>";
                        JwTextBoxRich_TextAbstract.Text = JwTextBoxRich_TextAbstract.Text.Insert(JwTextBoxRich_TextAbstract.SelectionStart, material_insert);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the union video type and the card groups after the media selection changes.
        /// It then clears the plan list, because GetListPlan filters by the chosen site ids.
        /// </summary>
        private void JwGroupBox_Media_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // With exactly one media key, the union video type group shows only when that key is
            // 5. _plans.UnionVideoType takes the group's current key even when the group stays
            // hidden.
            if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 1)
            {
                JwGroupBox_UnionVideoType.Visibility = JwGroupBox_Media.GetSelectedKeys<int>()[0] == 5 ? Visibility.Visible : Visibility.Collapsed;
                _plans.UnionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
                JwGroupBox_Card.Visibility = Visibility.Collapsed;
                JwGroupBox_CardContent.Visibility = Visibility.Collapsed;
            }
            else
            {
                // With no media key or several, the union video type is cleared to null and the
                // card groups follow whether any video item exists.
                JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
                _plans.UnionVideoType = null;
                if (_IdeaList.FindAll(a => a.ImageMode == EMaterialType1.VIDEO || a.ImageMode == EMaterialType1.SEARCH_VIDEO).Count > 0 && JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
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

            // Under position key 1 this overrides the result above: both card groups show only
            // when media key 4 is among the selected keys.
            if (JwGroupBox_Position.GetSelectedKey<int>() == 1)
            {
                List<int> siteIds = JwGroupBox_Media.GetSelectedKeys<int>();
                JwGroupBox_CardContent.Visibility = JwGroupBox_Card.Visibility = siteIds != null && siteIds.Contains(4) ? Visibility.Visible : Visibility.Collapsed;
            }
            // An empty list drops any chosen plans, so GetValue fails with the plan message until
            // plans are picked again.
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }

        /// <summary>
        /// Stores the union video type only while its group is visible, so a hidden group never
        /// overwrites what the position or media handlers set.
        /// </summary>
        private void JwGroupBox_UnionVideoType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_UnionVideoType.Visibility == Visibility.Visible)
            {
                _plans.UnionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
            }
        }

        /// <summary>
        /// Position key 1 reveals media selection; other keys hide media and the union video type
        /// group. Key 0 sets _plans.UnionVideoType to -1, and other keys derive it from a single
        /// selected media key of 5 or clear it to null. Example: position 1 with only media key 5
        /// selected shows the union type group and hides both card groups.
        /// </summary>
        private void JwGroupBox_Position_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            JwGroupBox_Media.Visibility = JwGroupBox_Position.GetSelectedKey<int>() == 1 ? Visibility.Visible : Visibility.Collapsed;
            if (JwGroupBox_Media.Visibility == Visibility.Collapsed)
            {
                JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
            }
            if (JwGroupBox_Position.GetSelectedKey<int>() == 0)
            {
                // Under key 0, card groups depend only on whether a video item exists while the
                // union type group is hidden.
                _plans.UnionVideoType = -1;

                if (_IdeaList.FindAll(a => a.ImageMode == EMaterialType1.VIDEO || a.ImageMode == EMaterialType1.SEARCH_VIDEO).Count > 0 && JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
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
            else
            {
                if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 1)
                {
                    JwGroupBox_UnionVideoType.Visibility = JwGroupBox_Media.GetSelectedKeys<int>()[0] == 5 ? Visibility.Visible : Visibility.Collapsed;
                    _plans.UnionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
                }
                else
                {
                    JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
                    _plans.UnionVideoType = null;
                }
                // Outside key 0, both card groups show exactly when the union video type group is
                // hidden.
                JwGroupBox_Card.Visibility = JwGroupBox_UnionVideoType.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                JwGroupBox_CardContent.Visibility = JwGroupBox_UnionVideoType.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            }

            // The inner test hides both card groups whenever media is visible and key 4 is not
            // among the selected keys, whatever the branches above set.
            if ((JwGroupBox_Media.GetSelectedKeys<int>().Count >= 1 || JwGroupBox_Media.GetSelectedKeys<int>().Count < 6))
            {
                //已选中穿山甲的时候切换回来 不显示序列化创意卡片
                if (JwGroupBox_Media.Visibility == Visibility.Visible && !JwGroupBox_Media.GetSelectedKeys<int>().Contains(4))
                {
                    JwGroupBox_Card.Visibility = Visibility.Collapsed;
                    JwGroupBox_CardContent.Visibility = Visibility.Collapsed;
                }
            }

            // Clearing the plan list forces a new plan query under the new position.
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }

        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Only the displayed industry text is cleared. _value.ThirdIndustryId keeps its last
            // value, so GetValue's industry check still sees the earlier pick.
            JwTextBox_IdeaType.Text = "";
        }

        /// <summary>
        /// Opens the industry picker for the current account. On confirm with data, it stores the
        /// id that GetValue requires and shows the description; a cancelled dialog or null data
        /// leaves both unchanged.
        /// </summary>
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            Target.Control.IdeaType.ThirdIndustryId temp = new Target.Control.IdeaType.ThirdIndustryId(_value.AccoundId);
            if (ShellWindow.PopupShowDialog("细分行业", temp, Window.GetWindow(this)))
            {
                if (temp.Result.Data != null)
                {
                    _value.ThirdIndustryId = temp.Result.Data.IndustryId;
                    JwTextBox_IdeaType.Text = temp.Result.Data.IndustryDesc;
                }
            }
        }

        public string AwemeID()
        {
            // Looks up the account's linked aweme accounts with Tools.ListToolsAccountSearch,
            // passing the same account id as target and search key.
            ReturnArray<ToolsIesAccountSearchItem> result = Tools.ListToolsAccountSearch(_value.AccoundId, new ToolsIesAccountSearch() { AccountId = _value.AccoundId });


            // Returns null unless Code is 0, the status is Ok and at least one item came back.
            // Only the first item's AwemeId is used, and a null first item also gives null.
            if (result.Code == 0 && result.Status == EStatus.Ok)
            {
                if (result.Datas.Length > 0)
                {
                    return result.Datas[0]?.AwemeId;
                }
            }
            return null;
        }

        /// <summary>
        /// Key "0" hides the id panel. Any other key shows it and fetches the AwemeId at once into
        /// _value.awemeId, which GetValue sends as IesCoreUserId under key 1. When no id is found,
        /// placeholder text is shown and awemeId is reset to null.
        /// </summary>
        private void JwGroupBox_IesCoreUserId_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("0"))
            {
                StackPanel_Enable.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Enable.Visibility = Visibility.Visible;
                string awemeid = AwemeID();
                if (awemeid != null)
                {
                    TextBlock_Id.Text = awemeid;
                    _value.awemeId = awemeid;
                }
                else
                {
                    TextBlock_Id.Text = "无抖音账户";
                    _value.awemeId = null;
                }
            }
        }

        private void JwTextBox_AppHalfTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shows half the default-encoding byte count of the text with the character 1
            // appended, after StringHelper.ReplaceSpecialChar has processed it. Example: under a
            // code page that stores each Chinese character in two bytes, and if the replace step
            // leaves the text as is, "应用" plus "1" is 5 bytes, which the integer division shows as
            // 2.
            JwLabelCount_AppHalfTitle.Number = System.Text.Encoding.Default.GetByteCount(Prilarix.TouTiao.Client.Common.StringHelper.ReplaceSpecialChar(JwTextBox_AppHalfTitle.Text + 1)) / 2;
        }

        private void JwTextBox_AppName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The app name is counted the same way as the half title.
            JwLabelCount_AppName.Number = System.Text.Encoding.Default.GetByteCount(Prilarix.TouTiao.Client.Common.StringHelper.ReplaceSpecialChar(JwTextBox_AppName.Text + 1)) / 2;
        }

        private void JwTextBox_Source_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Here 1 is added to the byte count before halving, so odd counts round up: 5 bytes
            // show as 3. GetValue uses this same unit for abstracts and labels.
            JwLabelCount_Source.Number = (System.Text.Encoding.Default.GetByteCount(JwTextBox_Source.Text) + 1) / 2;
        }

        /// <summary>
        /// Group type key 0 offers three positions, shows the core user and video options, hides
        /// abstracts and the dynamic switch, and puts the grid out of search mode. Any other key
        /// offers one position, shows abstracts and the dynamic switch, hides the union video type,
        /// and puts the grid in search mode. Group and plan lists are cleared because GetListGroup
        /// filters groups by this key.
        /// </summary>
        private void JwGroupBox_GroupType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
            {
                GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Collapsed; ;
                JwGroupBox_Position.ItemsText = "视频流广告,详情页,下载栏";
                JwGroupBox_IesCoreUser.Visibility = Visibility.Visible;
                GroupBox_IsVideo.Visibility = Visibility.Visible;
                JwGroupBox_TextAbstract.Visibility = Visibility.Collapsed;
                JwGroupBox_MaterialsAbstract.Visibility = Visibility.Collapsed;
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Visible;
                IdeaList_Content._IsSearch = false;
            }
            else
            {
                GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Visible; ;
                JwGroupBox_Position.ItemsText = "视频流广告";
                JwGroupBox_IesCoreUser.Visibility = Visibility.Collapsed;
                GroupBox_IsVideo.Visibility = Visibility.Collapsed;
                JwGroupBox_TextAbstract.Visibility = Visibility.Visible;
                JwGroupBox_MaterialsAbstract.Visibility = Visibility.Collapsed;
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;
                JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
                IdeaList_Content._IsSearch = true;
            }
            JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>());
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }

        #region 优选样式
        private void JwGroupBox_MaterialsAbstract_Selected(KeyValueItem sel)
        {
            // Key "1" hides the structured abstract inputs. GetValue checks the three labels only
            // under key 0.
            if (sel.EqualsKey("1"))
            {
                StackPanel_MaterialsAbstract.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_MaterialsAbstract.Visibility = Visibility.Visible;
            }
        }

        #endregion

        /// <summary>
        /// Picks a landing page for the current account and writes a link into the landing page
        /// box. The link is built from the page's ExternalId followed by a fixed drs_context
        /// parameter. GetValue requires this box when type is 2 or download key is 1; a cancelled
        /// dialog leaves it unchanged.
        /// </summary>
        private void JwButton_WebUrl_Click(object sender, RoutedEventArgs e)
        {

            ModuleSelectPromotion popup = new ModuleSelectPromotion(null);
            popup.SetAccount(_value.AccoundId);
            if (ShellWindow.PopupShowDialog("落地页", popup, Window.GetWindow(this)))
            {
                _adList = popup.Result.Data;
                this.JwTextBox_ExternalUrl.Text = "ad://openexternalpage?id=" + _adList.ExternalId.ToString() + "&drs_context=%7B%22log_extra%22%3A%20%220%22%2C%20%22modeling_suggest%22%3A%20%22模型为负向，得分偏低，需要对数据分析\"%7D";
            }
        }

        /// <summary>
        /// Removes the grid's selected items from _IdeaList, refreshes the grid and recomputes card
        /// visibility. With nothing selected it shows a prompt and stops; exceptions are logged
        /// rather than shown.
        /// </summary>
        private void JwButton_DelIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<IdeaGridItem> list = IdeaList_Content.SelectedItems();
                if (list == null || list.Count <= 0)
                {
                    JwMessageBox.Show("请先选择要删除的创意", "提示");
                    return;
                }
                foreach (IdeaGridItem t in list)
                {
                    _IdeaList.Remove(t);
                }
                IdeaList_Content.SetValue(_IdeaList);
                GetIsVideo();
            }
            catch (Exception ep)
            {
                LogHelper.Log.Error("删除创意", ep);
            }
        }

        /// <summary>
        /// Queries plans for the current account and group, filtered by the type, download type,
        /// position and media controls, and shows them in a multi-select popup. Confirming with a
        /// selection stores it, reads each plan's attributes through GetData and returns it.
        /// Confirming with none returns null, and cancelling returns an empty list.
        /// </summary>
        private List<KeyValueItem> GetListPlan()
        {
            int videoType = -1;
            int type = JwGroupBox_Type.GetSelectedKey<int>();
            // Type 2 keeps the video type at -1; other types pass the download type key.
            if (type != 2)
            {
                videoType = JwGroupBox_DownloadType.GetSelectedKey<int>();
            }
            ModuleSelectBox popup = new ModuleSelectBox() { Width = 360, Height = 400 };
            popup.SelectBox.Title = "计划";
            popup.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.L;
            popup.SelectBox.ShowCount = true;
            popup.SelectBox.ShowSearch = true;
            popup.SelectBox.SelectionMode = SelectionMode.Multiple;

            List<KeyValueItem> temp = new List<KeyValueItem>();
            List<int> SiteIds = null;
            int unionVideoType = -1;
            // Site ids are passed only under position 1. The union video type is passed only when
            // the sole site id is 5; otherwise it stays -1.
            if (JwGroupBox_Position.GetSelectedKey<int>() == 1)
            {
                SiteIds = JwGroupBox_Media.GetSelectedKeys<int>();
                if (SiteIds != null)
                {
                    if (SiteIds.Count == 1 && SiteIds[0] == 5)
                    {
                        unionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
                    }
                    // The selected site ids are sorted in place before they go into the query.
                    SiteIds.Sort();
                }
            }
            temp = Target.Control.Select.Select.GetPlanListObj(_value.AccoundId, _value.GroupId, type, videoType, unionVideoType, SiteIds);

            popup.SetItemsSource(temp);

            if (ShellWindow.PopupShowDialog("广告计划", popup, Window.GetWindow(this)))
            {
                List<KeyValueItem> data = popup.Result.Data;

                if (data != null && data.Count > 0)
                {
                    _listPlan = data;
                    // GetData runs before returning, so _plans reflects the confirmed plans when
                    // later handlers read it.
                    GetData(data);
                    return popup.Result.Data;
                }

                return null;
            }
            else
            {
                return new List<KeyValueItem>();
            }

        }


        /// <summary>
        /// Stores the key in _value._IdeaType, which GetValue uses to decide whether titles are
        /// required. Key 1 clears the material mode and hides the title inputs and the presented
        /// video option; any other key sets CREATIVE and shows them.
        /// </summary>
        private void JwGroupBox_IdeaType_Selected(KeyValueItem sel)
        {
            int key = Convert.ToInt32(sel.Key);
            _value._IdeaType = key;
            if (key == 1)
            {
                _ideaStyle._CreativeMaterialMode = null;
                JwGroupBox_Title.Visibility = Visibility.Collapsed;
                CustomIdeaTitle.Visibility = Visibility.Collapsed;
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;
            }
            else
            {
                _ideaStyle._CreativeMaterialMode = ECreativeMaterialMode.CREATIVE;
                JwGroupBox_Title.Visibility = Visibility.Visible;
                CustomIdeaTitle.Visibility = Visibility.Visible;
                JwGroupBox_IsPresentedVideo.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Maps the type key to a landing type: keys 0 and 1 give 1, every other key gives 0, and
        /// the result goes into _value.Type for GetListGroup's query. It then toggles the app,
        /// source, landing page and install URL fields from the type and download type keys.
        /// Example: type 2 hides the download type group and always shows source and landing page,
        /// while type 1 with download key 0 shows half title, app name and install URL.
        /// </summary>
        private void JwGroupBox_YXLL_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int type = JwGroupBox_Type.GetSelectedKey<int>();
            int landingType;
            switch (type)
            {
                case 1:
                case 0:
                    landingType = 1;
                    break;
                default:
                    landingType = 0;
                    break;
            }

            AppHalfTitle.Visibility = (type == 1 && JwGroupBox_DownloadType.GetSelectedKey<int>() == 0 ? Visibility.Visible : Visibility.Collapsed);
            AppName.Visibility = JwGroupBox_DownloadType.GetSelectedKey<int>() == 0 && type != 2 ? Visibility.Visible : Visibility.Collapsed;
            JwGroupBox_DownloadType.Visibility = type != 2 ? Visibility.Visible : Visibility.Collapsed;

            if (type == 1 || type == 0)
            {
                // For types 0 and 1, the source title is hidden when the marketing purpose key is
                // 0 or 1 and shown otherwise.
                JwGroupBox_SourceTitle.Visibility = JwGroupBox_YXLL.GetSelectedKey<int>() == 0 || JwGroupBox_YXLL.GetSelectedKey<int>() == 1 ? Visibility.Collapsed : Visibility.Visible;
            }
            else
            {
                JwGroupBox_SourceTitle.Visibility = Visibility.Visible;
            }

            if (type != 2)
            {
                // Outside type 2, the landing page shows only for download key 1.
                JwGroupBox_ExternalUrl.Visibility = JwGroupBox_DownloadType.GetSelectedKey<int>() == 1 ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_ExternalUrl.Visibility = Visibility.Visible;
            }

            JwTextBox_AppWepUrl.Visibility = type == 1 ? Visibility.Visible : Visibility.Collapsed;

            // Card groups show only when a video item exists and the union type group is hidden;
            // under position key 0 they also need media key 4.
            if (_IdeaList.FindAll(a => a.ImageMode == EMaterialType1.VIDEO || a.ImageMode == EMaterialType1.SEARCH_VIDEO).Count > 0 && JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
            {
                if (JwGroupBox_Position.GetSelectedKey<int>() == 0)
                {
                    List<int> siteIds = JwGroupBox_Media.GetSelectedKeys<int>();
                    JwGroupBox_Card.Visibility = JwGroupBox_CardContent.Visibility = siteIds.Contains(4) ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_Card.Visibility = Visibility.Visible;
                    JwGroupBox_CardContent.Visibility = Visibility.Visible;
                }
            }
            else
            {
                JwGroupBox_Card.Visibility = Visibility.Collapsed;
                JwGroupBox_CardContent.Visibility = Visibility.Collapsed;
            }

            // Stored after the visibility updates; GetValue rejects only negative values here.
            _value.Type = landingType;


            // Groups and plans are dropped only when a group had been picked, since the available
            // groups depend on the landing type.
            if (JwSelectBox_Group.ItemsSource.Count > 0)
            {
                JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>());
                JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
            }
        }

        /// <summary>
        /// Applies the download type to the source, app name, half title, landing page and install
        /// URL fields. For types 0 and 1, download key 1 shows source and landing page. Download
        /// key 0 shows the app name unless type is 2. The half title shows for type 1 or download
        /// key 0.
        /// </summary>
        private void JwGroupBox_DownloadType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int downLoadType = JwGroupBox_DownloadType.GetSelectedKey<int>();

            if (JwGroupBox_Type.GetSelectedKey<int>() == 0 || JwGroupBox_Type.GetSelectedKey<int>() == 1)
            {
                JwGroupBox_SourceTitle.Visibility = downLoadType == 1 ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_SourceTitle.Visibility = Visibility.Visible;
            }


            AppName.Visibility = downLoadType == 0 && JwGroupBox_Type.GetSelectedKey<int>() != 2 ? Visibility.Visible : Visibility.Collapsed;
            AppHalfTitle.Visibility = JwGroupBox_Type.GetSelectedKey<int>() == 1 || downLoadType == 0 ? Visibility.Visible : Visibility.Collapsed;
            if (JwGroupBox_Type.GetSelectedKey<int>() != 2)
            {
                JwGroupBox_ExternalUrl.Visibility = downLoadType == 1 ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_ExternalUrl.Visibility = Visibility.Visible;
            }
            // The install URL box shows only for type 1 with download key 0, which is the case in
            // which GetValue requires it.
            JwTextBox_AppWepUrl.Visibility = JwGroupBox_Type.GetSelectedKey<int>() == 1 && downLoadType == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        #region APP下载链接

        /// <summary>
        /// Requires an account, then opens the card popup for it. On confirm with data, it builds a
        /// ModelIdeaCard and copies its selling points, description, call to action, personal
        /// action flag and image id into _value._PromotionCard. Cancelling leaves the stored card
        /// as it was.
        /// </summary>
        private void JwButton_PromotionCard_Click(object sender, RoutedEventArgs e)
        {
            if (_value.AccoundId <= 0)
            {
                JwMessageBox.Show("请先选择三方账户,再添加", "未选择账户");
                return;
            }
            ModuleIdeaCard popup = new ModuleIdeaCard() { Width = 800 };
            popup.setAccountId(new List<long>() { _value.AccoundId });

            if (ShellWindow.PopupShowDialog("添加创意卡片", popup, Window.GetWindow(this)))
            {
                ModuleIdeaCardData ideaCardData = popup.Result.Data;
                if (ideaCardData != null)
                {
                    ModelIdeaCard card = new ModelIdeaCard()
                    {
                        ProductSellingPoints = ideaCardData.PromotionCard.ProductSellingPoints.ToList(),
                        ProductDescription = ideaCardData.PromotionCard.ProductDescription,
                        CallToAction = ideaCardData.PromotionCard.CallToAction,
                        EnablePersonalAction = ideaCardData.PromotionCard.EnablePersonalAction,
                        ProductImageId = ideaCardData.PromotionCard.ProductImageId,
                        ImagePath = ideaCardData.CardImagePath,
                        IdeaCard = new IdeaCardValue()
                        {
                            ProductSellingPoints = ideaCardData.PromotionCard.ProductSellingPoints.ToList(),
                            ProductDescription = ideaCardData.PromotionCard.ProductDescription,
                            ProductImageId = ideaCardData.PromotionCard.ProductImageId,
                            CallToAction = ideaCardData.PromotionCard.CallToAction,
                            EnablePersonalAction = ideaCardData.PromotionCard.EnablePersonalAction
                        }
                    };


                    _value._PromotionCard = new QuaveNor.Model.PromotionCard()
                    {
                        ProductSellingPoints = card.ProductSellingPoints,
                        ProductDescription = card.ProductDescription,
                        CallToAction = card.CallToAction,
                        EnablePersonalAction = card.EnablePersonalAction,
                        ProductImageId = card.ProductImageId
                    };
                }
            }
        }
        #endregion
        #region 添加创意按钮
        /// <summary>
        /// Requires an account and opens the content popup for it, with the creative material mode
        /// set from _value._IdeaType: 0 gives CREATIVE and any other value gives null. Each
        /// confirmed content becomes an IdeaGridItem, copied field by field and appended to
        /// _IdeaList. The grid is then refreshed and marked procedural, and card visibility is
        /// recomputed even when no data came back. Exceptions are logged.
        /// </summary>
        private void JwButton_AddIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_value.AccoundId <= 0)
                {
                    JwMessageBox.Show("请先选择三方账户,再添加", "未选择账户");
                    return;
                }
                ECreativeMaterialMode? creativeMaterialMode = ECreativeMaterialMode.CREATIVE;
                if (_value._IdeaType == 0)
                {
                    //复合创意
                    creativeMaterialMode = ECreativeMaterialMode.CREATIVE;
                    
                }
                else
                {
                    creativeMaterialMode = null;
                }
                _ideaStyle._CreativeMaterialMode = creativeMaterialMode;
                ModuleIdeaContentNew popup = new ModuleIdeaContentNew() { Width = 830 };
                //广告位
                if (_plans.UnionVideoType == 1)
                {
                    popup.JwGroupBox_Style.ItemsText = "穿山甲视频模板";
                }
                else if (_plans.UnionVideoType == 2)
                {
                    popup.JwGroupBox_Style.ItemsText = "穿山甲图文模板";
                }

                // Search mode is set before SetIdeaStyle and SetAccount, matching group type key
                // 1.
                popup._IsSearch = JwGroupBox_GroupType.GetSelectedKey<int>()==1;
                popup.SetIdeaStyle(_ideaStyle);
                popup.SetAccount(new List<long>() { _value.AccoundId });

                if (ShellWindow.PopupShowDialog("创意设定", popup, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> data = popup.Result.Data;
                    if (data != null)
                    {
                        foreach (ModuleIdeaContentValue ideaContent in data)
                        {
                            IdeaGridItem item = new IdeaGridItem()
                            {
                                IdeaContent = ideaContent,
                                Image1 = ideaContent.Image1,
                                Image1Name = ideaContent.Image1Name,
                                Image1Path = ideaContent.Image1Path,
                                Image1Id = ideaContent.Image1Id,
                                Image2 = ideaContent.Image2,
                                Image2Name = ideaContent.Image2Name,
                                Image2Path = ideaContent.Image2Path,
                                Image2Id = ideaContent.Image2Id,
                                Image3 = ideaContent.Image3,
                                Image3Name = ideaContent.Image3Name,
                                Image3Path = ideaContent.Image3Path,
                                Image3Id = ideaContent.Image3Id,
                                Title = ideaContent.Title,
                                ImageMode = ideaContent.ImageMode,
                                VideoName = ideaContent.VideoName,
                                VideoUri = ideaContent.VideoUri,
                                VideoId = ideaContent.VideoId

                            };
                            // Items are appended, so repeated confirms accumulate creatives; only
                            // the delete button removes them.
                            _IdeaList.Add(item);
                        }
                        IdeaList_Content.SetValue(_IdeaList);
                        IdeaList_Content.isPro = true;
                    }
                    GetIsVideo();
                }
            }
            catch (Exception ep)
            {
                LogHelper.Log.Error("添加创意", ep);
            }
        }

        #endregion

        /// <summary>
        /// 获取卡片类型
        /// </summary>
        private void GetMType(EMaterialType1 type)
        {
            // The material type argument is ignored; any change just reruns the card visibility
            // check.
            GetIsVideo();
        }

        /// <summary>
        /// Sets the marketing purpose from JwGroupBox_YXLL, lists the account's groups filtered by
        /// landing type, purpose and group type key, and lets the user pick one. On confirm,
        /// _value.GroupId becomes the first picked key if it parses as a long, otherwise 0, which
        /// GetValue rejects; the picked list is returned as is. Cancelling returns an empty list
        /// and leaves GroupId unchanged.
        /// </summary>
        private List<KeyValueItem> GetListGroup()
        {
            emarketingPurpose = (EMarketingPurpose)JwGroupBox_YXLL.GetSelectedKey<int>();

            ModuleSelectBox popup = new ModuleSelectBox() { Width = 360, Height = 400 };
            popup.SelectBox.Title = "推广计划";
            popup.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.None;
            popup.SelectBox.ShowCount = true;
            popup.SelectBox.ShowSearch = true;
            popup.SelectBox.SelectionMode = SelectionMode.Single;

            popup.SetItemsSource(Target.Control.Select.Select.GetGroupList(_value.AccoundId, (ELandingType)_value.Type, emarketingPurpose, JwGroupBox_GroupType.GetSelectedKey<int>()));

            if (ShellWindow.PopupShowDialog("推广组", popup, Window.GetWindow(this)))
            {
                List<KeyValueItem> data = popup.Result.Data;

                long groupId;
                if (data != null && data.Count > 0 && long.TryParse(data[0].Key.ToString(), out groupId))
                {
                    _value.GroupId = groupId;
                }
                else
                {
                    _value.GroupId = 0;
                }
                return data;
            }
            else
            {
                return new List<KeyValueItem>();
            }
        }

        /// <summary>
        /// Finds each {WORD_n} token, where n is 1 to 20 digits, and maps it to the _myWorld item
        /// whose Tag equals n. Each match yields one WordList whose WordId is that item's Key
        /// converted to a long, or 0 if it does not convert. Unknown tokens are skipped and
        /// repeated tokens repeat. Example: "a{WORD_12}b{WORD_99}" with only Tag "12" known gives
        /// one entry. On an exception it logs and returns null, which GetValue treats as no words.
        /// </summary>
        private List<WordList> ToWord(string source)
        {
            try
            {
                Regex r = new Regex(@"{WORD_(?<val>\d{1,20})}");
                MatchCollection matchs = r.Matches(source);
                List<WordList> wordList = new List<WordList>();
                foreach (Match m in matchs)
                {
                    var wp = m.Groups["val"].Value;
                    var myWord = _myWorld.Find(a => a.Tag?.ToString() == wp);
                    if (myWord != null)
                    {
                        wordList.Add(new WordList() { WordId = MyConvert.ToLong(myWord.Key, 0) });

                    }
                }
                return wordList;
            }
            catch (Exception ep)
            {
                LogHelper.Log.Error("镶嵌文案", ep);
                return null;
            }

        }

        #region APP官方链接
        /// <summary>
        /// Works like the landing page picker but writes into the app URL box, which GetValue sends
        /// as WebUrl. That box is required for type 1 while the install URL box is visible.
        /// </summary>
        private void JwButton_AppUrl_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectPromotion popup = new ModuleSelectPromotion(null);
            popup.SetAccount(_value.AccoundId);
            if (ShellWindow.PopupShowDialog("落地页", popup, Window.GetWindow(this)))
            {
                _adList = popup.Result.Data;
                this.JwTextBox_AppUrl.Text = "ad://openexternalpage?id=" + _adList.ExternalId.ToString() + "&drs_context=%7B%22log_extra%22%3A%20%220%22%2C%20%22modeling_suggest%22%3A%20%22模型为负向，得分偏低，需要对数据分析\"%7D";
            }
        }
        #endregion

        /// <summary>
        /// Requires an account and loads the account's assets through OperManager.GetByPage with a
        /// page size of 40. Each asset becomes a ModelIdeaComponent shown in the component picker.
        /// On submit, the picker's result goes to ModuleIdeaComonent.SetValue and the button text
        /// is reset; GetValue later reads this.ModuleIdeaComonent for the first component id.
        /// </summary>
        private void JwButton_PromotionCardSelect_Click(object sender, RoutedEventArgs e)
        {
            if (_value.AccoundId <= 0)
            {
                JwMessageBox.Show("请先选择三方账户,再添加", "未选择账户");
                return;
            }
            List<ModelIdeaComponent> components = new List<ModelIdeaComponent>();
            ReturnArray<AssetsInfo> assets = QuaveNor.OperManager.GetByPage<AssetsInfo>((page, pageSize) =>
            {
                AssetsList search = new AssetsList();
                search.ComponentTypes = new string[] { "" };
                search.Status = new string[] { "", "" };
                return QuaveNor.Toutiao.Assets.List(_value.AccoundId, search);
            }, 40);
            ModuleIdeaComonent moduleIdeaComonent = new ModuleIdeaComonent();
            foreach (AssetsInfo asset in assets.Datas)
            {
                ModelIdeaComponent component = new ModelIdeaComponent() { ComponentId = asset.ComponentId, ComponentName = asset.ComponentName };
                // The image id comes from the first ImageInfo entry and is null when ComponentData
                // is null; the other fields are copied only when ComponentData exists.
                component.ComponentImageId = asset.ComponentData?.ImageInfo[0].Id;
                if (asset.ComponentData != null)
                {
                    component.Title = asset.ComponentData.Title;
                    component.ProductSellingPoints = asset.ComponentData.ProductSellingPoints?.ToList();
                    component.ButtonText = asset.ComponentData.ButtonText;
                    component.EnablePersonalAction = asset.ComponentData.EnablePersonalAction;
                }
                components.Add(component);
            }
            moduleIdeaComonent.AccountId = _value.AccoundId;
            moduleIdeaComonent.SetValue(components);
            // The submit handler stores the picker's result and then hands that same result back
            // to the popup.
            moduleIdeaComonent.ClickSubmit += (type, popup) =>
            {
                var result = moduleIdeaComonent.Result;
                ModuleIdeaComonent.SetValue(result.Data);
                this.JwButton_PromotionCardSelect.Content = $"推广组件";
                return result;
            };
            ShellWindow.PopupShowDialog("推广组件", moduleIdeaComonent, System.Windows.Window.GetWindow(this));
        }

        /// <summary>
        /// Fills the account combo box from items, keying each entry by Aid and keeping a
        /// KeyValueItem in Tag for the selection handler. Null or empty input returns and leaves
        /// the box as it was. The display text joins Aid and name with no separator, so Aid 123 and
        /// name "abc" show as "123abc".
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            if (items == null || items.Count <= 0)
            {
                return;
            }
            List<JwComboBoxItem> comboItems = new List<JwComboBoxItem>();
            foreach (AccItem acc in items)
            {
                KeyValueItem keyValue = new KeyValueItem() { Key = acc.Aid.ToString(), Value = acc.AName };
                JwComboBoxItem comboItem = new JwComboBoxItem() { Key = acc.Aid.ToString(), Value = acc.AName, Content = acc.Aid + "" + acc.AName + "", Tag = keyValue };
                comboItems.Add(comboItem);
            }
            JwCombobox_Account.ItemsSource = comboItems;
            if (comboItems.Count > 0)
            {
                // Selecting index 0 fires the selection handler, which sets the account id and
                // loads its words.
                JwCombobox_Account.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Takes the account id from the KeyValueItem in the added item's Tag and reloads _myWorld
        /// for it. When the added item has no such Tag, the id stays as it was, but it is still
        /// passed to the title control and the grid.
        /// </summary>
        private void JwCombobox_Account_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is JwComboBoxItem temp && temp.Tag is KeyValueItem keyValueItem)
            {
                _value.AccoundId = Convert.ToInt64(keyValueItem.Key);
                _myWorld = Target.Control.Select.Select.GetMyWordList(_value.AccoundId);

            }
            CustomIdeaTitle.SetAccount(_value.AccoundId);
            IdeaList_Content.SetAccount(_value.AccoundId);
        }

        /// <summary>
        /// Both card groups end up visible when at least one VIDEO or SEARCH_VIDEO item exists and
        /// the union video type group is hidden; otherwise both are hidden. Add, delete and the
        /// grid callback all use it to keep the card inputs in step with _IdeaList.
        /// </summary>
        public void GetIsVideo()
        {

            if (_IdeaList.FindAll(a => a.ImageMode == EMaterialType1.VIDEO || a.ImageMode == EMaterialType1.SEARCH_VIDEO).Count > 0 && JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
            {
                if (JwGroupBox_Position.GetSelectedKey<int>() == 1)
                {
                    List<int> SiteIds = JwGroupBox_Media.GetSelectedKeys<int>();
                    JwGroupBox_Card.Visibility = JwGroupBox_CardContent.Visibility = SiteIds.Contains(4) ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_Card.Visibility = Visibility.Visible;
                    JwGroupBox_CardContent.Visibility = Visibility.Visible;
                }
                JwGroupBox_Card.Visibility = Visibility.Visible;
                JwGroupBox_CardContent.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_Card.Visibility = Visibility.Collapsed;
                JwGroupBox_CardContent.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads DownloadType, AppType and UnionVideoType for each plan id that parses as a long,
        /// using the database picked by the account's DB index, and turns unreadable values into 0.
        /// _plans is overwritten on every row, so after several plans the last one read wins; the
        /// app name visibility is also set per plan, and the last plan decides it. Null or empty
        /// input returns without change.
        /// </summary>
        public void GetData(List<KeyValueItem> ListPlan = null)
        {
            if (ListPlan == null || ListPlan.Count <= 0)
            {
                return;
            }
            List<long> longPlanIds = new List<long>();
            foreach (var one in ListPlan)
            {
                if (one != null)
                {
                    KeyValueItem kv = one;
                    if (long.TryParse(kv.Key, out long id))
                    {
                        longPlanIds.Add(id);
                    }
                }
            }
            foreach (long item in longPlanIds)
            {
                var cmd = Prilarix.Data.V3.TouTiao.Plan.Select(Prilarix.Data.V3.TouTiao.Plan.DownloadType
                        , Prilarix.Data.V3.TouTiao.Plan.AppType
                        , Prilarix.Data.V3.TouTiao.Plan.UnionVideoType
                        );
                cmd.WhereBuilder = Prilarix.Data.V3.TouTiao.Plan.PlanId == item;
                foreach (var read in cmd.ExecuteDataReader(Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(_value.AccoundId)).Read())
                {
                    _plans.DownloadType = Prilarix.Common.MyConvert.ToInt(read[Prilarix.Data.V3.TouTiao.Plan.DownloadType], 0);
                    _plans.AppType = Prilarix.Common.MyConvert.ToInt(read[Prilarix.Data.V3.TouTiao.Plan.AppType], 0);
                    // This replaces any union video type set earlier by the position or media
                    // handlers.
                    _plans.UnionVideoType = Prilarix.Common.MyConvert.ToInt(read[Prilarix.Data.V3.TouTiao.Plan.UnionVideoType], 0);
                }
                // A download type of 2 shows the app name only while the download type group is
                // visible, and hides the install URL; other values always show the app name.
                if (_plans.DownloadType == 2)
                {
                    AppName.Visibility = JwGroupBox_DownloadType.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
                    JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
                }
                else
                {
                    AppName.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// GetValue builds every return value through this instance's Fail and Success calls.
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();

        /// <summary>
        /// 返回数据模型
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            #region 验证数据
            // Checks run in a fixed order and the first failure returns its message, so the user
            // sees one problem at a time. The order is account, landing type, group, plans, app
            // name, source, install URL, landing page, titles, abstracts, labels, industry and
            // tags; uploads start only after all of them pass.
            if (_value.AccoundId <= 0)
            {
                return Result.Fail("请先选择三方账户,再添加");
            }
            if (_value.Type < 0)
            {
                return Result.Fail("请先选择营销类型");
            }
            if (_value.GroupId <= 0)
            {
                return Result.Fail("清先选择广告组");
            }
            // Plan ids come from the plan box's current items, not from _listPlan. Keys that do
            // not parse are skipped, and an empty result fails.
            var listPlan = new List<long>();
            foreach (var item in JwSelectBox_Plan.ItemsSource)
            {
                if (item != null)
                {
                    KeyValueItem kv = item;
                    if (long.TryParse(kv.Key, out long id))
                    {
                        listPlan.Add(id);
                    }
                }
            }
            if (listPlan.Count <= 0)
            {
                return Result.Fail("请先选择计划");
            }
            int type = JwGroupBox_Type.GetSelectedKey<int>();
            int downLoadType = JwGroupBox_DownloadType.GetSelectedKey<int>();
            int ideaType = JwGroupBox_IdeaType.GetSelectedKey<int>();
            // Key 0 gives CREATIVE and any other key null; the mode is stored on every edit.
            ECreativeMaterialMode? creativeMaterialMode = ECreativeMaterialMode.CREATIVE;
            if (ideaType == 0)
            {
                //复合创意
                creativeMaterialMode = ECreativeMaterialMode.CREATIVE;
            }
            else
            {
                creativeMaterialMode = null;
            }
            // Blank fields become null after trimming, so empty inputs are sent as null rather
            // than as empty strings.
            string AppHalfTitle = string.IsNullOrWhiteSpace(this.JwTextBox_AppHalfTitle.Text.Trim()) ? null : this.JwTextBox_AppHalfTitle.Text.Trim();
            string AppName = string.IsNullOrWhiteSpace(this.JwTextBox_AppName.Text.Trim()) ? null : this.JwTextBox_AppName.Text.Trim();
            // The app name is required only for download key 0 outside type 2, and must be 1 to 40
            // bytes in the default encoding.
            if (downLoadType == 0 && type != 2)
            {
                if (string.IsNullOrEmpty(AppName))
                {
                    return Result.Fail("[APP名称]不能为空");
                }
                if (System.Text.Encoding.Default.GetByteCount(AppName) < 1 || System.Text.Encoding.Default.GetByteCount(AppName) > 40)
                {
                    return Result.Fail("[APP名称]请输入1-40个字符");
                }
            }
            string JwTextBox_Source = string.IsNullOrWhiteSpace(this.JwTextBox_Source.Text.Trim()) ? null : this.JwTextBox_Source.Text.Trim();
            // Source length is counted in bytes of the untrimmed text. For type 2, or download key
            // 1, it must be 4 to 20 bytes inclusive. Under a double-byte code page, two Chinese
            // characters (4 bytes) pass and one (2 bytes) fails.
            int Source_Length = System.Text.Encoding.Default.GetByteCount(this.JwTextBox_Source.Text);

            if (type == 2 || (type != 2 && downLoadType == 1))
            {
                if (Source_Length == 0)
                {
                    return Result.Fail("[来源]不能为空");
                }
                else if (Source_Length > 0 && Source_Length < 4 || Source_Length > 20)
                {
                    return Result.Fail("[来源]请输入4-20个字符");
                }
            }

            string IesCoreUserId = string.Empty;
            int isFeedAndFavSee = JwCheckBox_IsFeedAndFavSee.IsChecked == true ? 1 : 0;
            // IesCoreUserId is null for key 0, the AwemeId found earlier for key 1, and an empty
            // string for any other key.
            if (this.JwGroupBox_IesCoreUserId.GetSelectedKey<int>() == 0)
            {
                IesCoreUserId = null;
            }
            else if (this.JwGroupBox_IesCoreUserId.GetSelectedKey<int>() == 1)
            {
                IesCoreUserId = _value.awemeId;
            }

            // Read for every call but sent only in the procedural AdData.
            int IsPresentedVideo = JwGroupBox_IsPresentedVideo.GetSelectedKey<int>();

            string JwTextBox_AppUrl = string.IsNullOrWhiteSpace(this.JwTextBox_AppUrl.Text.Trim()) ? null : this.JwTextBox_AppUrl.Text.Trim();

            // The install URL is required only for type 1 while both the type group and the
            // install URL box are visible.
            if (type == 1 && JwGroupBox_Type.Visibility == Visibility.Visible && JwTextBox_AppWepUrl.Visibility == Visibility.Visible)
            {
                if (JwTextBox_AppUrl == null || JwTextBox_AppUrl.Length <= 0)
                {
                    return Result.Fail("[应用安装URL]不能为空");
                }
            }

            string ExternalUrl = string.IsNullOrWhiteSpace(this.JwTextBox_ExternalUrl.Text.Trim()) ? null : this.JwTextBox_ExternalUrl.Text.Trim();

            // The landing page is required in the same cases as the source.
            if ((type != 2 && downLoadType == 1) || (type == 2))
            {
                if (string.IsNullOrEmpty(ExternalUrl))
                {
                    return Result.Fail("[落地页]不能为空");
                }
            }
            int IsCommentDisable = this.GroupBox_IsCommentDisable.GetSelectedKey<int>();
            int IsVideo = this.GroupBox_IsVideo.GetSelectedKey<int>();
            List<TitleMaterial> titleMaterials = new List<TitleMaterial>();
            var data = CustomIdeaTitle.GetValue();

            // Titles are required unless _value._IdeaType is 1, and each title keeps its creative
            // word ids; with _IdeaType 1, titleMaterials stays null.
            if (_value._IdeaType != 1)
            {
                //复合

                if (data?.Data == null || data.Data.Count <= 0)
                {
                    return Result.Fail("[标题]最少添加一个");
                }
                foreach (var item in data.Data)
                {
                    TitleMaterial wordList = new TitleMaterial();
                    wordList.Title = item.title;
                    wordList.WordList = item.creativeWordIds.Select(a => new WordList { WordId = a }).ToList();
                    titleMaterials.Add(wordList);
                }
            }
            else
            {
                //单图
                titleMaterials = null;
            }


            List<AbstractMaterials> deAbstractMaterials = new List<AbstractMaterials>();
            // Group type 1 takes one abstract per line, with at least 1 and at most 10 lines. Each
            // line must be 25 to 45 units, a unit being half the byte count plus one, and may hold
            // at most 2 recognised word tokens. Example: 30 Chinese characters under a double-byte
            // code page are 60 bytes, giving (60+1)/2 = 30 units, which passes.
            if (this.JwGroupBox_GroupType.GetSelectedKey<int>() == 1)
            {
                var textAbstractList = this.JwTextBoxRich_TextAbstract.GetLinesText();
                if (textAbstractList != null && textAbstractList.Count > 0)
                {
                    if (textAbstractList.Count > 10)
                    {
                        return Result.Fail("最多10条");
                    }
                    for (int v = 0; v < textAbstractList.Count; v++)
                    {
                        string text = textAbstractList[v];
                        var t = (System.Text.Encoding.Default.GetByteCount(text) + 1) / 2;
                        if (t < 25 || t > 45)
                        {
                            return Result.Fail($"[第{v + 1}条镶嵌文案]请输入25-45个字符!");
                        }
                        // Lines with recognised tokens carry their word list; other lines are sent
                        // as plain text.
                        var word = ToWord(text);
                        if (word != null && word.Count > 0)
                        {
                            if (word.Count > 2)
                            {
                                return Result.Fail($"[第{v + 1}条镶嵌文案 ]最多2个{{WORD}}");
                            }
                            deAbstractMaterials.Add(new AbstractMaterials() { TextAbstractInfo = new TextAbstractInfo { AbstractText = text, WordList = word } });
                        }
                        else
                        {
                            deAbstractMaterials.Add(new AbstractMaterials() { TextAbstractInfo = new TextAbstractInfo { AbstractText = text } });
                        }
                    }
                }
                else
                {
                    return Result.Fail("请添加文案至少一个!");
                }


            }

            // Structured label key 0 requires all three labels to be 2 to 4 units, counted as
            // above. Each label and its text become a separate abstract entry, attached later only
            // for group type 1. Example: a two-character Chinese label under a double-byte code
            // page is 4 bytes, and (4+1)/2 = 2 passes.
            if (this.JwGroupBox_MaterialsAbstract.GetSelectedKey<int>() == 0)
            {
                int JwTextBox_PromotionCardLabel1_Length = (Encoding.Default.GetByteCount(this.JwTextBox_Label1.Text) + 1) / 2;
                int JwTextBox_PromotionCardLabel2_Length = (Encoding.Default.GetByteCount(this.JwTextBox_Label2.Text) + 1) / 2;
                int JwTextBox_PromotionCardLabel3_Length = (Encoding.Default.GetByteCount(this.JwTextBox_Label3.Text) + 1) / 2;
                if (JwTextBox_PromotionCardLabel1_Length >= 2 && JwTextBox_PromotionCardLabel1_Length <= 4)
                {
                    deAbstractMaterials.Add(new AbstractMaterials() { StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo { AbstractLabel = this.JwTextBox_Label1.Text, AbstractText = this.JwTextBox_Text1.Text } } });
                }
                else
                {
                    return Result.Fail("[标签1限制2~4个中文字符]");
                }
                if (JwTextBox_PromotionCardLabel2_Length >= 2 && JwTextBox_PromotionCardLabel2_Length <= 4)
                {
                    deAbstractMaterials.Add(new AbstractMaterials() { StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo { AbstractLabel = this.JwTextBox_Label2.Text, AbstractText = this.JwTextBox_Text2.Text } } });
                }
                else
                {
                    return Result.Fail("[标签2限制2~4个中文字符]");
                }
                if (JwTextBox_PromotionCardLabel3_Length >= 2 && JwTextBox_PromotionCardLabel3_Length <= 4)
                {
                    deAbstractMaterials.Add(new AbstractMaterials() { StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo { AbstractLabel = this.JwTextBox_Label3.Text, AbstractText = this.JwTextBox_Text3.Text } } });
                }
                else
                {
                    return Result.Fail("[标签3限制2~4个中文字符]");
                }
            }


            // The industry must be chosen and positive; both checks give the same message.
            if (_value.ThirdIndustryId == null)
            {
                return Result.Fail("请选择细分行业");
            }
            if (_value.ThirdIndustryId <= 0)
            {
                return Result.Fail("请选择细分行业");
            }



            // Tag errors block only when no tags came back and the first message is not the one
            // for a missing or permanently deleted material. Otherwise IdeaTag.Data is sent as the
            // keywords as it stands.
            var IdeaTag = this.CustomInput_IdeaTag.GetValue();
            if (IdeaTag.Fails != null && IdeaTag.Fails.Length > 0)
            {
                if (IdeaTag.Data == null || IdeaTag.Data.Count == 0)
                {
                    if (IdeaTag.Fails[0].Message != "素材不存在或已被永久删除")
                    {
                        return Result.Fail(IdeaTag.Fails[0].Message);
                    }
                }
            }
            string playableUrl = string.IsNullOrWhiteSpace(this.JwTextBox_PlayableUrl.Text.Trim()) ? null : this.JwTextBox_PlayableUrl.Text.Trim();
            // Cleared before the loop so repeated calls do not pile up edits. A failure inside the
            // loop returns with the list partly filled, and the next call clears it again.
            _value.ListEdit.Clear();
            // Each plan id gets its own IdeaEdit built from the same creatives and settings.
            foreach (var item in listPlan)
            {
                List<CustomCreativeList> miscs = new List<CustomCreativeList>();
                CreativePro creativePro = new CreativePro();
                AdData temp = null;
                int isCreativeMaterialMode = 0;

                // Idea type key 1 builds a custom creative list with one entry per grid item; any
                // other key builds one procedural creative holding all materials.
                if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
                {
                    isCreativeMaterialMode = 1;
                    foreach (var ideaGridItem in _IdeaList)
                    {


                        CustomCreativeList customCreativeList = new CustomCreativeList();
                        customCreativeList.TitleMaterial = new Api.TitleMaterial();
                        customCreativeList.TitleMaterial.WordList = new List<Api.WordList>();
                        List<string> ids = new List<string>();
                        string VideoId = string.Empty;
                        string ImageId = string.Empty;

                        #region 素材处理
                        // Group graph items need three images. Any missing id is uploaded from its
                        // path and written back onto the item, so later plans and later calls
                        // reuse it. On this path a failed upload leaves the id empty, the empty id
                        // is still added, and no error is returned.
                        if (ideaGridItem.ImageMode == EMaterialType1.GROUP_GRAPH)
                        {
                            if (string.IsNullOrEmpty(ideaGridItem.Image1Id))
                            {
                                var fileResultImg1 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image1Path);
                                if (fileResultImg1.Status == QuaveNor.EStatus.Ok && fileResultImg1.Data != null)
                                {
                                    ideaGridItem.Image1Id = fileResultImg1.Data.Id;
                                }
                            }
                            ids.Add(ideaGridItem.Image1Id);
                            if (string.IsNullOrEmpty(ideaGridItem.Image2Id))
                            {
                                var fileResultImg2 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image2Path);
                                if (fileResultImg2.Status == QuaveNor.EStatus.Ok && fileResultImg2.Data != null)
                                {
                                    ideaGridItem.Image2Id = fileResultImg2.Data.Id;
                                }
                            }
                            ids.Add(ideaGridItem.Image2Id);
                            if (string.IsNullOrEmpty(ideaGridItem.Image3Id))
                            {
                                var fileResultImg3 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image3Path);
                                if (fileResultImg3.Status == QuaveNor.EStatus.Ok && fileResultImg3.Data != null)
                                {
                                    ideaGridItem.Image3Id = fileResultImg3.Data.Id;
                                }
                            }
                            ids.Add(ideaGridItem.Image3Id);
                        }
                        else if (ideaGridItem.ImageMode == EMaterialType1.SINGLE_GRAPH || ideaGridItem.ImageMode == EMaterialType1.SEARCH_SINGLE_GRAPH || ideaGridItem.ImageMode == EMaterialType1.DEFAULT || ideaGridItem.ImageMode == EMaterialType1.HOT_SEARCH)
                        {
                            // Single-image modes upload only when the id is empty and a path
                            // exists.
                            if (string.IsNullOrEmpty(ideaGridItem.Image1Id) && (!string.IsNullOrEmpty(ideaGridItem.Image1Path)))
                            {
                                var fileResultImg1 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image1Path);
                                if (fileResultImg1.Status == QuaveNor.EStatus.Ok && fileResultImg1.Data != null)
                                {
                                    ideaGridItem.Image1Id = fileResultImg1.Data.Id;
                                }
                            }
                            ids.Add(ideaGridItem.Image1Id);
                        }
                        else if (ideaGridItem.ImageMode == EMaterialType1.VIDEO || ideaGridItem.ImageMode == EMaterialType1.SEARCH_VIDEO)
                        {
                            // Video items resolve a missing video id through BIdea.GetVideoId and
                            // upload the cover from Image2Path when Image2Id is empty; both
                            // resolved ids stay in locals. With no video id the call fails, naming
                            // the item by its title.
                            VideoId = ideaGridItem.VideoId;
                            if (string.IsNullOrEmpty(ideaGridItem.VideoId))
                            {
                                VideoId = BIdea.GetVideoId(ideaGridItem.VideoUri);
                            }
                            ImageId = ideaGridItem.Image2Id;
                            if (string.IsNullOrEmpty(ideaGridItem.Image2Id))
                            {
                                var fileResultImg1 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image2Path);
                                if (fileResultImg1.Status == QuaveNor.EStatus.Ok && fileResultImg1.Data != null)
                                {
                                    ImageId = fileResultImg1.Data.Id;
                                }
                            }
                            if (string.IsNullOrEmpty(VideoId))
                            {
                                return Result.Fail("第" + ideaGridItem.Title + "条视频预览图不能为空");
                            }
                        }
                        #endregion

                        #region
                        // Non-video modes get one image material per id, in order; video modes get
                        // a single video material with the cover and video ids.
                        customCreativeList.ImageMode = ideaGridItem.ImageMode;
                        customCreativeList.TitleMaterial.Title = ideaGridItem.Title;
                        customCreativeList.TitleMaterial.WordList = ideaGridItem.IdeaContent.CreativeWordIds.Select(a => new Api.WordList { WordId = a }).ToList();

                        if (!(ideaGridItem.ImageMode == EMaterialType1.VIDEO || ideaGridItem.ImageMode == EMaterialType1.SEARCH_VIDEO))
                        {
                            customCreativeList.ImageMaterials = new List<Api.ImageMaterials>();
                            customCreativeList.ImageMaterials = ids.Select(a => new Api.ImageMaterials() { ImageInfo = new Api.ImageInfo() { ImageId = a } }).ToList();
                        }
                        if (ideaGridItem.ImageMode == EMaterialType1.VIDEO || ideaGridItem.ImageMode == EMaterialType1.SEARCH_VIDEO)
                        {
                            customCreativeList.VideoMaterial = new Api.VideoMaterial() { ImageInfo = new Api.ImageInfo() { ImageId = ImageId }, VideoInfo = new Api.VideoInfo() { VideoId = VideoId } };
                        }
                        // A non-empty half title is sent as the subtitle of every entry.
                        if (!string.IsNullOrEmpty(AppHalfTitle))
                        {
                            customCreativeList.SubTitleMaterial = new Api.SubTitleMaterial() { SubTitle = AppHalfTitle };
                        }
                        customCreativeList.DerivePosterCid = ideaGridItem.IdeaContent.DerivePosterCid;
                        miscs.Add(customCreativeList);
                    }
                        #endregion


                    // Custom-path AdData sets supplements to null, has no presented video flag,
                    // and always uses the NORMAL display mode.
                    temp = new AdData()
                    {
                        ThirdIndustryId = _value.ThirdIndustryId,
                        AdKeywords = IdeaTag.Data,
                        Source = JwTextBox_Source,
                        IesCoreUserId = IesCoreUserId,
                        PlayableUrl=playableUrl,
                        IsFeedAndFavSee = isFeedAndFavSee,
                        AppName = AppName,
                        WebUrl = JwTextBox_AppUrl,
                        ExternalUrl = ExternalUrl,
                        IsCommentDisable = IsCommentDisable,
                        AdDownloadStatus = IsVideo,
                        CreativeDisplayMode = EDisplayMode.NORMAL,
                        Supplements = null,

                    };
                }
                else
                {
                    isCreativeMaterialMode = 2;
                    // The procedural path needs at least one grid item.
                    if (_IdeaList.Count == 0)
                    {
                        return Result.Fail("添加创意");
                    }

                    #region 程序化创意
                    CreativePro temp_CreativePro = new CreativePro();
                    temp_CreativePro.ImageMaterials = new List<ImageMaterials>();
                    temp_CreativePro.VideoMaterials = new List<QuaveNor.Model.VideoMaterial>();
                    temp_CreativePro.ProceduralPackage = new QuaveNor.Model.ProceduralPackage()
                    {
                       
                    };
                    foreach (var ideaGridItem in _IdeaList)
                    {


                        List<ImageInfo2> imageInfo2s = new List<ImageInfo2>();
                        QuaveNor.Model.ImageMaterials imageMaterials = new QuaveNor.Model.ImageMaterials();
                        QuaveNor.Model.VideoMaterial videoMaterial = new QuaveNor.Model.VideoMaterial();
                        videoMaterial.ImageInfo = new ImageInfo2();
                        videoMaterial.VideoInfo = new VideoInfo();
                        List<string> ids = new List<string>();
                        string VideoId = string.Empty;
                        string ImageId = string.Empty;

                        #region
                        // Unlike the custom path, a failed upload here returns at once with the
                        // file name and the upload's message.
                        if (ideaGridItem.ImageMode == EMaterialType1.GROUP_GRAPH)
                        {
                            if (string.IsNullOrEmpty(ideaGridItem.Image1Id))
                            {
                                var fileResultImg1 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image1Path);
                                if (fileResultImg1.Status == QuaveNor.EStatus.Ok && fileResultImg1.Data != null)
                                {
                                    ideaGridItem.Image1Id = fileResultImg1.Data.Id;
                                }
                                else
                                {
                                    string name = Path.GetFileNameWithoutExtension(ideaGridItem.Image1Path);
                                    return Result.Fail("图片【" + name + "】" + fileResultImg1.Message);
                                }

                            }
                            ids.Add(ideaGridItem.Image1Id);
                            if (string.IsNullOrEmpty(ideaGridItem.Image2Id))
                            {
                                var fileResultImg2 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image2Path);
                                if (fileResultImg2.Status == QuaveNor.EStatus.Ok && fileResultImg2.Data != null)
                                {
                                    ideaGridItem.Image2Id = fileResultImg2.Data.Id;
                                }
                                else
                                {
                                    string name = Path.GetFileNameWithoutExtension(ideaGridItem.Image2Path);
                                    return Result.Fail("图片【" + name + "】" + fileResultImg2.Message);
                                }

                            }
                            ids.Add(ideaGridItem.Image2Id);
                            if (string.IsNullOrEmpty(ideaGridItem.Image3Id))
                            {
                                var fileResultImg3 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image3Path);
                                if (fileResultImg3.Status == QuaveNor.EStatus.Ok && fileResultImg3.Data != null)
                                {
                                    ideaGridItem.Image3Id = fileResultImg3.Data.Id;
                                }
                                else
                                {
                                    string name = Path.GetFileNameWithoutExtension(ideaGridItem.Image3Path);
                                    return Result.Fail("图片【" + name + "】" + fileResultImg3.Message);
                                }
                            }
                            ids.Add(ideaGridItem.Image3Id);
                        }
                        else if (ideaGridItem.ImageMode == EMaterialType1.SINGLE_GRAPH || ideaGridItem.ImageMode == EMaterialType1.SEARCH_SINGLE_GRAPH || ideaGridItem.ImageMode == EMaterialType1.DEFAULT || ideaGridItem.ImageMode == EMaterialType1.HOT_SEARCH || ideaGridItem.ImageMode == EMaterialType1.HOTLIST_VIDEO || ideaGridItem.ImageMode == EMaterialType1.HOTLIST_GRAPH)
                        {
                            // Besides the custom path's single-image modes, hot list video and hot
                            // list graph items are also treated as single images here.
                            if (string.IsNullOrEmpty(ideaGridItem.Image1Id) && (!string.IsNullOrEmpty(ideaGridItem.Image1Path)))
                            {
                                var fileResultImg1 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image1Path);
                                if (fileResultImg1.Status == QuaveNor.EStatus.Ok && fileResultImg1.Data != null)
                                {
                                    ideaGridItem.Image1Id = fileResultImg1.Data.Id;
                                }
                                else
                                {
                                    string name = Path.GetFileNameWithoutExtension(ideaGridItem.Image1Path);
                                    return Result.Fail("图片【" + name + "】" + fileResultImg1.Message);
                                }
                            }
                            ids.Add(ideaGridItem.Image1Id);
                        }
                        else if (ideaGridItem.ImageMode == EMaterialType1.VIDEO || ideaGridItem.ImageMode == EMaterialType1.SEARCH_VIDEO)
                        {
                            // A missing video id is first resolved with BIdea.GetVideoId. If that
                            // gives nothing and the URI is a local file, the file is uploaded and
                            // its id is looked up by the uploaded MD5, taking the first match. A
                            // URI equal to the over-15-second marker text fails instead of
                            // uploading.
                            VideoId = ideaGridItem.VideoId;
                            if (string.IsNullOrEmpty(ideaGridItem.VideoId))
                            {
                                VideoId = BIdea.GetVideoId(ideaGridItem.VideoUri);
                                if (string.IsNullOrEmpty(VideoId))
                                {
                                    if (ideaGridItem.VideoUri.Type == EMyUriType.File)
                                    {
                                        if (ideaGridItem.VideoUri.Uri == "大于15秒的视频")
                                        {
                                            return Result.Fail("大于15秒的视频");
                                        }
                                        var uploadVideoV4 = QuaveNor.Toutiao.Material.UploadVideo(_value.AccoundId, ideaGridItem.VideoUri.Uri);

                                        if (uploadVideoV4.Status == QuaveNor.EStatus.Ok && uploadVideoV4.Data != null)
                                        {

                                            var retAuditFile = QuaveNor.Toutiao.Material.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.抖音头条, _value.AccoundId), QuaveNor.Toutiao.BrilaViaKeyType.视频MD5, uploadVideoV4.Data.MD5);
                                            VideoId = retAuditFile?.FirstOrDefault()?.Id;
                                        }
                                    }
                                }
                            }
                            ImageId = ideaGridItem.Image2Id;
                            if (string.IsNullOrEmpty(ideaGridItem.Image2Id))
                            {
                                var fileResultImg1 = QuaveNor.Toutiao.Material.UploadImage(_value.AccoundId, ideaGridItem.Image2Path);
                                if (fileResultImg1.Status == QuaveNor.EStatus.Ok && fileResultImg1.Data != null)
                                {
                                    ImageId = fileResultImg1.Data.Id;
                                }
                            }
                            if (string.IsNullOrEmpty(VideoId))
                            {
                                return Result.Fail("第" + ideaGridItem.Title + "条视频预览图不能为空");
                            }
                        }


                        

                        // Items that produced image ids become image materials with their mode;
                        // items with no ids, such as video items, become video materials with the
                        // cover and video ids.
                        if (ids.Count > 0)
                        {



                            imageInfo2s = ids.Select(a => new ImageInfo2() { ImageId = a }).ToList();

                            imageMaterials.ImageMode = (QuaveNor.EMaterialType1)ideaGridItem.ImageMode;
                            imageMaterials.ImageInfos = imageInfo2s;
                            temp_CreativePro.ImageMaterials.Add(imageMaterials);
                        }
                        else
                        {
                            videoMaterial.ImageMode = (QuaveNor.EMaterialType1)ideaGridItem.ImageMode;
                            videoMaterial.ImageInfo.ImageId = ImageId;
                            videoMaterial.VideoInfo.VideoId = VideoId;
                            temp_CreativePro.VideoMaterials.Add(videoMaterial);
                        }
                        #endregion
                    }
                    #region

                    var IdeaComonent = this.ModuleIdeaComonent.GetValue();

                    var Temp_List = _IdeaList.FindAll(a => a.ImageMode == EMaterialType1.VIDEO || a.ImageMode == EMaterialType1.SEARCH_VIDEO);
                    // The component rules apply only when no media key or all six are selected,
                    // media is hidden and the component module is visible. A first component with
                    // a positive id is attached; otherwise any video item, while the union type
                    // group is hidden, fails with the card prompt.
                    if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 0 || JwGroupBox_Media.GetSelectedKeys<int>().Count == 6)
                    {
                        if (JwGroupBox_Media.Visibility == Visibility.Collapsed && ModuleIdeaComonent.Visibility == Visibility.Visible)
                        {
                            if (IdeaComonent != null && IdeaComonent.Data != null && IdeaComonent.Data.Count > 0)
                            {
                                if (IdeaComonent.Data[0].ComponentId > 0)
                                {
                                    temp_CreativePro.ComponentMaterials = new List<ComponentMaterials>() { new ComponentMaterials() { ComponentId = IdeaComonent.Data[0].ComponentId } }.ToArray();
                                }
                                else
                                {
                                    //推广卡片
                                    if (Temp_List.Count > 0 && Temp_List != null && JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
                                    {
                                        return Result.Fail("请选择推广卡片");
                                    }
                                }
                            }
                            else
                            {
                                if (Temp_List.Count > 0 && Temp_List != null && JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
                                {
                                    return Result.Fail("请选择推广卡片");
                                }
                            }

                        }
                    }
                    #endregion
                    // Titles collected earlier are copied into the procedural creative.
                    temp_CreativePro.TitleMaterials = titleMaterials.Select(a => new QuaveNor.Model.TitleMaterial() { Title = a.Title, WordList = a.WordList }).ToList();

                    if (!string.IsNullOrEmpty(AppHalfTitle))
                    {
                        temp_CreativePro.SubTitleMaterial = new SubTitleMaterial() { SubTitle = AppHalfTitle };
                    }
                    // Abstracts, including any structured labels, are attached only for group type
                    // 1. The dynamic switch marks the abstract material as dynamic when its key is
                    // 1.
                    if (JwGroupBox_GroupType.GetSelectedKey<int>() == 1)
                    {
                        temp_CreativePro.AbstractMaterials = deAbstractMaterials.ToArray();

                        if((JwGroupBox_GroupType.GetSelectedKey<int>()==1)&& GroupBox_DynamicCreativeSwitch.GetSelectedKey<int>()==1)
                        {
                            temp_CreativePro.DynamicCreativeSwitch = new EDynamicCreativeSwitch[1]
                            {
                            EDynamicCreativeSwitch.AbstractMaterial
                            };
                        }
                    }

                    // Unlike the custom path, the procedural AdData carries IsPresentedVideo.
                    temp = new AdData()
                    {
                        ThirdIndustryId = _value.ThirdIndustryId,
                        AdKeywords = IdeaTag.Data,
                        Source = JwTextBox_Source,
                        IesCoreUserId = IesCoreUserId,
                        PlayableUrl= playableUrl,
                        IsFeedAndFavSee = isFeedAndFavSee,
                        AppName = AppName,
                        WebUrl = JwTextBox_AppUrl,
                        ExternalUrl = ExternalUrl,
                        IsCommentDisable = IsCommentDisable,
                        AdDownloadStatus = IsVideo,
                        CreativeDisplayMode = EDisplayMode.NORMAL,
                        IsPresentedVideo = IsPresentedVideo,
                    };
                    creativePro = temp_CreativePro;
                    #endregion
                }

                // Each edit gets the custom entries and the procedural creative. The custom
                // entries are empty on the procedural path, and the creative is an empty
                // CreativePro on the custom path. IsCreativeMaterialMode is 1 or 2 to match.
                _value.ListEdit.Add(new IdeaEdit()
                {
                    AccountId = _value.AccoundId,
                    PlanId = item,
                    CreativeList = miscs.ToArray(),
                    Creative = creativePro,
                    AdData = temp,
                    IsCreativeMaterialMode = isCreativeMaterialMode,
                    CreativeMaterialMode = creativeMaterialMode
                });
            }
            // All edits are returned together in one SelectedIndex for the current account.
            var result = new SelectedIndex<IdeaEdit>(6, _value.AccoundId, _value.ListEdit);
            return Result.Success(new List<SelectedIndex<IdeaEdit>>() { result });

            #endregion
        }
        public override IResult ResultFilter()
        {
            // Every confirm runs the whole check again and retries uploads for items still lacking
            // ids.
            return GetValue();
        }

        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
        }

        /// <summary>
        /// Form state shared across the handlers and read by GetValue.
        /// </summary>
        public class Value
        {
            /// <summary>
            /// Stays 0 until an account is selected; the add buttons and GetValue reject values at
            /// or below 0.
            /// </summary>
            public long AccoundId { get; set; }

            /// <summary>
            /// Landing type set by the type handler: 1 for type keys 0 and 1, otherwise 0. It is
            /// cast to ELandingType for the group query.
            /// </summary>
            public int Type { get; set; } = 1;

            /// <summary>
            /// 0 means no group; only GetListGroup sets it.
            /// </summary>
            public long GroupId { get; set; }

            /// <summary>
            /// Null until an industry is picked; GetValue requires a positive value.
            /// </summary>
            public long? ThirdIndustryId { get; set; }

            /// <summary>
            /// Rebuilt by each GetValue call.
            /// </summary>
            public List<IdeaEdit> ListEdit { get; set; } = new List<IdeaEdit>();

            /// <summary>
            /// Set by the core user handler, and null when no id was found.
            /// </summary>
            public string awemeId { get; set; }

            public QuaveNor.Model.PromotionCard _PromotionCard { get; set; }

            /// <summary>
            /// Starts at 1, the same value key 1 of the idea type group gives; titles are required
            /// for any other value.
            /// </summary>
            public int _IdeaType { get; set; } = 1;
        }
    }
}
