/*
 * Drives a popup in which the user picks, per account, which audiences a batch add will use.
 * InitAccountItems builds one radio button per entry of AccountNameDic, and checking one loads
 * that account's rows from AudienceListDic into aJwDataGrid. AudienceListDic is filled from
 * BatchAddPreviewItemData.AudienceData and, while that holds no batch audience, from stored drafts
 * matching the current marketing goal and scene. Grid selection is mirrored into each row's
 * IsSelected, and OnSubmit turns the selected rows into
 * BatchAddPreviewItemData.AudienceByAccountIdDataItems and a name list before closing the drawer.
 * Events from BatchAddPreviewItem add, remove or rewrite rows and drafts; they are unhooked when
 * the drawer closes and hooked again in OnLoaded.
 */
namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Threading;
	using Prilarix.Control;
	using Prilarix.ExControl;
	using Prilarix.QianChuan.Client.Controls.Interface;
	using Prilarix.QianChuan.Client.Controls.Models;
	using Prilarix.Common;
	using Prilarix.Data.V3.Ellanix;
	using Prilarix.Qianchuan;
	using QuaveNor.Feed.Qianchuan;

	public partial class BatchAddAudienceItem : Prilarix.QianChuan.Client.Controls.UserControlPopup, Prilarix.QianChuan.Client.Controls.Interface.IResultFilter<string>
	{

		/// <summary>
		/// Account whose rows the grid shows. ReplaceName sets it from the checked radio button's
		/// Tag, and OnAddAudience copies it into ModuleBatchMarketing.
		/// </summary>
		long AccountId { get; set; }

		/// <summary>
		/// Display name of that account, taken from the radio button's Content.
		/// </summary>
		string AccountName { get; set; }

		/// <summary>
		/// Accounts that get a radio button, keyed by id. SetExistDraftConfigItem also uses it to
		/// decide which stored drafts become rows. SetAccountNameDic replaces it only with a
		/// non-null dictionary.
		/// </summary>
		Dictionary<long, string> AccountNameDic = new Dictionary<long, string>();

		/// <summary>
		/// OnSubmit appends each selected audience name under its account and passes the whole
		/// dictionary to AudienceNameListChanged.
		/// </summary>
		Dictionary<long, List<string>> AudienceNameDic = new Dictionary<long, List<string>>();

		/// <summary>
		/// Grid rows per account. The grid is bound to one of these lists, or to a search-filtered
		/// list of the same row objects, so selection flags set on bound rows land here.
		/// </summary>
		Dictionary<long, List<MDataGridItem>> AudienceListDic = new Dictionary<long, List<MDataGridItem>>();

		/// <summary>
		/// In edit mode InitAccountItems checks the button of ModuleBatchMarketing.AccountId
		/// instead of the first account.
		/// </summary>
		public bool IsEdit { get; set; }

		/// <summary>
		/// Drawer hosting the popup. Submit and Cancel close it, and its Closing event unhooks the
		/// BatchAddPreviewItem handlers.
		/// </summary>
		public JwDrawer mJwDrawer { get; set; }

		public ModuleBatchMarketing ModuleBatchMarketing { get; set; }

		/// <summary>
		/// Draft entries that will be written back through SetDraftConfigEvent. Edit and delete
		/// rebuild it from the stored drafts before writing; outside an edit it is reloaded from
		/// them.
		/// </summary>
		List<BatchAddTemp> DraftConfig = new List<BatchAddTemp>();

		/// <summary>
		/// Set just before the grid is rebound in code. OnSelectedCountChanged then returns early
		/// once and clears it, so that call leaves IsSelected untouched while SetSelectedKeys
		/// restores the selection.
		/// </summary>
		bool isSetGridInfo;

		/// <summary>
		/// Radio button of the shown account; its Count label shows how many of the account's rows
		/// are selected. It is null until a button is checked.
		/// </summary>
		MyRadioButton mCheckedRadioButton;

		public BatchAddAudienceItem()
		{
			this.InitializeComponent();
			// Handlers are attached once here. OnLoaded removes and re-adds the
			// BatchAddPreviewItem ones, so a reopened drawer has one subscription of each.
			this.InitEvent();
		}

		#region Event
		private void InitEvent()
		{
			this.JwButton_AddAudience.Click += this.OnAddAudience;
			this.JwButton_Submit.Click += this.OnSubmit;
			this.JwButton_Cancle.Click += this.OnCancel;

			//添加修改了名称刷新
			BatchAddPreviewItemData.BatchAddPreviewItem.BatchAddTargetNameChangedEvent += OnBatchAddTargetNameChanged;
			//修改了组
			BatchAddPreviewItemData.BatchAddPreviewItem.BatchShowTargetChangedEvent += BatchAddPreviewItem_BatchShowTargetChangedEvent;
			//修改了受众信息
			BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetDataChangedEvent += BatchAddPreviewItem_EditTargetDataChangedEvent;

			// Grid selection changes reach each row's IsSelected through OnSelectedCountChanged.
			this.aJwDataGrid.SelectedCountChanged += this.OnSelectedCountChanged;

			this.JwTextBoxSearch1.TextChanged += this.JwTextBoxSearch1_TextChanged;

		}


		/// <summary>
		/// 关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mDrawer_Closing(object sender, Prilarix.Control.CancelRoutedEventArgs e)
		{
			//切换
			mJwDrawer.Closing -= mDrawer_Closing;
			//注销
			BatchAddPreviewItemData.BatchAddPreviewItem.BatchAddTargetNameChangedEvent -= OnBatchAddTargetNameChanged;
			BatchAddPreviewItemData.BatchAddPreviewItem.BatchShowTargetChangedEvent -= BatchAddPreviewItem_BatchShowTargetChangedEvent;
			BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetDataChangedEvent -= BatchAddPreviewItem_EditTargetDataChangedEvent;
		}

		private void JwTextBoxSearch1_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Only the shown account is searched. When it has no list, the grid is left as it is.
			if (AudienceListDic.TryGetValue(AccountId, out var item))
			{
				List<MDataGridItem> sls = new List<MDataGridItem>();
				List<string> setselectKeys = new List<string>();
				var key = this.JwTextBoxSearch1.Text.Trim();
				// The trimmed text is matched with string.Contains, which is ordinal and
				// case-sensitive: "ab" finds "xabc" but not "XABC". An empty key shows the full
				// list again.
				if (!string.IsNullOrEmpty(key))
				{
					for (int i = 0; i < item.Count; i++)
					{
						if (item[i].AudienceName.Contains(key))
						{
							sls.Add(item[i]);
						}
					}
					foreach (var ci in sls)
					{
						// A row counts as selected only when both IsSelected and ProSelected are
						// set. Those rows are re-applied to the grid after rebinding.
						if (ci.IsSelected && ci.ProSelected)
						{
							setselectKeys.Add(ci.AudienceName);
						}
					}
					// The filtered list holds the same row objects as AudienceListDic, so
					// selection made while filtering updates the stored rows.
					this.aJwDataGrid.ItemsSource = sls;

				}
				else
				{
					foreach (var ci in item)
					{
						if (ci.IsSelected && ci.ProSelected)
						{
							setselectKeys.Add(ci.AudienceName);
						}
					}
					this.aJwDataGrid.ItemsSource = item;
				}
				// With nothing selected, SetSelectedKeys is not called and the Count label keeps
				// its earlier text.
				if (setselectKeys != null&&setselectKeys.Count>0)
				{
					InvokeHelper.Invoke(() =>
					{
						this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
						this.mCheckedRadioButton.Count = string.Format("{0}个受众", setselectKeys.Count);
					});
				}
			}
		}

		/// <summary>
		/// 修改了受众
		/// </summary>
		/// <param name="data"></param>
		private void BatchAddPreviewItem_EditTargetDataChangedEvent(BatchAddAudienceData data)
		{
			// Outside an edit, DraftConfig is reloaded from storage, with null becoming empty, and
			// the new entry is appended. During an edit it still holds what EditGrid built, the
			// drafts minus the edited entry, so the new entry takes that entry's place.
			if (this.ModuleBatchMarketing.Operation != EOperation.Edit)
			{
				DraftConfig = BatchAddManager.LoadBatchAddTemp() ?? new List<BatchAddTemp>();
			}
			///新增修改数据到draftconfig
			DraftConfig.Add(new BatchAddTemp()
			{
				AccountId = data.AccountId,
				AccountName = data.AccountName,
				AddTemplateTime = DateTime.Now.ToString(),
				TemplateType = data.AudienceType,
				Data = MyJson.SerializeObject(data),
				TemplateName = data.AudienceName,
				DistributionLevel = EDistributionLevel.Audience
			});
			// The whole list is serialized and passed to SetDraftConfigEvent, the same call
			// DeleteGrid makes after removing a draft.
			DataManager.Methods.SetDraftConfigEvent(308, MyJson.SerializeObject(DraftConfig));
		}
		
		/// <summary>
		///修改组
		/// </summary>
		/// <param name="arg1"></param>
		/// <param name="arg2"></param>
		private void BatchAddPreviewItem_BatchShowTargetChangedEvent(long arg1, string arg2)
		{
			//重新从新加载
			List<string> sls = new List<string>();

			foreach (var ci in AudienceListDic)
			{
				if (ci.Key == arg1)
				{
					// Removes the first row of account arg1 named arg2. If none matches, Find
					// returns null and Remove(null) changes nothing.
					ci.Value.Remove(ci.Value.Find(r => r.AudienceName == arg2));
					foreach (var li in ci.Value)
					{
						if (li.IsSelected)
						{
							sls.Add(li.AudienceName);
						}
					}
					// The grid is rebound to account arg1's list, and the checked button's Count
					// is set from that list's selected rows.
					this.aJwDataGrid.ItemsSource = ci.Value;
					this.aJwDataGrid.SetSelectedKeys(sls?.ToArray());
					this.mCheckedRadioButton.Count = string.Format("{0}个受众", sls.Count);
				}
			}
		}

		private void SetExistDraftConfigItem()
		{

			// Turns stored drafts into batch rows and also appends their data to
			// BatchAddPreviewItemData.AudienceData.
			var res = BatchAddManager.LoadBatchAddTemp();
			if (res != null)
			{
				foreach (var li in res)
				{
					MDataGridItem gridItem = new MDataGridItem();
					// Only audience-level drafts for accounts listed in AccountNameDic are taken.
					if (li.DistributionLevel == EDistributionLevel.Audience && AccountNameDic.Keys.Contains(li.AccountId))
					{
						gridItem = new MDataGridItem()
						{
							AccountId = li.AccountId,
							AudienceName = li.TemplateName,
							AudienceType = Constants.AddAudienceBatch,
							AudienceData = li.Data,
							AddAudienceTime = li.AddTemplateTime,
							AccountName = li.AccountName
						};
						var audienceData = MyJson.Deserialize<BatchAddAudienceData>(gridItem.AudienceData);

						// Drafts built for another marketing goal or scene are skipped, so only
						// audiences for the current ones are offered.
						if (audienceData.MarketingGoal == this.ModuleBatchMarketing.mMarketingGoal && audienceData.MarketingScene == this.ModuleBatchMarketing.mMarketingScene)
						{
							if (AudienceListDic.TryGetValue(li.AccountId, out var item))
							{
								// A name already present under the account is not added twice, but
								// the draft's data is still appended to AudienceData below.
								if (item.Find(r=>r.AudienceName == gridItem.AudienceName) == null)
								{
									AudienceListDic[li.AccountId].Add(gridItem);
								}
							}
							else
							{
								AudienceListDic.Add(li.AccountId, new List<MDataGridItem>() { gridItem });
							}
							// Marked as a batch audience, so InitAudienceGridInfo finds one in
							// AudienceData and does not load drafts again.
							audienceData.AudienceType = Constants.AddAudienceBatch;
							BatchAddPreviewItemData.AudienceData.Add(audienceData);
						}
					}
				}
			}

		}

		/// <summary>
		/// 选中个数
		/// </summary>
		private void OnSelectedCountChanged(int arg1, int arg2)
		{
			if (isSetGridInfo)
			{
				isSetGridInfo = false;
				return;
			}
			//如果前面的函数没有执行那么说明对此进行操作
			var addSelect = AudienceListDic;
			// Only the shown account's rows are updated; rows of other accounts keep their flags.
			if (addSelect.TryGetValue(this.AccountId, out var items))
			{
				foreach (var ci in items)
				{
					// Rows no longer selected in the grid are cleared here.
					if (!ci.ProSelected)
					{
						ci.IsSelected = false;
					}
				}
			}
			// The grid's selected rows become IsSelected. Together with the clearing above, the
			// flags follow the grid for this account.
			var selectCis = this.aJwDataGrid.GetSelectedDataList<MDataGridItem>();
			foreach (var ci in selectCis)
			{
				ci.IsSelected = true;
			}
			this.mCheckedRadioButton.Count = string.Format("{0}个受众", selectCis.Count);

		}

		/// <summary>
		/// 添加新添加的受众并绑定数据
		/// </summary>
		/// <param name="obj"></param>
		private void OnBatchAddTargetNameChanged(BatchAddTemp obj)
		{
			var dataGridItem = new MDataGridItem()
			{
				AccountId = obj.AccountId,
				AccountName = obj.AccountName,
				AddAudienceTime = obj.AddTemplateTime,
				AudienceName = obj.TemplateName,
				AudienceType = obj.TemplateType
			};

			// The row joins the shown account's list when that list exists. Otherwise a new list
			// is created under obj.AccountId.
			if (AudienceListDic.ContainsKey(this.AccountId))
			{
				AudienceListDic[this.AccountId].Add(dataGridItem);
			}
			else
			{
				AudienceListDic.Add(obj.AccountId, new List<MDataGridItem>() { dataGridItem });
			}

			//绑定数据
			List<string> setselectKeys = new List<string>();
			foreach (var item in AudienceListDic)
			{
				if (item.Key == this.AccountId)
				{
					// The rebind below would otherwise reach OnSelectedCountChanged and reset the
					// flags being restored.
					isSetGridInfo = true;
					this.aJwDataGrid.ItemsSource = item.Value;
					foreach (var ci2 in item.Value)
					{
						if (ci2.IsSelected)
						{
							setselectKeys.Add(ci2.AudienceName);
						}
					}

				}
			}
			if (setselectKeys != null && setselectKeys.Count > 0)
			{
				InvokeHelper.Invoke(() =>
				{
					this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
					this.mCheckedRadioButton.Count = string.Format("{0}个受众", setselectKeys.Count);
				});
			}

		}

		/// <summary>
		/// 取消按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCancel(object sender, RoutedEventArgs e)
		{
			try
			{
				this.mJwDrawer.Close();
			}
			catch (Exception ex)
			{
				// A failure to close is only logged; the popup stays open.
				LogCenter.Instance.Error("取消按钮事件", ex);
			}
		}

		/// <summary>
		/// 添加受众事件
		/// </summary>
		private void OnAddAudience(object sender, RoutedEventArgs e)
		{
			if (mJwDrawer != null)
			{
				// Removing before adding keeps a single Closing handler however often the button
				// is pressed.
				mJwDrawer.Closing -= mDrawer_Closing;
				mJwDrawer.Closing += mDrawer_Closing;
			}
			// Operation is set to Add, so a later EditTargetDataChangedEvent reloads DraftConfig
			// from storage instead of reusing EditGrid's list.
			this.ModuleBatchMarketing.Operation = EOperation.Add;
			this.ModuleBatchMarketing.AccountId = this.AccountId;
			this.ModuleBatchMarketing.AccountName = this.AccountName;
			BatchAddPreviewItemData.BatchAddPreviewItem.TargetItemNameChanged(this.ModuleBatchMarketing);
			this.JwButton_AddAudience.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));

		}

		/// <summary>
		/// 提交事件
		/// </summary>
		private void OnSubmit(object sender, RoutedEventArgs e)
		{
			//全部清空
			BatchAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<BatchAddAudienceData>>();
			// Every known audience is deselected first, so only rows selected now end up marked.
			foreach (var li in BatchAddPreviewItemData.AudienceData)
			{
				li.IsSelected = false;
			}
			//选中更改为true
			foreach (var addSelect in AudienceListDic)
			{
				//得到选中的组
				var addSelectItems = addSelect.Value.FindAll(r => r.IsSelected && r.ProSelected && r.AccountId == addSelect.Key);
				//得到选中的组数据
				List<BatchAddAudienceData> list = new List<BatchAddAudienceData>();
				// Rows qualify only with both IsSelected and ProSelected set. The AccountId check
				// drops rows filed under another account's key.
				foreach (var item in addSelectItems)
				{
					if (AudienceNameDic.ContainsKey(item.AccountId))
					{
						AudienceNameDic[item.AccountId].Add(item.AudienceName);
					}
					else
					{
						AudienceNameDic.Add(item.AccountId, new List<string>() { item.AudienceName });
					}
					//更新选中状态
					var bririNia = BatchAddPreviewItemData.AudienceData.Find(r => r.AudienceName == item.AudienceName && r.AccountId == item.AccountId);
					// bririNia is the AudienceData entry with the same account and name. It may be
					// null, and null entries are skipped when grouping below.
					if (bririNia!=null)
					{
						bririNia.IsSelected = true;
					}
					// For a batch row, the entry is added once per row of the account with that
					// name. For any other row it is added once.
					if (item.AudienceType == Constants.AddAudienceBatch)
					{
						AudienceListDic.TryGetValue(item.AccountId, out var rItems);
						foreach (var rItem in rItems)
						{
							if (rItem.AudienceName == item.AudienceName)
							{
								list.Add(bririNia);
							}
						}
					}
					else
					{
						list.Add(bririNia);
					}
				}

				//获取该账户下的数据
				foreach (var item in list)
				{
					if (item != null)
					{
						// Entries are grouped by account id into the freshly created
						// AudienceByAccountIdDataItems.
						if (BatchAddPreviewItemData.AudienceByAccountIdDataItems.ContainsKey(item.AccountId))
						{
							BatchAddPreviewItemData.AudienceByAccountIdDataItems[item.AccountId].Add(item);
						}
						else
						{
							BatchAddPreviewItemData.AudienceByAccountIdDataItems.Add(item.AccountId, new List<BatchAddAudienceData> { item });
						}
					}

				}
			}
			// Listeners get the name lists before the drawer closes.
			BatchAddPreviewItemData.BatchAddPreviewItem.AudienceNameListChanged(AudienceNameDic);
			this.mJwDrawer.Close();
		}


		#endregion

		#region Data
		public Prilarix.QianChuan.Client.Controls.Models.Result<string> Result { get; private set; } = new Prilarix.QianChuan.Client.Controls.Models.Result<string>();

		/// <summary>
		/// ResultFilter hands the host this value, built from Result.Success(), with no check of
		/// the selection.
		/// </summary>
		public Models.Result<string> GetValue() => Result.Success();

		public override Prilarix.QianChuan.Client.Controls.Interface.IResult ResultFilter() => this.GetValue();

		public void SetValue(string data)
		{
			if (string.IsNullOrEmpty(data))
			{
				return;
			}
		}

		/// <summary>
		/// Runs the same loading as the Loaded event, with no sender or arguments.
		/// </summary>
		public void SetValue() => this.OnLoaded(null,null);
		#endregion

		internal void SetAccountNameDic(Dictionary<long, string> value)
		{
			if (value != null)
			{
				this.AccountNameDic = value;
			}
		}
		private void ReplaceName(object sender, RoutedEventArgs e)
		{
			try
			{
				// Checked handler of every account button. A sender that is not a MyRadioButton is
				// ignored.
				this.mCheckedRadioButton = sender as MyRadioButton;
				if (this.mCheckedRadioButton == null)
				{
					return;
				}
				// Tag holds the account id; a value MyConvert cannot read gives 0.
				long key = MyConvert.ToLong(this.mCheckedRadioButton.Tag, 0);
				this.AccountId = key;

				string value = this.mCheckedRadioButton.Content.ToString();
				this.AccountName = value;

				this.SetAudienceItemData(this.AccountId, value);
			}
			catch (Exception oe)
			{
				LogCenter.Instance.Error("ReplaceName", oe);
			}
		}

		
		private void SetAudienceItemData(long accId, string accName)
		{
			try
			{
				// The merge runs through ThreadHelper.Pool, and the grid update inside
				// InitAudienceGridInfo goes through InvokeHelper.Invoke.
				ThreadHelper.Pool(() => InitAudienceGridInfo(accId, accName), "设置列表");
			}
			catch (Exception oe)
			{
				LogCenter.Instance.Error("ReplaceName", oe);
			}
		}

		private void InitAudienceGridInfo(long accId, string accName)
		{
			try
			{
				bool hasBatchAudience = false;
				// Each AudienceData entry whose name is missing from its account's list becomes a
				// row that carries the entry's IsSelected. Rows already present keep their own
				// flags.
				foreach (var item in BatchAddPreviewItemData.AudienceData)
				{
					if (AudienceListDic.ContainsKey(item.AccountId))
					{
						if (AudienceListDic.TryGetValue(item.AccountId, out var gridItems))
						{
							var existItems = gridItems.FindAll(r => r.AudienceName == item.AudienceName);
							if (existItems == null || existItems.Count == 0)
							{
								AudienceListDic[item.AccountId].Add(new MDataGridItem()
								{
									AccountId = item.AccountId,
									AccountName = item.AccountName,
									AudienceName = item.AudienceName,
									AddAudienceTime = item.AddAudienceTime,
									AudienceType = item.AudienceType,
									IsSelected = item.IsSelected
								});
							}
						}
					}
					else
					{
						var gridItem = new MDataGridItem()
						{
							AccountId = item.AccountId,
							AccountName = item.AccountName,
							AudienceName = item.AudienceName,
							AddAudienceTime = item.AddAudienceTime,
							AudienceType = item.AudienceType,
							IsSelected = item.IsSelected
						};
						AudienceListDic.Add(item.AccountId, new List<MDataGridItem>() { gridItem });
					}
					if (item.AudienceType == Constants.AddAudienceBatch)
					{
						hasBatchAudience = true;
					}
				}
				// Drafts are loaded only while AudienceData has no batch audience. Once
				// SetExistDraftConfigItem has appended any, later calls skip this.
				if (!hasBatchAudience)
				{
					this.SetExistDraftConfigItem();
				}
				InvokeHelper.Invoke(() =>
				{
					// Clearing ItemsSource first means that setting the same list again still
					// makes the grid take it afresh.
					this.aJwDataGrid.ItemsSource = null;
					List<string> setselectKeys = new List<string>();
					foreach (var data in AudienceListDic)
					{
						if (data.Key == accId)
						{
							isSetGridInfo = true;
							this.aJwDataGrid.ItemsSource = data.Value;
							foreach (var ci in data.Value)
							{
								if (ci.IsSelected)
								{
									setselectKeys.Add(ci.AudienceName);
								}
							}
						}
					}
					if (setselectKeys != null && setselectKeys.Count > 0)
					{
						InvokeHelper.Invoke(() =>
						{
							this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
							// When InitAccountItems runs this before any button has been checked,
							// mCheckedRadioButton is still null.
							if (this.mCheckedRadioButton != null)
							{
								this.mCheckedRadioButton.Count = string.Format("{0}个受众", setselectKeys.Count);
							}
						});
					}
				});
			}
			catch (Exception oe)
			{
				LogCenter.Instance.Error("ReplaceName", oe);
			}
		}

		/// <summary>
		/// Row last opened for editing by EditGrid.
		/// </summary>
		public MDataGridItem mDataGridEdit { get; set; }
		private void EditGrid(object sender, MouseButtonEventArgs e)
		{
			// Marking the click handled stops it from routing further up to the row under the
			// button.
			e.Handled = true;
			try
			{
				JwButtonImage btn = sender as JwButtonImage;
				// DraftConfig is rebuilt here so that EditTargetDataChangedEvent appends the
				// edited entry in place of the old one.
				DraftConfig = new List<BatchAddTemp>();
				MDataGridItem eGridItem = btn.Tag as MDataGridItem;
				// Single audiences are found in AudienceData. Any other type is looked up among
				// the stored drafts.
				if (eGridItem.AudienceType == Constants.AddAudienceTypeItem)
				{
					//修改
					foreach (var li in BatchAddPreviewItemData.AudienceData)
					{
						// Every AudienceData entry with this account and name raises
						// EditTargetItemChanged.
						if (li.AccountId == eGridItem.AccountId && li.AudienceName == eGridItem.AudienceName)
						{
							this.ModuleBatchMarketing.Operation = EOperation.Edit;
							this.ModuleBatchMarketing.AccountId = li.AccountId;
							this.ModuleBatchMarketing.AccountName = li.AccountName;
							this.ModuleBatchMarketing.mName = li.AudienceName;
							BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetItemChanged(this.ModuleBatchMarketing, Constants.AddAudienceTypeItem);
						}
					}
				}
				else
				{
					//从缓存中将数据清除
					var datas = BatchAddManager.LoadBatchAddTemp();
					long AccountId = 0;
					string AccountName = "";
					string audienceName = "";
					var data = new BatchAddAudienceData();
					foreach (var li in datas)
					{
						data = MyJson.Deserialize<BatchAddAudienceData>(li.Data);
						if (li.DistributionLevel != EDistributionLevel.Audience)
						{
							DraftConfig.Add(li);
							continue;
						}

						// Every draft except the audience-level one with this account and name
						// goes back into DraftConfig. That draft's account, account name and
						// template name are kept for the edit.
						if (data.AccountId != eGridItem.AccountId || data.AudienceName != eGridItem.AudienceName)
						{
							DraftConfig.Add(li);
						}
						else
						{
							AccountId = li.AccountId;
							AccountName = li.AccountName;
							audienceName = li.TemplateName;
						}

					}
					// The edit starts only when a matching draft had a positive account id and a
					// non-empty account name. If several drafts match, the last one wins.
					if (AccountId > 0 && !string.IsNullOrEmpty(AccountName))
					{
						this.ModuleBatchMarketing.Operation = EOperation.Edit;
						this.ModuleBatchMarketing.AccountId = AccountId;
						this.ModuleBatchMarketing.AccountName = AccountName;
						this.ModuleBatchMarketing.mName = audienceName;
						BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetItemChanged(this.ModuleBatchMarketing, Constants.AddAudienceBatch);
					}
				}
				this.mDataGridEdit = eGridItem;
			}
			catch (Exception ie)
			{
				LogCenter.Instance.Error("EditGrid", ie);
			}
		}

		private void DeleteGrid(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			var btn = sender as JwButtonImage;
			// DraftConfig becomes the stored drafts minus the deleted audience and is written back
			// below.
			DraftConfig = new List<BatchAddTemp>();
			var gridItem = btn.Tag as MDataGridItem;
			if (gridItem.AudienceType == Constants.AddAudienceBatch)
			{
				//针对一组受众进行删除操作

				var loadDraft = BatchAddManager.LoadBatchAddTemp();
				foreach (var li in loadDraft)
				{
					// Drafts that are not at audience level pass through unchanged.
					if (li.DistributionLevel != EDistributionLevel.Audience)
					{
						DraftConfig.Add(li);
						continue;
					}
					var AudienceItem = MyJson.Deserialize<BatchAddAudienceData>(li.Data);
					if (AudienceItem.AccountId != gridItem.AccountId || AudienceItem.AudienceName != gridItem.AudienceName)
					{
						DraftConfig.Add(li);
					}
					else
					{
						List<string> setselectKeys = new List<string>();
						AudienceListDic.TryGetValue(AudienceItem.AccountId, out var item);
						// The matching row leaves its account's list, and the grid is rebound with
						// its selection and Count restored. The matching AudienceData entry is
						// removed as well.
						item.Remove(item.Find(r => r.AudienceName == AudienceItem.AudienceName));
						foreach (var li2 in item)
						{
							if (li2.IsSelected)
							{
								setselectKeys.Add(li2.AudienceName);
							}
						}
						this.aJwDataGrid.ItemsSource = item;
						this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
						var selectItems = item.FindAll(r => r.IsSelected);
						this.mCheckedRadioButton.Count = string.Format("{0}个受众", selectItems.Count);
						BatchAddPreviewItemData.AudienceData.Remove(BatchAddPreviewItemData.AudienceData.Find(r => r.AccountId == AudienceItem.AccountId && r.AudienceName == AudienceItem.AudienceName));
					}
				}
				//清理缓存实时存储
				DataManager.Methods.SetDraftConfigEvent(308, MyJson.SerializeObject(DraftConfig));

			}
			else
			{
				//根据该数据的位置直接删除
				var res = BatchAddPreviewItemData.AudienceData.Find(r => r.AudienceName == gridItem.AudienceName && r.AccountId == gridItem.AccountId);
				// For other types, only AudienceData and the grid row change; stored drafts are
				// not touched. BatchShowTargetChangedEvent drops the row and rebinds the grid.
				BatchAddPreviewItemData.AudienceData.Remove(res);
				BatchAddPreviewItem_BatchShowTargetChangedEvent(gridItem.AccountId, gridItem.AudienceName);
				AudienceListDic.TryGetValue(gridItem.AccountId, out var rItem);
				// Count is recomputed from the account's remaining selected rows.
				var selectItems = rItem.FindAll(r => r.IsSelected);
				this.mCheckedRadioButton.Count = string.Format("{0}个受众", selectItems.Count);
			}

		}
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			if (mJwDrawer != null)
			{
				// Remove-then-add keeps one handler of each kind across repeated loads.
				mJwDrawer.Closing -= mDrawer_Closing;
				mJwDrawer.Closing += mDrawer_Closing;
				// A reopened panel takes back the events its last Closing removed.
				BatchAddPreviewItemData.BatchAddPreviewItem.BatchAddTargetNameChangedEvent -= OnBatchAddTargetNameChanged;
				BatchAddPreviewItemData.BatchAddPreviewItem.BatchAddTargetNameChangedEvent += OnBatchAddTargetNameChanged;
				BatchAddPreviewItemData.BatchAddPreviewItem.BatchShowTargetChangedEvent -= BatchAddPreviewItem_BatchShowTargetChangedEvent;
				BatchAddPreviewItemData.BatchAddPreviewItem.BatchShowTargetChangedEvent += BatchAddPreviewItem_BatchShowTargetChangedEvent;
				BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetDataChangedEvent -= BatchAddPreviewItem_EditTargetDataChangedEvent;
				BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetDataChangedEvent += BatchAddPreviewItem_EditTargetDataChangedEvent;
			}
			// The account buttons are built in InitAccountItems, started through
			// ThreadHelper.Pool; it does its work inside InvokeHelper.Invoke.
			ThreadHelper.Pool(InitAccountItems, "");
		}

		private void InitAccountItems()
		{
			InvokeHelper.Invoke(this, () =>
			{
				int rowindex = 0;
				if (this.AccountNameDic != null)
				{
					var index = 0;
					foreach (var data in this.AccountNameDic)
					{
						// Each account's rows are merged before its button is built, so the Count
						// label can show that account's selected total.
						this.InitAudienceGridInfo(data.Key, data.Value);
						this.Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
						MyRadioButton mrb = new MyRadioButton();
						// ReplaceName is attached before the button is checked below, so the
						// initial check loads that account's grid just like a click.
						mrb.Checked += this.ReplaceName;
						mrb.Style = this.Resources["ColorRadio"] as Style;
						mrb.Content = data.Value;
						mrb.Tag = data.Key;
						mrb.AccountId = data.Key.ToString();
						if (AudienceListDic.TryGetValue(data.Key, out var item))
						{
							mrb.Count = string.Format("{0}个受众", item.FindAll(r=>r.IsSelected).Count);
						}
						else
						{
							mrb.Count = "0个受众";
						}
						// Example: accounts {11:"A", 22:"B"}. Outside edit mode only "A", the
						// first, is checked, counted by index. In edit mode with
						// ModuleBatchMarketing.AccountId 22, "B" is checked.
						if (data.Key == this.ModuleBatchMarketing.AccountId && this.IsEdit)
						{
							mrb.IsChecked = true;
						}
						if (!this.IsEdit && index == 0)
						{
							index++;
							mrb.IsChecked = true;

						}
						Grid_ColumnTypes.Children.Add(mrb);
						// Buttons fill auto-sized rows in order, one per account.
						Grid.SetRow(mrb, rowindex);
						Interlocked.Increment(ref rowindex);
					}
				}
				// A final star-sized row takes the remaining height below the buttons.
				Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());
			});
		}

	}
}
