/*
 * A WPF control that holds a working list of audience-target rows, each a name plus a target, for
 * batch creation. Rows come from a selection popup, a creation popup, row editing and row copying,
 * and all of them change the one shared list, which is then bound again to the grid. The caller
 * must fill the selected-accounts dictionary and the launch settings first, because every popup is
 * built from them. GetValue and SetValue move the list in and out, and handler exceptions are
 * logged rather than rethrown.
 */
using Prilarix.Control;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Popups;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using System;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
	/// <summary>
	/// BatchAddTarget.xaml 的交互逻辑
	/// </summary>
	public partial class BatchAddTarget : IResultFilter<List<BatchAddTargetGridItem>>
	{
		/// <summary>
		/// Shared by every handler and by GetValue and SetValue. The grid is bound to this same
		/// instance, so changes are made in place and the list is then bound again.
		/// </summary>
		List<BatchAddTargetGridItem> mList;
		/// <summary>
		/// Filled by the caller. The first key in enumeration order becomes the account id, and the
		/// whole dictionary goes to the selection popup.
		/// </summary>
		public Dictionary<long, string> DicSelectedAccs;
		/// <summary>
		/// 营销目的
		/// </summary>
		public QuaveNor.Toutiao.EMarketingPurpose mMarketingPurpose
		{
			get;
			set;
		} = QuaveNor.Toutiao.EMarketingPurpose.STORE;

		/// <summary>
		/// This, mGroupType and mMarketingPurpose are only forwarded to the popup constructors.
		/// mLandingType is forwarded too and is also read here to choose the audience package type.
		/// </summary>
		public QuaveNor.Toutiao.ELaunchRange mDeliveryRange
		{
			get;
			set;
		}

		public QuaveNor.Toutiao.ECampaignType mGroupType
		{
			get;
			set;
		}

		public EBatchAddLanding mLandingType
		{
			get;
			set;
		}

		/// <summary>
		/// Creates the empty list and dictionary, then attaches the add and select-target handlers
		/// to buttons declared in the XAML.
		/// </summary>
		public BatchAddTarget()
		{
			mList = new List<BatchAddTargetGridItem>();
			DicSelectedAccs = new Dictionary<long, string>();
			InitializeComponent();

			BatchAddTarget_Add.Click += BtnAdd_Click;
			BatchAddTarget_SelectTarget.Click += BatchAddTarget_SelectTarget_Click;
		}

		/// <summary>
		/// Empties the backing list, then the grid's data source.
		/// </summary>
		private void BtnClear_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				mList.Clear();
				Grid_BatchAddTarget.ClearDataSource();
			}
			catch (Exception ex)
			{
				ShellWindow.Logger.Error("BatchAddTarget_Clear error", ex);
			}
		}

		private void BatchAddTarget_SelectTarget_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// With no account selected, no popup opens and the user is prompted instead.
				if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
				{
					JwMessageBox.Show("请先选择账户", "温馨提示");
					return;
				}
				var tag = new TargetEventArg
				{
					AccountId = DicSelectedAccs.Keys.First()
				};
				// LINK maps to LINK, IOS to APP_IOS and Android to APP_ANDROID. Any other landing
				// value leaves AudPackageType at its default.
				switch (mLandingType)
				{
					case EBatchAddLanding.LINK:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.LINK;
						break;
					case EBatchAddLanding.IOS:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.APP_IOS;
						break;
					case EBatchAddLanding.Android:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.APP_ANDROID;
						break;
				}
				var popup = new ModuleTargetSelect(DicSelectedAccs, mLandingType, mDeliveryRange, mMarketingPurpose, mGroupType)
				{
					Width = 800
				};
				// Rows are added only when the dialog returns true and at least one item comes
				// back. Null entries are skipped, and nothing checks for duplicates, so picking
				// the same target twice appends it twice.
				if (ShellWindow.PopupShowDialog("选择报名细分人群", popup, Window.GetWindow(this)) == true && popup.Result.Data != null && popup.Result.Data.Count > 0)
				{
					foreach (var item in popup.Result.Data)
					{
						if (item == null) continue;
						var temp = new BatchAddTargetGridItem();
						temp.TargetName = item.TargetName;
						temp.Target = item.Target;
						mList.Add(temp);
					}
					Grid_BatchAddTarget.ItemsSource = mList;
					new Result<List<BatchAddTargetGridItem>>().Success();
				}
			}
			catch (Exception ex)
			{
				ShellWindow.Logger.Error("BatchAddTarget_SelectTarget_Click error", ex);
			}
		}

		private void BtnAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
				{
					JwMessageBox.Show("请先选择账户", "温馨提示");
					return;
				}
				var pricing = BatchAddManager.Pricing;
				var tag = new TargetEventArg
				{
					AccountId = DicSelectedAccs.Keys.First()
				};
				switch (mLandingType)
				{
					case EBatchAddLanding.LINK:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.LINK;
						break;
					case EBatchAddLanding.IOS:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.APP_IOS;
						break;
					case EBatchAddLanding.Android:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.APP_ANDROID;
						break;
				}
				// The account id passed here is the first dictionary key, the same value as
				// tag.AccountId.
				var popup = new BatchAddTargetCreate(DicSelectedAccs.Keys.First(), tag, mLandingType, mDeliveryRange, mMarketingPurpose, mGroupType);
				if (ShellWindow.PopupShowDialog("创建报名细分人群", popup, Window.GetWindow(this)) == true)
				{
					// A confirmed dialog with no data adds nothing.
					if (popup.Result.Data == null) return;
					var temp = new BatchAddTargetGridItem();
					temp.TargetName = popup.Result.Data.TargetName;
					temp.Target = popup.Result.Data.Target;
					mList.Add(temp);
					Grid_BatchAddTarget.ItemsSource = mList;
					new Result<List<BatchAddTargetGridItem>>().Success();
				}
			}
			catch (Exception ex)
			{
				ShellWindow.Logger.Error("BtnAdd_Click error", ex);
			}
		}

		/// <summary>
		/// Empties the grid's data source first and then the backing list. Clear below empties the
		/// list and binds it again instead.
		/// </summary>
		internal void ClearData()
		{
			Grid_BatchAddTarget.ClearDataSource();
			mList.Clear();
		}

		public void Clear()
		{
			mList.Clear();
			Grid_BatchAddTarget.ItemsSource = mList;
		}

		private void Btn_EditTarget(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is JwButton btn) ||
					(btn.Tag == null)) return;
				if (!(btn.Tag is BatchAddTargetGridItem info)) return;
				if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
				{
					JwMessageBox.Show("请先选择账户", "温馨提示");
					return;
				}
				// The popup edits a copy, so a cancelled dialog leaves the row as it was. Only a
				// confirmed result writes the name and target back onto the original object.
				var copyInfo = new BatchAddTargetGridItem();
				copyInfo.TargetName = info.TargetName;
				copyInfo.Target = info.Target;
				var tag = new TargetEventArg
				{
					AccountId = DicSelectedAccs.Keys.First()
				};
				switch (mLandingType)
				{
					case EBatchAddLanding.LINK:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.LINK;
						break;
					case EBatchAddLanding.IOS:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.APP_IOS;
						break;
					case EBatchAddLanding.Android:
						tag.AudPackageType = QuaveNor.Toutiao.EAudiencePackageType.APP_ANDROID;
						break;
				}
				var popup = new BatchAddTargetEdit(tag, copyInfo, mMarketingPurpose, mDeliveryRange, mLandingType);
				if (ShellWindow.PopupShowDialog("编辑报名细分人群", popup, Window.GetWindow(this)) == true)
				{
					if (popup.Result.Data == null) return;
					var newInfo = popup.Result.Data;
					info.TargetName = newInfo.TargetName;
					info.Target = newInfo.Target;
				}
			}
			catch (Exception ex)
			{
				ShellWindow.Logger.Error("Btn_EditTarget error", ex);
			}
		}

		private void Btn_DeleteTarget(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is JwButton btn) ||
					(btn.Tag == null)) return;
				if (!(btn.Tag is BatchAddTargetGridItem info)) return;
				// The row is removed from the list and also from the grid, using the key from
				// GetKey.
				mList.Remove(info);
				Grid_BatchAddTarget.RemoveData(new string[] { info.GetKey() });
			}
			catch (Exception ex)
			{
				ShellWindow.Logger.Error("Btn_DeleteTarget error", ex);
			}
		}

		private void Btn_CopyTarget(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is JwButton btn) ||
					(btn.Tag == null)) return;
				if (!(btn.Tag is BatchAddTargetGridItem info)) return;
				var copyInfo = info.Copy();
				List<string> names = new List<string>();
				foreach (var item in mList)
				{
					names.Add(item.TargetName);
				}
				// The new name comes from the original's name, checked against every current row
				// name, including the original's own.
				copyInfo.TargetName = StringHelper.NameAttachNum(names, copyInfo.TargetName, "");
				// The copy goes directly after its source. If the source is no longer in the list,
				// IndexOf returns -1 and the copy is appended at the end.
				var index = mList.IndexOf(info);
				if (index >= 0)
				{
					mList.Insert(index + 1, copyInfo);
				}
				else
				{
					mList.Add(copyInfo);
				}
				Grid_BatchAddTarget.ItemsSource = mList;
			}
			catch (Exception ex)
			{
				ShellWindow.Logger.Error("Btn_CopyTarget error", ex);
			}
		}

		public Result<List<BatchAddTargetGridItem>> Result { get; private set; } = new Result<List<BatchAddTargetGridItem>>();

		/// <summary>
		/// Fails with a prompt when there are no rows. Otherwise it succeeds with the live mList
		/// itself rather than a copy, and the same Result object is used on every call.
		/// </summary>
		public Result<List<BatchAddTargetGridItem>> GetValue()
		{
			if (mList.Count <= 0)
			{
				return Result.Fail("请添加推广目的物细分人群");
			}
			return Result.Success(mList);
		}

		public void SetValue(List<BatchAddTargetGridItem> aData)
		{
			// A null argument leaves an empty list bound to the grid.
			if (aData == null)
			{
				Clear();
				return;
			}
			// The snapshot is taken before Clear, so passing mList itself still works: for
			// example, with three rows the snapshot keeps all three and AddRange restores them.
			var items = aData.ToList();
			mList.Clear();
			mList.AddRange(items);
			Grid_BatchAddTarget.ItemsSource = mList;
		}
	}
}
