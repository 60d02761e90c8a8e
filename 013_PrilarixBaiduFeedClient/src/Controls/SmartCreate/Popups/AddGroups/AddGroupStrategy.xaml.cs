/*
 * Builds and edits one or more unit strategies (StrategyDistri) for one account inside a drawer
 * popup. The constructor stores the account id and the ModelLevel. LoadData then sets up the two
 * child controls, GroupLandingPage and GroupOcpcControl, according to the subject type (Shop, Web,
 * IOS, Android) and the optimization target, and refills them when editing. The submit handler
 * turns each URL line into a StrategyDistri and validates it. It stores the result in the shared
 * PreviewItemData.GroupStrategyData list for accID, raises RefreshEvent, saves it to a JSON blob
 * through AddTemp, and closes the drawer. GetValue runs the same checks over the whole form
 * without storing anything and returns the strategy as JSON through ResultFilter.
 */
using Prilarix.Baidu.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.GroupOcpc;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.SDKV3.Feed.Baidu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using SmartCreateCommon = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using System.Resources;
using Prilarix.Baidu.Client;
using log4net;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using EOptTarget = QuaveNor.Feed.Baidu.EOptTarget;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups
{
	// GroupOcpcPackage is read as the BaiduFeed table instance, as Group/GroupOcpcControl does.
	using static Prilarix.Data.V3.BaiduFeed;
	/// <summary>
	/// AddGroupStrategy.xaml 的交互逻辑
	/// </summary>
	public partial class AddGroupStrategy : SmartCreateControlPopup, IResultFilter<SmartCreateGroupModel>
	{
		/// <summary>
		/// 刷新数据
		/// </summary>
		public event Action RefreshEvent;

		/// <summary>
		/// 浏览器模块数据
		/// </summary>
		private SmartCreatePreviewItemModel data = new SmartCreatePreviewItemModel();

		/// <summary>
		/// 账户ID
		/// </summary>
		private long accID = 0;

		/// <summary>
		/// 选择等级
		/// </summary>
		private ModelLevel model { get; set; }

		/// <summary>
		/// 安卓应用下拉数据
		/// </summary>
		private List<JwComboBoxItem> temp_con = new List<JwComboBoxItem>();

		/// <summary>
		/// 单元出价包字段
		/// </summary>
		private static SqlColumn[] groupOcpcColumns = new SqlColumn[]
		{
			GroupOcpcPackage.AppTransId,
			GroupOcpcPackage.TransFrom,
			GroupOcpcPackage.DeepTransTypes,
			GroupOcpcPackage.AppName,
			GroupOcpcPackage.DownloadUrl,
			GroupOcpcPackage.AppType,
			GroupOcpcPackage.AppTransId,
			GroupOcpcPackage.MonitorUrl,
			GroupOcpcPackage.Mode,
			GroupOcpcPackage.ExposureUrl
		};

		/// <summary>
		/// 弹窗结果
		/// </summary>
		public Result<string> Result
		{
			// Each read builds a new, empty Result<string>. The filled result of the form comes
			// from GetValue, which ResultFilter calls.
			get
			{
				return new Result<string>();
			}
		}

		Result<SmartCreateGroupModel> IResultFilter<SmartCreateGroupModel>.Result
		{
			// The explicit interface property also returns a fresh, empty result on every read.
			get
			{
				return new Result<SmartCreateGroupModel>();
			}
		}

		/// <summary>
		/// accID and model must be assigned before InitialSon, because LoadData reads both.
		/// InitializeComponent must run before it, because LoadData touches named controls. SetUi
		/// runs last, so its visibility settings override any LoadData made for the same controls.
		/// </summary>
		public AddGroupStrategy(long accid, ModelLevel modelLevel)
		{
			accID = accid;
			model = modelLevel;
			InitializeComponent();
			InitialSon();
			SetUi();
		}

		/// <summary>
		/// 初始化操作
		/// </summary>
		private void InitialSon()
		{
			// LoadData sets the switch tooltip itself, because MyJwButtonSwitch_Click only handles
			// clicks made after the subscription below.
			LoadData();
			JwButton_Submit.Click += JwButton_SubmitGroup_Click;
			JwButton_Cancle.Click += JwButton_CancleGroup_Click;
			MyJwButtonSwitch.Click += MyJwButtonSwitch_Click;
		}

		///	<summary>
		///	设置UI界面
		///	</summary>
		public void SetUi()
		{
			// Hides the single-name box and shows the multi-line URL list. The submit handler
			// reads that list line by line and makes one unit per line.
			GroupLandingPage.JwTextBox_Name.Visibility = Visibility.Hidden;
			GroupLandingPage.JwLabelCount_Name.Visibility = Visibility.Hidden;
			GroupLandingPage.JwTextBoxRich_UrlList.Visibility = Visibility.Visible;
			GroupLandingPage.JwButtonImage_EditName.Visibility = Visibility.Visible;
		}

		///	<summary>
		///	设置暂存的名字
		///	</summary>
		public void SetTempName(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
		{
			// 账户层级的话不需要填写
			StackPanel_Center.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// 取消编辑
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_CancleGroup_Click(Object sender, RoutedEventArgs e)
		{
			try
			{
				// Closing the drawer discards the form without touching GroupStrategyData or the
				// saved temp data.
				mJwDrawer.Close();
			}
			catch (Exception ex)
			{
				ECPlatform_App.IsErrorCatch("ReferenceStrategy_JwButton_Close_Click", ex);
			}
		}

		/// <summary>
		/// 验证url是否合法
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		private bool IsContainsUrl(string a)
		{
			return !a.Contains("http") && !a.Contains("https");
		}

		/// <summary>
		/// 显示错误信息
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		private void ShowError(string a)
		{
			// Only shows the label and sets its text. Nothing in this class hides it again, so the
			// last message stays until another one replaces it.
			this.JwLabel_Error.Visibility = Visibility.Visible;
			this.JwLabel_Error.Content = a;
		}

		/// <summary>
		/// 添加单元点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_SubmitGroup_Click(Object sender, RoutedEventArgs e)
		{
			try
			{
				// 验证跳转链接是否合法
				// 如果是店铺的话选择落地方式必须是店铺首页
				if (model.SubjectType == EType.ESubjectType.Shop && !string.IsNullOrWhiteSpace(GroupLandingPage.JwTextBox_MontiorURL.Text.Trim()) && IsContainsUrl(GroupLandingPage.JwTextBox_MontiorURL.Text.Trim()))
				{
					// For Shop only, a non-empty monitor URL must contain "http". An empty monitor
					// URL is allowed.
					ShowError("监测URL格式错误");
					return;
				}

				// One unit is created per non-empty line of the URL list. The placeholders below
				// make the loop run once even when the list is empty.
				var templist = GroupLandingPage.JwTextBoxRich_UrlList.GetLinesText(true);
				int downlink = GroupLandingPage.JwGroupBox_DownLink.GetSelectedKey<int>();
				if (downlink == 1 && templist.Count == 0)
				{
					templist.Add("http://");
				}
				if (templist.Count == 0 && downlink == 0)
				{
					templist.Add("上传链接");
				}

				// Only the first line can use the typed name. From the second line on, a generated
				// name is always used, so a unit name is never repeated within one submit.
				var name = GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim();
				int temp = 0;
				foreach (var item in templist)
				{
					temp++;
					// 如果是多个单元都不填名称的话赋值时间
					if (string.IsNullOrWhiteSpace(name) || temp > 1)
					{
						// Example: three lines, empty name box, submitted at 14:05:09. The lines
						// get "单元名称_" + today's yyyyMMdd + "140509", then the same with "_2", then
						// with "_3". TimeSpan "hh" is the hour of day, 00 to 23.
						name = "单元名称_" + DateTime.Now.Date.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString("hhmmss") + (temp > 1 ? "_" + temp : "");
						// Writing the name back matters, because the duplicate checks for Add and
						// Edit compare against this textbox rather than against the local name.
						GroupLandingPage.JwTextBox_PlanStrategyName.Text = name;
					}

					// The limit counts bytes in Encoding.Default, not characters, so multi-byte
					// characters use up the 100 faster.
					if (Encoding.Default.GetByteCount(name) > 100)
					{
						ShowError("方案名称限制字数为100个字");
						return;
					}

					string appName;
					// IOS checks, in order: download link present, at most 1024 bytes, accepted by
					// StringHelper.IsAppHeader, and an application name of at most 20 bytes. The
					// first check that fails stops the whole submit.
					if (model.SubjectType == EType.ESubjectType.IOS)
					{
						appName = this.JwComboBox_ClickDownloadURL.Text.Trim();
						if (string.IsNullOrEmpty(appName))
						{
							ShowError("下载链接为空");
							return;
						}

						if (Encoding.Default.GetByteCount(appName) > 1024)
						{
							ShowError("下载链接限制字数为1024个字符");
							return;
						}

						if (!StringHelper.IsAppHeader(appName))
						{
							ShowError("下载链接格式有误，请检查以横杠分隔的两位数字后是否有以URL编码且非空内容");
							return;
						}

						if (Encoding.Default.GetByteCount(this.JwComboBox_ClickApplicationName.Text.Trim()) > 20)
						{
							ShowError("应用名称超出20个字符限制：" + this.JwComboBox_ClickApplicationName.Text.Trim());
							return;
						}
					}

					if (model.SubjectType == EType.ESubjectType.Android)
					{
						// The combo's item Tag is the AppinfoType that LoadAndroid stored, so a
						// null Tag means no app is selected.
						var selectAppInfoType = JwComboBox_ConvertAndroid.GetSelectedTag<AppinfoType>();
						if (selectAppInfoType == null)
						{
							ShowError("请选中应用信息");
							return;
						}
					}

					#region 创建对象

					// A new StrategyDistri is created for each URL line. This local hides the
					// field of the same name.
					var data = new SmartCreateCommon.StrategyDistri();
					string aoeType = string.Empty;
					OCPCType d = null;
					// UrlType keeps the downlink key, and LoadData uses it when editing to choose
					// between the URL list and the landing-page combo.
					data.UrlType = downlink;
					ModuleSitePageItem moduleSite = new ModuleSitePageItem();
					data.ClickMonitorURL = GroupLandingPage.JwTextBox_MontiorURL.Text.Trim();

					data.StrategyName = name;
					if (model.SubjectType == EType.ESubjectType.Android)
					{
						// The app name falls back to the text of the IOS name combo only when the
						// selected app has no name. Openurl is "default" when the switch is
						// checked and "bind" otherwise, and LoadData maps it back the same way.
						var selectAppInfoType = JwComboBox_ConvertAndroid.GetSelectedTag<AppinfoType>();
						// 安卓按选择的信息赋值
						data.AppinfoType = new AppinfoType()
						{
							AppName = selectAppInfoType.AppName ?? this.JwComboBox_ClickApplicationName.Text.Trim(),
							DocId = MyConvert.ToLong(selectAppInfoType.DocId),
							ChannelId = MyConvert.ToLong(selectAppInfoType.ChannelId),
							Openurl = MyJwButtonSwitch.IsChecked == true ? "default" : "bind"
						};
					}

					if (model.SubjectType == EType.ESubjectType.IOS)
					{
						data.ApplicationName = this.JwComboBox_ClickApplicationName.Text.Trim();
						data.DownloadUrl = this.JwComboBox_ClickDownloadURL.Text.Trim();

						data.AppinfoType = new AppinfoType()
						{
							AppName = data.ApplicationName,
							AppUrl = data.DownloadUrl,
						};
					}

					// Keys 1, 2 and 3 are handled as CPC, CPM and conversion bidding. Any other
					// key leaves bid at 0 and d at null, and skips the URL checks below.
					int typeSelect = GroupOcpcControl.JwGroupBox_BidType.GetSelectedKey<int>();
					double bid = 0;
					switch (typeSelect)
					{
						case 1:
							bid = MyConvert.ToDouble(this.GroupOcpcControl.JwTextBoxNumberDecimal_CpcBidOpt.Text, 0);
							if (model.SubjectType == EType.ESubjectType.Web)
							{
								if (templist.Contains("上传链接"))
								{
									ShowError("推广URL不能为空！");
									return;
								}
								// In the CPC case the current line (item), not the whole list, is
								// checked and becomes PromoteURL. This applies only to Web
								// subjects.
								if (templist != null && IsContainsUrl(item.Trim()))
								{
									ShowError("URL格式错误！");
									return;
								}
								data.PromoteURL = item.Trim();
							}
							break;

						case 2:
							if (model.SubjectType == EType.ESubjectType.Web)
							{
								// For CPM on Web, an empty or non-http line is rejected before the
								// CPM bid is read.
								if (string.IsNullOrWhiteSpace(item.Trim()))
								{
									ShowError("推广URL不能为空！");
									return;
								}
								if (IsContainsUrl(item.Trim()))
								{
									ShowError("URL格式错误！");
									return;
								}
								data.PromoteURL = item.Trim();
							}
							bid = MyConvert.ToDouble(GroupOcpcControl.JwTextBoxNumberDecimal_CpmBidOpt.Text, 0);
							break;

						case 3:
							// For conversion bidding, the delivery mode, the bid and the OCPCType
							// all come from GroupOcpcControl.
							data.DeliveryModeType = GroupOcpcControl.JwGroupBox_DeliveryMode.GetSelectedKey<int>();
							bid = GroupOcpcControl.GetBidOpt();
							d = GroupOcpcControl.GetOcpcType(out aoeType);
							if (d != null)
							{
								// The bid is cleared in two cases: PayMode 1 with IsSkipStageOne
								// true, or PayMode 2. For example, PayMode 2 with a typed bid of
								// 5.0 stores Bid = 0. PayMode 1 without the skip keeps 5.0.
								if ((d.PayMode == 1 && d.IsSkipStageOne == true) || d.PayMode == 2)
								{
									bid = 0;
								}
							}
							else
							{
								// When GetOcpcType returns null, its out text is the message shown
								// to the user.
								ShowError(aoeType);
								return;
							}
							break;
					}
					// d is non-null inside this block, because case 3 returns when it is null.
					// That allows LpUrl to be set directly.
					if (typeSelect == 3)
					{
						// Downlink key 0 takes the URL from the current line for Web and Shop
						// subjects. IOS and Android subjects skip the URL entirely.
						if (downlink == 0)
						{
							if (model.SubjectType == EType.ESubjectType.Android || model.SubjectType == EType.ESubjectType.IOS)
							{
								this.GroupLandingPage.JwTextBox_Name.Text.Trim();
							}
							else
							{
								if (string.IsNullOrWhiteSpace(item.Trim()))
								{
									ShowError("URL不能为空");
									return;
								}
								if (IsContainsUrl(item.Trim()))
								{
									ShowError("URL格式错误！");
									return;
								}
								d.LpUrl = item.Trim();
								data.PromoteURL = item.Trim();
							}

						}
						else
						{
							// Any other downlink key takes the landing page from the first
							// selected combo item. Its Tag supplies the site name, the online URL
							// (for both PromoteURL and LpUrl) and the ModuleSite itself.
							var name_templates = GroupLandingPage.JwComboBox_BribevikLink.GetSelectedItems();
							var selectItem = name_templates?.FirstOrDefault();
							if (selectItem != null)
							{
								moduleSite = selectItem.Tag as ModuleSitePageItem;
								data.ConvertName = moduleSite.SiteName;
								data.PromoteURL = moduleSite.OnlineUrl;
								d.LpUrl = moduleSite.OnlineUrl;
								data.ModuleSite = moduleSite;
							}
							else
							{
								ShowError("请点击新建落地页");
								return;
							}
						}
					}
					// These fields are set on every path, whatever the bid type.
					data.OcpcType = d;
					data.IsAddTick = false;
					data.AccID = accID;
					data.eSubjectType = model.SubjectType;
					data.OptType = model.OptType;
					data.Bid = bid;
					// For any bid type other than CPC or CPM, the first selected conversion name
					// from GroupOcpcControl replaces the SiteName assigned from the landing page
					// above.
					if (typeSelect != 1 && typeSelect != 2)
					{
						data.ConvertName = GroupOcpcControl.JwComboBox_ConvertName.GetSelectedValues()[0];
					}
					// Shop units that have both an OCPCType and a landing page also copy in the
					// monitor URL and the site id as AppTransId, and set TransFrom to 2.
					if (model.SubjectType == EType.ESubjectType.Shop && d != null && data.ModuleSite != null)
					{
						d.MonitorURL = data.ClickMonitorURL;
						data.OcpcType.AppTransId = data.ModuleSite.SiteId;
						data.OcpcType.TransFrom = 2;
					}

					#endregion 创建对象

					// 内存数据
					SmartCreateCommon.PreviewItemData.GroupStrategyData.TryGetValue(accID, out var v1);

					// 成功后执行添加事件
					// 初始层级的添加
					if (model.Operation == EOperation.Add)
					{
						data.IsAddTick = false;
						if (v1 == null)
						{
							SmartCreateCommon.PreviewItemData.GroupStrategyData.Add(accID, new List<SmartCreateCommon.StrategyDistri>() { data });
						}
						else if (v1.Count > 0)
						{
							// Rejects the whole submit if a unit with the name now in the textbox
							// already exists for this account.
							var old = v1.Where(x => x.StrategyName == GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim())?.ToList();
							if (old != null && old.Count > 0)
							{
								ShowError($"添加的{GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim()}已经存在，请修改单元名称");
								return;
							}
							else
							{
								v1.Add(data);
							}
						}
						else
						{
							v1.Add(data);
						}
					}
					// 编辑操作
					else if (model.Operation == EOperation.Edit)
					{
						// Collects existing units named like the textbox, then picks one of three
						// outcomes. If the name is unchanged, the original is replaced. If it was
						// renamed to a name another unit uses, the submit is rejected. If it was
						// renamed to an unused name, the original is removed.
						var old = v1.Where(x => x.StrategyName == GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim())?.ToList();
						bool isChange = false;
						if (old.Count > 0)
						{
							// 当单元名称重复的时候需要把之前的覆盖掉
							if (GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim() == model.GroupModel.strategy.StrategyName)
							{
								// The name is unchanged, so the stored original is removed and the
								// preview is told about the update, passing the old name.
								v1.Remove(model.GroupModel.strategy);
								isChange = true;
								// 刷新单元的单元名称不是添加进去执行一下单元修改操作，让预计数据层级里面的单元更新
								PreviewItemData.StrategyRefresh(data, model.GroupModel.strategy.StrategyName);
								PreviewItemData.ItemChanged("", EDistributionLevel.StrategyType, null, null, model);
							}
							else
							{
								// The new name belongs to another unit, so nothing is changed.
								ShowError($"添加的{GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim()}已经存在，请修改单元名称");
								return;
							}
						}
						if (old.Count == 0)
						{
							// The new name is unused, so the original entry is removed before the
							// new data is added.
							v1.Remove(model.GroupModel.strategy);
							isChange = true;
						}

						// 方案导入的需要被标记原本
						if (model.GroupModel.Edit == true)
						{
							// IsAddTick marks units that came from an imported plan, so they stay
							// marked after the edit.
							data.IsAddTick = true;
						}
						// The edited unit goes to the end of the account's list rather than back
						// to its old position.
						v1.Add(data);
						if (isChange)
						{
							// Both the unchanged-name path and the unused-name path set isChange.
							// For an unchanged name this runs the refresh a second time, now with
							// the new data already in the list.
							PreviewItemData.StrategyRefresh(data, model.GroupModel.strategy.StrategyName);
							PreviewItemData.ItemChanged("", EDistributionLevel.StrategyType, null, null, model);
						}
						if (RefreshEvent != null)
						{
							RefreshEvent?.Invoke();
						}

						// 方案导入的刷新预览数据
						if (model.GroupModel.Edit == true)
						{
							PreviewItemData.ItemChanged("", EDistributionLevel.StrategyType, null, null, model);
						}

						// 数据层级存储
						AddTemp(model.GroupModel.strategy.AccID.GetValueOrDefault(), data, model.GroupModel.strategy.StrategyName);
						// 无论怎样都关闭抽屉
						mJwDrawer.Close();
					}
					// In Add mode, every URL line raises RefreshEvent, saves through AddTemp and
					// closes the drawer during its own loop pass.
					if (model.Operation == EOperation.Add)
					{
						RefreshEvent?.Invoke();
						// The default empty oldName makes AddTemp append, unless a stored unit
						// with an empty name exists for the same subject and target.
						AddTemp(data.AccID.GetValueOrDefault(), data);
						mJwDrawer.Close();
					}
				}
			}
			catch (Exception ex)
			{
				ECPlatform_App.IsErrorCatch("AdvertUnit_Click", ex);
			}
		}

		/// <summary>
		/// 加载数据
		/// </summary>
		private void LoadData()
		{
			try
			{
				// Selects the bid type from the numeric value of model.OptType. The submit switch
				// relies on this key, and the same call is repeated after the subject switch
				// below.
				this.GroupOcpcControl.JwGroupBox_BidType.SetSelectedByKey<int>((int)model.OptType);
				// 浏览器修改
				GroupLandingPage.SetModeLeveL(accID, model);
				// When the landing page raises GetConvertEvent, it receives the current conversion
				// name from GroupOcpcControl through SetBribevikConvertName.
				GroupLandingPage.GetConvertEvent += SetBribevikConvertName;

				// 账户id,账户层级的编辑
				GroupOcpcControl.SetAccId(accID, model);
				GroupOcpcControl.SetConverNameList();

				// 设置开关
				if (MyJwButtonSwitch.IsChecked == true)
				{
					MyJwButtonSwitch.ToolTip = "自定义";
				}
				else
				{
					MyJwButtonSwitch.ToolTip = "应用市场";
				}

				// The subject type decides which app panels are shown and which stored fields are
				// written back into the controls.
				switch (model.SubjectType)
				{
					case EType.ESubjectType.Shop:
						// 安卓 ios 的隐藏
						this.StackPanel_Android.Visibility = Visibility.Hidden;
						this.StackPanel_IOS.Visibility = Visibility.Hidden;
						// 店铺暂存的无关的隐藏
						GroupLandingPage.JwGroupBox_DownLink.ItemsText = "默认-店铺首页,M站短链（已下线）";
						// Shop replaces the downlink items with two texts and selects key 1, so
						// the landing page is taken from the combo when bidding by conversion.
						GroupLandingPage.JwGroupBox_DownLink.SetSelectedByKey<int>(1);
						GroupLandingPage.JwGroupBox_MontiorURL.Visibility = Visibility.Visible;
						GroupLandingPage.JwGroupBox_Urlparameter.Visibility = Visibility.Visible;

						// 单元暂存
						if (model.GroupModel != null && model.GroupModel.strategy != null)
						{
							// 落地方式选择
							if (!string.IsNullOrWhiteSpace(model.GroupModel.strategy.ModuleSite.PageName))
							{
								// Reselects the saved landing page by its PageName. ModuleSite is
								// read without a null check here.
								GroupLandingPage.SetLoadBribevik(model.GroupModel.strategy.ModuleSite.PageName);
							}
							// 跳转链接部分
							var tempUrl = model.GroupModel.strategy.ClickMonitorURL;
							// Restores the monitor URL and ticks each checkbox whose placeholder
							// ({GroupId}, {IdeaId}, {PlanId}) appears in it.
							if (!string.IsNullOrWhiteSpace(tempUrl))
							{
								GroupLandingPage.JwTextBox_MontiorURL.Text = tempUrl;

								if (tempUrl.Contains("{GroupId}"))
								{
									GroupLandingPage.JwCheckBox_Group.IsChecked = true;
								}
								if (tempUrl.Contains("{IdeaId}"))
								{
									GroupLandingPage.JwCheckBox_Idea.IsChecked = true;
								}
								if (tempUrl.Contains("{PlanId}"))
								{
									GroupLandingPage.JwCheckBox_Plan.IsChecked = true;
								}
							}
						}

						break;

					case EType.ESubjectType.Web:
						// 安卓 ios 的隐藏
						this.StackPanel_Android.Visibility = Visibility.Hidden;
						this.StackPanel_IOS.Visibility = Visibility.Hidden;
						break;

					case EType.ESubjectType.IOS:
						// ios
						this.StackPanel_IOS.Visibility = Visibility.Visible;
						// 安卓 店铺的隐藏
						this.StackPanel_Android.Visibility = Visibility.Hidden;
						// IOS uses the app name and download link instead of a landing page, so
						// the landing section and the downlink choice are hidden.
						this.LandingPage.Visibility = Visibility.Hidden;
						this.GroupLandingPage.JwGroupBox_DownLink.Visibility = Visibility.Hidden;
						if (model.GroupModel != null && model.GroupModel.strategy != null)
						{
							this.JwComboBox_ClickApplicationName.Text = model.GroupModel.strategy.ApplicationName;
							this.JwComboBox_ClickDownloadURL.Text = model.GroupModel.strategy.DownloadUrl;
						}
						break;

					case EType.ESubjectType.Android:
						// 安卓
						this.StackPanel_IOS.Visibility = Visibility.Hidden;
						this.StackPanel_Android.Visibility = Visibility.Visible;
						this.LandingPage.Visibility = Visibility.Hidden;
						this.GroupLandingPage.JwGroupBox_DownLink.Visibility = Visibility.Hidden;

						// 加载数据
						LoadAndroid();

						// Restores the selected app by DocId, which matches the key LoadAndroid
						// gives each item. It also restores the switch: checked for Openurl
						// "default", unchecked for anything else.
						if (model.GroupModel != null && model.GroupModel.strategy != null)
						{
							var strategy = model.GroupModel.strategy;
							if (!string.IsNullOrWhiteSpace(strategy.AppinfoType.AppName))
							{
								JwComboBox_ConvertAndroid.SetSelectedByKey(strategy.AppinfoType.DocId.ToString());
							}
							if (strategy.AppinfoType.Openurl == "default")
							{
								MyJwButtonSwitch.ToolTip = "自定义";
								MyJwButtonSwitch.IsChecked = true;
							}
							else
							{
								MyJwButtonSwitch.ToolTip = "应用市场";

								MyJwButtonSwitch.IsChecked = false;

							}
						}
						break;
				}

				// 出价类型
				this.GroupOcpcControl.JwGroupBox_BidType.SetSelectedByKey<int>((int)model.OptType);

				// 版位类型：CPC、CPM、优化深度转化量、目标出价
				switch (model.OptType)
				{
					// CPC单击成本
					case EOptTarget.CPC:
						// CPC shows only the CPC bid controls and hides the delivery, conversion,
						// deep-conversion and CPM panels. In edit mode the stored Bid is written
						// back.
						this.GroupOcpcControl.JwGroupBox_CpcBid.Visibility = Visibility.Visible;
						if (model.Operation == EOperation.Edit)
						{
							this.GroupOcpcControl.JwTextBoxNumberDecimal_CpcBidOpt.Text = model.GroupModel.strategy.Bid.ToString();
						}
						this.GroupOcpcControl.Panel_Cpc.Visibility = Visibility.Visible;
						this.GroupOcpcControl.JwGroupBox_DeliveryMode.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_ConverName.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_CName.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_TargetBid.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_IsSkipStageOne.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.Panel_DeepOcpc.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.Panel_CPM.Visibility = Visibility.Hidden;
						// For subjects other than Web, the landing-page section and its divider
						// are hidden, and the name box is moved left to fill the space.
						if (model.SubjectType != EType.ESubjectType.Web)
						{
							this.LandingPage.Visibility = Visibility.Hidden;
							this.Lable_line.Visibility = Visibility.Hidden;
							this.GroupLandingPage.JwTextBox_PlanStrategyName.Margin = new Thickness(8, 0, 0, 0);
							this.GroupLandingPage.JwGroupBox_DownLink.Visibility = Visibility.Hidden;
						}
						if (model.SubjectType == EType.ESubjectType.Web)
						{
							// Web CPC offers a single downlink item and selects key 0, so the URL
							// list drives PromoteURL.
							GroupLandingPage.JwGroupBox_DownLink.ItemsText = "TNX移动落地页";
							GroupLandingPage.JwGroupBox_DownLink.SetSelectedByKey<int>(0);
							if (model.GroupModel != null && model.GroupModel.strategy != null)
							{
								GroupLandingPage.JwTextBoxRich_UrlList.Text = model.GroupModel.strategy.PromoteURL;
							}
						}

						break;
					// CPM展现成本
					case EOptTarget.CPM:
						// CPM mirrors CPC, using the CPM bid box and panel instead.
						this.GroupOcpcControl.JwGroupBox_PaymentModeCPM.Visibility = Visibility.Visible;
						if (model.Operation == EOperation.Edit)
						{
							this.GroupOcpcControl.JwTextBoxNumberDecimal_CpmBidOpt.Text = model.GroupModel.strategy.Bid.ToString();
						}
						this.GroupOcpcControl.Panel_CPM.Visibility = Visibility.Visible;
						this.GroupOcpcControl.JwGroupBox_DeliveryMode.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_ConverName.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_CName.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_TargetBid.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.JwGroupBox_IsSkipStageOne.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.Panel_DeepOcpc.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.Panel_Cpc.Visibility = Visibility.Hidden;
						if (model.SubjectType != EType.ESubjectType.Web)
						{
							this.LandingPage.Visibility = Visibility.Hidden;
							this.GroupLandingPage.JwTextBox_PlanStrategyName.Margin = new Thickness(8, 0, 0, 0);
							this.Lable_line.Visibility = Visibility.Hidden;
							this.GroupLandingPage.JwGroupBox_DownLink.Visibility = Visibility.Hidden;
						}
						if (model.SubjectType == EType.ESubjectType.Web)
						{
							GroupLandingPage.JwGroupBox_DownLink.ItemsText = "TNX移动落地页";
							GroupLandingPage.JwGroupBox_DownLink.SetSelectedByKey<int>(0);
							if (model.GroupModel != null && model.GroupModel.strategy != null)
							{
								GroupLandingPage.JwTextBoxRich_UrlList.Text = model.GroupModel.strategy.PromoteURL;
							}
						}
						break;

					// 优化深度转化量
					case EOptTarget.Optimize:
						// 建议出价
						this.GroupOcpcControl.JwGroupBox_DeliveryMode.Visibility = Visibility.Visible;
						// 目标转化类型名称
						this.GroupOcpcControl.JwGroupBox_ConverName.Visibility = Visibility.Visible;
						// 单元转化
						this.GroupOcpcControl.JwGroupBox_CName.Visibility = Visibility.Visible;
						// Conversion bidding shows delivery mode, conversion name, unit conversion
						// and target bid, and hides the CPC and CPM panels.
						this.GroupOcpcControl.JwGroupBox_TargetBid.Visibility = Visibility.Visible;

						this.GroupOcpcControl.Panel_Cpc.Visibility = Visibility.Hidden;
						this.GroupOcpcControl.Panel_CPM.Visibility = Visibility.Hidden;
						// 编辑操作
						if (model.Operation == EOperation.Edit)
						{
							if (GroupOcpcControl.JwGroupBox_DeliveryMode.Visibility == Visibility.Visible)
							{
								// Restores the stored OcpcBid into the bid box in edit mode.
								GroupOcpcControl.JwTextBoxNumberDecimal_BidOpt.Text = model.GroupModel.strategy.OcpcType.OcpcBid.ToString();
							}
							else
							{
								GroupOcpcControl.JwGroupBox_CpcBid.Visibility = Visibility.Visible;
							}
							if (model.GroupModel.strategy.OcpcType != null)
							{
								// PayMode 1 selects delivery key 1. Any other PayMode selects key
								// 0.
								if (model.GroupModel.strategy.OcpcType.PayMode == 1)
								{//oCPM
									GroupOcpcControl.JwGroupBox_DeliveryMode.SetSelectedByKey<int>(1);
								}
								else
								{
									GroupOcpcControl.JwGroupBox_DeliveryMode.SetSelectedByKey<int>(0);
								}
							}
						}

						// Web units are restored by UrlType: key 0 refills both URL boxes with
						// PromoteURL, and other keys reselect the saved landing page by name.
						if (model.SubjectType == EType.ESubjectType.Web && model.GroupModel != null && model.GroupModel.strategy != null)
						{
							var strategy = model.GroupModel.strategy;
							GroupLandingPage.JwGroupBox_DownLink.SetSelectedByKey<int>(strategy.UrlType);
							if (strategy.UrlType == 0)
							{
								GroupLandingPage.JwTextBox_Name.Text = strategy.PromoteURL;
								GroupLandingPage.JwTextBoxRich_UrlList.Text = strategy.PromoteURL;
							}
							else
							{
								if (strategy.ModuleSite != null && !string.IsNullOrWhiteSpace(strategy.ModuleSite.PageName))
								{
									GroupLandingPage.SetLoadBribevik(strategy.ModuleSite.PageName);
								}
							}
						}
						break;

					// DeepTransType and SiteTransType change no controls here.
					case EOptTarget.DeepTransType:
						break;

					case EOptTarget.SiteTransType:
						break;
				}

				// 策略名称
				if (model.Operation == EOperation.Edit)
				{
					// The name is restored last, after the switches above have run.
					GroupLandingPage.JwTextBox_PlanStrategyName.Text = model.GroupModel.strategy.StrategyName;
				}
			}
			catch (Exception ex)
			{
				ECPlatform_App.IsErrorCatch("AddGroupStrategy_LoadData", ex);
			}
		}

		/// <summary>
		/// 添加策略
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <param name="oldName">修改的单元名称</param>
		private void AddTemp(long a, SmartCreateCommon.StrategyDistri b, string oldName = "")
		{
			try
			{
				// 扁平化数据层级
				Dictionary<long, List<SmartCreateCommon.StrategyDistri>> TempSave = new Dictionary<long, List<SmartCreateCommon.StrategyDistri>>();
				// 价格修改数据
				TempSave = MyJson.Deserialize<Dictionary<long, List<SmartCreateCommon.StrategyDistri>>>(DataManager.Methods.GetSmartCreatStrategyTempEvent(304));
				// A null result from deserializing the stored text starts a new dictionary holding
				// only this unit.
				if (TempSave != null)
				{
					if (TempSave.TryGetValue(a, out var OldData))
					{
						// An existing entry matches only on all three fields: name equal to
						// oldName, the same subject type and the same OptType. Edit passes the
						// original name, so the old entry is replaced.
						var OldStrategyDistri = OldData.Find(x => x.StrategyName == oldName && x.eSubjectType == model.SubjectType && x.OptType == model.OptType);

						// 添加
						if (OldStrategyDistri == null)
						{
							// No match, so the unit is appended to the account's list.
							TempSave[a].Add(b);
						}
						// 修改
						else
						{
							// A match is removed and the new unit is appended, so the replaced
							// unit moves to the end.
							TempSave[a].Remove(OldStrategyDistri);
							TempSave[a].Add(b);
						}
					}
					else
					{
						TempSave.Add(a, new List<StrategyDistri>() { b });
					}
				}
				else
				{
					TempSave = new Dictionary<long, List<SmartCreateCommon.StrategyDistri>>();
					TempSave.Add(a, new List<SmartCreateCommon.StrategyDistri>() { b });
				}
				// The whole dictionary, covering every account, is serialized and written back
				// under the same key 304 it was read from.
				DataManager.Methods.SetSmartCreatStrategyTempEvent(304, MyJson.SerializeObject(TempSave));
			}
			catch (Exception ex)
			{
				ECPlatform_App.IsErrorCatch("AddGroupStrategy  AddTemp", ex);
			}
		}

		/// <summary>
		/// 获取转化名称
		/// </summary>
		private void SetBribevikConvertName()
		{
			// Forwards the conversion name chosen in GroupOcpcControl to the landing page.
			GroupLandingPage.SetConvertItem(GroupOcpcControl.GetConvertName());
		}

		/// <summary>
		/// 切换选中状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyJwButtonSwitch_Click(Object sender, RoutedEventArgs e)
		{
			// Keeps the tooltip in step with the switch state: checked shows "自定义", unchecked
			// shows "应用市场".
			if (MyJwButtonSwitch.IsChecked == true)
			{
				MyJwButtonSwitch.ToolTip = "自定义";
			}
			else
			{
				MyJwButtonSwitch.ToolTip = "应用市场";
			}
		}

		/// <summary>
		/// 出价相关数据给数据层级
		/// </summary>
		public void SetOcpc(OCPCType aType, long aAccID, int subject, int campaignType = 1,int ocpc =1)
		{
			// Passes the bid settings straight to GroupOcpcControl.
			GroupOcpcControl.SetOcpcType(aType, aAccID, subject, campaignType, ocpc);
		}

		/// <summary>
		/// 获取安卓数据
		/// </summary>
		private void LoadAndroid()
		{
			try
			{
				// Clears the list first, so calling this again does not add duplicate items.
				temp_con.Clear();

				foreach (var item in BApp.GetAppinfoTypes(accID))
				{
					// Only apps with AppStatus 1 are offered.
					if (item.AppStatus == 1)
					{
						// The key is DocId as a string, which is what LoadData matches when
						// editing. The text is the app name followed by its channel id in 【】, and
						// the Tag keeps the full AppinfoType for the submit code.
						temp_con.Add(new JwComboBoxItem()
						{
							Key = item.DocId.ToString(),
							// 应用商店的通从下拉里面显示来源和value一样
							Value = $"{item.AppName}【{item.ChannelId}】",
							Tag = item
						});
					}
				}
				JwComboBox_ConvertAndroid.SetDataSource(temp_con);
			}
			catch (Exception ex)
			{
				ECPlatform_App.IsErrorCatch("LoadAndroid", ex);
			}
		}

		/// <summary>
		/// 获取弹窗数据
		/// </summary>
		public Result<string> GetValue()
		{
			// Runs the submit checks over the whole form and returns one serialized
			// StrategyDistri. It does not change GroupStrategyData or the saved temp data.
			Result<string> a = new Result<string>();

			var data = new SmartCreateCommon.StrategyDistri();

			// 转化名称按空判定
			if (string.IsNullOrEmpty(GroupOcpcControl.JwComboBox_ConvertName.GetSelectedKey()))
			{
				// A missing conversion name blocks only the Optimize target.
				if (model.OptType == EOptTarget.Optimize)
				{
					return a.Fail("优化深度转化量方式需选择目标转化类型");
				}
			}

			#region 获取值

			// 方案名称
			if (string.IsNullOrWhiteSpace(GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim()))
			{
				// Unlike the submit loop, no "_n" suffix is ever added here, because at most one
				// unit is built.
				data.StrategyName = "单元名称_" + DateTime.Now.Date.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString("hhmmss");
				this.GroupLandingPage.JwTextBox_PlanStrategyName.Text = data.StrategyName;
			}
			else
			{
				data.StrategyName = GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim();
			}
			// Checks the textbox, which now holds either the typed name or the generated one.
			if (Encoding.Default.GetByteCount(GroupLandingPage.JwTextBox_PlanStrategyName.Text.Trim()) > 100)
			{
				return a.Fail("方案名称限制字数为100个字");
			}

			// 如果是店铺的话选择落地方式必须是店铺首页
			if (model.SubjectType == EType.ESubjectType.Shop && !string.IsNullOrWhiteSpace(GroupLandingPage.JwTextBox_MontiorURL.Text.Trim()))
			{
				if (IsContainsUrl(GroupLandingPage.JwTextBox_MontiorURL.Text.Trim()))
				{
					return a.Fail("监测URL格式错误");
				}

				// ClickMonitorURL is filled only for Shop subjects with a non-empty monitor URL.
				data.ClickMonitorURL = GroupLandingPage.JwTextBox_MontiorURL.Text.Trim();
			}

			// 暂存
			// 下链方式
			int downlinkSelect = GroupLandingPage.JwGroupBox_DownLink.GetSelectedKey<int>();
			data.UrlType = downlinkSelect;

			// 推广URL一下
			OCPCType d = null;
			ModuleSitePageItem moduleSite = new ModuleSitePageItem();

			// 下载链接暂存 ios
			if (model.SubjectType == EType.ESubjectType.IOS)
			{
				// Same IOS checks and the same order as the submit handler, but each failure
				// returns a Fail result instead of showing the error label.
				string appURL = this.JwComboBox_ClickDownloadURL.Text.Trim();
				if (string.IsNullOrEmpty(appURL))
				{
					return a.Fail("下载链接为空");
				}

				if (Encoding.Default.GetByteCount(appURL) > 1024)
				{
					return a.Fail("下载链接限制字数为1024个字符");
				}

				if (!StringHelper.IsAppHeader(appURL))
				{
					return a.Fail("下载链接格式有误，请检查以横杠分隔的两位数字后是否有以URL编码且非空内容");
				}

				if (Encoding.Default.GetByteCount(this.JwComboBox_ClickApplicationName.Text.Trim()) > 20)
				{
					return a.Fail("应用名称超出20个字符限制：" + this.JwComboBox_ClickApplicationName.Text.Trim());
				}

				// 应用名称、下载链接
				data.ApplicationName = this.JwComboBox_ClickApplicationName.Text.Trim();
				data.DownloadUrl = this.JwComboBox_ClickDownloadURL.Text.Trim();

				data.AppinfoType = new AppinfoType()
				{
					AppName = data.ApplicationName,
					AppUrl = data.DownloadUrl,
				};
			}

			// 安卓需要选中应用信息，判定是否选了
			if (model.SubjectType == EType.ESubjectType.Android)
			{
				// Android needs a selected app. Its fields are copied as in the submit handler.
				var selectAppInfoType = JwComboBox_ConvertAndroid.GetSelectedTag<AppinfoType>();
				if (selectAppInfoType == null)
				{
					return a.Fail("请选中应用信息");
				}

				// 安卓按选择的信息赋值
				data.AppinfoType = new AppinfoType()
				{
					AppName = selectAppInfoType.AppName ?? this.JwComboBox_ClickApplicationName.Text.Trim(),
					DocId = MyConvert.ToLong(selectAppInfoType.DocId),
					ChannelId = MyConvert.ToLong(selectAppInfoType.ChannelId),
					Openurl = MyJwButtonSwitch.IsChecked == true ? "default" : "bind"
				};
			}

			// 出价类型 CPC、CPM、优化深度转化量、目标出价
			int typeSelect = GroupOcpcControl.JwGroupBox_BidType.GetSelectedKey<int>();
			double bid = 0;
			switch (typeSelect)
			{
				// CPC单击成本
				case 1:
					bid = MyConvert.ToDouble(this.GroupOcpcControl.JwTextBoxNumberDecimal_CpcBidOpt.Text, 0);
					if (model.SubjectType == EType.ESubjectType.Web)
					{
						// 自定义落地页的时候必须填写URL
						if (string.IsNullOrWhiteSpace(GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim()))
						{
							return a.Fail("推广URL不能为空！");
						}
						// Here the whole URL text, not one line, is validated and used as
						// PromoteURL.
						if (IsContainsUrl(GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim()))
						{
							return a.Fail("URL格式错误！");
						}
						data.PromoteURL = GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim();
					}

					break;

				// CPM展现成本
				case 2:
					// As with bid type 1, the URL is required for CPM only on Web.
					if (model.SubjectType == EType.ESubjectType.Web)
					{
						if (string.IsNullOrWhiteSpace(GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim()))
						{
							return a.Fail("推广URL不能为空！");
						}
						if (IsContainsUrl(GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim()))
						{
							return a.Fail("URL格式错误！");
						}
						data.PromoteURL = GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim();
					}
					// The CPM bid is read only after the Web URL checks pass.
					bid = MyConvert.ToDouble(GroupOcpcControl.JwTextBoxNumberDecimal_CpmBidOpt.Text, 0);
					break;

				// 优化深度转化量
				case 3:
					data.DeliveryModeType = GroupOcpcControl.JwGroupBox_DeliveryMode.GetSelectedKey<int>();
					bid = GroupOcpcControl.GetBidOpt();
					d = GroupOcpcControl.GetOcpcType(out string aoeType);
					if (d != null)
					{
						// The same rule as submit: PayMode 2, or PayMode 1 with IsSkipStageOne,
						// stores a zero bid.
						if ((d.PayMode == 1 && d.IsSkipStageOne == true) || d.PayMode == 2)
						{
							bid = 0;
						}
					}
					else
					{
						return a.Fail(aoeType);
					}
					break;
			}

			if (typeSelect == 3)
			{
				// 下链方式为站外
				if (downlinkSelect == 0)
				{
					// 安卓没有站外落地页的，赋值上下一致
					if (model.SubjectType == EType.ESubjectType.Android || model.SubjectType == EType.ESubjectType.IOS)
					{
						this.GroupLandingPage.JwTextBox_Name.Text.Trim();
					}
					else
					{
						// For Web and Shop with downlink key 0, the whole URL text becomes both
						// LpUrl and PromoteURL.
						if (string.IsNullOrWhiteSpace(GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim()))
						{
							return a.Fail("URL不能为空！");
						}
						if (IsContainsUrl(GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim()))
						{
							return a.Fail("URL格式错误！");
						}
						// d is non-null here, because case 3 returns a Fail result when
						// GetOcpcType yields null.
						d.LpUrl = GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim();
						data.PromoteURL = GroupLandingPage.JwTextBoxRich_UrlList.Text.Trim();
					}
				}
				// 站内
				else
				{
					// 落地方式名称
					var name_templates = GroupLandingPage.JwComboBox_BribevikLink.GetSelectedItems();

					// The first selected item is used, as in the submit handler.
					var selectItem = name_templates?.FirstOrDefault();
					if (selectItem != null)
					{
						// The Tag of the selected item supplies the site name, the URL and the
						// ModuleSite, as in the submit handler.
						moduleSite = selectItem.Tag as ModuleSitePageItem;
						data.ConvertName = moduleSite.SiteName;
						data.PromoteURL = moduleSite.OnlineUrl;
						d.LpUrl = moduleSite.OnlineUrl;
						data.ModuleSite = moduleSite;
					}
					else
					{
						return a.Fail("请点击新建落地页");
					}
				}
			}

			data.OcpcType = d;
			data.IsAddTick = false;
			data.AccID = accID;
			data.Bid = bid;
			data.OptType = model.OptType;
			// 如果选中的不是CPC、CPM，那么默认存默认转化类型
			if (typeSelect != 1 && typeSelect != 2)
			{
				// For non-CPC and non-CPM types, the first selected conversion name replaces the
				// landing-page SiteName.
				data.ConvertName = GroupOcpcControl.JwComboBox_ConvertName.GetSelectedValues()[0];
			}

			// 店铺的额外数据
			if (model.SubjectType == EType.ESubjectType.Shop && d != null && data.ModuleSite != null)
			{
				// Shop units with an OCPCType and a landing page get the monitor URL, the site id
				// as AppTransId, and TransFrom 2.
				d.MonitorURL = data.ClickMonitorURL;
				data.OcpcType.AppTransId = data.ModuleSite.SiteId;
				data.OcpcType.TransFrom = 2;
			}

			#endregion 获取值

			// Success carries the strategy as JSON in Data.
			return new Result<string>()
			{
				State = ResultState.Success,
				Data = MyJson.SerializeObject(data)
			};
		}

		/// <summary>
		/// 弹窗结果
		/// </summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			// The host receives either the serialized strategy or the Fail message from GetValue.
			return GetValue();
		}

		private void JwButton_CreateAdverObject_Click(object sender, RoutedEventArgs e)
		{
		}

		Result<SmartCreateGroupModel> IResultFilter<SmartCreateGroupModel>.GetValue()
		{
			return new Result<SmartCreateGroupModel>();
		}

		public void SetValue(SmartCreateGroupModel data)
		{
		}
	}


}
