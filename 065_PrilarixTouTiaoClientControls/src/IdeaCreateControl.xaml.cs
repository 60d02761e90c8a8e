/*
 * Drives a WPF popup that gathers the settings for new TouTiao creatives and turns them into one
 * IdeaEdit request per selected creative ID. The selection handlers on the delivery type, download
 * type, position, media and group type boxes decide which input groups are visible and keep the
 * shared _Plan and CurrentValue in step, emptying the plan and creative pickers when a choice
 * makes their contents stale. The user picks an account, then a plan through GetPlan, which fixes
 * CurrentValue.GroupId, then creatives through _GetPlan, which also loads the stored plan settings
 * via GetData; landing-page rows build up in MyList through the content dialog. ResultFilter calls
 * GetValue, which validates the form in a fixed order, uploads images or videos that have no
 * platform ID yet, and packs every edit into a single SelectedIndex for the account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Bll;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Common;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using PromotionCard = global::QuaveNor.Model.PromotionCard;
// The names this screen shares with QuaveNor's other enums and the API models it builds its request from.
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
using ELandingType = QuaveNor.Toutiao.ELandingType;
using EPlatform = QuaveNor.EPlatform;
using Auth = QuaveNor.Auth;
using Tools = QuaveNor.Toutiao.Tools;
using File = QuaveNor.Toutiao.Material;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using ToolsIesAccountSearch = global::QuaveNor.Model.ToolsIesAccountSearch;
using ToolsIesAccountSearchItem = global::QuaveNor.Model.ToolsIesAccountSearchItem;
using AdData = global::QuaveNor.Model.AdData;
using CustomCreativeList = QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using TitleMaterial = QuaveNor.Toutiao.Api.CreativeService.TitleMaterial;
using WordList = QuaveNor.Toutiao.Api.CreativeService.WordList;
using ImageMaterials = QuaveNor.Toutiao.Api.CreativeService.ImageMaterials;
using ImageInfo2 = QuaveNor.Toutiao.Api.CreativeService.ImageInfo;
using VideoMaterial = QuaveNor.Toutiao.Api.CreativeService.VideoMaterial;
using VideoInfo = QuaveNor.Toutiao.Api.CreativeService.VideoInfo;
using ComponentMaterials = QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials;
using SubTitleMaterial = QuaveNor.Toutiao.Api.CreativeService.SubTitleMaterial;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// IdeaCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        /// <summary>
        /// 计划ID了
        /// </summary>
        public List<long> groupid = new List<long>();
        /// <summary>
        /// 创意单价值
        /// </summary>
        public class Value
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long AccountId { get; set; } = 0;
            /// <summary>
            /// 落版类型
            /// </summary>
            public int Type { get; set; } = 1;

            /// <summary>
            /// GIDs
            /// </summary>
            public long GroupId { get; set; } = 0;

            /// <summary>
            /// 行业ID
            /// </summary>
            public long? ThirdIndustryId { get; set; } = null;

            /// <summary>
            /// 提交数据
            /// </summary>
            public List<IdeaEdit> ListEdit { get; set; } = new List<IdeaEdit>();
            /// <summary>
            /// 抖音号
            /// </summary>
            public string awemeId { get; set; } = null;

            /// <summary>
            /// Set by JwButton_PromotionCard_Click from the card built in the promotion card
            /// dialog; it stays null until that dialog is confirmed with data.
            /// </summary>
            public PromotionCard _PromotionCard { get; set; } = null;

            /// <summary>
            /// Holds the key last chosen in JwGroupBox_IdeaType, written by
            /// JwGroupBox_IdeaType_Selected; 1 hides the custom title inputs and makes GetValue
            /// skip titles, while 0 makes the content dialog open in UGC material mode.
            /// </summary>
            public int _IdeaType { get; set; } = 1;
        }
        /// <summary>
        /// Shared form state filled step by step: the account combo sets AccountId, the delivery
        /// type handler sets Type, GetPlan sets GroupId, the industry dialog sets ThirdIndustryId,
        /// and GetValue rebuilds ListEdit from all of them.
        /// </summary>
        private Value CurrentValue { get; set; } = new Value();

        /// <summary>
        /// Style handed to the landing-page content dialog; its material mode is set to UGC or null
        /// by the idea type selection and set again just before the dialog opens.
        /// </summary>
        private ModelIdeaStyle modelIdeaStyle { get; set; } = new ModelIdeaStyle();

        private List<KeyValueItem> AreaKV { get; set; } = new List<KeyValueItem>();

        /// <summary>
        /// Plan settings shared by the position, media and union video handlers and by GetData;
        /// IdeaList_Content is given this same object, and the content dialog reads UnionVideoType
        /// and IsShowComponent from it.
        /// </summary>
        private ModelPlanIdea _Plan { get; set; } = new ModelPlanIdea();


        /// <summary>
        /// Landing-page rows added through the content dialog; new rows are appended to the earlier
        /// ones until removed, and GetValue turns each row into one custom creative for every
        /// selected creative ID.
        /// </summary>
        private List<IdeaGridItem> MyList { get; set; } = new List<IdeaGridItem>();

        /// <summary>
        /// Last non-empty selection confirmed in the creative picker run by _GetPlan.
        /// </summary>
        List<KeyValueItem> PlanList { get; set; } = new List<KeyValueItem>();
        /// <summary>
        /// Read from JwGroupBox_YXLL each time GetPlan opens its picker and passed to
        /// PlanManager.GetPlan as a filter.
        /// </summary>
        private EMarketingPurpose MarketingPurpose { get; set; } = EMarketingPurpose.全部;

        /// <summary>
        /// Last component chosen in a clue component dialog; its ExternalId is used to build the
        /// link written into the app URL or external URL box.
        /// </summary>
        Modules.PromotionContent Content { get; set; } = new Modules.PromotionContent();

        public IdeaCreateControl()
        {
            InitializeComponent();
            // Init has to run after InitializeComponent because it wires handlers on, and sets
            // properties of, the named XAML elements.
            Init();
        }

        /// <summary>
        /// Runs once from the constructor to wire every handler, set the starting visibility and
        /// configure both pickers.
        /// </summary>
        private void Init()
        {
            // The action text and presented-video groups start hidden; the idea type handler shows
            // the presented-video group again for keys other than 1.
            this.ActionText.Visibility = Visibility.Collapsed;
            this.JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;
            this.AppHalfTitle.Visibility = Visibility.Visible;
            this.JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
            this.ActionText.Visibility = Visibility.Collapsed;
            this.JwButton_PromotionCard.Click += JwButton_PromotionCard_Click;
            this.JwButton_PromotionCardSelect.Click += JwButton_PromotionCardSelect_Click;
            //账户选择
            this.JwCombobox_Account.SelectionChanged += JwCombobox_Account_SelectionChanged;
            //营销类型
            this.JwGroupBox_YXLL.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            //投放类型
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            // Called directly with null arguments to apply the starting visibility for the current
            // delivery type; the handler reads only the boxes, never its arguments.
            JwGroupBox_Type_SelectionChanged(null, null);
            //下载类型
            JwGroupBox_DownloadType.SelectionChanged += JwGroupBox_DownloadType_SelectionChanged;
            // Run after the delivery type handler, so where both set the same groups (app name,
            // source title, external URL, web URL box) the download type's result is the one left
            // in place.
            JwGroupBox_DownloadType_SelectionChanged(null, null);
            //选择计划
            this.JwSelectBox_Group.SelectBox.Title = "计划";
            // Both pickers are required and multi-select with count and search hidden; their lists
            // come from the dialogs the attached buttons open.
            this.JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.设置必填;
            this.JwSelectBox_Group.SelectBox.ShowCount = false;
            this.JwSelectBox_Group.SelectBox.ShowSearch = false;
            this.JwSelectBox_Group.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The plan picker's button runs GetPlan, which opens the plan dialog and sets
            // CurrentValue.GroupId.
            this.JwSelectBox_Group.SetButton("选择计划", GetPlan);
            JwGroupBox_IdeaType.Selected += JwGroupBox_IdeaType_Selected;

            this.JwSelectBox_Plan.SelectBox.Title = "创意";
            this.JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.设置必填;
            this.JwSelectBox_Plan.SelectBox.ShowCount = false;
            this.JwSelectBox_Plan.SelectBox.ShowSearch = false;
            this.JwSelectBox_Plan.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The creative picker is driven by _GetPlan, which lists creatives for the GroupId
            // that GetPlan set, so the plan has to be chosen first.
            this.JwSelectBox_Plan.SetButton("选择计划", _GetPlan, false);
            this.JwButton_AddContent.Click += JwButton_AddContent_Click;
            this.JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;
            this.JwTextBox_AppHalfTitle.TextChanged += JwTextBox_AppHalfTitle_TextChanged;
            this.JwTextBox_Source.TextChanged += JwTextBox_Source_TextChanged;
            this.JwTextBox_AppName.TextChanged += JwTextBox_AppName_TextChanged;

            JwGroupBox_IesCoreUserId.Selected += JwGroupBox_IesCoreUserId_Selected;
            this.JwButton_Select.Click += JwButton_Select_Click;
            this.JwButton_Delete.Click += JwButton_Delete_Click;
            // JwGroupBox_IdeaType_Selected treats key 1 as the choice that hides the custom title,
            // title and presented-video groups.
            JwGroupBox_IdeaType.ItemsText = "是;否";
            JwGroupBox_Position.SelectionChanged += JwGroupBox_Position_SelectionChanged;
            JwGroupBox_Media.SelectionChanged += JwGroupBox_Media_SelectionChanged;
            JwGroupBox_UnionVideoType.SelectionChanged += JwGroupBox_UnionVideoType_SelectionChanged;
            JwGroupBox_GroupType.SelectionChanged += JwGroupBox_GroupType_SelectionChanged;
            Modules.PromotionContent content = new Modules.PromotionContent();
        }

        private void JwGroupBox_GroupType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Group type key 0 offers three positions and shows the Douyin and video download
            // groups; any other key shows the dynamic creative switch, narrows the positions to
            // one and puts the content list in search mode. Both pickers are then emptied, because
            // GetPlan passes the group type to PlanManager.GetPlan and the earlier lists were
            // fetched for the old type.
            if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
            {
                this.GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Collapsed;
                this.JwGroupBox_Position.ItemsText = "信息流;横幅;开屏";
                this.JwGroupBox_IesCoreUser.Visibility = Visibility.Visible;
                this.GroupBox_IsVideo.Visibility = Visibility.Visible;
                IdeaList_Content._IsSearch = false;
            }
            else
            {
                this.GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Visible;
                this.JwGroupBox_Position.ItemsText = "开屏";
                this.JwGroupBox_IesCoreUser.Visibility = Visibility.Collapsed;
                this.GroupBox_IsVideo.Visibility = Visibility.Collapsed;
                IdeaList_Content._IsSearch = true;
            }
            JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>());
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }

        private void JwGroupBox_UnionVideoType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The choice is copied into _Plan only while the box is visible, so a hidden box does
            // not overwrite the null or 0 that the media and position handlers store for that
            // case.
            if (JwGroupBox_UnionVideoType.Visibility == Visibility.Visible)
            {
                _Plan.UnionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
            }
        }

        private void JwGroupBox_Media_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The union video type box appears only when exactly one media key is selected and
            // that key is 5; with none or several it is hidden and _Plan.UnionVideoType becomes
            // null. For example, keys [5] show the box and copy its key, while keys [4, 5] hide
            // it.
            if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 1)
            {
                JwGroupBox_UnionVideoType.Visibility = JwGroupBox_Media.GetSelectedKeys<int>()[0] == 5 ? Visibility.Visible : Visibility.Collapsed;
                this._Plan.UnionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
            }
            else
            {
                JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
                this._Plan.UnionVideoType = null;
            }

            // Only for position key 1 does the media choice decide whether landing-page components
            // are offered: the chained assignment gives both the content list and _Plan true when
            // the keys contain 4, and false when they are null or lack 4.
            if (JwGroupBox_Position.GetSelectedKey<int>() == 1)
            {
                var Mediatype = JwGroupBox_Media.GetSelectedKeys<int>();
                IdeaList_Content.IsShowComponent = _Plan.IsShowComponent = Mediatype == null ? false : Mediatype.Contains(4);
            }
            // The creative picker is emptied because _GetPlan filters creatives by these media
            // keys.
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }

        private void JwGroupBox_Position_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The media box is shown only for position key 1; hiding it also hides the union video
            // type box, so that box cannot stay visible without a media choice.
            JwGroupBox_Media.Visibility = JwGroupBox_Position.GetSelectedKey<int>() == 1 ? Visibility.Visible : Visibility.Collapsed;
            if (JwGroupBox_Media.Visibility == Visibility.Collapsed)
            {
                JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
            }
            // Position key 0 stores union video type 0; other positions repeat the media handler's
            // rule of one selected key equal to 5, or store null.
            if (JwGroupBox_Position.GetSelectedKey<int>() == 0)
            {
                _Plan.UnionVideoType = 0;
            }
            else
            {
                if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 1)
                {
                    JwGroupBox_UnionVideoType.Visibility = JwGroupBox_Media.GetSelectedKeys<int>()[0] == 5 ? Visibility.Visible : Visibility.Collapsed;
                    _Plan.UnionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
                }
                else
                {
                    JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
                    _Plan.UnionVideoType = null;
                }
            }
            // Emptied because _GetPlan passes the position's media keys and union video type to
            // PlanManager.GetPlanList.
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }
        /// <summary>
        /// 清空行业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            this.JwTextBox_IdeaType.Text = "";
        }

        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            // Opens the third-level industry dialog for the current account; only a confirmed
            // dialog with data changes ThirdIndustryId, which GetValue requires to be set and
            // above zero.
            ThirdIndustryId third = new ThirdIndustryId(CurrentValue.AccountId);
            if (ShellWindow.PopupShowDialog("选择三级行业", third, Window.GetWindow(this)))
            {
                if (third.Result.Data != null)
                {
                    CurrentValue.ThirdIndustryId = third.Result.Data.IndustryId;
                    this.JwTextBox_IdeaType.Text = third.Result.Data.IndustryDesc;
                }
            }
        }

        /// <summary>
        /// Douyin IDs of accounts with status ENABLE, collected by AwemeID;
        /// JwGroupBox_IesCoreUserId_Selected shows the account list instead of the text panel while
        /// this holds any ID.
        /// </summary>
        private List<string> AwemeIds { get; set; } = new List<string>();
        public string AwemeID()
        {
            // Queries the tools account search API for the Douyin accounts linked to the current
            // account; results are used only when Code and Status are both 0 and at least one item
            // came back.
            ReturnArray<ToolsIesAccountSearchItem> searchItemArray = Tools.ListToolsAccountSearch(CurrentValue.AccountId, new ToolsIesAccountSearch { AccountId = CurrentValue.AccountId });
            if (searchItemArray.Code == 0 && searchItemArray.Status == 0 && searchItemArray.Datas.Length > 0)
            {
                List<JwComboBoxItem> Jwcombs = new List<JwComboBoxItem>();
                foreach (ToolsIesAccountSearchItem searchItem in searchItemArray.Datas)
                {
                    // Only ENABLE accounts become combo items, shown as name plus ID, with the
                    // Douyin ID as the key that GetValue reads back.
                    if (searchItem.Status == "ENABLE")
                    {
                        JwComboBoxItem jwKV = new JwComboBoxItem()
                        {
                            Key = searchItem.AwemeId,
                            Value = $"{searchItem.AwemeName}(抖音ID:{searchItem.AwemeId})"
                        };
                        Jwcombs.Add(jwKV);
                        AwemeIds.Add(searchItem.AwemeId);
                    }
                }

                // When no account is enabled, the combo keeps whatever items it had before.
                if (Jwcombs.Count > 0)
                {
                    this.JwComboBox_IesCoreUser.SetDataSource(Jwcombs);
                }
            }

            return null;
        }

        private void JwGroupBox_IesCoreUserId_Selected(KeyValueItem obj)
        {
            // The account search runs on each selection before the panels are chosen, so AwemeIds
            // is filled before its count is checked.
            AwemeID();
            // Key -1 hides both the enable panel and the account list; any other key shows the
            // enable panel and then either the account list, when enabled accounts were found, or
            // the text panel.
            if (obj.EqualsKey("-1"))
            {
                StackPanel_Enable.Visibility = Visibility.Collapsed;
                JwGroupBox_IesCoreUserIds.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Enable.Visibility = Visibility.Visible;
                if (AwemeIds.Count > 0)
                {
                    JwGroupBox_IesCoreUserIds.Visibility = Visibility.Visible;
                    StackPanel_Text.Visibility = Visibility.Collapsed;
                }
                else
                {
                    StackPanel_Text.Visibility = Visibility.Visible;
                    JwGroupBox_IesCoreUserIds.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void JwTextBox_AppHalfTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            //计算半标题长度
            JwLabelCount_AppHalfTitle.Number = (Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(this.JwTextBox_AppHalfTitle.Text + "1")) / 2);
        }

        private void JwTextBox_AppName_TextChanged(object sender, TextChangedEventArgs e)
        {
            //计算APP名称长度
            JwLabelCount_AppName.Number = (Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(this.JwTextBox_AppName.Text + "1")) / 2);
        }

        private void JwTextBox_Source_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The extra byte is added after counting, so the integer division rounds half units
            // up: 7 bytes show 4, and 8 bytes also show 4. GetValue checks the same untrimmed byte
            // count against 4 to 20.
            JwLabelCount_Source.Number = ((Encoding.Default.GetByteCount(this.JwTextBox_Source.Text) + 1) / 2);
        }

        private void JwButton_PromotionCard_Click(object sender, RoutedEventArgs e)
        {
            // Card dialogs work per account, so the click stops with a message until the account
            // combo has set AccountId.
            if (CurrentValue.AccountId <= 0)
            {
                JwMessageBox.Show("抖音账户不能为空", "创意参数");
                return;
            }

            // The dialog is 800 wide and limited to the current account.
            var content = new ModuleIdeaCard();
            content.Width = 800;
            content.setAccountId(new List<long>() { CurrentValue.AccountId });
            if (ShellWindow.PopupShowDialog("支持设置/编辑推广卡片", content, Window.GetWindow(this)))
            {
                //设置推广卡片
                ModuleIdeaCardData SubContent = content.Result.Data;
                // A confirmed dialog without data leaves any earlier card in place.
                if (SubContent != null)
                {
                    // The dialog's card is first copied into a ModelIdeaCard together with the
                    // image path, and then only the API fields are copied into the PromotionCard
                    // kept on CurrentValue; ToList makes a new selling points list at each step,
                    // so the stored card does not share that list with the dialog result.
                    var a = new ModelIdeaCard
                    {
                        ProductSellingPoints = SubContent.PromotionCard.ProductSellingPoints.ToList(),
                        ProductDescription = SubContent.PromotionCard.ProductDescription,
                        CallToAction = SubContent.PromotionCard.CallToAction,
                        EnablePersonalAction = SubContent.PromotionCard.EnablePersonalAction,
                        ProductImageId = SubContent.PromotionCard.ProductImageId,
                        ImagePath = SubContent.CardImagePath,
                        IdeaCard = new IdeaCardValue
                        {
                            ProductSellingPoints = SubContent.PromotionCard.ProductSellingPoints.ToList(),
                            ProductDescription = SubContent.PromotionCard.ProductDescription,
                            ProductImageId = SubContent.PromotionCard.ProductImageId,
                            CallToAction = SubContent.PromotionCard.CallToAction,
                            EnablePersonalAction = SubContent.PromotionCard.EnablePersonalAction
                        }
                    };

                    CurrentValue._PromotionCard = new PromotionCard
                    {
                        ProductSellingPoints = a.ProductSellingPoints?.ToList(),
                        ProductDescription = a.ProductDescription,
                        CallToAction = a.CallToAction,
                        EnablePersonalAction = a.EnablePersonalAction,
                        ProductImageId = a.ProductImageId
                    };
                }
            }
        }

        private void JwButton_PromotionCardSelect_Click(object sender, RoutedEventArgs e)
        {
            // Same account requirement as the card button, since components are listed per
            // account.
            if (CurrentValue.AccountId <= 0)
            {
                JwMessageBox.Show("抖音账户不能为空", "创意参数");
                return;
            }
            List<ModelIdeaComponent> t = new List<ModelIdeaComponent>();
            ReturnArray<AssetsInfo> assetsInfos = new ReturnArray<AssetsInfo>();
            // Loads the account's premium button components that are approved or under review
            // through OperManager.GetByPage, with 40 passed as the page size.
            var MyAssets = OperManager.GetByPage(
       (page, pageSize) =>
       {
           long accountId = CurrentValue.AccountId;//账户ID
           var d = new AssetsList();
           d.ComponentTypes = new string[] { "PREMIUM_BUTTON" };
           d.Status = new string[] { "AUDIT_ACCEPT", "AUDIT_IN" };//组件状态
           return Assets.List(accountId, d);//调用组件列表API
       }, 40);
            ModuleIdeaComonent data = new ModuleIdeaComonent();
            // Each asset becomes a ModelIdeaComponent; its image ID is taken from the first entry
            // of the component's ImageInfo.
            foreach (var item in MyAssets.Datas)
            {
                t.Add(new ModelIdeaComponent
                {
                    ComponentId = item.ComponentId,
                    ComponentName = item.ComponentName,
                    ComponentImageId = item.ComponentData?.ImageInfo[0].Id,
                    Title = item.ComponentData.Title,
                    ProductSellingPoints = item.ComponentData.ProductSellingPoints?.ToList(),
                    ButtonText = item.ComponentData.ButtonText,
                    EnablePersonalAction = item.ComponentData.EnablePersonalAction

                });
            }
            data.AccountId = CurrentValue.AccountId;
            data.SetValue(t);
            // On submit, the chosen components go to the static ModuleIdeaComonent.SetValue and
            // the button caption changes; the handler hands back the dialog's own result, and the
            // return of PopupShowDialog is not used here.
            data.ClickSubmit += (a, d) =>
            {
                var result = data.Result;

                ModuleIdeaComonent.SetValue(result.Data);
                JwButton_PromotionCardSelect.Content = "添加落地页组件";
                return result;
            };
            ShellWindow.PopupShowDialog("选择落地页组件", data, Window.GetWindow(this));
        }

        private void JwButton_AddContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Content rows are tied to an account for uploads and lookups, so nothing opens
                // until AccountId is set.
                if (CurrentValue.AccountId <= 0)
                {
                    JwMessageBox.Show("抖音账户不能为空", "创意参数");
                    return;
                }
                // The material mode follows _IdeaType: 0 gives UGC and any other value null; it is
                // stored on modelIdeaStyle before SetIdeaStyle passes that style to the dialog.
                ECreativeMaterialMode? mater = ECreativeMaterialMode.UGC;
                if (CurrentValue._IdeaType == 0)
                {
                    mater = ECreativeMaterialMode.UGC;
                }
                else
                {
                    mater = null;
                }
                modelIdeaStyle._CreativeMaterialMode = mater;
                var k = new ModuleIdeaContentNew { Width = 830 };
                k.UnionVideoType = _Plan.UnionVideoType;
                // The style choices depend on _Plan.UnionVideoType: 1 and 2 each get their own
                // four-item list, and any other value keeps the dialog's default list.
                if (_Plan.UnionVideoType == 1)
                {
                    k.JwGroupBox_Style.ItemsText = "UGC原生;纯代码落地页;拼装落地页;程序化创意(试点)";
                }
                else if (_Plan.UnionVideoType == 2)
                {
                    k.JwGroupBox_Style.ItemsText = "UGC原生;纯代码落地页;拼接落地页;发布中心个人页";
                }
                // Components are turned off in the dialog only when the plan says so; otherwise
                // the dialog keeps its own default.
                if (_Plan.IsShowComponent == false)
                {
                    k.IsShowComponent = false;
                }
                // Group type key 1 opens the dialog in search mode, matching the content list that
                // the group type handler set.
                k._IsSearch = this.JwGroupBox_GroupType.GetSelectedKey<int>() == 1;
                k.SetIdeaStyle(modelIdeaStyle);
                k.SetAccount(new List<long>() { CurrentValue.AccountId });
                if (ShellWindow.PopupShowDialog("设置落地页内容", k, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> list = k.Result.Data;
                    //点击确定需要
                    if (list != null)
                    {
                        // Each returned value becomes one grid row and keeps the value itself in
                        // IdeaContent, where GetValue later reads the word IDs, component ID,
                        // derived poster ID and abstract materials; the rows are appended to
                        // MyList rather than replacing it.
                        foreach (ModuleIdeaContentValue item in list)
                        {
                            IdeaGridItem newItem = new IdeaGridItem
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

                            MyList.Add(newItem);
                        }

                        IdeaList_Content._List = _Plan;
                        IdeaList_Content.SetValue(MyList);
                        IdeaList_Content.SetAccount(CurrentValue.AccountId);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the popup stays open; rows added before the failure stay
                // in MyList.
                feed.util.log.Error("添加落地页内容", ex);
            }
        }

        private void JwButton_DelIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The rows selected in the content list are removed from MyList with List.Remove,
                // which matches through IdeaGridItem's Equals, and the list is then redrawn from
                // MyList; an empty selection only shows a prompt.
                List<IdeaGridItem> o = IdeaList_Content.SelectedItems();
                if (o == null || o.Count <= 0)
                {
                    JwMessageBox.Show("请先选择要删除的落地页", "提示");
                    return;
                }

                foreach (IdeaGridItem obj in o)
                {
                    MyList.Remove(obj);
                }

                IdeaList_Content.SetValue(MyList);
            }
            catch (Exception ex)
            {
                feed.util.log.Error("删除落地页内容", ex);
            }
        }

        private List<KeyValueItem> _GetPlan()
        {
            // deliveryType stays -1 for delivery key 2, which has no download type, and takes the
            // download key otherwise.
            int deliveryType = -1;
            int type = JwGroupBox_Type.GetSelectedKey<int>();
            if (type != 2)
            {
                deliveryType = JwGroupBox_DownloadType.GetSelectedKey<int>();
            }

            ModuleSelectBox select = new ModuleSelectBox
            {
                Width = 360,
                Height = 400
            };
            select.SelectBox.Title = "选择创意";
            select.SelectBox.SetStyle = default(JwSelectBoxStyleTag);
            select.SelectBox.ShowCount = true;
            select.SelectBox.ShowSearch = true;
            select.SelectBox.SelectionMode = SelectionMode.Multiple;

            List<KeyValueItem> planList = new List<KeyValueItem>();
            // Media filters apply only for position key 1: postType holds the selected media keys,
            // sorted in place, and unionVideoType is read only when the one key is 5; otherwise
            // they stay null and -1.
            List<int> postType = null;
            int unionVideoType = -1;
            if (JwGroupBox_Position.GetSelectedKey<int>() == 1)
            {
                postType = JwGroupBox_Media.GetSelectedKeys<int>();
                if (postType != null)
                {
                    if (postType.Count == 1 && postType[0] == 5)
                    {
                        unionVideoType = JwGroupBox_UnionVideoType.GetSelectedKey<int>();
                    }

                    postType.Sort();
                }
            }

            // Creatives are listed for the plan chosen through GetPlan, so before a plan is chosen
            // the query runs with GroupId 0.
            planList = PlanManager.GetPlanList(CurrentValue.AccountId, CurrentValue.GroupId, type, deliveryType, unionVideoType, postType);

            select.SetItemsSource(planList);
            // A confirmed selection is kept in PlanList and passed to GetData to load the plans'
            // stored settings; confirming with nothing returns null, and cancelling returns an
            // empty list.
            if (ShellWindow.PopupShowDialog("选择广告创意", select, Window.GetWindow(this)))
            {
                if (select.Result.Data != null && select.Result.Data.Count > 0)
                {
                    PlanList = select.Result.Data;
                    GetData(select.Result.Data);
                    return select.Result.Data;
                }
                return null;
            }
            return new List<KeyValueItem>();
        }

        private void JwGroupBox_IdeaType_Selected(KeyValueItem obj)
        {
            // The key is parsed from the item and saved to _IdeaType first, so GetValue and the
            // content dialog see the same choice; key 1 clears the material mode and hides the
            // title, custom title and presented-video groups, and any other key sets UGC mode and
            // shows them.
            int Type = Convert.ToInt32(obj.Key);
            CurrentValue._IdeaType = Type;
            if (Type == 1)
            {
                this.modelIdeaStyle._CreativeMaterialMode = null;
                this.JwGroupBox_Title.Visibility = Visibility.Collapsed;
                this.CustomIdeaTitle.Visibility = Visibility.Collapsed;
                this.JwGroupBox_IsPresentedVideo.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                this.modelIdeaStyle._CreativeMaterialMode = ECreativeMaterialMode.UGC;
                this.JwGroupBox_Title.Visibility = Visibility.Visible;
                this.CustomIdeaTitle.Visibility = Visibility.Visible;
                this.JwGroupBox_IsPresentedVideo.Visibility = Visibility.Visible;
            }
        }

        private List<KeyValueItem> GetPlan()
        {
            // The marketing purpose is read fresh each time so the plan list matches the current
            // selection.
            MarketingPurpose = (EMarketingPurpose)JwGroupBox_YXLL.GetSelectedKey<int>();
            ModuleSelectBox select = new ModuleSelectBox { Width = 360, Height = 400 };
            select.SelectBox.Title = "选择计划";
            select.SelectBox.SetStyle = JwSelectBoxStyleTag.支持搜索;
            select.SelectBox.ShowCount = true;
            select.SelectBox.ShowSearch = true;
            // Single selection, because only one plan ID can become CurrentValue.GroupId.
            select.SelectBox.SelectionMode = SelectionMode.Single;
            // Plans are filtered by account, by the landing type set from the delivery type
            // handler, by marketing purpose, by the group type key and by the group IDs set
            // through GetID.
            select.SetItemsSource(PlanManager.GetPlan(CurrentValue.AccountId, (ELandingType)(this.CurrentValue.Type), MarketingPurpose, this.JwGroupBox_GroupType.GetSelectedKey<int>(), groupid));
            if (ShellWindow.PopupShowDialog("选择广告计划", select, Window.GetWindow(this)))
            {
                List<KeyValueItem> list = select.Result.Data;
                // Only the first key is used; an empty confirmation or a key that does not parse
                // resets GroupId to 0, which GetValue rejects with a prompt to choose a plan.
                if (list != null && list.Count > 0 && long.TryParse(list[0].Key.ToString(), out long gId))
                {
                    CurrentValue.GroupId = gId;
                }
                else
                {
                    CurrentValue.GroupId = 0;
                }

                return list;
            }

            return new List<KeyValueItem>();
        }

        private void JwGroupBox_Type_SelectionChanged(object arg1, SelectionChangedEventArgs e)
        {
            // Delivery keys 0 and 1 map to landing type 1 and every other key to 0; the value goes
            // into CurrentValue.Type, which GetPlan casts to ELandingType.
            int selectedKey = JwGroupBox_Type.GetSelectedKey<int>();
            int num;
            switch (selectedKey)
            {
                case 1:
                case 0:
                    num = 1;
                    break;
                default:
                    num = 0;
                    break;
            }
            int landingType = num;
            // The half title shows for delivery keys 0 and 1; the app name shows only with
            // download key 0 outside delivery key 2; the download type group shows outside
            // delivery key 2.
            this.AppHalfTitle.Visibility = ((selectedKey == 1 || JwGroupBox_Type.GetSelectedKey<int>() == 0) ? Visibility.Visible : Visibility.Collapsed);
            this.AppName.Visibility = ((JwGroupBox_DownloadType.GetSelectedKey<int>() == 0 && selectedKey != 2) ? Visibility.Visible : Visibility.Collapsed);
            this.JwGroupBox_DownloadType.Visibility = ((selectedKey != 2) ? Visibility.Visible : Visibility.Collapsed);
            // For delivery keys 0 and 1 the source title is hidden for marketing purpose keys 0
            // and 1 and shown otherwise; every other delivery key shows it.
            if (selectedKey == 1 || selectedKey == 0)
            {
                this.JwGroupBox_SourceTitle.Visibility = ((JwGroupBox_YXLL.GetSelectedKey<int>() == 0 || JwGroupBox_YXLL.GetSelectedKey<int>() == 1) ? Visibility.Collapsed : Visibility.Visible);
            }
            else
            {
                this.JwGroupBox_SourceTitle.Visibility = Visibility.Visible;
            }
            // Outside delivery key 2 the external URL follows download key 1; delivery key 2
            // always shows it, and the web URL box shows only for delivery key 1.
            if (selectedKey != 2)
            {
                this.JwGroupBox_ExternalUrl.Visibility = ((JwGroupBox_DownloadType.GetSelectedKey<int>() == 1) ? Visibility.Visible : Visibility.Collapsed);
            }
            else
            {
                this.JwGroupBox_ExternalUrl.Visibility = Visibility.Visible;
            }
            this.JwTextBox_AppWepUrl.Visibility = ((selectedKey == 1) ? Visibility.Visible : Visibility.Collapsed);
            CurrentValue.Type = landingType;
            // The pickers are emptied only when the plan picker holds items, since those plans
            // were listed for the previous landing type.
            if (JwSelectBox_Group.ItemsSource.Count <= 0)
            {
                return;
            }
            JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>());
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>());
        }

        private void JwGroupBox_DownloadType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reapplies the groups that depend on the download key: for delivery keys 0 and 1,
            // download key 1 shows the source title and external URL; delivery key 2 always shows
            // both of them.
            int downloadType = JwGroupBox_DownloadType.GetSelectedKey<int>();
            if (JwGroupBox_Type.GetSelectedKey<int>() == 0 || JwGroupBox_Type.GetSelectedKey<int>() == 1)
            {
                this.JwGroupBox_SourceTitle.Visibility = ((downloadType == 1) ? Visibility.Visible : Visibility.Collapsed);
            }
            else
            {
                this.JwGroupBox_SourceTitle.Visibility = Visibility.Visible;
            }
            // Download key 0 shows the app name outside delivery key 2; the half title shows for
            // delivery key 1 or download key 0, and the web URL box needs both.
            this.AppName.Visibility = ((downloadType == 0 && JwGroupBox_Type.GetSelectedKey<int>() != 2) ? Visibility.Visible : Visibility.Collapsed);
            this.AppHalfTitle.Visibility = ((JwGroupBox_Type.GetSelectedKey<int>() == 1 || downloadType == 0) ? Visibility.Visible : Visibility.Collapsed);
            if (JwGroupBox_Type.GetSelectedKey<int>() != 2)
            {
                this.JwGroupBox_ExternalUrl.Visibility = ((downloadType == 1) ? Visibility.Visible : Visibility.Collapsed);
            }
            else
            {
                this.JwGroupBox_ExternalUrl.Visibility = Visibility.Visible;
            }
            this.JwTextBox_AppWepUrl.Visibility = ((JwGroupBox_Type.GetSelectedKey<int>() == 1 && downloadType == 0) ? Visibility.Visible : Visibility.Collapsed);

        }

        public void SetAccountItems(List<QuaveNor.Ellanix.V4.Account.AccItem> items)
        {
            // A null or empty list leaves the account combo as it was.
            if (items == null || items.Count <= 0)
            {
                return;
            }

            List<JwComboBoxItem> comboBoxs = new List<JwComboBoxItem>();
            foreach (QuaveNor.Ellanix.V4.Account.AccItem item in items)
            {
                // Each combo item carries a KeyValueItem in Tag, and the selection handler reads
                // the account ID from it.
                var u = new KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                };
                JwComboBoxItem jwcombox = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                    Content = item.Aid + "(" + item.AName + ")",
                    Tag = u
                };
                comboBoxs.Add(jwcombox);
            }
            JwCombobox_Account.ItemsSource = comboBoxs;
            if (comboBoxs.Count > 0)
            {
                // Selecting the first item raises SelectionChanged, which sets
                // CurrentValue.AccountId and passes it to the title and content controls.
                JwCombobox_Account.SelectedIndex = 0;
            }
        }

        private void JwCombobox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // AccountId changes only when the added item is a JwComboBoxItem whose Tag is a
            // KeyValueItem; the title and content controls get the current ID either way.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is JwComboBoxItem jwCombox)
                {
                    if (jwCombox.Tag is KeyValueItem kv)
                    {
                        // The key was built from the account's Aid in SetAccountItems, so it
                        // parses back to that number.
                        CurrentValue.AccountId = Convert.ToInt64(kv.Key);
                    }
                }
            }

            this.CustomIdeaTitle.SetAccount(CurrentValue.AccountId);
            this.IdeaList_Content.SetAccount(CurrentValue.AccountId);
        }
        /// <summary>
        /// 把选择的数据转化为相应的值。
        /// </summary>
        /// <param name="ListPlan"></param>
        public void GetData(List<KeyValueItem> ListPlan = null)
        {
            // Loads DownloadType, AppType and UnionVideoType for each selected creative ID from
            // the plan table and copies them into _Plan. Items that are null or whose keys do not
            // parse as long are skipped; with several IDs or rows, each read overwrites _Plan, so
            // the last row read sets the values.
            if (ListPlan == null || ListPlan.Count <= 0)
            {
                return;
            }

            List<long> iD = new List<long>();
            foreach (KeyValueItem item in ListPlan)
            {
                if (item != null)
                {
                    KeyValueItem Id = item;
                    if (long.TryParse(Id.Key, out long num))
                    {
                        iD.Add(num);
                    }
                }
            }

            foreach (long planId in iD)
            {
                // One query per ID that selects only the three columns and filters on PlanId.
                Prilarix.Data.V3.Command command = Prilarix.Data.V3.TouTiao.Plan.Select(Prilarix.Data.V3.TouTiao.Plan.DownloadType, Prilarix.Data.V3.TouTiao.Plan.AppType, Prilarix.Data.V3.TouTiao.Plan.UnionVideoType);
                command.WhereBuilder = Prilarix.Data.V3.TouTiao.Plan.PlanId == planId;
                // The database is chosen by the index that DBKeyHelper derives from the account
                // ID.
                foreach (DataReaderItem read in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(CurrentValue.AccountId)).Read())
                {
                    // Columns are read as strings and converted with MyConvert.ToInt before being
                    // stored on _Plan.
                    this._Plan.DownloadType = MyConvert.ToInt((string)read[Prilarix.Data.V3.TouTiao.Plan.DownloadType]);
                    this._Plan.AppType = MyConvert.ToInt((string)read[Prilarix.Data.V3.TouTiao.Plan.AppType]);
                    int landingInt = MyConvert.ToInt((string)read[Prilarix.Data.V3.TouTiao.Plan.UnionVideoType]);
                    this._Plan.UnionVideoType = MyConvert.ToInt((string)read[Prilarix.Data.V3.TouTiao.Plan.UnionVideoType]);
                }

                // Download type 2 shows the app name only while the download type group is visible
                // and hides the web URL box; other values show the app name.
                if (this._Plan.DownloadType == 2)
                {
                    AppName.Visibility = JwGroupBox_DownloadType.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
                    JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
                }
                else
                {
                    AppName.Visibility = Visibility.Visible;
                }
            }

            return;
        }

        /// <summary>
        /// GetValue builds its outcome through this instance's Fail and Success calls.
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();

        public void GetID(List<long> list)
        {
            // Replaces the group ID list that GetPlan passes to PlanManager.GetPlan; the new list
            // takes effect the next time the plan picker opens.
            groupid = list;
        }

        /// <summary>
        /// 获取用户值
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            // The checks run in a fixed order and the first failure is returned: account, landing
            // type, plan, at least one creative ID, half title, app name, promotion source, web
            // URL, external URL, titles, industry and keywords; creatives are built and media
            // uploaded only after all of them pass.
            if (CurrentValue.AccountId <= 0)
            {
                return Result.Fail("账户不能为空");
            }

            if (CurrentValue.Type < 0)
            {
                return Result.Fail("落版类型不能为空");
            }

            if (CurrentValue.GroupId <= 0)
            {
                return Result.Fail("请选择计划");
            }

            List<long> planIds = new List<long>();
            // Creative IDs come from the items shown in the creative picker; keys that fail to
            // parse as long are dropped, so a picker holding only such keys fails with the plan
            // message.
            foreach (KeyValueItem item in JwSelectBox_Plan.ItemsSource)
            {
                if (item != null)
                {
                    KeyValueItem plan = item;
                    if (long.TryParse(plan.Key, out long num))
                    {
                        planIds.Add(num);
                    }
                }
            }
            if (planIds.Count <= 0)
            {
                return Result.Fail("请先选择计划!");
            }

            int type = JwGroupBox_Type.GetSelectedKey<int>();
            int num2 = JwGroupBox_DownloadType.GetSelectedKey<int>();

            int index = JwGroupBox_IdeaType.GetSelectedKey<int>();
            ECreativeMaterialMode? t = ECreativeMaterialMode.UGC;
            // The request's material mode follows the idea type group's key: 0 gives UGC and
            // anything else null.
            if (index == 0)
            {
                t = ECreativeMaterialMode.UGC;
            }
            else
            {
                t = null;
            }

            string halfTitle = this.JwTextBox_AppHalfTitle.Text.Trim();
            if (string.IsNullOrEmpty(halfTitle))
            {
                halfTitle = null;
            }

            // With delivery key 0 or 1 and download key 0, the half title is required and its
            // trimmed length in characters must be 4 to 24.
            if (type == 0 || type == 1)
            {
                if (num2 == 0)
                {
                    if (string.IsNullOrEmpty(halfTitle))
                    {
                        return Result.Fail("APP半标题不能为空");
                    }

                    if (halfTitle.Length < 4 || halfTitle.Length > 24)
                    {
                        return Result.Fail("APP半标题不能为空且长度为4-24字符，一个中文占2个字符");
                    }
                }
            }

            string text = this.JwTextBox_AppName.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                text = null;
            }
            // Outside delivery key 2 and with download key 0, the trimmed app name must be 1 to 40
            // bytes under Encoding.Default.
            if (num2 == 0 && type != 2)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return Result.Fail("APP名称不能为空且长度为1-40字符，一个中文占2个字符");
                }

                if ((Encoding.Default.GetByteCount(text) < 1) || (Encoding.Default.GetByteCount(text) > 40))
                {
                    return Result.Fail("APP名称不能为空且长度为1-40字符，一个中文占2个字符");
                }
            }

            string text2 = this.JwTextBox_Source.Text.Trim();
            if (string.IsNullOrEmpty(text2))
            {
                text2 = null;
            }

            // The source is measured on the untrimmed text, while text2 holds the trimmed value
            // sent to the API.
            int num3 = Encoding.Default.GetByteCount(JwTextBox_Source.Text);

            // The source is required for delivery key 2 or download key 1; counts of 1 to 3 or
            // above 20 bytes fail, so 4 to 20 passes.
            if (type == 2 || (type != 2 && num2 == 1))
            {
                if (num3 == 0)
                {
                    return Result.Fail("推广来源不能为空");
                }
                if (num3 > 0 && num3 < 4 || num3 > 20)
                {
                    return Result.Fail("推广来源为空且长度为4-20字符，一个中文占2个字符");
                }
            }




            string awemeId = string.Empty;
            int num4 = JwGroupBox_IesCoreUserId.GetSelectedKey<int>();
            int IsFeedAndFavSee = JwCheckBox_IsFeedAndFavSee.IsChecked == true ? 1 : 0;
            // Douyin key 0 sends no Douyin ID and key 1 sends the combo's selected key; other keys
            // leave the empty string set above.
            if (num4 == 0)
            {
                awemeId = null;
            }
            else if (num4 == 1)
            {
                awemeId = this.JwComboBox_IesCoreUser.GetSelectedKey<string>();
            }
            int IsPresentedVideo = this.JwGroupBox_IsPresentedVideo.GetSelectedKey<int>();
            string url = JwTextBox_AppUrl.Text.Trim();
            if (string.IsNullOrEmpty(url))
            {
                url = null;
            }

            // For delivery key 1 the web URL is required only while both the delivery type group
            // and the web URL box are visible.
            if (type == 1)
            {
                if (!((JwGroupBox_Type.Visibility != Visibility.Visible) || JwTextBox_AppWepUrl.Visibility != Visibility.Visible))
                {
                    if (url == null || url.Length <= 0)
                    {
                        return Result.Fail("链接为空或长度为1-100字符，一个中文占2个字符或不加http://或https://");
                    }
                }
            }

            //外链url
            string eurl = this.JwTextBox_ExternalUrl.Text.Trim();
            if (string.IsNullOrEmpty(eurl))
            {
                eurl = null;
            }

            // The first part of this condition means delivery key 2 with download key 1, which the
            // second part already covers, so the external URL is required exactly when the
            // delivery key is 2.
            if (!((type != 2 || num2 != 1)) || (type == 2))

            {
                if (string.IsNullOrEmpty(eurl))
                {
                    return Result.Fail("调用url为空或长度为1-100字符，一个中文占2个字符或不加http://或https://");
                }
            }

            int? num6 = this.GroupBox_IsCommentDisable.GetSelectedKey<int>();
            int num8 = this.GroupBox_IsVideo.GetSelectedKey<int>();
            List<TitleMaterial> list19 = new List<TitleMaterial>();
            Result<List<TitleList>> result = this.CustomIdeaTitle.GetValue(); //标题
            // Titles are built only when _IdeaType is not 1, each keeping its text and its word
            // IDs as WordList entries; for _IdeaType 1 the list is null.
            if (CurrentValue._IdeaType != 1)
            {
                if (result == null || result.Data == null || result.Data.Count < 0)
                {
                    return Result.Fail("IdeaTitle.PleaseEnterIdeaTitle");
                }

                foreach (TitleList item in result.Data)
                {
                    TitleMaterial titleMaterial = new TitleMaterial();
                    titleMaterial.Title = item.title;
                    titleMaterial.WordList = item.creativeWordIds.Select((long a) => new WordList
                    {
                        WordId = a
                    }).ToList();
                    list19.Add(titleMaterial);
                }
            }
            else
            {
                list19 = null;
            }

            // The industry must have come from the industry dialog and be above zero.
            if (CurrentValue.ThirdIndustryId == null)
            {
                return Result.Fail("落地页/三级行业不能为空");
            }

            if (CurrentValue.ThirdIndustryId <= 0)
            {
                return Result.Fail("落地页/三级行业请选择一个值");
            }

            // A keyword failure stops the submit only when no keywords came back, and the first
            // failure's message is returned.
            Result<List<string>> result2 = this.CustomInput_IdeaTag.GetValue(); //关键词
            if (result2.Fails != null && result2.Fails.Length != 0)
            {
                if (result2.Data == null || result2.Data.Count == 0)
                {
                    if (result2.Fails[0].Message != "")
                    {
                        return Result.Fail(result2.Fails[0].Message);
                    }
                }
            }



            string playableUrl = this.JwTextBox_PlayableUrl.Text.Trim();
            if (string.IsNullOrEmpty(playableUrl))
            {
                playableUrl = null;
            }

            //重置选中
            CurrentValue.ListEdit.Clear();
            // One IdeaEdit is built per creative ID; ListEdit is cleared just before so that a
            // second GetValue call does not add to the previous run's edits.
            foreach (long planId in planIds)
            {
                List<CustomCreativeList> customCreativeLists = new List<CustomCreativeList>();
                CreativePro creative = new CreativePro();
                AdData adData = new AdData();

                // Custom creatives and ad data are filled only when the idea type key is 1; for
                // other keys each IdeaEdit carries an empty creative list, a new AdData and
                // IsCreativeMaterialMode 0.
                int IsCreativeMaterialMode = 0;
                //创意
                if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
                {
                    IsCreativeMaterialMode = 1;
                    // Every MyList row becomes one custom creative, so each creative ID receives
                    // the same set of rows.
                    foreach (IdeaGridItem item13 in MyList)
                    {
                        CustomCreativeList customCreativeList = new CustomCreativeList();
                        customCreativeList.TitleMaterial = new TitleMaterial();
                        customCreativeList.TitleMaterial.WordList = new List<WordList>();
                        List<string> imageList = new List<string>();
                        string vId = string.Empty;
                        string iId = string.Empty;
                        // Authority posters need three images; each image without a platform ID is
                        // uploaded from its path and the returned ID is written back to the row.
                        // For example, with three creative IDs and a row whose Image1Id is empty,
                        // the upload happens for the first ID and the next two reuse it.
                        if (item13.ImageMode == EMaterialType1.IMG_POSTERS_AUTHORITY)
                        {
                            if (string.IsNullOrEmpty(item13.Image1Id))
                            {
                                var aa = File.UploadImage(CurrentValue.AccountId, item13.Image1Path);
                                if (aa.Status == EStatus.Success&&aa.Data!=null)
                                {
                                    item13.Image1Id = aa.Data.Id;
                                }
                                else
                                {
                                    string filname = System.IO.Path.GetFileNameWithoutExtension(item13.Image1Path);
                                    // A failed upload stops the whole submit and reports the file
                                    // name without extension together with the API message.
                                    return Result.Fail($"上传图片【{filname}】错误" + aa.Message);
                                }
                            }

                            imageList.Add(item13.Image1Id);

                            if (string.IsNullOrEmpty(item13.Image2Id))
                            {
                                var ab = File.UploadImage(CurrentValue.AccountId, item13.Image2Path);
                                if (ab.Status == EStatus.Success && ab.Data != null)
                                {
                                    item13.Image2Id = ab.Data.Id;
                                }
                                else
                                {
                                    string filname = System.IO.Path.GetFileNameWithoutExtension(item13.Image2Path);
                                    return Result.Fail($"上传图片【{filname}】错误" + ab.Message);
                                }
                            }

                            imageList.Add(item13.Image2Id);

                            if (string.IsNullOrEmpty(item13.Image3Id))
                            {
                                var ac = File.UploadImage(CurrentValue.AccountId, item13.Image3Path);
                                if (ac.Status == EStatus.Success && ac.Data != null)
                                {
                                    item13.Image3Id = ac.Data.Id;
                                }
                                else
                                {
                                    string filname = System.IO.Path.GetFileNameWithoutExtension(item13.Image3Path);
                                    return Result.Fail($"上传图片【{filname}】错误" + ac.Message);
                                }
                            }

                            imageList.Add(item13.Image3Id);
                        }
                        else if ((item13.ImageMode == EMaterialType1.IMG_POSTER ) || (item13.ImageMode == EMaterialType1.SEARCH_POSTER) || (item13.ImageMode == EMaterialType1.CUSTOMIZED_CREAT) || (item13.ImageMode == EMaterialType1.VERTICAL_IMAGE) || (item13.ImageMode == EMaterialType1.SPLICE_POSTERS) || (item13.ImageMode == EMaterialType1.SMALL_POSTER))
                        {
                            // Single-image modes upload only when the row has no ID but does have
                            // a path; the row's ID is added to the image list whether or not an
                            // upload ran.
                            if (string.IsNullOrEmpty(item13.Image1Id) && !string.IsNullOrEmpty(item13.Image1Path))
                            {
                                var ad = File.UploadImage(CurrentValue.AccountId, item13.Image1Path);
                                if (ad.Status == EStatus.Success && ad.Data != null)
                                {
                                    item13.Image1Id = ad.Data.Id;
                                }
                                else
                                {
                                    string filname = System.IO.Path.GetFileNameWithoutExtension(item13.Image1Path);
                                    return Result.Fail($"上传图片【{filname}】错误" + ad.Message);
                                }
                            }

                            imageList.Add(item13.Image1Id);
                        }
                        else if ((item13.ImageMode == EMaterialType1.VIDEO_PORTRAIT) || (item13.ImageMode == EMaterialType1.VIDEO))
                        {
                            // The video ID is resolved in steps: the row's VideoId, then
                            // BIdea.GetVideoId on the URI, then, for HTTP URIs, an upload followed
                            // by a lookup by the uploaded file's MD5 to get the ID.
                            vId = item13.VideoId;
                            if (string.IsNullOrEmpty(vId))
                            {
                                //上传视频 

                                vId = BIdea.GetVideoId(item13.VideoUri);
                                if (string.IsNullOrEmpty(vId))
                                {
                                    //云
                                    if (item13.VideoUri.Type == EMyUriType.HTTP)
                                    {
                                        // A URI still holding the placeholder prompt text means no
                                        // video was chosen, so the submit stops with that prompt.
                                        if (item13.VideoUri.Uri == "请先选择或添加视频")
                                        {
                                            return Result.Fail("请先选择或添加视频");
                                        }
                                        else
                                        {
                                            //先上传
                                            var aa = File.UploadVideo(CurrentValue.AccountId, item13.VideoUri.Uri);
                                            if (aa.Status == EStatus.Success && aa.Data != null)
                                            {
                                                vId = File.GetVideoMd5Detail(Auth.GetAuth(EPlatform.TouTiao, CurrentValue.AccountId), BrilaViaKeyType.MD5, aa.Data.MD5)?.FirstOrDefault()?.Id;
                                            }
                                        }

                                        if (string.IsNullOrEmpty(vId))
                                        {
                                            return Result.Fail("视频素材为空，请切换收藏夹再添加一次，建议使用本地视频");
                                        }
                                    }
                                }
                            }


                            // The video cover comes from Image2 and is uploaded from its path when
                            // it has no ID yet.
                            iId = item13.Image2Id;
                            if (string.IsNullOrEmpty(item13.Image2Id))
                            {
                                //上传图片
                                var aa = File.UploadImage(CurrentValue.AccountId, item13.Image2Path);
                                if (aa.Status == EStatus.Success && aa.Data != null)
                                {
                                    iId = aa.Data.Id;
                                }
                            }
                        }

                        customCreativeList.ImageMode = item13.ImageMode;
                        customCreativeList.TitleMaterial.Title = item13.Title;
                        // Word IDs for each creative come from the row's stored content, not from
                        // the custom title control.
                        customCreativeList.TitleMaterial.WordList = (from a in item13.IdeaContent.CreativeWordIds
                                                                     select new WordList
                                                                     {
                                                                         WordId = a
                                                                     }).ToList();
                        // Non-video modes carry the collected image IDs as image materials, and
                        // video modes carry one video material with the cover and video IDs.
                        if ((item13.ImageMode != EMaterialType1.VIDEO_PORTRAIT) && (item13.ImageMode != EMaterialType1.VIDEO))
                        {
                            customCreativeList.ImageMaterials = new List<ImageMaterials>();
                            customCreativeList.ImageMaterials = (from a in imageList
                                                                 select new ImageMaterials
                                                                 {
                                                                     ImageInfo = new ImageInfo2
                                                                     {
                                                                         ImageId = a
                                                                     }
                                                                 }).ToList();
                        }

                        if ((item13.ImageMode == EMaterialType1.VIDEO_PORTRAIT) || (item13.ImageMode == EMaterialType1.VIDEO))
                        {
                            customCreativeList.VideoMaterial = new VideoMaterial
                            {
                                ImageInfo = new ImageInfo2
                                {
                                    ImageId = iId
                                },
                                VideoInfo = new VideoInfo
                                {
                                    VideoId = vId
                                }
                            };
                        }
                        //判断是否为营销落地页
                        if ((JwGroupBox_Position.GetSelectedKey<int>() == 1 && JwGroupBox_Media.GetSelectedKeys<int>().Count > 0 && JwGroupBox_Media.GetSelectedKeys<int>().Contains(4)) || (JwGroupBox_GroupType.GetSelectedKey<int>() == 1))
                        {
                            // In the marketing landing page case, position key 1 with media key 4
                            // or group type key 1, the row's component is attached when it has
                            // one; without one, a video row fails while the union video type box
                            // is hidden.
                            long? g = item13.IdeaContent.ComponentId;
                            if (g != null)
                            {
                                customCreativeList.ComponentMaterials = new ComponentMaterials[]
    {
                                 new ComponentMaterials
                                {
                                    ComponentId = item13.IdeaContent.ComponentId
                                }
    };
                            }
                            else
                            {
                                if (JwGroupBox_UnionVideoType.Visibility == Visibility.Collapsed)
                                {
                                    if ((item13.ImageMode == EMaterialType1.VIDEO_PORTRAIT) || (item13.ImageMode == EMaterialType1.VIDEO))
                                    {
                                        return Result.Fail("【" + item13.IdeaContent.Title + "】视频原生广告需要选择营销落地页组件");
                                    }
                                }
                            }
                        }

                        // When given, the half title becomes the subtitle of every creative.
                        if (!string.IsNullOrEmpty(halfTitle))
                        {
                            customCreativeList.SubTitleMaterial = new SubTitleMaterial
                            {
                                SubTitle = halfTitle
                            };
                        }

                        // The derived poster ID is copied from the row's content for every
                        // creative.
                        customCreativeList.DerivePosterCid = item13.IdeaContent.DerivePosterCid;
                        // Abstract materials are sent only for group type key 1.
                        if (this.JwGroupBox_GroupType.GetSelectedKey<int>() == 1)
                        {
                            customCreativeList.AbstractMaterials = item13.IdeaContent?.AbstractMaterials?.ToArray();
                        }

                        customCreativeLists.Add(customCreativeList);
                    }

                    // The ad data holds the form-wide settings and is rebuilt for each creative
                    // ID; the display mode is fixed to NATIVE_BANNER_PICTURE and supplements are
                    // left null.
                    adData.ThirdIndustryId = CurrentValue.ThirdIndustryId;
                    adData.AdKeywords = result2.Data?.ToList();
                    adData.Source = text2;
                    adData.IesCoreUserId = awemeId;
                    adData.PlayableUrl = playableUrl;
                    adData.IsFeedAndFavSee = IsFeedAndFavSee;
                    adData.AppName = text;
                    adData.WebUrl = url;
                    adData.ExternalUrl = eurl;
                    adData.IsCommentDisable = num6;
                    adData.AdDownloadStatus = num8;
                    adData.CreativeDisplayMode = EDisplayMode.NATIVE_BANNER_PICTURE;
                    adData.Supplements = null;
                    // The dynamic creative switch is set only when the group type key is 1 and the
                    // switch group is on key 1.
                    if (this.JwGroupBox_GroupType.GetSelectedKey<int>() == 1 && this.GroupBox_DynamicCreativeSwitch.GetSelectedKey<int>() == 1)
                    {
                        adData.DynamicCreativeSwitch = new EDynamicCreativeSwitch[] { EDynamicCreativeSwitch.AD_SWITCH_CREATIVE_TO_HEAD_TITLE };
                    }
                }

                // Each edit joins the account and creative ID with the built creatives, the ad
                // data and the material mode worked out before the loop.
                IdeaEdit ideaEdit = new IdeaEdit
                {
                    AccountId = CurrentValue.AccountId,
                    PlanId = planId,
                    CreativeList = customCreativeLists.ToArray(),
                    Creative = creative,
                    AdData = adData,
                    IsCreativeMaterialMode = IsCreativeMaterialMode,
                    CreativeMaterialMode = t
                };

                CurrentValue.ListEdit.Add(ideaEdit);
            }

            // All edits go into one SelectedIndex tagged with the TouTiao platform value and the
            // account, so the result list holds a single entry.
            SelectedIndex<IdeaEdit> s = new SelectedIndex<IdeaEdit>((int)EPlatform.TouTiao, CurrentValue.AccountId, CurrentValue.ListEdit);

            return Result.Success(new List<SelectedIndex<IdeaEdit>> { s });
        }

        public override IResult ResultFilter()
        {
            // The result filter runs the full GetValue, so filtering a result includes the
            // validation and any uploads.
            return GetValue();
        }

        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {

        }

        private void JwButton_AppUrl_Click(object sender, RoutedEventArgs e)
        {
            // Opens the clue component dialog for the current account; on confirmation, the chosen
            // component's ExternalId is put into a Douyin in-app link that is written to the app
            // URL box.
            var k = new ModuleSelectPromotion(null);
            k.SetAccount(CurrentValue.AccountId);
            if (ShellWindow.PopupShowDialog("线索组件", k, Window.GetWindow(this)))
            {
                Content = k.Result.Data;
                JwTextBox_AppUrl.Text = "aweme://aweme/bizwebview?bizcard_id=" + Content.ExternalId.ToString() + "&prop_activity_type=1";
            }
        }

        private void JwButton_WebUrl_Click(object sender, RoutedEventArgs e)
        {
            // Same dialog as the app URL button, but the link goes into the external URL box that
            // GetValue requires for delivery key 2.
            var k = new ModuleSelectPromotion(null);
            k.SetAccount(CurrentValue.AccountId);
            if (ShellWindow.PopupShowDialog("线索组件", k, Window.GetWindow(this)))
            {
                Content = k.Result.Data;
                JwTextBox_ExternalUrl.Text = "aweme://aweme/bizwebview?bizcard_id=" + Content.ExternalId.ToString() + "&prop_activity_type=1";
            }
        }
    }
}
