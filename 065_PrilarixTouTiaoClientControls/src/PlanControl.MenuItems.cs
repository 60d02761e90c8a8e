/*
 * Adds handlers to the plan grid's context menu that edit targeting settings for the selected
 * plans: delivery mode, action and interest words, auto-extended audience, launch price, device
 * brand and the value headed 启力值. Each click handler checks the Modify permission where it asks
 * for it, refuses an empty selection, reads the current values of the selected row (some through
 * BPlan.SelectByPlanId), pre-fills a popup module and shows it with ShellWindow.PopupShowDialog.
 * The module's ClickSubmit handler saves through AccountRole.ExecuteUpdates over every selected
 * index. A confirmed dialog then sends a tracking click and calls GetDempRefresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using QuaveNor.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.Login.V4;

namespace Prilarix.TouTiao.Client.Controls
{
	using Prilarix.TouTiao.Client.Controls.Interface;
	/// <summary>
	/// PlanControl.xaml 的交互逻辑
	/// </summary>
	public partial class PlanControl : MainControlContent
	{
		#region 初始化

		private void MenuItem_DeliveryMode_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!AccountRole.HasPermission(EPermissionOper.Modify))
					return;

				// An empty selection shows a message and opens no popup, so the submit handlers
				// only run with at least one selected plan.
				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show(JwDataGrid_Text.Information8);
					return;
				}

				string header = "投放方式";

				PlanItem row = this.GetPlanSelectedRow();
				ELaunchRange? mode = null;
				if (row != null && row.vdeliveryrange!=null)
					mode = row.vdeliveryrange;

				ModuleDeliveryMode modeTime = new ModuleDeliveryMode()
				{
					Width = 340
				};

				// The handler is subscribed before the dialog opens, so submitting inside the
				// popup saves the values before PopupShowDialog returns.
				modeTime.ClickSubmit += ModeTime_ClickSubmit;

				modeTime.SetShow(JwDataGrid_Unit.SelectedCount);
				// Tracking and the grid refresh run only when the dialog returns true; any
				// exception here or in the data reads is logged under Information9 rather than
				// rethrown.
				if (ShellWindow.PopupShowDialog(header, modeTime, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.PlanUnitCreativeList, 1006001, JwDataGrid_Text.Information12);
					GetDempRefresh();
				}
			}
			catch (Exception ex)
			{
				SdkCore.Logs.Log.Error(JwDataGrid_Text.Information9, ex);
			}
		}

		/// <summary>
		/// Saves the delivery mode chosen in the popup to each selected plan, one
		/// UpdatePlanDeliveryMode call per index.
		/// </summary>
		private IResult ModeTime_ClickSubmit(UserControlPopup.ButtonType type, object obj)
		{
			ModuleDeliveryMode moduleAutoExtend = (ModuleDeliveryMode)obj;

			var value = moduleAutoExtend.Result.Data;

			//保存
			var result = AccountRole.ExecuteUpdates<long>(this.GetBoxSelectedIndex, index => UpdatePlanDeliveryMode(index, value), JwDataGrid_Text.Information10);
			// On success the module's own Result is returned rather than the update result, and a
			// non-success update result is passed back unchanged.
			if (result.State == EEntityState.Success) return moduleAutoExtend.Result;

			return result;
		}

		private void MenuItem_AssistPriceRatio_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show(JwDataGrid_Text.Information8);
					return;
				}

				// Unlike the other handlers here, this one has no Modify permission check before
				// opening the popup.
				string header = "初识行动兴趣词";

				var selectedIndexs = this.GetBoxSelectedIndex();
				PlanItem row = this.GetPlanSelectedRow();
				ActionInterestReturnItem actionItem = new ActionInterestReturnItem();
				ActionInterestReturnItem interestItem = new ActionInterestReturnItem();
				// Unlimited stays the mode, with both items empty, when no row is found or more
				// than one plan is selected, because one row's words cannot stand for several
				// plans.
				EActionInterestType? mode = EActionInterestType.Unlimited;
				if (row != null && selectedIndexs.Count == 1)
				{
					mode = row.vinterestactionmode;

					// Combination fills both the action and interest items, Customization only the
					// action item, RecentHighs only the interest item; any other mode leaves both
					// empty. Action days and scenes come from the same row fields in each case.
					if (mode == EActionInterestType.Combination)
					{
						actionItem.ActionDays = row.actiondays.ToInt();
						actionItem.ActionScenes = row.vactionscene;
						actionItem.CategoryItems = row.vactioncategories;
						actionItem.KeywordItems = row.vactionwords;
						interestItem.CategoryItems = row.vinterestcategories;
						interestItem.KeywordItems = row.vinterestwords;
						interestItem.ActionDays = row.actiondays.ToInt();
						interestItem.ActionScenes = row.vactionscene;
					}
					else if (mode == EActionInterestType.Customization)
					{
						actionItem.ActionDays = row.actiondays.ToInt();
						actionItem.ActionScenes = row.vactionscene;
						actionItem.CategoryItems = row.vactioncategories;
						actionItem.KeywordItems = row.vactionwords;
					}
					else if (mode == EActionInterestType.RecentHighs)
					{
						interestItem.CategoryItems = row.vinterestcategories;
						interestItem.KeywordItems = row.vinterestwords;
					}
				}

				var modInterestAction = new ModuleInterestAction()
				{
					MaxWidth = 710,
					MaxHeight = 560
				};

				modInterestAction.ClickSubmit += Mod_ClickSubmit;

				modInterestAction.SetShow(JwDataGrid_Unit.SelectedCount);

				// Word lookups in the popup use the account of the first selected index, even when
				// several plans from different accounts are selected.
				modInterestAction.SetAccountId(selectedIndexs[0].accId);

				modInterestAction.SetValue(new ActionInterestReturnData
				{
					ActionInterestType = mode,
					Action = actionItem,
					Interest = interestItem
				});

				if (ShellWindow.PopupShowDialog(header, modInterestAction, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.PlanUnitCreativeList, 1011000, JwDataGrid_Text.Information12, JwDataGrid_Text.Information13);
					GetDempRefresh();
				}
			}
			catch (Exception ex)
			{
				SdkCore.Logs.Log.Error(JwDataGrid_Text.Information9, ex);
			}
		}

		/// <summary>
		/// Saves the action and interest choice to each selected index through
		/// UpdatePlanInterestAction, passing the grid's current selected type.
		/// </summary>
		private IResult Mod_ClickSubmit(UserControlPopup.ButtonType type, object obj)
		{
			ModuleInterestAction moduleAutoExtend = (ModuleInterestAction)obj;

			var value = moduleAutoExtend.Result.Data;

			//保存
			var result = AccountRole.ExecuteUpdates<long>(this.GetBoxSelectedIndex,
				index => UpdateOperates.UpdatePlanInterestAction(this.GetSelectedType(), index, value), JwDataGrid_Text.Information10);
			if (result.State == EEntityState.Success) return moduleAutoExtend.Result;

			return result;
		}

		private void MenuItem_AutoExtendAudience_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!AccountRole.HasPermission(EPermissionOper.Modify))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show(JwDataGrid_Text.Information8);
					return;
				}

				string header = "自动拓展人群";

				// The values come from the stored targeting columns rather than from the grid row,
				// so the popup shows what was last saved for that plan.
				PlanItem row = this.GetPlanSelectedRow();
				var value = new CanOpenAudience();
				if (row != null)
				{
					var reader = BPlan.SelectByPlanId(row.accountid, row.planid,
						MaterialTargeting.AutoExtendEnabled, MaterialTargeting.AutoExtendTargets);
					// An empty result closes the handler silently without opening the popup.
					if (reader != null && reader.Read().Count() <= 0) return;
					value.AutoExtendEnabled = ((string)reader[MaterialTargeting.AutoExtendEnabled]).ToInt();
					// The auto-extend targets are stored as a JSON list of ECanOpenAudience
					// values.
					value.AutoExtendTarget = MyJson.Deserialize<List<ECanOpenAudience>>((string)reader[MaterialTargeting.AutoExtendTargets], null);
				}

				ModuleAutoExtend modeAutoExtend = new ModuleAutoExtend()
				{
					Height = 65
				};
				if (row != null)
				{
					var reader = BPlan.SelectByPlanId(row.accountid, row.planid, MaterialTargeting.District, MaterialTargeting.Gender,
						MaterialTargeting.Age, MaterialTargeting.InterestActionMode, MaterialTargeting.RetargetingTagsInclude);
					var first = reader.Read().First();
					// The extend control is disabled only when district, gender and age are all
					// zero, interest/action mode is 2 and the retargeting tags are "0"; any other
					// value enables it.
					if (((string)first[MaterialTargeting.District]).ToInt() == 0 && ((string)reader[MaterialTargeting.Gender]).ToInt() == 0 && reader[MaterialTargeting.Age].ToString() == "0"
						&& ((string)reader[MaterialTargeting.InterestActionMode]).ToInt() == 2
						&& reader[MaterialTargeting.RetargetingTagsInclude].ToString() == "0")
					{
						modeAutoExtend.IsEnabled = false;
					}
					else
					{
						modeAutoExtend.IsEnabled = true;
						string audienceText = string.Empty;
						// Builds the list of set fields joined by 、, for example district 1,
						// gender 1, age "0", mode 2 and tags "0" give "行政区域、性别". A set district
						// replaces any earlier text instead of appending.
						foreach (var temp in reader.Read())
						{
							if (((string)temp[MaterialTargeting.District]).ToInt() != 0)
							{
								audienceText = "行政区域";
							}

							if (((string)temp[MaterialTargeting.Gender]).ToInt() != 0)
							{
								audienceText = string.IsNullOrEmpty(audienceText) ? "性别" : audienceText + "、性别";
							}

							if (temp[MaterialTargeting.Age].ToString() != "0")
							{
								audienceText = string.IsNullOrEmpty(audienceText) ? "年龄" : audienceText + "、年龄";
							}

							if (((string)temp[MaterialTargeting.InterestActionMode]).ToInt() != 2)
							{
								audienceText = string.IsNullOrEmpty(audienceText) ? "兴趣标签或行为标签" : audienceText + "、兴趣标签或行为标签";
							}

							if (temp[MaterialTargeting.RetargetingTagsInclude].ToString() != "0")
							{
								audienceText = string.IsNullOrEmpty(audienceText) ? "定向重定向标签" : audienceText + "、定向重定向标签";
							}
						}

						modeAutoExtend.JwGroupBox_Audience.ItemsText = audienceText;
					}
				}

				modeAutoExtend.ClickSubmit += Mod_JwGroupBox_Click;

				modeAutoExtend.SetShow(JwDataGrid_Unit.SelectedCount);
				modeAutoExtend.SetValue(value);

				if (ShellWindow.PopupShowDialog(header, modeAutoExtend, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.PlanUnitCreativeList, 1011000, JwDataGrid_Text.Information12, JwDataGrid_Text.Information14);
					GetDempRefresh();
				}
			}
			catch (Exception ex)
			{
				SdkCore.Logs.Log.Error(JwDataGrid_Text.Information9, ex);
			}
		}

		/// <summary>
		/// Saves the auto-extend settings to each selected index through
		/// UpdatePlanAutoScaleAudience.
		/// </summary>
		private IResult Mod_JwGroupBox_Click(UserControlPopup.ButtonType type, object obj)
		{
			ModuleAutoExtend moduleAutoExtend = (ModuleAutoExtend)obj;

			var data = moduleAutoExtend.Result.Data;

			//保存
			var result = AccountRole.ExecuteUpdates<long>(this.GetBoxSelectedIndex,
				index => UpdateOperates.UpdatePlanAutoScaleAudience(this.GetSelectedType(), index, data), JwDataGrid_Text.Information10);
			if (result.State == EEntityState.Success) return moduleAutoExtend.Result;

			return result;
		}

		private void MenuItem_LaunchPrice_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!AccountRole.HasPermission(EPermissionOper.Modify))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show(JwDataGrid_Text.Information8);
					return;
				}

				string header = "投放价格密度";

				PlanItem row = this.GetPlanSelectedRow();
				List<int> values = new List<int>();
				if (row != null)
				{
					var reader = BPlan.SelectByPlanId(row.accountid, row.planid, MaterialTargeting.LaunchPrice);
					if (reader != null && reader.Read().Count() <= 0) return;
					// Launch prices are stored as a JSON list of ints; the list is handed to the
					// module as an array, or as null if deserialization gives null.
					values = MyJson.Deserialize<List<int>>((string)reader[MaterialTargeting.LaunchPrice]);
				}

				ModuleLaunchPrice modLaunchPrice = new ModuleLaunchPrice()
				{
					Width = 420,
					Height = 100
				};
				modLaunchPrice.ClickSubmit += ModLaunchPrice_ClickSubmit;

				modLaunchPrice.SetShow(JwDataGrid_Unit.SelectedCount);
				modLaunchPrice.SetValue(values?.ToArray());

				if (ShellWindow.PopupShowDialog(header, modLaunchPrice, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.PlanUnitCreativeList, 1011000, JwDataGrid_Text.Information12, JwDataGrid_Text.Information15);
					GetDempRefresh();
				}
			}
			catch (Exception ex)
			{
				SdkCore.Logs.Log.Error(JwDataGrid_Text.Information9, ex);
			}
		}

		/// <summary>
		/// Converts each value returned by the popup with ToInt; a null or empty result yields an
		/// empty list, which is still saved to every selected plan.
		/// </summary>
		private IResult ModLaunchPrice_ClickSubmit(UserControlPopup.ButtonType type, object obj)
		{
			ModuleLaunchPrice moduleAutoExtend = (ModuleLaunchPrice)obj;

			var value = moduleAutoExtend.Result.Data;

			List<int> _list = new List<int>();
			if (value != null && value.Length != 0)
			{
				foreach (var temp in value)
				{
					_list.Add(temp.ToInt());
				}
			}

			//保存
			var result = AccountRole.ExecuteUpdates<long>(this.GetBoxSelectedIndex,
				index => UpdateOperates.UpdatePlanLaunchPrice(this.GetSelectedType(), index, _list), JwDataGrid_Text.Information10);
			if (result.State == EEntityState.Success) return moduleAutoExtend.Result;

			return result;
		}

		private void MenuItem_DeviceBrand_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!AccountRole.HasPermission(EPermissionOper.Modify))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show(JwDataGrid_Text.Information8);
					return;
				}

				string header = "设备品牌";

				PlanItem row = this.GetPlanSelectedRow();
				List<int> values = new List<int>();
				if (row != null)
				{
					var reader = BPlan.SelectByPlanId(row.accountid, row.planid, MaterialTargeting.DeviceBrand);
					if (reader != null && reader.Read().Count() <= 0) return;
					// Device brands are stored as a JSON list of ints, the numeric values of
					// EDeviceBrand.
					values = MyJson.Deserialize<List<int>>((string)reader[MaterialTargeting.DeviceBrand]);
				}

				ModuleDeviceBrand modDeviceBrand = new ModuleDeviceBrand()
				{
					Width = 400,
					Height = 240
				};
				modDeviceBrand.ClickSubmit += ModDeviceBrand_ClickSubmit;

				modDeviceBrand.SetShow(JwDataGrid_Unit.SelectedCount);
				modDeviceBrand.SetValue(values?.ToArray());

				if (ShellWindow.PopupShowDialog(header, modDeviceBrand, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.PlanUnitCreativeList, 1011000, JwDataGrid_Text.Information12, JwDataGrid_Text.Information16);
					GetDempRefresh();
				}
			}
			catch (Exception ex)
			{
				SdkCore.Logs.Log.Error(JwDataGrid_Text.Information9, ex);
			}
		}

		/// <summary>
		/// Casts each returned value to EDeviceBrand; a null or empty result saves an empty brand
		/// list to every selected plan.
		/// </summary>
		private IResult ModDeviceBrand_ClickSubmit(UserControlPopup.ButtonType type, object obj)
		{
			ModuleDeviceBrand moduleAutoExtend = (ModuleDeviceBrand)obj;

			var value = moduleAutoExtend.Result.Data;

			List<EDeviceBrand> _list = new List<EDeviceBrand>();
			if (value != null && value.Length != 0)
			{
				foreach (var temp in value)
				{
					_list.Add((EDeviceBrand)temp);
				}
			}

			//保存
			var result = AccountRole.ExecuteUpdates<long>(this.GetBoxSelectedIndex,
				index => UpdateOperates.UpdatePlanDeviceBrand(this.GetSelectedType(), index, _list), JwDataGrid_Text.Information10);
			if (result.State == EEntityState.Success) return moduleAutoExtend.Result;

			return result;
		}

		private void MenuItem_StartFever_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!AccountRole.HasPermission(EPermissionOper.Modify))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show(JwDataGrid_Text.Information8);
					return;
				}

				string header = "启力值";

				PlanItem row = this.GetPlanSelectedRow();

				List<EFirstActive> _activatetype = new List<EFirstActive>();
				// Small is the default range when no row is found, so the activate group stays
				// enabled in that case.
				ELaunchRange _deliveryrange = ELaunchRange.Small;

				if (row != null)
				{
					var reader = BPlan.SelectByPlanId(row.accountid, row.planid, MaterialTargeting.ActivateType, QuaveNor.Toutiao.Plan.DeliveryRange);
					if (reader != null && reader.Read().Count() <= 0) return;
					// Each returned row overwrites both values, so the last row read decides the
					// activate types and the delivery range.
					foreach (var temp in reader.Read())
					{
						_activatetype = MyJson.Deserialize<List<EFirstActive>>((string)temp[MaterialTargeting.ActivateType], null);
						_deliveryrange = (ELaunchRange)temp[QuaveNor.Toutiao.Plan.DeliveryRange].ToNullableInt().Value;
					}
				}
				ModuleActivatetype modActivatetype = new ModuleActivatetype()
				{
					Width = 245,
					Height = 70
				};
				// With a SelectRange delivery range the activate group box is disabled, though the
				// stored values are still shown.
				if (row != null && _deliveryrange == ELaunchRange.SelectRange)
				{
					modActivatetype.JwGroupBox_Activate.IsEnabled = false;
				}

				modActivatetype.ClickSubmit += ModActivatetype_ClickSubmit;

				modActivatetype.SetShow(JwDataGrid_Unit.SelectedCount);
				// SetShow and SetValue run before the dialog opens, so the module shows the
				// selection count and the stored activate types from its first display.
				modActivatetype.SetValue(_activatetype);

				if (ShellWindow.PopupShowDialog(header, modActivatetype, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.PlanUnitCreativeList, 1011000, JwDataGrid_Text.Information12, JwDataGrid_Text.Information17);
					GetDempRefresh();
				}
			}
			catch (Exception ex)
			{
				SdkCore.Logs.Log.Error(JwDataGrid_Text.Information9, ex);
			}
		}
		#endregion
	}
}
