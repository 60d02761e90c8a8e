/*
 * Combines an action module and an interest module behind a choice group that sets the targeting
 * mode. Picking the group item keyed "2" shows both modules, and any other item hides them.
 * GetValue builds an ActionInterestReturnData from the selected mode and reads the child modules
 * only for EAIT_ACTION_INTEREST. SetValue and SetAccountId pass data and the account down to both
 * children.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using QuaveNor.Feed.Qianchuan;
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
	/// <summary>
	/// ModuleInterestAction.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleInterestAction : UserControlPopup, IResultFilter<ActionInterestReturnData>
	{
		private Result<ActionInterestReturnData> _result;

		public Result<ActionInterestReturnData> Result
		{
			get
			{
				return _result;
			}
			private set
			{
				_result = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleInterestAction()
		{
			_result = new Result<ActionInterestReturnData>();
			InitializeComponent();
			BindEvent();
		}

		/// <summary>
		/// 绑定事件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindEvent()
		{
			JwGroupBox_InterestAction.Selected += JwGroupBox_InterestAction_Selected;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwGroupBox_InterestAction_Selected(KeyValueItem dataContext)
		{
			// Only the key "2" reveals the sub-modules; hiding them does not clear what they hold.
			if (dataContext.Key == "2")
			{
				ModuleAction.Visibility = Visibility.Visible;
				ModuleInterest.Visibility = Visibility.Visible;
			}
			else
			{
				ModuleAction.Visibility = Visibility.Collapsed;
				ModuleInterest.Visibility = Visibility.Collapsed;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<ActionInterestReturnData> GetValue()
		{
			try
			{
				ActionInterestReturnData actionInterestReturnData = new ActionInterestReturnData();
				// The selected key is read as an int and cast straight to the enum, so the group's
				// keys must match the enum's numeric values.
				actionInterestReturnData.ActionInterestType = (EActionInterestType)JwGroupBox_InterestAction.GetSelectedKey<int>();
				// Only this mode reads the child modules; EAIT_FORCE_NULL and every other value
				// get two new empty items.
				if (actionInterestReturnData.ActionInterestType == EActionInterestType.EAIT_ACTION_INTEREST)
				{
					actionInterestReturnData.Action = ModuleAction.GetValue().Data;
					actionInterestReturnData.Interest = ModuleInterest.GetValue().Data;
				}
				else if (actionInterestReturnData.ActionInterestType == EActionInterestType.EAIT_FORCE_NULL)
				{
					actionInterestReturnData.Action = new ActionInterestReturnItem();
					actionInterestReturnData.Interest = new ActionInterestReturnItem();
				}
				else
				{
					actionInterestReturnData.Action = new ActionInterestReturnItem();
					actionInterestReturnData.Interest = new ActionInterestReturnItem();
				}
				return Result.Success(actionInterestReturnData);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("jwbjkcontrols", "jw").Error("获取意图定向结果错误", ex);
				// Any exception, including one thrown by a child module, is logged and turned into
				// a failed result.
				return Result.Fail("数据获取失败");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(ActionInterestReturnData data)
		{
			// data and its nullable ActionInterestType must both be set, because .Value throws on
			// an empty value and nothing here catches it.
			JwGroupBox_InterestAction.SetSelectedByKey(new int[]
			{
				(int)data.ActionInterestType.Value
			});
			ModuleAction.SetValue(data.Action);
			// ModuleInterest.SetValue loads categories for the account it already holds, and its
			// SetAccountId clears the chosen words, so SetAccountId should be called before this
			// method.
			ModuleInterest.SetValue(data.Interest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAccountId(long accountId)
		{
			ModuleAction.SetAccountId(accountId);
			ModuleInterest.SetAccountId(accountId);
		}

		// PlanControl's name for the count shown (ctrl.SetTargetSelect).
		internal void SetTargetSelect(int count) => ShowSelectedCount(count);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowSelectedCount(int count)
		{
			// For count 3, the text begins with 已选择3个意图定向.
			SetDesc("已选择" + count.ToString() + "个意图定向。投放范围将收窄至兴趣包中的用户人群，建议控制定向股数数，会影响消耗情况");
		}
	}
}
