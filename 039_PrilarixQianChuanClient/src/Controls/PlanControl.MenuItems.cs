/*
 * Adds the plan grid's context-menu actions: copy-create into selected accounts, copy one plan,
 * and batch edits of region, gender, age and retargeting audiences. Each click handler checks edit
 * permission, checks the selection, records a tracking click, and for a single selection loads
 * that plan's editable data to prefill a popup editor shown modally with
 * ShellWindow.PopupShowDialog. The popup's submit handler then passes a supplier of targets and an
 * update delegate to ApiManager.CallAsync. A single-plan edit also sets the shared fields
 * singlePlanEditOpen and openedPlanEdit before the popup opens.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor.Feed.Qianchuan;
using static QuaveNor.Ellanix.V4.Account;
using QuaveNor.Ellanix.V4;
using Prilarix.QianChuan.Client.Common;
using EResultState = Prilarix.QianChuan.Client.Controls.Models.ResultState;

#endregion

namespace Prilarix.QianChuan.Client.Controls
{
	using Prilarix.QianChuan.Client.Controls.Interface;
	public partial class PlanControl : MainControlContent
	{
		/// <summary>
		/// Opens the create popup preloaded with the accounts behind the selected left-tree
		/// filters; the grid is refreshed however the dialog closes.
		/// </summary>
		private void JwMenuItemCreate_OnClick(object sender, RoutedEventArgs e)
		{
			if (!ApiManager.XiaoluCheckUserPermission(EPermissionOper.Edit))
				return;

			TrackingManager.ClickAsync(ETrackCode.PageAction, 1013000, "点击复制新建", GetType().Name);

			List<AccItem> accList = new List<AccItem>();
			// A tree item whose accId has no match in AppConfig.AccountList is skipped, so the
			// list can come out shorter than the selection, or empty.
			foreach (MLeftTreeFilter item in SelectTreeItems)
			{
				AccItem accItem = AppConfig.AccountList.Find(acc => acc.AccountId == item.accId);
				if (accItem != null)
					accList.Add(accItem);
			}

			const string titleStr = "计划复制新建";
			PlanCreateControl planCreateControl = new PlanCreateControl();
			// The submit handler is attached before the dialog opens, because PopupShowDialog is
			// modal and submission happens while it is shown.
			planCreateControl.ClickSubmit += PlanCreateControl_ClickSubmit;
			planCreateControl.Width = 990;
			planCreateControl.MaxHeight = 700;
			planCreateControl.PlanRule.SetAccountItems(accList);

			ShellWindow.PopupShowDialog(titleStr, planCreateControl, Window.GetWindow(this));

			RefreshGrid();
		}

		/// <summary>
		/// Submits the plans collected by the create popup through AddPlans. A sender that is not a
		/// PlanCreateControl yields null.
		/// </summary>
		private IResult PlanCreateControl_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup sender)
		{
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1013001, "复制新建提交", GetType().Name);

			if (!(sender is PlanCreateControl planCreateControl))
				return null;
			// The data is read once here, so the supplier lambda below returns this same captured
			// object when CallAsync invokes it.
			var itemAddPlans = planCreateControl.Result.Data;
			IResult result =
				ApiManager.CallAsync(() => itemAddPlans, accPlan => AddPlans(accPlan), "提交");
			// On success the data reload runs on the thread pool and the popup's own Result is
			// returned; otherwise the CallAsync result is returned.
			if (result.State == EResultState.Normal)
			{
				// 刷新Grid
				ThreadPoolHelper.Work(() => { RefreshDataAsync(); });
				return planCreateControl.Result;
			}

			return result;
		}

		/// <summary>
		/// Copies exactly the highlighted plan: its full editable form is fetched and handed to the
		/// create popup as the starting value.
		/// </summary>
		private void JwMenuItemCopy_OnClick(object sender, RoutedEventArgs e)
		{
			if (!ApiManager.XiaoluCheckUserPermission(EPermissionOper.Edit))
				return;

			PlanItem item = GetSelectedPlaItem();

			// Both checks are needed: the grid may report a selection while GetSelectedPlaItem
			// still returns null.
			if (JwDataGrid_Unit.SelectedCount <= 0 || item == null)
			{
				JwMessageBox.Show("请选择一个计划");
				return;
			}

			List<SelectedIndex<long>> sourceItems = QuerySelectedItems();
			// 获取源码计划
			if (!TryGetPlanEdit(item.accountid, item.planid, out PlanEdit planEdit))
			{
				JwMessageBox.Show("复制计划出现异常");
				return;
			}

			// The click is only tracked once the source plan has loaded.
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1014000, "点击复制", GetType().Name);

			// A plan with a positive RoiGoal is rejected with a message before any popup opens; a
			// null or zero RoiGoal continues.
			if (planEdit.DeliverySetting.RoiGoal != null && planEdit.DeliverySetting.RoiGoal > 0)
			{
				JwMessageBox.Show("如果选择高于平均出价的ROI系数作为出价策略,则无法通过API更新计划ROI出价目标。");
				return;
			}

			const string titleStr = "计划创建";
			PlanCreateControl planCreateControl = new PlanCreateControl();
			planCreateControl.ClickSubmit += PlanCreate2_ClickSubmit;
			planCreateControl.Width = 1160;
			planCreateControl.MaxHeight = 700;
			// The popup receives one group, keyed by the plan's account, that holds only the
			// fetched plan.
			planCreateControl.SetValue(new List<SelectedIndex<PlanEdit>>
			{
				new SelectedIndex<PlanEdit>(11, item.accountid, new List<PlanEdit> { planEdit })
			});
			// The background data reload runs only when the dialog reports true. RefreshGrid below
			// runs in every case.
			if (ShellWindow.PopupShowDialog(titleStr, planCreateControl, Window.GetWindow(this)))
			{
				// 复制后台一个任务,执行刷新数据
				ThreadPoolHelper.Work(() => { RefreshDataAsync(); });
			}

			RefreshGrid();
		}

		/// <summary>
		/// Copy submit differs from the create submit only in leaving the data reload to the click
		/// handler once the dialog returns true.
		/// </summary>
		private IResult PlanCreate2_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup sender)
		{
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1014001, "点击复制提交", GetType().Name);

			if (!(sender is PlanCreateControl planCreateControl))
				return null;
			var itemAddPlans = planCreateControl.Result.Data;
			IResult result =
				ApiManager.CallAsync(() => itemAddPlans, accPlan => AddPlans(accPlan), "提交");
			return result.State == EResultState.Normal ? planCreateControl.Result : result;
		}

		// 地域设置
		private void JwMenuItemRegions_OnClick(object sender, RoutedEventArgs e)
		{
			// Any exception in building or showing the popup is logged and swallowed, so a failed
			// fetch or bad plan data never leaves the handler.
			try
			{
				if (!ApiManager.XiaoluCheckUserPermission(EPermissionOper.Edit))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show("请选择至少一个计划");
					return;
				}

				TrackingManager.ClickAsync(ETrackCode.PageAction, 1011000, "批量修改", GetType().Name);
				const string titleStr = "地域批量修改";

				PlanItem item = GetSelectedPlaItem();

				// Multi-selection starts from an empty region array. Only a single selection is
				// prefilled from the plan.
				var target = new TargetRegionData
				{
					Region = Array.Empty<int>()
				};
				if (item != null && JwDataGrid_Unit.SelectedCount == 1)
				{
					// This flag and openedPlanEdit are class state set before the popup opens. The
					// flag is set before the fetch, so a failed fetch leaves it true.
					singlePlanEditOpen = true;

					if (!TryGetPlanEdit(item.accountid, item.planid, out PlanEdit planEdit))
					{
						JwMessageBox.Show("复制计划出现异常");
						return;
					}

					openedPlanEdit = planEdit;

					target.RegionType = planEdit.Audience.District;
					// When the plan has no City list, Region becomes null rather than an empty
					// array.
					target.Region = planEdit.Audience.City?.ToArray();
					target.LocationType = planEdit.Audience.LocationType;
				}

				var moduleRegions = new ModuleRegions
				{
					Width = 550,
					Height = 300
				};

				moduleRegions.ClickSubmit += ModuleRegions_ClickSubmit;
				// The module is told how many plans are selected, and SetValue follows with the
				// starting data.
				moduleRegions.SetShow(JwDataGrid_Unit.SelectedCount);
				moduleRegions.SetValue(target);

				if (ShellWindow.PopupShowDialog(titleStr, moduleRegions, Window.GetWindow(this)))
				{
					RefreshGrid();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("地域设置失败", ex);
			}
		}

		/// <summary>
		/// The cast throws if the sender is not a ModuleRegions. QuerySelectedItems is passed
		/// uncalled, so CallAsync reads the grid selection as it is at submit time.
		/// </summary>
		private IResult ModuleRegions_ClickSubmit(UserControlPopup.ButtonType type, object sender)
		{
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1011001, "地域批量提交", GetType().Name);

			var moduleRegion = (ModuleRegions)sender;

			TargetRegionData value = moduleRegion.Result.Data;
			IResult result = ApiManager.CallAsync(QuerySelectedItems, _targetRegion => Update(_targetRegion, value), "提交");

			return result.State == EResultState.Normal ? moduleRegion.Result : result;
		}

		// 性别设置
		private void JwMenuItemGender_OnClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ApiManager.XiaoluCheckUserPermission(EPermissionOper.Edit))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show("请选择至少一个计划");
					return;
				}

				TrackingManager.ClickAsync(ETrackCode.PageAction, 1011000, "批量修改", GetType().Name);
				const string titleStr = "性别批量修改";

				PlanItem item = GetSelectedPlaItem();

				// The default stays EGender.All for multi-selection. A null Gender on a single
				// plan makes value.Value throw, which the catch logs.
				EGender? value = EGender.All;
				if (item != null && JwDataGrid_Unit.SelectedCount == 1)
				{
					singlePlanEditOpen = true;
					if (!TryGetPlanEdit(item.accountid, item.planid, out PlanEdit planEdit))
					{
						JwMessageBox.Show("复制计划出现异常");
						return;
					}

					openedPlanEdit = planEdit;
					value = planEdit.Audience.Gender;
				}

				var moduleGender = new ModuleGender
				{
					Width = 260
				};

				moduleGender.ClickSubmit += ModuleGender_ClickSubmit;
				moduleGender.SetShow(JwDataGrid_Unit.SelectedCount);
				// SetValue takes the non-nullable gender, so the nullable value is unwrapped here.
				moduleGender.SetValue(value.Value);

				if (ShellWindow.PopupShowDialog(titleStr, moduleGender, Window.GetWindow(this)))
				{
					RefreshGrid();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("性别设置失败", ex);
			}
		}

		/// <summary>
		/// Sends the chosen gender to every selected plan through the Update overload that takes an
		/// EGender.
		/// </summary>
		private IResult ModuleGender_ClickSubmit(UserControlPopup.ButtonType type, object sender)
		{
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1011001, "性别批量提交", GetType().Name);

			var moduleGender = (ModuleGender)sender;

			EGender value = moduleGender.Result.Data;

			IResult result =
				ApiManager.CallAsync(QuerySelectedItems, _feedUpdateGender => Update(_feedUpdateGender, value), "提交");

			return result.State == EResultState.Normal ? moduleGender.Result : result;
		}

		// 年龄设置
		private void JwMenuItemAge_OnClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ApiManager.XiaoluCheckUserPermission(EPermissionOper.Edit))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show("请选择至少一个计划");
					return;
				}

				TrackingManager.ClickAsync(ETrackCode.PageAction, 1011000, "批量修改", GetType().Name);
				const string titleStr = "年龄批量修改";

				PlanItem item = GetSelectedPlaItem();

				// Multi-selection starts from an empty age list. A single plan with a null Age
				// passes null to SetValue instead.
				List<EAge> value = new List<EAge>();
				if (item != null && JwDataGrid_Unit.SelectedCount == 1)
				{
					singlePlanEditOpen = true;
					if (!TryGetPlanEdit(item.accountid, item.planid, out PlanEdit planEdit))
					{
						JwMessageBox.Show("复制计划出现异常");
						return;
					}

					openedPlanEdit = planEdit;
					value = planEdit.Audience.Age?.ToList();
				}

				var moduleAge = new ModuleAge
				{
					Width = 400,
					Height = 65
				};

				moduleAge.ClickSubmit += ModuleAge_ClickSubmit;
				moduleAge.SetShow(JwDataGrid_Unit.SelectedCount);
				moduleAge.SetValue(value);

				if (ShellWindow.PopupShowDialog(titleStr, moduleAge, Window.GetWindow(this)))
				{
					RefreshGrid();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("年龄设置失败", ex);
			}
		}

		/// <summary>
		/// Sends the chosen age list to every selected plan through the List&lt;EAge&gt; overload
		/// of Update.
		/// </summary>
		private IResult ModuleAge_ClickSubmit(UserControlPopup.ButtonType type, object sender)
		{
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1011001, "年龄批量提交", GetType().Name);

			var moduleAge = (ModuleAge)sender;

			List<EAge> value = moduleAge.Result.Data;

			IResult result = ApiManager.CallAsync(QuerySelectedItems, _feedUpdateAge => Update(_feedUpdateAge, value), "提交");

			return result.State == EResultState.Normal ? moduleAge.Result : result;
		}

		// 定向设置
		private void JwMenuAudiences_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ApiManager.XiaoluCheckUserPermission(EPermissionOper.Edit))
					return;

				if (JwDataGrid_Unit.SelectedCount <= 0)
				{
					JwMessageBox.Show("请选择至少一个计划");
					return;
				}

				TrackingManager.ClickAsync(ETrackCode.PageAction, 1011000, "批量修改", GetType().Name);
				const string titleStr = "修改定向";

				PlanItem item = GetSelectedPlaItem();

				// For several plans the audience module is bound to the first selected item's
				// account; zero stays only if the selection has a single plan.
				long aid = 0;
				if (JwDataGrid_Unit.SelectedCount > 1)
				{
					aid = QuerySelectedItems()[0].accId;
				}

				var value = new TargetAudiencesData();
				// Only a single plan prefills the include and exclude retargeting tag ids.
				if (item != null && JwDataGrid_Unit.SelectedCount == 1)
				{
					singlePlanEditOpen = true;
					if (!TryGetPlanEdit(item.accountid, item.planid, out PlanEdit planEdit))
					{
						JwMessageBox.Show("复制计划出现异常");
						return;
					}

					openedPlanEdit = planEdit;
					value.CrowdIDs = planEdit.Audience.RetargetingTagsInclude?.ToList();
					value.ExceptIDs = planEdit.Audience.RetargetingTagsExclude?.ToList();
				}

				var moduleAudiences = new ModuleAudiences
				{
					Width = 400,
					Height = 440
				};

				moduleAudiences.ClickSubmit += ModuleAudiences_ClickSubmit;
				moduleAudiences.SetShow(JwDataGrid_Unit.SelectedCount);
				// One plan binds to that plan's own account; several bind to aid from the first
				// selected item.
				if (JwDataGrid_Unit.SelectedCount == 1)
				{
					moduleAudiences.SetAccountId(item.accountid);
				}
				else
				{
					moduleAudiences.SetAccountId(aid);
				}

				moduleAudiences.SetValue(value);

				if (ShellWindow.PopupShowDialog(titleStr, moduleAudiences, Window.GetWindow(this)))
				{
					RefreshGrid();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("定向设置失败", ex);
			}
		}

		/// <summary>
		/// Makes both tag lists non-null before the update. For example, CrowdIDs null and
		/// ExceptIDs [5] give an empty include list and exclude [5].
		/// </summary>
		private IResult ModuleAudiences_ClickSubmit(UserControlPopup.ButtonType type, object sender)
		{
			TrackingManager.ClickAsync(ETrackCode.PageAction, 1011001, "定向批量提交", GetType().Name);

			var moduleAddAudiences = (ModuleAudiences)sender;

			TargetAudiencesData value = moduleAddAudiences.Result.Data;
			List<long> _Inc = new List<long>();
			List<long> _Exc = new List<long>();
			// A null result or an empty list leaves the matching list as a new empty list, so
			// UpdateRetargetingTags never receives null.
			if (value != null)
			{
				if (value.CrowdIDs != null && value.CrowdIDs.Count > 0)
					_Inc = value.CrowdIDs;
				if (value.ExceptIDs != null && value.ExceptIDs.Count > 0)
					_Exc = value.ExceptIDs;
			}

			// The same include and exclude lists are applied to every plan that QuerySelectedItems
			// returns at submit time.
			IResult result = ApiManager.CallAsync(QuerySelectedItems, _targetAudiences => UpdateRetargetingTags(_targetAudiences, _Inc, _Exc),
				"提交");

			return result.State == EResultState.Normal ? moduleAddAudiences.Result : result;
		}
	}
}
