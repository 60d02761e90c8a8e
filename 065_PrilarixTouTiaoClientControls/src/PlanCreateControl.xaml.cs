/*
 * Drives a popup form that builds one or more new ad plans (PlanEdit) for a chosen account and a
 * set of existing groups. The selection handlers on the group boxes call one another to keep
 * visibility, labels, the shared _PayMode and Eyunying state, and the convert-goal lists
 * consistent. Several handlers also raise TargetEvent and ConvertEvent so the embedded targeting
 * control follows the account and type. Convert goals come either from fixed lists in SetConvert
 * or from Tools.EventConvertOptimizedGoal, whose replies fill the goal combo and a per-goal
 * deep-goal dictionary. GetValue validates names and bids, gathers values from the sub-modules,
 * and returns one SelectedIndex entry per group, holding one copy of the template plan per name.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using DbTouTiao = Prilarix.Data.V3.TouTiao;
using ActiveConvert = global::QuaveNor.Model.ActiveConvert;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using ToolsEventConvertOptimizedGoalInfo = QuaveNor.Toutiao.ToolsEventConvertOptimizedGoal;
using Goals = QuaveNor.Toutiao.ToolsEventConvertGoal;
using DeepGoals = QuaveNor.Toutiao.ToolsEventConvertDeepGoal;

namespace Prilarix.TouTiao.Client.Controls
{
	using QuaveNor.Toutiao;
	public partial class PlanCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
	{
		/// <summary>
		/// Instance used as the factory for GetValue's Fail and Success results; ResultFilter
		/// returns whatever GetValue builds.
		/// </summary>
		public Models.Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Models.Result<List<SelectedIndex<PlanEdit>>>();

		private Dictionary<EConvToolSource, List<ActiveConvert>> dicConvert = new Dictionary<EConvToolSource, List<ActiveConvert>>();

		private int _GroupType;

		/// <summary>
		/// Advertiser id for every remote call, database lookup and group list in this control.
		/// SetAccountItemsSource and the account combo handler set it. It is 0 until then, and with
		/// 0 JwGroupBox_Group_Source returns an empty list.
		/// </summary>
		private long accountId;

		/// <summary>
		/// Bid mode that GetValue uses to pick the bid field and its range. With 3 the typed bid
		/// goes to CpaBid (0.1–10000); with 0 or 1 it goes to Bid (0.2–100 and 4–100). Only the
		/// convert and YXLL handlers change it, and the shown code assigns only 0, 1 and 3.
		/// </summary>
		private int _PayMode = 3;

		/// <summary>
		/// Asset ids from the last optimized-goal fetch. Each result entry overwrites the list, so
		/// the last entry wins, and the ?. leaves it null when that entry has none. GetValue sends
		/// it as planEdit.AssetIds.
		/// </summary>
		public List<long> AssetIds = new List<long>();

		/// <summary>
		/// Delivery range passed to TargetEvent, ConvertEvent and SetControls, and cast into
		/// planEdit.DeliveryRange unless the position choice in GetValue overrides it.
		/// </summary>
		public ELaunchRange mLaunchType;

		/// <summary>
		/// Plan count kept in step with TextBox_Number for the custom-name editor; GetValue reads
		/// TextBox_Number.Value itself.
		/// </summary>
		private int _PlanNumber = 1;

		/// <summary>
		/// Landing type: 应用 for type keys 0 and 1, 站外 for key 2. It filters the groups offered by
		/// JwGroupBox_Group_Source and supplies the description used in default plan names.
		/// </summary>
		private ELandingType LinkType = ELandingType.应用;

		/// <summary>
		/// Marketing purpose chosen from the YXLL key: 0 gives 移动应用线索, 1 gives 销售线索收集, and any
		/// other key gives 商品推广_应用. It decides whether SetPromotionContent fetches goals, which
		/// label SetModuleDeliveryModeType shows, and which groups are listed.
		/// </summary>
		private EMarketingPurpose Eyunying = EMarketingPurpose.商品推广_应用;

		/// <summary>
		/// Download type written to the plan: 应用商店 for type key 0, 小游戏 for key 1, and null for key
		/// 2. It is also passed to SetControls and to the version control.
		/// </summary>
		private EGroupAppDownloadType? AppType = EGroupAppDownloadType.应用商店;

		/// <summary>
		/// Search words edited through JwButton_SearchWordEdit_Click; they are attached to the plan
		/// only when feed delivery search resolves to HAS_OPEN.
		/// </summary>
		private SearchWordItem SearchWord = new SearchWordItem();

		/// <summary>
		/// Promotion content last picked in JwButton_SelectPromotion_Click; its ExternalId,
		/// IsSiteId and AppType shape the goal query.
		/// </summary>
		private PromotionContent Promotion = new PromotionContent();

		/// <summary>
		/// Convert-goal items from the latest fetch, one per goal, keyed by the goal's
		/// ExternalAction. Every fetch rebuilds the list and binds it to JwComboBox_Convert.
		/// </summary>
		private List<JwComboBoxItem> jwComboBoxItems_Promotion = new List<JwComboBoxItem>();

		/// <summary>
		/// Deep goals grouped under their parent goal's ExternalAction, so
		/// JwComboBox_Convert_Selected can look up the deep options for the chosen goal key. It is
		/// rebuilt together with jwComboBoxItems_Promotion.
		/// </summary>
		private Dictionary<string, List<JwComboBoxItem>> jwComboBoxItems_DeepList = new Dictionary<string, List<JwComboBoxItem>>();

		public PlanCreateControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it subscribes to, and reads, the named XAML
			// controls.
			Initialization();
		}

		/// <summary>
		/// Wires every handler and sets the select-box style. Some handlers are called right after
		/// they are subscribed, with null arguments, so that visibility and labels match the
		/// initial selections before the user changes anything. Those handlers ignore their
		/// arguments.
		/// </summary>
		private void Initialization()
		{
			JwSelectBox_Group.ItemsChangedEvent += new Action(JwSelectBox_Group_ItemsChangedEvent);
			JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.标签列表;
			JwSelectBox_Group.SelectBox.ShowCount = false;
			JwSelectBox_Group.SelectBox.ShowSearch = false;
			JwSelectBox_Group.SelectBox.SelectionMode = SelectionMode.Multiple;
			// The button delegate runs JwGroupBox_Group_Source; the groups it returns fill this
			// select box and raise ItemsChangedEvent.
			JwSelectBox_Group.SetButton("获取计划", JwGroupBox_Group_Source, false);
			JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
			TextBox_Number.ValueChanged += TextBox_Number_ValueChanged;
			JwGroupBox_NameType.SelectionChanged += JwGroupBox_NameType_SelectionChanged;
			JwGroupBox_DownloadType.Selected += JwGroupBox_DownloadType_Selected;
			JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
			// Order matters: this first sync runs before the Selected handler on the next line is
			// attached.
			JwGroupBox_Type_SelectionChanged(null, null);
			JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
			JwGroupBox_YXLL.SelectionChanged += JwGroupBox_YXLL_SelectionChanged;
			JwGroupBox_YXLL_SelectionChanged(null, null);
			JwGroupBox_DownloadType.SelectionChanged += JwGroupBox_DownloadType_SelectionChanged;
			JwTextBox_AppPackageName.TextChanged += JwTextBox_AppPackageName_TextChanged;
			JwGroupBox_FeedDeliverySearch.SelectionChanged += JwGroupBox_FeedDeliverySearch_SelectionChanged;
			JwTextBox_AppDownloadLink.LostFocus += JwTextBox_AppDownloadLink_LostFocus;
			JwButton_SelectApp.Click += JwButton_SelectApp_Click;
			JwGroupBox_Position.Selected += JwGroupBox_Position_Selected;
			JwGroupBox_Position_Selected(null);
			JwGroupBox_Media.SelectionChanged += JwGroupBox_Media_SelectionChanged;
			JwButton_SearchWordEdit.Click += JwButton_SearchWordEdit_Click;
			JwComboBox_Convert.Selected += JwComboBox_Convert_Selected;
			JwComboBox_DeepConvert.SelectionChanged += JwComboBox_DeepConvert_SelectionChanged;
			// Auto-extend targeting starts disabled in this form.
			TargetControl.Control_TargetCommon.AutoExtend.IsEnabled = false;
			JwGroupBox_GroupType.SelectionChanged += JwGroupBox_GroupType_SelectionChanged;
			ModuleDeliveryMode.JwGroup_DeliveryMode.Selected += JwGroup_DeliveryMole_Selected;
			ModuleBudget.JwGroupBox_BudgetMode.SelectionChanged += JwGroupBox_BudgetMole_SelectionChanged;
			JwGroupBox_DataInterconnectionMode.SelectionChanged += JwGroupBox_DataInterconnection_SelectionChanged;
			JwGroupBox_LaunchScenario.SelectionChanged += JwGroupBox_LaunchScenario_SelectionChanged;
			JwGroupBox_PayMode.SelectionChanged += JwGroupBox_PayMode_SelectionChanged;
			ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "投放模式";
		}

		/// <summary>
		/// A deep-goal change can switch the delivery-mode label between 优化目标 and the fallback
		/// label, because SetModuleDeliveryModeType checks whether a deep key is selected.
		/// </summary>
		private void JwComboBox_DeepConvert_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			SetModuleDeliveryModeType();
		}

		/// <summary>
		/// Pay-mode key 4 swaps the single bid box for the two-stage offer panel. On the non-0
		/// group-type path, GetValue then reads JwTextBox_FirstBid and JwTextBox_SecondBid.
		/// </summary>
		private void JwGroupBox_PayMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_PayMode.GetSelectedKey<int>() == 4)
			{
				StackPanel_StageOffer.Visibility = Visibility.Visible;
				JwGroupBox_Bid.Visibility = Visibility.Collapsed;
			}
			else
			{
				StackPanel_StageOffer.Visibility = Visibility.Collapsed;
				JwGroupBox_Bid.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Key 0 hides the promotion picker. SetConvert is then re-run through
		/// JwGroupBox_Type_Selected, because the type-2 convert list depends on this mode.
		/// </summary>
		private void JwGroupBox_DataInterconnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0)
			{
				JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
			}
			else
			{
				JwGroupBox_Promotion.Visibility = Visibility.Visible;
			}
			JwGroupBox_Type_Selected(null);
		}

		/// <summary>
		/// Checks the groups already selected against the database. For each group whose stored
		/// BudgetMode is 1 it calls SetError, so several matches give several calls. When no group
		/// is selected it returns without a query. DBKeyHelper picks the database from accountId.
		/// </summary>
		private void JwGroupBox_BudgetMole_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			List<KeyValueItem> list = JwSelectBox_Group.ItemsSource;
			List<long> Ids = new List<long>();
			if (list.Count <= 0)
			{
				return;
			}
			foreach (KeyValueItem item in list)
			{
				// Non-numeric keys become 0 through MyConvert rather than throwing.
				Ids.Add(MyConvert.ToLong(item.Key, 0L));
			}
			Command command = DbTouTiao.Group.Select(DbTouTiao.Group.BudgetMode);
			// Comparing against the id array builds one filter over all selected group ids, so a
			// single query covers them.
			command.WhereBuilder = (WhereBuilder)(DbTouTiao.Group.GroupId == Ids.ToArray());
			command.Sort = new Sort(DbTouTiao.Group.GroupId, false);
			foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
			{
				if (MyConvert.ToInt((string)dataReaderItem[DbTouTiao.Group.BudgetMode], 0) == 1)
				{
					SetError("选择的计划中有转化投放类型，与模板计划不同，继续会选择的原有模板否则继续在模板上加计划");
				}
			}
		}

		/// <summary>
		/// Delivery-mode key 3 sets the pay-mode text and stops. Otherwise the text changes only
		/// for group type 1 with YXLL 0, and every other case leaves it as it is.
		/// </summary>
		private void JwGroup_DeliveryMole_Selected(KeyValueItem a)
		{
			if (ModuleDeliveryMode.JwGroup_DeliveryMode.GetSelectedKey<int>() == 3)
			{
				JwGroupBox_PayMode.ItemsText = "支付方式";
				return;
			}
			if (JwGroupBox_GroupType.GetSelectedKey<int>() == 1 && JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
			{
				JwGroupBox_PayMode.ItemsText = "优化方式";
			}
		}

		/// <summary>
		/// Group type 0 and non-0 relabel the position, region and interest controls and toggle the
		/// flow package and intelligent-flow panels; the intelligent-flow panel shows only when
		/// YXLL is not 2. The handler then re-runs the media, convert, position, YXLL and type
		/// handlers in that order, so each one reads the new group type. It ends by emptying the
		/// selected groups, because the list from GroupHelper.GetGroups depends on group type.
		/// </summary>
		private void JwGroupBox_GroupType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
			{
				JwGroupBox_Position.ItemsText = "投放版位";
				StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
				TargetControl.Control_TargetCommon.InterestAction.JwGroupBox_InterestAction.ItemsText = "兴趣标签";
				TargetControl.Control_TargetCommon.JwGroupBox_FlowPackage.Visibility = Visibility.Visible;
				TargetControl.Control_TargetCommon.Regions.JwGroupBox_Regions.ItemsText = "投放定向";
			}
			else
			{
				TargetControl.Control_TargetCommon.Regions.JwGroupBox_Regions.ItemsText = "地域定向";
				JwGroupBox_Position.ItemsText = "当前选定";
				if (JwGroupBox_YXLL.GetSelectedKey<int>() != 2)
				{
					StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Visible;
				}
				else
				{
					StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
				}
				TargetControl.Control_TargetCommon.InterestAction.JwGroupBox_InterestAction.ItemsText = "相关兴趣";
				TargetControl.Control_TargetCommon.JwGroupBox_FlowPackage.Visibility = Visibility.Collapsed;
				TargetControl.Control_TargetCommon._GroupType = ECampaignType.创意;
			}
			JwGroupBox_Media_SelectionChanged(null, null);
			JwGroupBox_Type_Selected(null);
			JwGroupBox_Position_Selected(null);
			JwGroupBox_YXLL_SelectionChanged(null, null);
			JwGroupBox_Type_SelectionChanged(null, null);
			JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
		}

		/// <summary>
		/// Opens the promotion picker filtered by platform: key 0 gives APP_IOS, key 1 gives
		/// APP_ANDROID, and any other key gives null. When the chosen promotion has an ExternalId,
		/// it asks Tools.EventConvertOptimizedGoal for that promotion's convert goals, and the
		/// reply replaces both goal caches and the convert combo's items. A promotion without an
		/// ExternalId only updates the asset name. Cancelling the dialog changes nothing.
		/// </summary>
		private void JwButton_SelectPromotion_Click(object sender, RoutedEventArgs e)
		{
			string text = null;
			int selectedKey = JwGroupBox_Type.GetSelectedKey<int>();
			if (selectedKey == 0)
			{
				text = "APP_IOS";
			}
			else if (selectedKey == 1)
			{
				text = "APP_ANDROID";
			}
			ModuleSelectPromotion moduleSelectPromotion = new ModuleSelectPromotion(text);
			moduleSelectPromotion.SetAccount(accountId);
			if (ShellWindow.PopupShowDialog("选择推广内容", moduleSelectPromotion, Window.GetWindow(this)))
			{
				Promotion = moduleSelectPromotion.Result.Data;
				JwTextBox_AssetName.Text = Promotion.ExternalName;
				long? externalId = Promotion.ExternalId;
				if (externalId.HasValue)
				{
					long value = accountId;
					// For type key 2 the asset is a game. With IsSiteId it is GAME_MINI_GAME and
					// the id is sent as SiteId; otherwise it is GAME and the id is sent as
					// AssetId. Other keys send APP_IOS with AssetId. Group type 0 maps to
					// COMPAIGN_TYPE_IDEA and any other group type to COMPAIGN_TYPE_NORMAL.
					ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList
					{
						AdvertiserId = accountId,
						LandingType = ((JwGroupBox_Type.GetSelectedKey<int>() == 2) ? ELandingType.站外 : ELandingType.应用),
						MarketingPurpose = Eyunying,
						AssetType = ((selectedKey == 2) ? (Promotion.IsSiteId ? "GAME_MINI_GAME" : "GAME") : "APP_IOS"),
						SiteId = ((selectedKey == 2 && Promotion.IsSiteId) ? Promotion.ExternalId : null),
						AssetId = (Promotion.IsSiteId ? null : Promotion.ExternalId),
						AppType = Promotion.AppType,
						CampaignType = ((JwGroupBox_GroupType.GetSelectedKey<int>() == 0) ? "COMPAIGN_TYPE_IDEA" : "COMPAIGN_TYPE_NORMAL")
					};
					ReturnArray<ToolsEventConvertOptimizedGoalInfo> result = Tools.EventConvertOptimizedGoal(value, toolsEventConvertOptimizedGoalList);
					// The caches are reset before parsing, so a null or empty Datas clears the
					// convert combo instead of keeping the old goals.
					jwComboBoxItems_Promotion = new List<JwComboBoxItem>();
					jwComboBoxItems_DeepList = new Dictionary<string, List<JwComboBoxItem>>();
					if (result.Datas != null && result.Datas.Length != 0)
					{
						ToolsEventConvertOptimizedGoalInfo[] datas = result.Datas;
						foreach (ToolsEventConvertOptimizedGoalInfo toolsEventConvertOptimizedGoalInfo in datas)
						{
							AssetIds = toolsEventConvertOptimizedGoalInfo.AssetIds?.ToList();
							Goals[] goals = toolsEventConvertOptimizedGoalInfo.Goals?.ToArray();
							foreach (Goals goals2 in goals)
							{
								jwComboBoxItems_Promotion.Add(new JwComboBoxItem
								{
									Content = goals2.OptimizationName,
									Value = goals2.OptimizationName,
									Key = goals2.ExternalAction
								});
								// A goal without deep goals still gets a convert item but no
								// dictionary entry; JwComboBox_Convert_Selected treats a missing
								// entry by hiding the deep fields.
								if (goals2.DeepGoals == null)
								{
									continue;
								}
								DeepGoals[] deepGoals = goals2.DeepGoals?.ToArray();
								foreach (DeepGoals deepGoals2 in deepGoals)
								{
									// Calling TryGetValue before Add keeps a repeated
									// ExternalAction key from throwing, because later deep goals
									// for the same key are appended to the existing list. Example:
									// goal A with deep goal d1, then goal A again with deep goal
									// d2, gives one entry A → [d1, d2] and two convert items keyed
									// A.
									if (jwComboBoxItems_DeepList.TryGetValue(goals2.ExternalAction, out var value2))
									{
										value2.Add(new JwComboBoxItem
										{
											Content = deepGoals2.OptimizationName,
											Value = deepGoals2.OptimizationName,
											Key = deepGoals2.DeepExternalAction
										});
									}
									else
									{
										jwComboBoxItems_DeepList.Add(goals2.ExternalAction, new List<JwComboBoxItem>
										{
											new JwComboBoxItem
											{
												Content = deepGoals2.OptimizationName,
												Value = deepGoals2.OptimizationName,
												Key = deepGoals2.DeepExternalAction
											}
										});
									}
								}
							}
						}
					}
					JwComboBox_Convert.ItemsSource = jwComboBoxItems_Promotion;
				}
			}
		}

		/// <summary>
		/// Key 0 hides the search-word panel; any other key shows it.
		/// </summary>
		private void JwGroupBox_FeedDeliverySearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 0)
			{
				StackPanel_SearchWord.Visibility = Visibility.Collapsed;
			}
			else
			{
				StackPanel_SearchWord.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Pre-fills the word dialog with the current words, one per line, and their match type,
		/// but only when words exist. On OK with data, the words and match type are replaced. The
		/// count label is refreshed even when the dialog is cancelled.
		/// </summary>
		private void JwButton_SearchWordEdit_Click(object sender, RoutedEventArgs e)
		{
			ModulbrilaViaWord modulbrilaViaWord = new ModulbrilaViaWord();
			modulbrilaViaWord.SetAccount(accountId);
			if (SearchWord.KeyWords.Count > 0)
			{
				foreach (string keyWord in SearchWord.KeyWords)
				{
					modulbrilaViaWord.JwTextBoxRich_Text.AppendText(keyWord + "\n");
				}
				modulbrilaViaWord.JwGroupBox_MatchType.SetSelectedByKey((int)SearchWord.MatchType);
			}
			if (ShellWindow.PopupShowDialog("搜索词设置", modulbrilaViaWord, Window.GetWindow(this)) && modulbrilaViaWord.Result.Data != null)
			{
				SearchWord.KeyWords = modulbrilaViaWord.Result.Data.KeyWords;
				SearchWord.MatchType = modulbrilaViaWord.Result.Data.MatchType;
			}
			JwGroupBox_SearchWord.Text = "已添加" + SearchWord.KeyWords.Count + "个搜索词";
		}

		/// <summary>
		/// Exactly one selected media with key 5 switches to union-video mode: the union video type
		/// box appears, and feed search, search words, activate type and fan select are hidden. Any
		/// other selection, including none or several, restores them. Feed search then shows only
		/// for group type 0, and the word panel only when that search is also key 1. GetValue reads
		/// the feed search visibility to choose between search settings and union-video settings.
		/// </summary>
		private void JwGroupBox_Media_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 1)
			{
				if (JwGroupBox_Media.GetSelectedKeys<int>()[0] == 5)
				{
					JwGroupBox_UnionVideoType.Visibility = Visibility.Visible;
					JwGroupBox_FeedDeliverySearch.Visibility = Visibility.Collapsed;
					StackPanel_SearchWord.Visibility = Visibility.Collapsed;
					TargetControl.Control_TargetCommon.JwGroupBox_ActivateType.Visibility = Visibility.Collapsed;
					TargetControl.Control_TargetCommon.JwGroupBox_AwemeFanSelect.Visibility = Visibility.Collapsed;
					TargetControl.Control_TargetCommon.FlowPackage.JwGroupBox_FlowPackage.ItemsText = "定向包";
				}
				else
				{
					JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
					JwGroupBox_FeedDeliverySearch.Visibility = ((JwGroupBox_GroupType.GetSelectedKey<int>() == 0) ? Visibility.Visible : Visibility.Collapsed);
					StackPanel_SearchWord.Visibility = ((JwGroupBox_GroupType.GetSelectedKey<int>() == 0 && JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 1) ? Visibility.Visible : Visibility.Collapsed);
					TargetControl.Control_TargetCommon.JwGroupBox_ActivateType.Visibility = Visibility.Visible;
					TargetControl.Control_TargetCommon.JwGroupBox_AwemeFanSelect.Visibility = Visibility.Visible;
					TargetControl.Control_TargetCommon.FlowPackage.JwGroupBox_FlowPackage.ItemsText = "选择定向包";
				}
			}
			else
			{
				JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
				JwGroupBox_FeedDeliverySearch.Visibility = ((JwGroupBox_GroupType.GetSelectedKey<int>() == 0) ? Visibility.Visible : Visibility.Collapsed);
				StackPanel_SearchWord.Visibility = ((JwGroupBox_GroupType.GetSelectedKey<int>() == 0 && JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 1) ? Visibility.Visible : Visibility.Collapsed);
				TargetControl.Control_TargetCommon.JwGroupBox_ActivateType.Visibility = Visibility.Visible;
				TargetControl.Control_TargetCommon.JwGroupBox_AwemeFanSelect.Visibility = Visibility.Visible;
				TargetControl.Control_TargetCommon.FlowPackage.JwGroupBox_FlowPackage.ItemsText = "选择定向包";
			}
		}

		/// <summary>
		/// The media choice is visible only when position is neither 0 nor 2 and group type is not
		/// 1; hiding it also hides the union video type. Position 0 then restores fan select and
		/// feed search, and shows the word panel when the search key is 1. It does not hide that
		/// panel when the key is 0.
		/// </summary>
		private void JwGroupBox_Position_Selected(KeyValueItem a)
		{
			JwGroupBox_Media.Visibility = ((JwGroupBox_Position.GetSelectedKey<int>() == 0 || JwGroupBox_GroupType.GetSelectedKey<int>() == 1 || JwGroupBox_Position.GetSelectedKey<int>() == 2) ? Visibility.Collapsed : Visibility.Visible);
			if (JwGroupBox_Media.Visibility == Visibility.Collapsed)
			{
				JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
			}
			if (JwGroupBox_Position.GetSelectedKey<int>() != 0)
			{
				return;
			}
			TargetControl.Control_TargetCommon.FlowPackage.JwGroupBox_FlowPackage.ItemsText = "选择定向包";
			TargetControl.Control_TargetCommon.JwGroupBox_AwemeFanSelect.Visibility = Visibility.Visible;
			JwGroupBox_FeedDeliverySearch.Visibility = Visibility.Visible;
			if (JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 1)
			{
				StackPanel_SearchWord.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// For group type 0 the chosen goal sets _PayMode and its labels: 次留 gives 0, 关键行为-激活 gives
		/// 1, and any other goal gives 3. Those two goals also get a fixed list of four deep goals.
		/// When data interconnection is 1, and either the type is not 2 or the goal is one of those
		/// two, the fetched deep list for a.Key replaces the fixed list. If that list is missing or
		/// empty, the deep name and deep bid boxes are hidden instead. SetModuleDeliveryModeType
		/// runs last because it reads the deep-name visibility set here.
		/// </summary>
		private void JwComboBox_Convert_Selected(JwComboBoxItem a)
		{
			if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
			{
				if (a.Value == "应用-下载-三方转化-建议安装-次留")
				{
					_PayMode = 0;
					JwGroupBox_PayMode.ItemsText = "成本优先(点击)";
					JwGroupBox_Bid.TitleText = "点击出价(CPC)";
				}
				else if (a.Value == "应用-下载-三方转化-关键行为-激活")
				{
					_PayMode = 1;
					JwGroupBox_PayMode.ItemsText = "成本优先(下载)";
					JwGroupBox_Bid.TitleText = "下载出价(CPA)";
				}
				else
				{
					_PayMode = 3;
					JwGroupBox_PayMode.ItemsText = "激活出价(OCPM)";
					JwGroupBox_Bid.TitleText = "计划转化出价(OCPM)";
				}
			}
			if (a.Value == "应用-下载-三方转化-建议安装-次留" || a.Value == "应用-下载-三方转化-关键行为-激活")
			{
				JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
				JwComboBox_DeepConvert.ItemsSource = new List<JwComboBoxItem>
				{
					new JwComboBoxItem
					{
						Key = "OUTSIDE_INSTALL_30D_PERCENT",
						Value = "激活（次留）"
					},
					new JwComboBoxItem
					{
						Key = "ACTIVATE_KEY_BEHAVIOR",
						Value = "激活成功(关键行为回传)"
					},
					new JwComboBoxItem
					{
						Key = "OUTSIDE_INSTALL_15D_RATE",
						Value = "激活（15日留存）"
					},
					new JwComboBoxItem
					{
						Key = "OUTSIDE_INSTALL_7D_LTV",
						Value = "激活后7日付费(LTV)"
					}
				};
			}
			else
			{
				JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
			}
			if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
			{
				if (JwGroupBox_Type.GetSelectedKey<int>() != 2 || a.Value == "应用-下载-三方转化-建议安装-次留" || a.Value == "应用-下载-三方转化-关键行为-激活")
				{
					if (jwComboBoxItems_DeepList.TryGetValue(a.Key, out var value))
					{
						if (value != null && value.Count > 0)
						{
							JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
							JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
							JwComboBox_DeepConvert.ItemsSource = value;
						}
						else
						{
							JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
							JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
						}
					}
					else
					{
						JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
						JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
					}
				}
			}
			SetModuleDeliveryModeType();
		}

		/// <summary>
		/// A type selection re-runs SetConvert so the goal list matches the new type.
		/// </summary>
		private void JwGroupBox_Type_Selected(KeyValueItem a)
		{
			SetConvert();
		}

		/// <summary>
		/// Fills the download link and package name from the chosen app. When the package text
		/// changes, its TextChanged handler calls SetPromotionContent, which fetches goals.
		/// </summary>
		private void JwButton_SelectApp_Click(object sender, RoutedEventArgs e)
		{
			AppSelector appSelector = new AppSelector(accountId);
			if (ShellWindow.PopupShowDialog("选择应用", appSelector, Window.GetWindow(this)) && appSelector.Result.Data != null)
			{
				JwTextBox_AppDownloadLink.Text = appSelector.Result.Data.DownloadUrl;
				JwTextBox_AppPackageName.Text = appSelector.Result.Data.PackageName;
			}
		}

		/// <summary>
		/// Refetches goals once the link box loses focus; SetPromotionContent itself keys on the
		/// package name, not the link.
		/// </summary>
		private void JwTextBox_AppDownloadLink_LostFocus(object sender, RoutedEventArgs e)
		{
			SetPromotionContent();
		}

		/// <summary>
		/// Download type 0 relabels the hide-installed option and shows the version box, with the
		/// platform box shown only for type keys 0 and 1. Other download types hide the version box
		/// and always show the platform box. A null key converts to 0.
		/// </summary>
		private void JwGroupBox_DownloadType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Convert.ToInt32(JwGroupBox_DownloadType.GetSelectedKey()) == 0)
			{
				TargetControl.Control_TargetCommon.HideIfExists.JwGroupBox_HideIfExists.ItemsText = "隐藏已安装应用的用户";
				TargetControl.Control_TargetCommon.JwGroupBox_Version.Visibility = Visibility.Visible;
				TargetControl.Control_TargetCommon.JwGroupBox_Platform.Visibility = ((JwGroupBox_Type.GetSelectedKey<int>() == 0 || JwGroupBox_Type.GetSelectedKey<int>() == 1) ? Visibility.Visible : Visibility.Collapsed);
			}
			else
			{
				TargetControl.Control_TargetCommon.JwGroupBox_Version.Visibility = Visibility.Collapsed;
				TargetControl.Control_TargetCommon.JwGroupBox_Platform.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Rebuilds the convert-goal choices from YXLL, group type and type, then sets the
		/// data-interconnection, promotion and open-url boxes. YXLL 2 gives fixed third-party
		/// goals: two for group type 0, one otherwise. YXLL 1 gives fixed lists by type and an
		/// empty list for type 0; for type 2 it gives a list only when interconnection is 0, and
		/// otherwise leaves the current list untouched. YXLL 0 fetches goals remotely through
		/// SetPromotionContent unless the type is 2.
		/// </summary>
		public void SetConvert()
		{
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 2)
			{
				if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
				{
					JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem>
					{
						new JwComboBoxItem
						{
							Content = "应用-下载-三方转化-关键行为-激活",
							Value = "应用-下载-三方转化-关键行为-激活",
							Key = "AD_CONVERT_TYPE_EVENT_V3"
						},
						new JwComboBoxItem
						{
							Content = "应用-下载-三方转化-建议安装-次留",
							Value = "应用-下载-三方转化-建议安装-次留",
							Key = "DEEPLINK_THIRD_CONVERT_OUTSIDE_INSTALL_30D"
						}
					});
				}
				else
				{
					JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem>
					{
						new JwComboBoxItem
						{
							Content = "应用-下载-三方转化-建议安装-次留",
							Value = "应用-下载-三方转化-建议安装-次留",
							Key = "DEEPLINK_THIRD_CONVERT_OUTSIDE_INSTALL_30D"
						}
					});
				}
			}
			else if (JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
			{
				if (JwGroupBox_Type.GetSelectedKey<int>() == 1)
				{
					JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem>
					{
						new JwComboBoxItem
						{
							Content = "应用-下载-安卓应用下载-普通",
							Value = "应用-下载-安卓应用下载-普通",
							Key = "AD_CONVERT_TYPE_DOWNLOAD_APP_ANDROID"
						},
						new JwComboBoxItem
						{
							Content = "应用-下载-外部渠道-普通",
							Value = "应用-下载-外部渠道-普通",
							Key = "AD_CONVERT_TYPE_DOWNLOAD_URL"
						}
					});
				}
				else if (JwGroupBox_Type.GetSelectedKey<int>() == 0)
				{
					JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem>());
				}
				else if (JwGroupBox_Type.GetSelectedKey<int>() == 2 && JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0)
				{
					JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem>
					{
						new JwComboBoxItem
						{
							Content = "落地页-表单提交",
							Value = "落地页-表单提交",
							Key = "AD_CONVERT_TYPE_FORM"
						},
						new JwComboBoxItem
						{
							Content = "落地页-电话拨打",
							Value = "落地页-电话拨打",
							Key = "AD_CONVERT_TYPE_PHONE"
						}
					});
				}
			}
			else if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
			{
				JwGroupBox_DataInterconnectionMode.ItemsText = "不启用,启用";
				if (JwGroupBox_Type.GetSelectedKey<int>() != 2)
				{
					SetPromotionContent();
				}
			}
			// Type 2 always shows interconnection and open url, and with YXLL 2 the promotion box
			// is hidden. The early return skips the non-type-2 defaults below.
			if (JwGroupBox_Type.GetSelectedKey<int>() == 2)
			{
				if (JwGroupBox_YXLL.GetSelectedKey<int>() != 2)
				{
					JwGroupBox_DataInterconnectionMode.ItemsText = "不启用,启用";
				}
				else
				{
					JwGroupBox_DataInterconnectionMode.ItemsText = "不启用";
				}
				JwGroupBox_DataInterconnectionMode.Visibility = Visibility.Visible;
				JwGroupBox_Promotion.Visibility = ((JwGroupBox_YXLL.GetSelectedKey<int>() == 2) ? Visibility.Collapsed : Visibility.Visible);
				JwGroupBox_OpenUrl.Visibility = Visibility.Visible;
				return;
			}
			// Other types show interconnection only for YXLL 0 and always hide promotion and open
			// url.
			JwGroupBox_DataInterconnectionMode.Visibility = ((JwGroupBox_YXLL.GetSelectedKey<int>() == 0) ? Visibility.Visible : Visibility.Collapsed);
			JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
			JwGroupBox_OpenUrl.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Applies the landing type (key 0 or 1 for app, 2 for external site), the download-type
		/// text, and the visibility of the app-selection and device fields. It then notifies
		/// TargetEvent, ConvertEvent and the targeting control of the change. Convert.ToInt32 turns
		/// a null key into 0, which takes the app-store branch. Any selected groups are emptied at
		/// the end, because JwGroupBox_Group_Source filters by LinkType.
		/// </summary>
		private void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			JwTextBox_AssetName.Text = string.Empty;
			int selectedKey = JwGroupBox_GroupType.GetSelectedKey<int>();
			int num = Convert.ToInt32(JwGroupBox_Type.GetSelectedKey());
			switch (num)
			{
			case 0:
			case 1:
				LinkType = ELandingType.应用;
				JwGroupBox_DownloadType.ItemsText = ((JwGroupBox_YXLL.GetSelectedKey<int>() == 1) ? "普通下载" : "下载方式");
				break;
			case 2:
				LinkType = ELandingType.站外;
				JwGroupBox_DownloadType.ItemsText = "下载方式";
				break;
			}
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
			{
				JwGroupBox_OpenUrl.Visibility = ((JwGroupBox_Type.GetSelectedKey<int>() == 2) ? Visibility.Visible : Visibility.Collapsed);
			}
			if (num == 0)
			{
				JwButton_SelectApp.Visibility = Visibility.Collapsed;
				AppType = EGroupAppDownloadType.应用商店;
				TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
				// For app types the platform box follows the download type: it is hidden for
				// download type 0 and shown otherwise.
				TargetControl.Control_TargetCommon.JwGroupBox_Platform.Visibility = ((JwGroupBox_DownloadType.GetSelectedKey<int>() == 0) ? Visibility.Collapsed : Visibility.Visible);
				JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
				StackPanel_LinkContent.Visibility = Visibility.Visible;
				Label.Visibility = Visibility.Visible;
			}
			else if (num == 1)
			{
				TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
				TargetControl.Control_TargetCommon.JwGroupBox_Platform.Visibility = ((JwGroupBox_DownloadType.GetSelectedKey<int>() == 0) ? Visibility.Collapsed : Visibility.Visible);
				JwButton_SelectApp.Visibility = Visibility.Visible;
				AppType = EGroupAppDownloadType.小游戏;
				JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
				StackPanel_LinkContent.Visibility = Visibility.Visible;
				Label.Visibility = Visibility.Visible;
			}
			else
			{
				TargetControl.Control_TargetCommon.HideIfConverted.JwGroupBox_HideIfConverted.ItemsText = "隐藏已添加落地页的用户";
				// For external-site plans, device brand shows when either platform box in the
				// targeting control is at key 0.
				if (TargetControl.Control_TargetCommon.Platform.JwGroupBox_PlatformType.GetSelectedKey<int>() == 0 || TargetControl.Control_TargetCommon.Platform.JwGroupBox_Platform.GetSelectedKey<int>() == 0)
				{
					TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
				}
				else
				{
					TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
				}
				TargetControl.Control_TargetCommon.JwGroupBox_Platform.Visibility = Visibility.Visible;
				AppType = null;
				JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
				StackPanel_LinkContent.Visibility = Visibility.Collapsed;
				Label.Visibility = Visibility.Collapsed;
			}
			SetModuleDeliveryModeType();
			TargetEvent.ConditionChanged(new TargetEventArg
			{
				AccountId = accountId,
				DeliveryRange = mLaunchType
			});
			ConvertEvent.ConvertChanged(new ConvertEventArg
			{
				AccId = accountId,
				Type = num,
				deliveryRange = mLaunchType
			});
			int selectedKey2 = Convert.ToInt32(JwGroupBox_DownloadType.GetSelectedKey());
			int yxll = JwGroupBox_YXLL.GetSelectedKey<int>();
			// Hands the targeting control the values it uses to set its own fields: launch range,
			// type, _PayMode, AppType, download type, group type and YXLL. This call comes after
			// AppType is set above and after SetModuleDeliveryModeType.
			TargetControl.Control_TargetCommon.SetControls((int)mLaunchType, num, _PayMode, AppType, selectedKey2, selectedKey, yxll);
			if (num == 0 || num == 1)
			{
				TargetControl.Control_TargetCommon.Version.SetAppType(AppType);
			}
			if (JwSelectBox_Group.ItemsSource.Count > 0)
			{
				JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
			}
		}

		/// <summary>
		/// Maps YXLL to Eyunying and, for group type 0, sets _PayMode with its label. For YXLL 2
		/// the choice between 1 and 0 reads the convert combo's selected key. The handler then
		/// refreshes the delivery-mode label, launch-scenario text, intelligent-flow panel, convert
		/// list and budget mode. It empties the selected groups because GroupHelper.GetGroups
		/// filters by Eyunying.
		/// </summary>
		private void JwGroupBox_YXLL_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			JwTextBox_AssetName.Text = string.Empty;
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
			{
				Eyunying = EMarketingPurpose.移动应用线索;
			}
			else if (JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
			{
				Eyunying = EMarketingPurpose.销售线索收集;
			}
			else
			{
				Eyunying = EMarketingPurpose.商品推广_应用;
			}
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
			{
				JwGroupBox_OpenUrl.Visibility = ((JwGroupBox_Type.GetSelectedKey<int>() == 2) ? Visibility.Visible : Visibility.Collapsed);
			}
			// This label is written again further down with the type also taken into account, and
			// the later write is the one that stays.
			JwGroupBox_DownloadType.ItemsText = ((JwGroupBox_YXLL.GetSelectedKey<int>() == 1) ? "普通下载" : "下载方式");
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
			{
				if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
				{
					JwGroupBox_PayMode.ItemsText = "激活出价(OCPM)";
					_PayMode = 3;
				}
				else
				{
					JwGroupBox_PayMode.ItemsText = "优化方式";
				}
				JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
				TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Visible;
			}
			else if (JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
			{
				if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
				{
					JwGroupBox_PayMode.ItemsText = "激活出价(OCPM)";
					_PayMode = 3;
				}
				else
				{
					JwGroupBox_PayMode.ItemsText = "优化方式";
				}
				JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
				TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Visible;
			}
			else
			{
				if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
				{
					if (JwComboBox_Convert.GetSelectedKey<int>() == 0)
					{
						JwGroupBox_PayMode.ItemsText = "成本优先(下载)";
						_PayMode = 1;
					}
					else
					{
						JwGroupBox_PayMode.ItemsText = "成本优先(点击)";
						_PayMode = 0;
					}
				}
				else
				{
					JwGroupBox_PayMode.ItemsText = "成本优先(点击)";
					_PayMode = 0;
				}
				JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
				TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Collapsed;
			}
			SetModuleDeliveryModeType();
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 2)
			{
				JwGroupBox_LaunchScenario.ItemsText = "稳定计划";
			}
			else
			{
				JwGroupBox_LaunchScenario.ItemsText = "探索计划";
			}
			if (JwGroupBox_YXLL.GetSelectedKey<int>() == 2)
			{
				StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
			}
			else if (JwGroupBox_GroupType.GetSelectedKey<int>() == 1)
			{
				StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Visible;
			}
			else
			{
				StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
			}
			// Example: type 2 with YXLL 0 gives 普通下载; type 0 with YXLL 0 gives 下载方式.
			JwGroupBox_DownloadType.ItemsText = ((JwGroupBox_Type.GetSelectedKey<int>() != 2 && JwGroupBox_YXLL.GetSelectedKey<int>() != 1) ? "下载方式" : "普通下载");
			SetConvert();
			// The budget module receives the raw YXLL key cast to EMarketingPurpose, not Eyunying.
			ModuleBudget.MarketingMode((EMarketingPurpose)JwGroupBox_YXLL.GetSelectedKey<int>());
			if (JwSelectBox_Group.ItemsSource.Count > 0)
			{
				JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
			}
		}

		/// <summary>
		/// The first-on-system-shop option applies only to type 1, and the skip-app-link box
		/// appears only when the chosen download type has key 1. Unlike the other handlers this one
		/// reads its argument, so it is never called with null.
		/// </summary>
		private void JwGroupBox_DownloadType_Selected(KeyValueItem a)
		{
			JwCheckBox_FirstOnSystemShop.Visibility = ((JwGroupBox_Type.GetSelectedKey<int>() == 1) ? Visibility.Visible : Visibility.Collapsed);
			JwGroupBox_SkipAppLink.Visibility = (a.EqualsKey("1") ? Visibility.Visible : Visibility.Collapsed);
		}

		/// <summary>
		/// Launch scenario 1 hides bidding strategy and pay mode and locks the budget mode. For
		/// that scenario GetValue sets AdjustCpa to "1" and uses a fixed flow-control mode.
		/// </summary>
		private void JwGroupBox_LaunchScenario_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 1)
			{
				JwGroupBox_BiddingStrategy.Visibility = Visibility.Collapsed;
				ModuleBudget.JwGroupBox_BudgetMode.IsEnabled = false;
				JwGroupBox_PayMode.Visibility = Visibility.Collapsed;
			}
			else
			{
				JwGroupBox_BiddingStrategy.Visibility = Visibility.Visible;
				ModuleBudget.JwGroupBox_BudgetMode.IsEnabled = true;
				JwGroupBox_PayMode.Visibility = Visibility.Visible;
			}
		}

		private void JwTextBox_AppPackageName_TextChanged(object sender, TextChangedEventArgs e)
		{
			SetPromotionContent();
		}

		/// <summary>
		/// Errors from the cast or from UpdateCount are logged and swallowed, so a bad count does
		/// not break the form.
		/// </summary>
		private void TextBox_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
		{
			try
			{
				_PlanNumber = (int)TextBox_Number.Value;
				AddNameCustom_PlanName.UpdateCount(_PlanNumber);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("名称数量", ex);
			}
		}

		/// <summary>
		/// Ignores selections that are not a JwComboBoxItem carrying a KeyValueItem tag. The tag
		/// key becomes accountId, and both events are raised so the targeting and convert controls
		/// reload for the new account; here the convert event carries only the id.
		/// </summary>
		private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count <= 0 || !(e.AddedItems[0] is JwComboBoxItem jwComboBoxItem) || !(jwComboBoxItem.Tag is KeyValueItem keyValueItem))
			{
				return;
			}
			accountId = Convert.ToInt64(keyValueItem.Key);
			TargetEvent.ConditionChanged(new TargetEventArg
			{
				AccountId = accountId,
				DeliveryRange = mLaunchType
			});
			ConvertEvent.ConvertChanged(new ConvertEventArg
			{
				AccId = accountId
			});
		}

		/// <summary>
		/// Name type 1 uses the dynamic template editor and any other key the per-plan custom
		/// editor. GetValue reads from whichever editor matches the selected key, not from
		/// visibility.
		/// </summary>
		private void JwGroupBox_NameType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (JwGroupBox_NameType.GetSelectedKey<int>() == 1)
			{
				AddNameDynamic_PlanName.Visibility = Visibility.Visible;
				AddNameCustom_PlanName.Visibility = Visibility.Collapsed;
			}
			else
			{
				AddNameDynamic_PlanName.Visibility = Visibility.Collapsed;
				AddNameCustom_PlanName.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Button callback for JwSelectBox_Group. With no account it returns an empty list without
		/// opening a dialog. Otherwise it lists groups from GroupHelper.GetGroups, filtered by
		/// account, LinkType, Eyunying and group type, in a searchable multi-select popup. It
		/// returns the picked groups, or an empty list when the popup is cancelled.
		/// </summary>
		private List<KeyValueItem> JwGroupBox_Group_Source()
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			if (accountId <= 0L)
			{
				return list;
			}
			ModuleSelectBox moduleSelectBox = new ModuleSelectBox
			{
				Width = 360.0,
				Height = 400.0
			};
			moduleSelectBox.SelectBox.Title = "选择投放计划";
			moduleSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.多选列表;
			moduleSelectBox.SelectBox.ShowCount = true;
			moduleSelectBox.SelectBox.ShowSearch = true;
			moduleSelectBox.SelectBox.SelectionMode = SelectionMode.Multiple;
			int selectedKey = JwGroupBox_GroupType.GetSelectedKey<int>();
			moduleSelectBox.SetItemsSource(GroupHelper.GetGroups(accountId, LinkType, Eyunying, selectedKey, null), true);
			if (ShellWindow.PopupShowDialog("设置", moduleSelectBox, Window.GetWindow(this)))
			{
				return moduleSelectBox.Result.Data;
			}
			return new List<KeyValueItem>();
		}

		/// <summary>
		/// Regenerates the default plan names for the selected groups from the LinkType
		/// description, the date as yyMMdd, the time as HHmmss, and a running index that starts at
		/// 0. Example: three groups give names ending -0, -1 and -2, with the same date and time
		/// parts. ToList forces the lazy Select to run once, so the captured index counts each
		/// group exactly once. The targeting event is raised afterwards.
		/// </summary>
		private void JwSelectBox_Group_ItemsChangedEvent()
		{
			int index = 0;
			string text = LinkType.ToDesc() + "-" + DateTime.Now.ToString("yyMMdd") + "-" + DateTime.Now.ToString("HHmmss");
			AddNameCustom_PlanName.UpdateItems(JwSelectBox_Group.ItemsSource.Select(delegate(KeyValueItem a)
			{
				KeyValueItem keyValueItem = new KeyValueItem
				{
					Key = a.Key,
					Value = a.Value
				};
				keyValueItem.Tag = text + "-" + index++;
				return keyValueItem;
			}).ToList());
			TargetEvent.ConditionChanged(new TargetEventArg
			{
				AccountId = accountId,
				DeliveryRange = mLaunchType
			});
		}

		/// <summary>
		/// Sets the delivery-mode label from Eyunying and group type. 移动应用线索 shows 优化目标 whenever a
		/// deep goal is both visible and chosen; otherwise it shows 转化目标 for group type 0 and 优化转化
		/// for other group types. 销售线索收集 always shows 转化目标. 商品推广_应用 shows 转化目标 for group type 0 and
		/// 优化目标 otherwise.
		/// </summary>
		public void SetModuleDeliveryModeType()
		{
			if (Eyunying == EMarketingPurpose.移动应用线索)
			{
				if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
				{
					if (JwGroupBox_DeepConvertName.Visibility == Visibility.Visible && !string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()))
					{
						ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "优化目标";
					}
					else
					{
						ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "转化目标";
					}
				}
				else if (JwGroupBox_DeepConvertName.Visibility == Visibility.Visible && !string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()))
				{
					ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "优化目标";
				}
				else
				{
					ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "优化转化";
				}
			}
			if (Eyunying == EMarketingPurpose.销售线索收集)
			{
				ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "转化目标";
			}
			if (Eyunying == EMarketingPurpose.商品推广_应用)
			{
				if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
				{
					ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "转化目标";
				}
				else
				{
					ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "优化目标";
				}
			}
		}

		/// <summary>
		/// Fetches convert goals by package name. It returns without a call when Eyunying is
		/// 商品推广_应用 or 销售线索收集, or when the package name is empty; since Eyunying takes only three
		/// values here, fetching happens for 移动应用线索. The request sends AssetType APP_IOS with no
		/// site or asset id, and AppType from the type key: 0 for iOS, 1 for Android, otherwise
		/// null. It runs on every package-name text change. Parsing matches
		/// JwButton_SelectPromotion_Click and replaces both caches and the convert combo.
		/// </summary>
		public void SetPromotionContent()
		{
			if (Eyunying == EMarketingPurpose.商品推广_应用 || Eyunying == EMarketingPurpose.销售线索收集 || string.IsNullOrEmpty(JwTextBox_AppPackageName.Text))
			{
				return;
			}
			int selectedKey = JwGroupBox_Type.GetSelectedKey<int>();
			long value = accountId;
			ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList
			{
				AdvertiserId = accountId,
				LandingType = ELandingType.应用,
				MarketingPurpose = Eyunying,
				AssetType = "APP_IOS",
				SiteId = null,
				AssetId = null,
				PackageName = JwTextBox_AppPackageName.Text,
				AppType = selectedKey switch
				{
					0 => "APP_IOS", 
					1 => "APP_ANDROID", 
					_ => null, 
				},
				CampaignType = ((JwGroupBox_GroupType.GetSelectedKey<int>() == 0) ? "COMPAIGN_TYPE_IDEA" : "COMPAIGN_TYPE_NORMAL")
			};
			ReturnArray<ToolsEventConvertOptimizedGoalInfo> result = Tools.EventConvertOptimizedGoal(value, toolsEventConvertOptimizedGoalList);
			jwComboBoxItems_Promotion = new List<JwComboBoxItem>();
			jwComboBoxItems_DeepList = new Dictionary<string, List<JwComboBoxItem>>();
			if (result.Datas != null && result.Datas.Length != 0)
			{
				ToolsEventConvertOptimizedGoalInfo[] datas = result.Datas;
				foreach (ToolsEventConvertOptimizedGoalInfo toolsEventConvertOptimizedGoalInfo in datas)
				{
					AssetIds = toolsEventConvertOptimizedGoalInfo.AssetIds?.ToList();
					Goals[] goals = toolsEventConvertOptimizedGoalInfo.Goals?.ToArray();
					foreach (Goals goals2 in goals)
					{
						jwComboBoxItems_Promotion.Add(new JwComboBoxItem
						{
							Content = goals2.OptimizationName,
							Value = goals2.OptimizationName,
							Key = goals2.ExternalAction
						});
						if (goals2.DeepGoals == null)
						{
							continue;
						}
						DeepGoals[] deepGoals = goals2.DeepGoals?.ToArray();
						foreach (DeepGoals deepGoals2 in deepGoals)
						{
							if (jwComboBoxItems_DeepList.TryGetValue(goals2.ExternalAction, out var value2))
							{
								value2.Add(new JwComboBoxItem
								{
									Content = deepGoals2.OptimizationName,
									Value = deepGoals2.OptimizationName,
									Key = deepGoals2.DeepExternalAction
								});
							}
							else
							{
								jwComboBoxItems_DeepList.Add(goals2.ExternalAction, new List<JwComboBoxItem>
								{
									new JwComboBoxItem
									{
										Content = deepGoals2.OptimizationName,
										Value = deepGoals2.OptimizationName,
										Key = deepGoals2.DeepExternalAction
									}
								});
							}
						}
					}
				}
			}
			JwComboBox_Convert.ItemsSource = jwComboBoxItems_Promotion;
		}

		/// <summary>
		/// Validates the form and builds the result list. Names come first, grouped by group id.
		/// One template PlanEdit is then filled through one of two branches, group type 0 or any
		/// other, each pulling targeting, delivery mode, budget, dates, schedule, bids and deep bid
		/// from its sub-modules. The first failure returns Result.Fail with its message and builds
		/// nothing. Finally each group gets one SelectedIndex holding a copy of the template for
		/// each of its names.
		/// </summary>
		public Models.Result<List<SelectedIndex<PlanEdit>>> GetValue()
		{
			List<SelectedIndex<PlanEdit>> list = new List<SelectedIndex<PlanEdit>>();
			long num = TextBox_Number.Value;
			// Maps group id to the plan names for that group. A group listed twice shares one
			// list, so its repeated names fail the duplicate check.
			Dictionary<long, List<string>> dictionary = new Dictionary<long, List<string>>();
			string text;
			if (MyConvert.ToInt(JwGroupBox_NameType.GetSelectedKey(), 0) == 1)
			{
				// Dynamic naming: one template gives n names for each selected group, where n is
				// TextBox_Number.Value.
				string docId = AddNameDynamic_PlanName.GetText();
				if (string.IsNullOrEmpty(docId))
				{
					AddNameDynamic_PlanName.Focus();
					return Result.Fail("计划名称不能为空");
				}
				// {小魚兒} becomes the LinkType description, {日期} the date as yyMMdd and {时间} the
				// time as HHmmss, all taken once before the loop.
				string text2 = docId.Replace("{小魚兒}", LinkType.ToDesc()).Replace("{日期}", DateTime.Now.ToString("yyMMdd")).Replace("{时间}", DateTime.Now.ToString("HHmmss"));
				// This check comes after the template check, so an empty template is reported
				// first.
				if (JwSelectBox_Group.ItemsSource.Count == 0)
				{
					return Result.Fail("请选择投放计划");
				}
				foreach (KeyValueItem item in JwSelectBox_Group.ItemsSource)
				{
					long num2 = Convert.ToInt64(item.Key);
					if (!dictionary.ContainsKey(num2))
					{
						dictionary[num2] = new List<string>();
					}
					// Example: with n = 2 and a template ending in -{序号}, each group gets names
					// ending -1 and -2, so two groups give four plans.
					for (int i = 0; i < num; i++)
					{
						text = text2.Replace("{序号}", (i + 1).ToString());
						text = StringHelper.ReplaceSpecialChar(text);
						// The limit counts bytes in Encoding.Default, not characters, so names
						// with multi-byte characters reach 50 sooner.
						if (Encoding.Default.GetByteCount(text) > 50)
						{
							return Result.Fail("计划名称过长（50字符以内）" + text);
						}
						if (dictionary[num2].Contains(text))
						{
							return Result.Fail("计划名称重复" + text);
						}
						dictionary[num2].Add(text);
					}
				}
			}
			else
			{
				// Custom naming: names come per group key from the custom editor, and n is not
				// used.
				foreach (KeyValuePair<object, List<string>> item2 in AddNameCustom_PlanName.GetText())
				{
					long num3 = Convert.ToInt64(item2.Key);
					if (!dictionary.ContainsKey(num3))
					{
						dictionary[num3] = new List<string>();
					}
					foreach (string item3 in item2.Value)
					{
						if (string.IsNullOrEmpty(item3))
						{
							return Result.Fail("计划名称不能为空");
						}
						if (dictionary[num3].Contains(item3))
						{
							return Result.Fail("计划名称重复" + item3);
						}
						text = StringHelper.ReplaceSpecialChar(item3);
						if (Encoding.Default.GetByteCount(text) > 50)
						{
							return Result.Fail("计划名称过长（50字符以内）" + text);
						}
						dictionary[num3].Add(text);
					}
				}
			}
			// One template is shared by all plans; the per-plan copies are made at the end.
			PlanEdit planEdit = new PlanEdit();
			if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
			{
				// For app types: download type, link and package are set, with empty text stored
				// as null. 快应用 also takes the skip-app link as OpenUrl, and type 1 records whether
				// the system shop comes first.
				if (JwGroupBox_Type.GetSelectedKey<int>() == 0 || JwGroupBox_Type.GetSelectedKey<int>() == 1)
				{
					planEdit.DownloadType = (EDownloadType)JwGroupBox_DownloadType.GetSelectedKey<int>();
					planEdit.DownloadUrl = ((string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text) ? null : JwTextBox_AppDownloadLink.Text));
					planEdit.Package = ((string.IsNullOrEmpty(JwTextBox_AppPackageName.Text) ? null : JwTextBox_AppPackageName.Text));
					if (planEdit.DownloadType == EDownloadType.快应用)
					{
						planEdit.OpenUrl = JwTextBox_SkipAppLink.Text;
					}
					planEdit.AppType = (QuaveNor.EGroupAppDownloadType)((JwGroupBox_Type.GetSelectedKey<int>() == 0) ? EGroupAppDownloadType.应用商店 : EGroupAppDownloadType.小游戏);
					if (JwGroupBox_Type.GetSelectedKey<int>() == 1)
					{
						planEdit.DownloadMode = ((JwCheckBox_FirstOnSystemShop.IsChecked == true) ? EDownloadMode.回落本地地址 : EDownloadMode.跳转各渠道商店下载);
					}
				}
				// For type 2 the goal keys come from the combos. YXLL 0 sends them only with
				// interconnection 1. Other YXLL values always send ExternalAction, and add the
				// asset ids and the deep goal for YXLL 1 with interconnection 1. A deep goal is
				// sent only when it is chosen and its box is visible.
				if (JwGroupBox_Type.GetSelectedKey<int>() == 2)
				{
					if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
					{
						if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
						{
							planEdit.AssetIds = AssetIds;
							planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
							if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
							{
								planEdit.DeepExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_DeepConvert.GetSelectedKey<string>());
							}
						}
					}
					else
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
						if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1 && JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
						{
							planEdit.AssetIds = AssetIds;
							planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
							if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
							{
								planEdit.DeepExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_DeepConvert.GetSelectedKey<string>());
							}
						}
					}
					planEdit.OpenUrl = ((string.IsNullOrEmpty(JwTextBox_OpenUrlText.Text) ? null : JwTextBox_OpenUrlText.Text));
				}
				else
				{
					// App types with YXLL 0 also require a link and a package name, and send the
					// fetched asset ids with the CONVERT track-url type. Other YXLL values map the
					// displayed goal text to its fixed key, and leave ExternalAction unset when
					// the text matches none of them.
					planEdit.Package = JwTextBox_AppPackageName.Text;
					planEdit.DownloadType = (EDownloadType)JwGroupBox_DownloadType.GetSelectedKey<int>();
					if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
					{
						if (string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text.Trim()))
						{
							return Result.Fail("下载链接不能为空");
						}
						if (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text))
						{
							return Result.Fail("应用包名不能为空");
						}
						planEdit.AssetIds = AssetIds;
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
						if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
						{
							planEdit.DeepExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_DeepConvert.GetSelectedKey<string>());
						}
						planEdit.TrackUrlGroupType = "CONVERT";
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-安卓应用下载-普通")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("AD_CONVERT_TYPE_DOWNLOAD_APP_ANDROID");
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-外部渠道-普通")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("AD_CONVERT_TYPE_DOWNLOAD_URL");
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-三方转化-建议安装-次留")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("DEEPLINK_THIRD_CONVERT_OUTSIDE_INSTALL_30D");
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-三方转化-关键行为-激活")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("AD_CONVERT_TYPE_EVENT_V3");
					}
					planEdit.DownloadUrl = JwTextBox_AppDownloadLink.Text;
					planEdit.Package = JwTextBox_AppPackageName.Text;
					if (JwGroupBox_DownloadType.GetSelectedKey<int>() == 0 && JwGroupBox_Type.GetSelectedKey<int>() == 1)
					{
						planEdit.DownloadMode = ((JwCheckBox_FirstOnSystemShop.IsChecked == true) ? EDownloadMode.回落本地地址 : EDownloadMode.跳转各渠道商店下载);
					}
					planEdit.OpenUrl = ((string.IsNullOrEmpty(JwTextBox_SkipAppLink.Text) ? null : JwTextBox_SkipAppLink.Text.Trim()));
				}
				// Overwrites the AppType set above with the field, which is null for type 2.
				planEdit.AppType = (QuaveNor.EGroupAppDownloadType?)AppType;
				planEdit.DeliveryRange = (QuaveNor.ELaunchRange)mLaunchType;
				int selectedKey = JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>();
				// Position 0: 精选联盟 inventory with UNIVERSAL smart inventory and optional search.
				// Position 1: media inventory from the selected media keys; feed-search settings
				// apply when that box is visible, otherwise union-video settings with range 视频画面,
				// where 打散原生流量 narrows the inventory to 传统媒体 alone. Position 2: 互动体验页 range and
				// catalog with SMART inventory.
				if (JwGroupBox_Position.GetSelectedKey<int>() == 0)
				{
					planEdit.InventoryCatalog = EInventoryCatalog.精选联盟;
					planEdit.SmartInventory = ESmartInventory.UNIVERSAL;
					planEdit.FeedDeliverySearch = ((selectedKey == 0) ? EFeedDeliverySearch.DISABLE : EFeedDeliverySearch.HAS_OPEN);
					if (planEdit.FeedDeliverySearch == EFeedDeliverySearch.HAS_OPEN)
					{
						planEdit.SearchWord = SearchWord;
					}
				}
				else if (JwGroupBox_Position.GetSelectedKey<int>() == 1)
				{
					planEdit.InventoryCatalog = EInventoryCatalog.媒体;
					planEdit.InventoryType = (from a in JwGroupBox_Media.GetSelectedKeys<int>()
						select (QuaveNor.EInventoryType)a).ToList();
					if (JwGroupBox_FeedDeliverySearch.Visibility == Visibility.Visible)
					{
						planEdit.FeedDeliverySearch = ((selectedKey == 0) ? EFeedDeliverySearch.DISABLE : EFeedDeliverySearch.HAS_OPEN);
						if (planEdit.FeedDeliverySearch == EFeedDeliverySearch.HAS_OPEN)
						{
							planEdit.SearchWord = SearchWord;
						}
					}
					else
					{
						planEdit.UnionVideoType = (QuaveNor.EFlowVideoIdeaType)JwGroupBox_UnionVideoType.GetSelectedKey<int>();
						planEdit.DeliveryRange = (QuaveNor.ELaunchRange)ELaunchRange.视频画面;
						if (planEdit.UnionVideoType == (QuaveNor.EFlowVideoIdeaType)EFlowVideoIdeaType.打散原生流量)
						{
							planEdit.InventoryType = new EInventoryType[1] { EInventoryType.传统媒体 }.Select(x => (QuaveNor.EInventoryType)x).ToList();
						}
					}
				}
				else if (JwGroupBox_Position.GetSelectedKey<int>() == 2)
				{
					planEdit.DeliveryRange = (QuaveNor.ELaunchRange)ELaunchRange.互动体验页;
					planEdit.InventoryCatalog = EInventoryCatalog.试玩互动体验页;
					planEdit.SmartInventory = ESmartInventory.SMART;
					planEdit.FeedDeliverySearch = ((selectedKey == 0) ? EFeedDeliverySearch.DISABLE : EFeedDeliverySearch.HAS_OPEN);
					if (planEdit.FeedDeliverySearch == EFeedDeliverySearch.HAS_OPEN)
					{
						planEdit.SearchWord = SearchWord;
					}
				}
				// A non-zero State is a failure, and its first message is returned. With an
				// audience package id only the id is sent; otherwise each targeting field is
				// copied.
				Models.Result<AudienceItem> value = TargetControl.GetValue();
				if (value.State != 0)
				{
					return Result.Fail(value.Fails[0]);
				}
				if (!value.Data.AudiencePackageId.HasValue)
				{
					planEdit.District = value.Data.District;
					planEdit.City = value.Data.City;
					planEdit.RegionVersion = value.Data.RegionVersion;
					planEdit.LocationType = value.Data.LocationType;
					planEdit.Gender = value.Data.Gender;
					planEdit.Age = value.Data.Age.ToList();
					planEdit.RetargetingTagsInclude = value.Data.RetargetingTagsInclude;
					planEdit.RetargetingTagsExclude = value.Data.RetargetingTagsExclude;
					planEdit.ActionScene = value.Data.Actions.ActionScene;
					planEdit.ActionDays = value.Data.Actions.ActionDays;
					planEdit.ActionCategories = value.Data.Actions.ActionCategories;
					planEdit.ActionWords = value.Data.Actions.ActionWords;
					planEdit.InterestCategories = value.Data.InterestCategories;
					planEdit.InterestWords = value.Data.InterestWords;
					planEdit.InterestActionMode = value.Data.InterestActionMode;
					planEdit.AwemeFanBehaviors = value.Data.AwemeFanBehaviors;
					planEdit.AwemeFanCategories = value.Data.AwemeFanCategories;
					planEdit.AwemeFanAccounts = value.Data.AwemeFanAccounts;
					planEdit.SuperiorPopularityType = value.Data.SuperiorPopularityType;
					planEdit.FlowPackage = value.Data.FlowPackage;
					planEdit.ExcludeFlowPackage = value.Data.ExcludeFlowPackage;
					// With neither include nor exclude flow packages, the superior popularity type
					// is forced to 不开启.
					if ((planEdit.FlowPackage == null || planEdit.FlowPackage.Count == 0) && (planEdit.ExcludeFlowPackage == null || planEdit.ExcludeFlowPackage.Count == 0))
					{
						planEdit.SuperiorPopularityType = (QuaveNor.EMediaAudience)EMediaAudience.不开启;
					}
					planEdit.Platform = value.Data.Platform;
					// Unset OS versions default to 不限.
					planEdit.IosOsv = (value.Data.IosOsv.HasValue ? value.Data.IosOsv : (QuaveNor.EIosVersion?)EIosVersion.不限);
					planEdit.AndroidOsv = (value.Data.AndroidOsv.HasValue ? value.Data.AndroidOsv : EAndroidVersion.不限);
					planEdit.DeviceType = value.Data.DeviceType;
					planEdit.HideIfExists = value.Data.HideIfExists;
					planEdit.HideIfConverted = value.Data.HideIfConverted;
					planEdit.Carrier = value.Data.Carrier;
					planEdit.Career = value.Data.Career;
					planEdit.DeviceBrand = value.Data.DeviceBrand;
					planEdit.LaunchPrice = value.Data.LaunchPrice;
					planEdit.AutoExtendEnabled = value.Data.AutoExtendEnabled;
					planEdit.AutoExtendTargets = value.Data.AutoExtendTargets;
					planEdit.Ac = value.Data.Ac;
				}
				else
				{
					planEdit.AudiencePackageId = value.Data.AudiencePackageId;
				}
				// Launch scenario 0 takes flow control from the delivery-mode module. Scenario 1
				// uses 快速型_优先获取更多流量 and sets AdjustCpa to "1" below.
				planEdit.SmartBidType = ((JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 0) ? EAutoBidType.自动探索 : EAutoBidType.自动稳投);
				if (JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 0)
				{
					Models.Result<EGroupPutInSpeedType> value2 = ModuleDeliveryMode.GetValue();
					if (value2.State != 0)
					{
						return Result.Fail(value2.Fails[0]);
					}
					planEdit.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)value2.Data;
				}
				else
				{
					planEdit.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)EGroupPutInSpeedType.快速型_优先获取更多流量;
				}
				Models.Result<ModelBudgetType> value3 = ModuleBudget.GetValue();
				if (value3.State != 0)
				{
					return Result.Fail(value3.Fails[0]);
				}
				planEdit.BudgetMode = value3.Data.BudgetType;
				planEdit.Budget = value3.Data.Budget;
				Models.Result<ModelDeliveryDate> value4 = ModuleDeliveryDate.GetValue();
				if (value4.State != 0)
				{
					return Result.Fail(value4.Fails[0]);
				}
				planEdit.StartTime = value4.Data.StartDate;
				planEdit.EndTime = value4.Data.EndDate;
				planEdit.ScheduleType = (QuaveNor.EGroupPutInTimeType)value4.Data.scheduletype;
				Models.Result<ModuleScheduleValue> value5 = ModuleScheduleSelect.GetValue();
				if (value5.State != 0)
				{
					return Result.Fail(value5.Fails[0]);
				}
				// A null schedule value or schedule list leaves ScheduleTime null.
				planEdit.ScheduleTime = value5.Data?.Schedule?.ToArray();
				if (JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 1)
				{
					planEdit.AdjustCpa = "1";
				}
				// The typed bid is parsed once and then routed by _PayMode.
				if (!double.TryParse(JwTextBox_ConvBid.Text, out var result))
				{
					return Result.Fail(JwGroupBox_Bid.TitleText + "必须为数字格式");
				}
				double result2 = 0.0;
				// With _PayMode 3 the value stays in CpaBid and Bid stays 0; with 0 or 1 it moves
				// to Bid and CpaBid becomes 0. Example: _PayMode 1 with 5 gives Bid 5, CpaBid 0
				// and Pricing 电商线索优化, while any value below 4 fails. With _PayMode 3 and AdjustCpa
				// "0" no branch matches, so no range is checked and the value stays in CpaBid.
				if (_PayMode == 3 && planEdit.AdjustCpa != "0")
				{
					if (result < 0.1 || result > 10000.0)
					{
						return Result.Fail("激活出价必须在 0.1 - 10000.0 元之间");
					}
				}
				else if (_PayMode == 0)
				{
					if (result < 0.2 || result > 100.0)
					{
						return Result.Fail("下载出价必须在 0.2 - 100.0 元之间");
					}
					result2 = result;
					result = 0.0;
				}
				else if (_PayMode == 1)
				{
					if (result < 4.0 || result > 100.0)
					{
						return Result.Fail("点击出价必须在 4.0 - 100.0 元之间");
					}
					result2 = result;
					result = 0.0;
				}
				planEdit.Bid = result2;
				planEdit.CpaBid = result;
				// Pricing follows _PayMode: 0 gives APP下载优化, 1 gives 电商线索优化, and anything else
				// gives 应用商店优化.
				planEdit.Pricing = (QuaveNor.EGroupBidType)(((_PayMode == 0) ? EPlanBidType.APP下载优化 : ((_PayMode == 1) ? EPlanBidType.电商线索优化 : EPlanBidType.应用商店优化)));
				// SetType must run before GetValue so the deep-bid module answers with type 1
				// applied for the stable-plan scenario.
				if (planEdit.AdjustCpa == "1")
				{
					ModuleDeepBidType.SetType(1);
				}
				Models.Result<ModelDeepBid> value6 = ModuleDeepBidType.GetValue();
				if (value6.State != 0)
				{
					return Result.Fail(value6.Fails[0]);
				}
				planEdit.DeepBidType = value6.Data.DeepBidType;
				planEdit.DeepCpabid = value6.Data.DeepCpaBid;
				// Each track-url box becomes a one-item list, or null when it is empty.
				planEdit.TrackUrl = (string.IsNullOrEmpty(JwTextBox_TrackUrl.Text) ? null : new List<string> { JwTextBox_TrackUrl.Text });
				planEdit.ActionTrackUrl = (string.IsNullOrEmpty(JwTextBox_ActionTrackUrl.Text) ? null : new List<string> { JwTextBox_ActionTrackUrl.Text });
				planEdit.VideoPlayTrackUrl = (string.IsNullOrEmpty(JwTextBox_VideoPlayTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayTrackUrl.Text });
				planEdit.VideoPlayDoneTrackUrl = (string.IsNullOrEmpty(JwTextBox_VideoPlayDoneTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayDoneTrackUrl.Text });
				planEdit.VideoPlayEffectiveTrackUrl = (string.IsNullOrEmpty(JwTextBox_VideoPlayEffectiveTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayEffectiveTrackUrl.Text });
			}
			else
			{
				// Non-0 group types use the fixed range 通投智选 and media inventory of two fixed
				// types. App, goal and targeting handling mirror the group-type-0 branch, but
				// fewer targeting fields are copied and there is no position handling.
				planEdit.DeliveryRange = (QuaveNor.ELaunchRange)ELaunchRange.通投智选;
				planEdit.InventoryCatalog = EInventoryCatalog.媒体;
				planEdit.InventoryType = new EInventoryType[2]
				{
					EInventoryType.是视频动态封面广告,
					EInventoryType.是图文
				}.Select(x => (QuaveNor.EInventoryType)x).ToList();
				if (JwGroupBox_Type.GetSelectedKey<int>() == 0 || JwGroupBox_Type.GetSelectedKey<int>() == 1)
				{
					planEdit.DownloadType = (EDownloadType)JwGroupBox_DownloadType.GetSelectedKey<int>();
					planEdit.DownloadUrl = ((string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text) ? null : JwTextBox_AppDownloadLink.Text));
					planEdit.Package = ((string.IsNullOrEmpty(JwTextBox_AppPackageName.Text) ? null : JwTextBox_AppPackageName.Text));
					if (planEdit.DownloadType == EDownloadType.快应用)
					{
						planEdit.OpenUrl = JwTextBox_SkipAppLink.Text;
					}
					else
					{
						// Unlike the group-type-0 branch, downloads other than 快应用 here always
						// jump to the channel stores.
						planEdit.DownloadMode = EDownloadMode.跳转各渠道商店下载;
					}
					planEdit.AppType = (QuaveNor.EGroupAppDownloadType)((JwGroupBox_Type.GetSelectedKey<int>() == 0) ? EGroupAppDownloadType.应用商店 : EGroupAppDownloadType.小游戏);
				}
				if (JwGroupBox_Type.GetSelectedKey<int>() == 2)
				{
					if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
					{
						if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
						{
							planEdit.AssetIds = AssetIds;
							planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
							if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
							{
								planEdit.DeepExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_DeepConvert.GetSelectedKey<string>());
							}
						}
					}
					else
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
						if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1 && JwGroupBox_YXLL.GetSelectedKey<int>() == 1)
						{
							planEdit.AssetIds = AssetIds;
							planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
							if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
							{
								planEdit.DeepExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_DeepConvert.GetSelectedKey<string>());
							}
						}
					}
					planEdit.OpenUrl = ((string.IsNullOrEmpty(JwTextBox_OpenUrlText.Text) ? null : JwTextBox_OpenUrlText.Text));
				}
				else
				{
					planEdit.Package = JwTextBox_AppPackageName.Text;
					planEdit.DownloadType = (EDownloadType)JwGroupBox_DownloadType.GetSelectedKey<int>();
					if (JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
					{
						if (string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text.Trim()))
						{
							return Result.Fail("下载链接不能为空");
						}
						if (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text))
						{
							return Result.Fail("应用包名不能为空");
						}
						planEdit.AssetIds = AssetIds;
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_Convert.GetSelectedKey<string>());
						if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
						{
							planEdit.DeepExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>(JwComboBox_DeepConvert.GetSelectedKey<string>());
						}
						planEdit.TrackUrlGroupType = "CONVERT";
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-安卓应用下载-普通")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("AD_CONVERT_TYPE_DOWNLOAD_APP_ANDROID");
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-外部渠道-普通")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("AD_CONVERT_TYPE_DOWNLOAD_URL");
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-三方转化-建议安装-次留")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("DEEPLINK_THIRD_CONVERT_OUTSIDE_INSTALL_30D");
					}
					else if (JwComboBox_Convert.GetSelectedValue() == "应用-下载-三方转化-关键行为-激活")
					{
						planEdit.ExternalAction = QuaveNor.Common.EnumHelper.Parse<EConvType>("AD_CONVERT_TYPE_EVENT_V3");
					}
					planEdit.DownloadUrl = JwTextBox_AppDownloadLink.Text;
					planEdit.Package = JwTextBox_AppPackageName.Text;
					if (JwGroupBox_DownloadType.GetSelectedKey<int>() == 0 && JwGroupBox_Type.GetSelectedKey<int>() == 1)
					{
						planEdit.DownloadMode = ((JwCheckBox_FirstOnSystemShop.IsChecked == true) ? EDownloadMode.回落本地地址 : EDownloadMode.跳转各渠道商店下载);
					}
					planEdit.OpenUrl = ((string.IsNullOrEmpty(JwTextBox_SkipAppLink.Text) ? null : JwTextBox_SkipAppLink.Text.Trim()));
				}
				planEdit.AppType = (QuaveNor.EGroupAppDownloadType?)AppType;
				// Intelligent flow is sent only when its panel is visible, and is forced OFF for
				// the DEEPLINK_THIRD_CONVERT_OUTSIDE_INSTALL_30D goal.
				if (StackPanel_IntelligentFlowSwitch.Visibility == Visibility.Visible)
				{
					if (planEdit.ExternalAction?.ToString() == "DEEPLINK_THIRD_CONVERT_OUTSIDE_INSTALL_30D")
					{
						planEdit.IntelligentFlowSwitch = EIntelligentFlowSwitch.OFF;
					}
					else
					{
						planEdit.IntelligentFlowSwitch = ((JwGroupBox_IntelligentFlowSwitch.GetSelectedKey<int>() == 0) ? EIntelligentFlowSwitch.OFF : EIntelligentFlowSwitch.ON);
					}
				}
				Models.Result<AudienceItem> value7 = TargetControl.GetValue();
				if (value7.State != 0)
				{
					return Result.Fail(value7.Fails[0]);
				}
				if (!value7.Data.AudiencePackageId.HasValue)
				{
					planEdit.District = value7.Data.District;
					planEdit.RegionVersion = value7.Data.RegionVersion;
					planEdit.City = value7.Data.City;
					planEdit.LocationType = value7.Data.LocationType;
					planEdit.Gender = value7.Data.Gender;
					planEdit.Age = value7.Data.Age.ToList();
					planEdit.RetargetingTagsInclude = value7.Data.RetargetingTagsInclude;
					planEdit.RetargetingTagsExclude = value7.Data.RetargetingTagsExclude;
					planEdit.ActionScene = value7.Data.Actions.ActionScene;
					planEdit.ActionDays = value7.Data.Actions.ActionDays;
					planEdit.ActionCategories = value7.Data.Actions.ActionCategories;
					planEdit.ActionWords = value7.Data.Actions.ActionWords;
					planEdit.InterestCategories = value7.Data.InterestCategories;
					planEdit.InterestWords = value7.Data.InterestWords;
					planEdit.InterestActionMode = value7.Data.InterestActionMode;
					planEdit.AwemeFanBehaviors = value7.Data.AwemeFanBehaviors;
					planEdit.AwemeFanCategories = value7.Data.AwemeFanCategories;
					planEdit.AwemeFanAccounts = value7.Data.AwemeFanAccounts;
					planEdit.Platform = value7.Data.Platform;
					planEdit.IosOsv = (value7.Data.IosOsv.HasValue ? value7.Data.IosOsv : (QuaveNor.EIosVersion?)EIosVersion.不限);
					planEdit.AndroidOsv = (value7.Data.AndroidOsv.HasValue ? value7.Data.AndroidOsv : EAndroidVersion.不限);
					planEdit.HideIfExists = value7.Data.HideIfExists;
					planEdit.HideIfConverted = value7.Data.HideIfConverted;
					planEdit.Carrier = value7.Data.Carrier;
					planEdit.AutoExtendEnabled = value7.Data.AutoExtendEnabled;
					planEdit.AutoExtendTargets = value7.Data.AutoExtendTargets;
					planEdit.Ac = value7.Data.Ac;
				}
				else
				{
					planEdit.AudiencePackageId = value7.Data.AudiencePackageId;
				}
				planEdit.SmartBidType = ((JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 0) ? EAutoBidType.自动探索 : EAutoBidType.自动稳投);
				if (JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 0)
				{
					Models.Result<EGroupPutInSpeedType> value8 = ModuleDeliveryMode.GetValue();
					if (value8.State != 0)
					{
						return Result.Fail(value8.Fails[0]);
					}
					planEdit.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)value8.Data;
				}
				else
				{
					planEdit.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)EGroupPutInSpeedType.快速型_优先获取更多流量;
				}
				Models.Result<ModelBudgetType> value9 = ModuleBudget.GetValue();
				if (value9.State != 0)
				{
					return Result.Fail(value9.Fails[0]);
				}
				planEdit.BudgetMode = value9.Data.BudgetType;
				planEdit.Budget = value9.Data.Budget;
				Models.Result<ModelDeliveryDate> value10 = ModuleDeliveryDate.GetValue();
				if (value10.State != 0)
				{
					return Result.Fail(value10.Fails[0]);
				}
				planEdit.StartTime = value10.Data.StartDate;
				planEdit.EndTime = value10.Data.EndDate;
				planEdit.ScheduleType = (QuaveNor.EGroupPutInTimeType)value10.Data.scheduletype;
				Models.Result<ModuleScheduleValue> value11 = ModuleScheduleSelect.GetValue();
				if (value11.State != 0)
				{
					return Result.Fail(value11.Fails[0]);
				}
				planEdit.ScheduleTime = value11.Data?.Schedule?.ToArray();
				if (JwGroupBox_LaunchScenario.GetSelectedKey<int>() == 1)
				{
					planEdit.AdjustCpa = "1";
				}
				// Pay-mode key 4 uses two bids: the first (0.1–999) goes into Bid and the second
				// (0.1–10000) into CpaBid, priced as APP联盟优化.
				if (JwGroupBox_PayMode.GetSelectedKey<int>() == 4)
				{
					if (!double.TryParse(JwTextBox_FirstBid.Text, out var result))
					{
						return Result.Fail(JwGroupBox_FirstBid.TitleText + "必须为数字格式");
					}
					if (!double.TryParse(JwTextBox_SecondBid.Text, out var result2))
					{
						return Result.Fail(JwGroupBox_SecondBid.TitleText + "必须为数字格式");
					}
					if (result < 0.1 || result > 999.0)
					{
						return Result.Fail("点击出价必须在0.1-999元之间");
					}
					if (result2 < 0.1 || result2 > 10000.0)
					{
						return Result.Fail("二阶段预期落地页出价必须在0.1-10000元之间");
					}
					planEdit.Bid = result;
					planEdit.CpaBid = result2;
					planEdit.Pricing = (QuaveNor.EGroupBidType)(EPlanBidType.APP联盟优化);
				}
				else
				{
					if (!double.TryParse(JwTextBox_ConvBid.Text, out var result3))
					{
						return Result.Fail(JwGroupBox_Bid.TitleText + "必须为数字格式");
					}
					int selectedKey2 = JwGroupBox_PayMode.GetSelectedKey<int>();
					double result4 = 0.0;
					// Same _PayMode routing as the group-type-0 branch, except that _PayMode 3 is
					// range-checked without the AdjustCpa test.
					if (_PayMode == 3)
					{
						if (result3 < 0.1 || result3 > 10000.0)
						{
							return Result.Fail("激活出价必须在 0.1 - 10000.0 元之间");
						}
					}
					else if (_PayMode == 0)
					{
						if (result3 < 0.2 || result3 > 100.0)
						{
							return Result.Fail("下载出价必须在 0.2 - 100.0 元之间");
						}
						result4 = result3;
						result3 = 0.0;
					}
					else if (_PayMode == 1)
					{
						if (result3 < 4.0 || result3 > 100.0)
						{
							return Result.Fail("点击出价必须在 4.0 - 100.0 元之间");
						}
						result4 = result3;
						result3 = 0.0;
					}
					planEdit.Bid = result4;
					planEdit.CpaBid = result3;
					planEdit.Pricing = (QuaveNor.EGroupBidType)(((_PayMode == 0) ? EPlanBidType.APP下载优化 : ((_PayMode == 1) ? EPlanBidType.电商线索优化 : EPlanBidType.应用商店优化)));
					if (selectedKey2 == 4)
					{
						planEdit.Pricing = (QuaveNor.EGroupBidType)(EPlanBidType.联盟转化优化);
					}
					// Pay-mode key 3 prices as 应用商店优化, whatever _PayMode gave.
					if (selectedKey2 == 3)
					{
						planEdit.Pricing = (QuaveNor.EGroupBidType)(EPlanBidType.应用商店优化);
					}
				}
				if (planEdit.AdjustCpa == "1")
				{
					ModuleDeepBidType.SetType(1);
				}
				Models.Result<ModelDeepBid> value12 = ModuleDeepBidType.GetValue();
				if (value12.State != 0)
				{
					return Result.Fail(value12.Fails[0]);
				}
				planEdit.DeepBidType = value12.Data.DeepBidType;
				planEdit.DeepCpabid = value12.Data.DeepCpaBid;
				planEdit.TrackUrl = (string.IsNullOrEmpty(JwTextBox_TrackUrl.Text) ? null : new List<string> { JwTextBox_TrackUrl.Text });
				planEdit.ActionTrackUrl = (string.IsNullOrEmpty(JwTextBox_ActionTrackUrl.Text) ? null : new List<string> { JwTextBox_ActionTrackUrl.Text });
				planEdit.VideoPlayTrackUrl = (string.IsNullOrEmpty(JwTextBox_VideoPlayTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayTrackUrl.Text });
				planEdit.VideoPlayDoneTrackUrl = (string.IsNullOrEmpty(JwTextBox_VideoPlayDoneTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayDoneTrackUrl.Text });
				planEdit.VideoPlayEffectiveTrackUrl = (string.IsNullOrEmpty(JwTextBox_VideoPlayEffectiveTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayEffectiveTrackUrl.Text });
			}
			// AccountId and GroupId are written on the template before the copies for a group are
			// taken, so every copy made for this group carries that group's id. Example: group 11
			// with two names and group 12 with one name give two SelectedIndex entries, holding
			// two plans and one plan.
			foreach (KeyValuePair<long, List<string>> keyValuePair in dictionary)
			{
				planEdit.AccountId = accountId;
				planEdit.GroupId = MyConvert.ToLong(keyValuePair.Key, 0L);
				List<PlanEdit> list2 = new List<PlanEdit>();
				for (int j = 0; j < keyValuePair.Value.Count; j++)
				{
					PlanEdit planEdit2 = planEdit.Copy();
					planEdit2.PlanName = keyValuePair.Value[j];
					list2.Add(planEdit2);
				}
				list.Add(new SelectedIndex<PlanEdit>(6, accountId, list2, 0L));
			}
			return Result.Success(list);
		}

		/// <summary>
		/// Popup result hook: it returns the result GetValue builds, so validation runs whenever
		/// the popup asks for its result.
		/// </summary>
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public void SetValue(List<SelectedIndex<PlanEdit>> data)
		{
		}

		// The form 065 PlanControl's new-plan button calls with the tree's accounts: fills the account list.
		public void SetValue(List<AccItem> datas) => SetAccountItemsSource(datas);

		/// <summary>
		/// Null or empty input returns without touching the combo, leaving the previous accounts in
		/// place. Each account shows as id-name-DSP and carries a KeyValueItem tag that the
		/// selection handler reads. The first account is selected, and accountId is also assigned
		/// directly from its key.
		/// </summary>
		internal void SetAccountItemsSource(List<AccItem> datas)
		{
			if (datas == null || datas.Count <= 0)
			{
				return;
			}
			List<JwComboBoxItem> list = new List<JwComboBoxItem>();
			foreach (AccItem data in datas)
			{
				KeyValueItem keyValueItem = new KeyValueItem
				{
					Key = data.Aid.ToString(),
					Value = data.AName
				};
				JwComboBoxItem item = new JwComboBoxItem
				{
					Key = data.Aid.ToString(),
					Value = data.AName,
					Content = data.Aid + "-" + data.AName + "-DSP",
					Tag = keyValueItem
				};
				list.Add(item);
			}
			JwComboBox_Account.ItemsSource = list;
			if (list.Count > 0)
			{
				JwComboBox_Account.SelectedIndex = 0;
				accountId = MyConvert.ToLong(JwComboBox_Account.GetSelectedKey(), 0L);
			}
		}
	}
}
