/*
 * Builds the popup for creating an OCPC target package from an account, data-flow types,
 * conversion types, deep conversion types, bid mode, equipment type and chosen campaigns. The
 * selections cascade: choosing an account reloads the data-flow list and clears campaigns,
 * data-flow picks rebuild the DataFlow list and the conversion-type source, and conversion-type
 * picks with DataFlow rebuild the deep-conversion source. GetValue, reached through ResultFilter,
 * turns the inputs into a validated MOcpc. The submit handler goes on only when Result is in the
 * Success state, then runs BOcpc.Add under a progress dialog and asks for a campaign refresh.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor.SEM.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using static Prilarix.Baidu.Feed.Client.LogExtensions;
using EResultState = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;
using TargetPackageDataflowInfo = QuaveNor.Model.TargetPackageDataflowInfo;
using TargetPackageBindInfo = QuaveNor.Model.TargetPackageBindInfo;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
	/// <summary>
	/// OcpcAdd.xaml 的交互逻辑
	/// </summary>
	public partial class OcpcAdd : UserControlPopup, IResultFilter<MOcpc>
	{
		#region 变量

		/// <summary>
		/// Zero means no account is chosen yet. GetValue rejects it and GetButtonClick returns an
		/// empty list for any value of zero or less. It is set only from the account combo's tag
		/// key.
		/// </summary>
		private long AccountId = 0;

		public Func<List<SelectedIndex<long>>> GetSelectedKeypraent;

		private MNegativeWords NegativeWordsData { get; set; }

		public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AKeywordAdd;
		/// <summary>
		/// Replaced with a new empty dictionary at the start of every submit, before the success
		/// check.
		/// </summary>
		public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> Planids;

        /// <summary>
        /// Integer codes of the data-flow items selected right now. It is rebuilt on every select
        /// or unselect and passed to both the conversion-type and deep-conversion lookups.
        /// </summary>
        private List<int> DataFlow = new List<int>();
		public Result<MOcpc> Result { get; private set; } = new Result<MOcpc>();

		#endregion 变量

		#region 初始化

		/// <summary>
		/// InitializeComponent must run first because every statement after it touches named
		/// controls.
		/// </summary>
		public OcpcAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
		{
			NegativeWordsData = new MNegativeWords();

			this.InitializeComponent();

			JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.L;
			JwSelectBox_Plan.SelectBox.ShowCount = false;
			JwSelectBox_Plan.SelectBox.ShowSearch = false;
			JwSelectBox_Plan.SelectBox.SelectionMode = SelectionMode.Multiple;
			// The plan box's button calls GetButtonClick, whose returned items become the chosen
			// campaigns.
			JwSelectBox_Plan.SetButton("选择计划", new Func<List<KeyValueItem>>(GetButtonClick), false);
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
			ComboBox_DataFlow.Selected += ComboBox_DataFlow_SelectedORUnSelected;
			ComboBox_DataFlow.Unselected += ComboBox_DataFlow_SelectedORUnSelected;
			ComboBox_TransType.Selected += ComboBox_TransType_Selected;
			ComboBox_TransType.Unselected += ComboBox_TransType_Selected;
			// The Selecting handler can refuse a pick by returning false.
			ComboBox_TransType.Selecting += ComboBox_TransType_Selecting;
            JwGroupBox_OcpcBidType.Selected += JwGroupBox_OcpcBidType_Selected;
			JwGroupBox_EquipmentType.Selected += JwGroupBox_EquipmentType_Selected;
			JwGroupBox_DeepTransTypeMode.Selected += JwGroupBox_DeepTransTypeMode_Selected;
			this.ClickSubmit += TargetPackage_ClickSubmit;
		}

		/// <summary>
		/// 防止二选
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		private bool ComboBox_TransType_Selecting(List<KeyValueItem> a, List<KeyValueItem> b)
		{
			try
			{
				// These are the keys selected before the new pick is applied.
				var trans = ComboBox_TransType.GetSelectedKeys().Select(_trans => MyConvert.ToInt(_trans)).ToList();
				if (a != null && a.Count > 0)
				{
					// Keys are compared as strings, so 18 and 1 are converted the same way the
					// item keys are. Keys 18 and 1 exclude each other. With {1,3} selected,
					// picking key 18 finds 1 in trans and returns false, so the pick is refused.
					// An empty pick, any other key or an exception falls through to true.
					if (a[0].Key == MyConvert.ToString(18))
					{   //按转化类型放量
						if (trans.Contains(1))
						{
							return false;
						}
					}
					else if (a[0].Key == MyConvert.ToString(1))
					{   //深度转化
						if (trans.Contains(18))
						{
							return false;
						}
					}
				}
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.Transtype_Selecting异常", e);
			}
			return true;
		}

		//转化类型
		private void ComboBox_TransType_Selected(JwComboBoxItem a)
		{
			try
			{
				// Runs on both select and unselect, so the deep-conversion choices always follow
				// the current conversion types and DataFlow.
				List<int> trans = ComboBox_TransType.GetSelectedKeys().Select(_id => MyConvert.ToInt(_id)).ToList();
				ComboBox_OcpcDeepCpa.SetDataSource(CommonDataSource.GetDeepcapDataSource(AccountId, trans, DataFlow));
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.TransType_Select异常", e);
			}
		}

		//回传类型
		private void ComboBox_DataFlow_SelectedORUnSelected(JwComboBoxItem a)
		{
			try
			{
				// Clearing before refilling keeps DataFlow equal to the current selection rather
				// than adding to earlier picks.
				if (DataFlow.Count > 0)
				{
					DataFlow.Clear();
				}
                foreach (string key in ComboBox_DataFlow.GetSelectedKeys())
                {
                    // Casting to EDataFlow, taking the name and parsing it back gives the same
                    // integer as the cast. Enum.Parse also accepts the numeric text produced for
                    // undefined values.
                    string _dataflow = ((EDataFlow)MyConvert.ToInt(key)).ToString();
                    DataFlow.Add((int)Enum.Parse(typeof(EDataFlow), _dataflow));
                }
				// Only the conversion-type source is rebuilt here. The deep-conversion list
				// changes when conversion types are next selected.
				ComboBox_TransType.SetDataSource(CommonDataSource.GetTransTypeDataSource(AccountId, DataFlow));
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.DataFlow_SelectedORUnSelected异常", e);
			}
		}

		/// <summary>
		/// The campaign picker filters by equipment type, so campaigns chosen under the old type
		/// are dropped.
		/// </summary>
		private void JwGroupBox_EquipmentType_Selected(KeyValueItem item)
		{
			try
			{
				//清除上次选择的计划
				JwSelectBox_Plan.ItemsSource.Clear();
				JwSelectBox_Plan.SelectBox.ClearDataSource();
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.JwGroupBox_EquipmentType_Selected异常", e);
			}
		}

		private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Only the first added item is used, and only when its Tag is a KeyValueItem.
				if (e.AddedItems.Count > 0)
				{
					if (e.AddedItems[0] is JwComboBoxItem _select)
					{
						if (_select.Tag is KeyValueItem keyValueItem)
						{
							// A non-numeric key makes Convert.ToInt64 throw, and the catch below
							// logs it without changing AccountId.
							AccountId = Convert.ToInt64(keyValueItem.Key);
                            // Campaigns belong to the previous account, so they are cleared after
                            // the data-flow source is reloaded.
                            ComboBox_DataFlow.SetDataSource(CommonDataSource.GetDataFlowDataSource(AccountId));
                            //清除上次选择的计划
                            JwSelectBox_Plan.ItemsSource.Clear();
                            JwSelectBox_Plan.SelectBox.ClearDataSource();
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.LogError("OcpcAdd.JwComboBox_Account_SelectionChanged异常", ex);
			}
		}

		private void JwGroupBox_DeepTransTypeMode_Selected(KeyValueItem item)
		{
			try
			{
				// The deep-conversion label and box show only when the second mode is selected.
				if(JwGroupBox_DeepTransTypeMode.SelectedIndex==1)
				{
					Label_OcpcDeepCpa.Visibility = Visibility.Visible;
					ComboBox_OcpcDeepCpa.Visibility = Visibility.Visible;
				}
				else
				{
					Label_OcpcDeepCpa.Visibility = Visibility.Collapsed;
					ComboBox_OcpcDeepCpa.Visibility = Visibility.Collapsed;
				}
			}
			catch(Exception ex)
			{
				this.LogError("OcpcAdd.JwGroupBox_DeepTransTypeMode_Selected异常", ex);
			}
		}

		private void JwGroupBox_OcpcBidType_Selected(KeyValueItem item)
		{
			try
			{
				// Index 1 shows both deep-bid grids and leaves deep-conversion visibility to the
				// mode selection, as the mode handler does. Any other index hides all four
				// controls.
				if (JwGroupBox_OcpcBidType.SelectedIndex == 1)
				{
					Grid_DeepBid.Visibility = Visibility.Visible;
					Grid_DeepBidConctorl.Visibility = Visibility.Visible;
					if(JwGroupBox_DeepTransTypeMode.SelectedIndex ==1)
					{
						Label_OcpcDeepCpa.Visibility = Visibility.Visible;
						ComboBox_OcpcDeepCpa.Visibility = Visibility.Visible;
					}
					else
					{
						Label_OcpcDeepCpa.Visibility = Visibility.Collapsed;
						ComboBox_OcpcDeepCpa.Visibility = Visibility.Collapsed;
					}
				}
				else
				{
					Grid_DeepBid.Visibility = Visibility.Collapsed;
					Grid_DeepBidConctorl.Visibility = Visibility.Collapsed;
					Label_OcpcDeepCpa.Visibility = Visibility.Collapsed;
					ComboBox_OcpcDeepCpa.Visibility = Visibility.Collapsed;
				}
			}
			catch (Exception ex)
			{
				this.LogError("OcpcAdd.JwGroupBox_OcpcBidType_Selected异常", ex);
			}
		}


		#endregion 初始化

		#region 事件

		/// <summary>
		/// Returns an empty list when no account is chosen, when the dialog is cancelled or when an
		/// exception occurs. Otherwise it returns what the user confirmed.
		/// </summary>
		private List<KeyValueItem> GetButtonClick()
		{
			try
			{
				List<KeyValueItem> items = new List<KeyValueItem>();
				if (AccountId <= 0)
				{
					return items;
				}
				ModuleSelectBox box = new ModuleSelectBox
				{
					Width = 360,
					Height = 400
				};
				box.SelectBox.Title = "选择计划";
				box.SelectBox.SetStyle = JwSelectBoxStyleTag.M;
				box.SelectBox.ShowCount = true;
				box.SelectBox.ShowSearch = true;
				box.SelectBox.SelectionMode = SelectionMode.Multiple;
				// The campaign list comes from local data for this account, filtered by the
				// selected equipment type.
				box.SetItemsSource(LocalData.Instance.GetBaiduCampaignForOCPC(AccountId, MyConvert.ToInt(JwGroupBox_EquipmentType.GetSelectedKey())), false);
				if (ShellWindow.PopupShowDialog("选择计划", box, Window.GetWindow(this)))
				{
					return box.Result.Data;
				}
				return new List<KeyValueItem>();
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.GetButtonClick异常", e);
				return new List<KeyValueItem>();
			}
		}

		#endregion 事件

		#region 公开方法

	

		/// <summary>
		/// 获取输入值并校验
		/// </summary>
		/// <returns>Result对象</returns>
		public Result<MOcpc> GetValue()
		{
			try
			{
				MOcpc data = new MOcpc();

				// The account check comes before any other field is read, so a missing account is
				// reported first.
				if(AccountId ==0)
				{
					return Result.Fail("请选择账户");
				}
				data.AccountId = AccountId;
				data.TargetPackageName = TextBox_Name.Text;
				data.OcpcBidType = MyConvert.ToInt(JwGroupBox_OcpcBidType.GetSelectedKey());
				data.EquipmentType = MyConvert.ToInt(JwGroupBox_EquipmentType.GetSelectedKey());
				data.DeepTransTypeMode = MyConvert.ToInt(JwGroupBox_DeepTransTypeMode.GetSelectedKey());
				
				List<TargetPackageDataflowInfo> dataFlowDatas = new List<TargetPackageDataflowInfo>();
                // Each selected data flow gets its own entry carrying the full set of selected
                // conversion types. For example, data flows {a,b} with types {3,5} give two
                // entries, each with [3,5].
                foreach (string dataFlowKey in ComboBox_DataFlow.GetSelectedKeys())
                {
                    TargetPackageDataflowInfo targetPackageDataflowInfo = new TargetPackageDataflowInfo();

                    targetPackageDataflowInfo.DataFlow = MyConvert.ToInt(dataFlowKey);
                    targetPackageDataflowInfo.TransType = ComboBox_TransType.GetSelectedKeys().Select(transid => MyConvert.ToInt(transid)).ToArray();

                    dataFlowDatas.Add(targetPackageDataflowInfo);
                }
                data.DataFlowData = dataFlowDatas.ToArray();
				
				// Read even when the deep-conversion box is hidden, so any earlier selection still
				// goes in.
				data.AssistTransTypes = ComboBox_OcpcDeepCpa.GetSelectedKeys().Select(assid => MyConvert.ToInt(assid)).ToArray();
				data.OcpcBid = MyConvert.ToDouble(TextBox_PriceRatio.Text);
				//OCPC阶段状态
				data.OcpcStage = 1;
				List<TargetPackageBindInfo> scopes = new List<TargetPackageBindInfo>();
				// Each chosen campaign becomes a bind entry at level 2 with its key as LevelId. No
				// chosen campaigns give an empty Scope.
				foreach (KeyValueItem item in JwSelectBox_Plan.ItemsSource)
				{
					TargetPackageBindInfo targetPackageBindInfo = new TargetPackageBindInfo();
					targetPackageBindInfo.Level = 2;
					targetPackageBindInfo.LevelId = MyConvert.ToLong(item.Key);
					scopes.Add(targetPackageBindInfo);
				}
				data.Scope = scopes.ToArray();

				// Null means the model passed. Otherwise the column name and message are joined
				// with no separator.
				ValidResult result = OCPCValid.ValidAddModel(data);

				if (result != null)
				{
					return Result.Fail(result.ColumnName + result.Message);
				}

				return Result.Success(data);
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.GetValue异常", e);
				return Result.Fail("OcpcAdd.GetValue异常");
			}
		}

		/// <summary>
		/// Runs the same build-and-validate path as GetValue.
		/// </summary>
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		/// <summary>
		/// 赋值操作
		/// </summary>
		/// <param name="data">对象</param>
		public void SetValue(MOcpc data)
		{
		}

		/// <summary>
		/// 保存数据
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		private IResult TargetPackage_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
		{
			try
			{
				Planids = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

				// Stops here and hands back the current Result unless its state is Success.
				if (this.Result.State != EResultState.Success)
				{
					return this.Result;
				}

				MOcpc _Model = this.Result.Data;

				Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress("创建OCPC", null);
				// The worker reports 0 of 1, calls BOcpc.Add with the same progress object, and
				// skips Complete when the user cancelled.
				_Progress.Run("创建OCPC", "创建OCPC中……", (customprogress) =>
				{
					customprogress.ReportProgress(0, 1);
					_Progress.SetValue(0);
					BOcpc.Add(AccountId, _Model, _Progress);
					if (_Progress.IsCancel)
						return;

					customprogress.Complete();
				}, null, 100);

				// Requests a refresh of this account's campaign data, but only if a Refresh
				// handler is attached.
				CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Campaign, new List<long>(){AccountId});
				return this.Result.Success();
			}
			catch (Exception e)
			{
				this.LogError("OcpcAdd.TargetPackage_ClickSubmit异常", e);
				// Any exception during saving is logged and reported as a failed Result.
				return this.Result.Fail("保存数据失败");
			}
		}

		public void SetAccountItems(List<AccItem> items)
		{
			// Null or empty input leaves the account combo as it was.
			if (items == null || items.Count <= 0)
			{
				return;
			}
			List<JwComboBoxItem> datas = new List<JwComboBoxItem>();
			foreach (AccItem item in items)
			{
				KeyValueItem kv = new KeyValueItem { Key = item.Aid.ToString(), Value = item.AName };
				// The tag carries the account id that the selection handler parses into AccountId,
				// and the content shows id and name.
				JwComboBoxItem _Item = new JwComboBoxItem { Content = item.Aid + " | " + item.AName, Tag = kv };
				datas.Add(_Item);
			}
			JwComboBox_Account.SetDataSource(datas);
			// Makes the first account the starting choice. The SelectionChanged handler is what
			// reads its tag into AccountId.
			JwComboBox_Account.SelectedIndex = 0;
		}

		#endregion 公开方法
	}
}
