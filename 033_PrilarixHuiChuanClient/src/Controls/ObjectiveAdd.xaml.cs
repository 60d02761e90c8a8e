/*
 * A popup control that keeps one objective entry per account and validates them all when its
 * result is requested. SetSource syncs the entry dictionary with the account list and rebuilds one
 * button model per account, marking unset accounts with a tip. Clicking an account button opens a
 * per-account editor, seeded with the current target, objective type, delivery mode and stored
 * entry, and stores what the editor returns. A static condition-changed event updates the shared
 * target and objective type, and clears stored bid types when the target changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using MessageAlert = Prilarix.Control.JwMessageBox;

namespace Prilarix.HuiChuan.Client.Controls
{
	public partial class ObjectiveAdd : UserControlPopup, IResultFilter<Dictionary<long, ObjectAddModel>>
	{
		/// <summary>
		/// The objective type, optimization target and delivery mode start at the constructor
		/// defaults and are forwarded to every per-account editor opened from AccountButton_Click.
		/// </summary>
		private EObjectiveType mObjectiveType;

		private EOptTarget mOptTarget;

		private EDeliveryMode mDeliveryMode;

		public ObservableCollection<ButtonModel> mListViewSource;

		/// <summary>
		/// Keyed by account id. A null value is the placeholder SetSource adds for a new account,
		/// and GetValue reports it as a failure.
		/// </summary>
		public Dictionary<long, ObjectAddModel> mObjective;

		private static string NotSetTip;

		private Result<Dictionary<long, ObjectAddModel>> mResult;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectiveAdd()
		{
			mObjectiveType = EObjectiveType.Lead;
			mOptTarget = EOptTarget.Consult;
			mDeliveryMode = EDeliveryMode.Uniform;
			mListViewSource = new ObservableCollection<ButtonModel>();
			mObjective = new Dictionary<long, ObjectAddModel>();
			mResult = new Result<Dictionary<long, ObjectAddModel>>();
			InitializeComponent();
			// The handler is attached to a static event, so condition changes raised anywhere
			// update this instance's target and objective type.
			TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAccountItems(List<AccItem> items)
		{
			if (items != null && items.Count > 0)
			{
				((ItemsControl)JwListView_Account).ItemsSource = mListViewSource;
			}
		}

		public Result<Dictionary<long, ObjectAddModel>> Result
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mResult;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				mResult = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IResult ResultFilter()
		{
			// The popup host gets the validation outcome of GetValue as its filtered result.
			return GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<Dictionary<long, ObjectAddModel>> GetValue()
		{
			try
			{
				foreach (KeyValuePair<long, ObjectAddModel> item in mObjective)
				{
					// The account name prefixes every error message, with a fixed string used when
					// the id is not in the configured account list.
					AccItem accItem = AppConfig.AccountList.Find(a => a.Aid == item.Key);
					string text = StringTable.Get(20306);
					if (accItem != null)
					{
						text = accItem.AName;
					}
					if (item.Value == null)
					{
						// Validation stops at the first incomplete entry, so only one account's
						// problem is reported per call.
						return this.Result.Fail(text + StringTable.Get(73954));
					}
					if (item.Value.Objective == null)
					{
						return this.Result.Fail(text + StringTable.Get(73978));
					}
					// An entry passes this check when any one of bid type, conversion info type or
					// CPC bid is set.
					if (item.Value.BidType == null && item.Value.Objective.ConvertInfoType == null && item.Value.CpcBid == null)
					{
						return this.Result.Fail(text + StringTable.Get(73996));
					}
				}
				// Success carries the live dictionary itself, not a copy.
				return this.Result.Success(mObjective);
			}
			catch (Exception ex)
			{
				Logger.Log.Error(StringTable.Get(72274), ex);
				return this.Result.Fail(StringTable.Get(35514));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(Dictionary<long, ObjectAddModel> aDatas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TargetEvent_ConditionChangedEvent(long accId, EOptTarget aOptTarget, EObjectiveType aType)
		{
			// Stored bid types are cleared only when the optimization target changes. A change of
			// objective type alone leaves them in place.
			if (aOptTarget != mOptTarget)
			{
				ClearBidTypes();
			}
			mOptTarget = aOptTarget;
			mObjectiveType = aType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearBidTypes()
		{
			foreach (ObjectAddModel value in mObjective.Values)
			{
				// Null placeholder entries are skipped.
				if (value != null && value.BidType != null)
				{
					value.BidType = null;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AccountButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is JwButton jwButton))
				{
					return;
				}
				// The button tag holds the account id. Anything that converts to 0, the fallback
				// passed here, is ignored.
				long id = MyConvert.ToLong(jwButton.Tag, 0L);
				if (id == 0L)
				{
					return;
				}
				ButtonModel buttonModel = mListViewSource.First(b => b.AccID == id);
				if (buttonModel != null)
				{
					ModuleObjectiveAdd moduleObjectiveAdd = new ModuleObjectiveAdd();
					AccItem account = AppConfig.AccountList.Find(a => a.Aid == id);
					moduleObjectiveAdd.ConditionChanged(id, mOptTarget, mObjectiveType);
					moduleObjectiveAdd.SetAccountItems(new List<AccItem>
					{
						account
					});
					moduleObjectiveAdd.SetDeliveryMode(mDeliveryMode);
					moduleObjectiveAdd.MinHeight = 480.0;
					moduleObjectiveAdd.MaxHeight = 600.0;
					moduleObjectiveAdd.Width = 500.0;
					// GetObjective returns null for an account that has not been edited, so the
					// editor opens empty.
					moduleObjectiveAdd.SetValue(GetObjective(id));
					if (ShellWindow.PopupShowDialog(StringTable.Get(74014), moduleObjectiveAdd, Window.GetWindow(this)))
					{
						// The stored entry is replaced only after the dialog is confirmed with
						// data. A confirmed dialog without data shows an alert and keeps the old
						// entry.
						if (moduleObjectiveAdd.Result.Data == null)
						{
							MessageAlert.Show(StringTable.Get(74030), StringTable.Get(9114), false);
						}
						else
						{
							mObjective[id] = moduleObjectiveAdd.Result.Data;
							// Clearing the tip removes the not-set marker from the account button.
							buttonModel.Tip = "";
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log.Error(StringTable.Get(74054), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ObjectAddModel GetObjective(long aid)
		{
			mObjective.TryGetValue(aid, out ObjectAddModel value);
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ButtonModel CreateButtonModel(AccItem account, string tip, bool isWhiteAcc)
		{
			return new ButtonModel
			{
				AccID = account.Aid,
				AccName = account.AName,
				Tip = tip,
				IsWhiteAcc = isWhiteAcc
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearSource()
		{
			// Both the buttons and the stored entries are emptied together, keeping them in step.
			mListViewSource.Clear();
			mObjective.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetObjectiveType(EObjectiveType type)
		{
			mObjectiveType = type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDeliveryMode(EDeliveryMode aDeliveryMode)
		{
			mDeliveryMode = aDeliveryMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSource(List<AccItem> aSource)
		{
			try
			{
				// Stale keys are collected first, because removing from the dictionary while
				// enumerating its Keys would throw.
				List<long> list = new List<long>();
				foreach (long key in mObjective.Keys)
				{
					if (aSource.Find(a => a.Aid == key) == null)
					{
						list.Add(key);
					}
				}
				foreach (long item in list)
				{
					mObjective.Remove(item);
				}
				// Example: the entries are {1: set, 2: null} and the source is [1, 3]. Key 2 is
				// removed. Button 1 gets an empty tip and button 3 gets NotSetTip. Then a null
				// placeholder is added for 3.
				BindSource(aSource);
				foreach (AccItem item2 in aSource)
				{
					if (!mObjective.ContainsKey(item2.Aid))
					{
						mObjective[item2.Aid] = null;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log.Error(StringTable.Get(57856), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindSource(List<AccItem> aSource)
		{
			mListViewSource.Clear();
			bool isWhiteAcc = false;
			foreach (AccItem item in aSource)
			{
				mObjective.TryGetValue(item.Aid, out ObjectAddModel value);
				// A missing entry and a null placeholder both produce the not-set tip.
				string tip = ((value == null) ? NotSetTip : "");
				mListViewSource.Add(CreateButtonModel(item, tip, isWhiteAcc));
			}
			((ItemsControl)JwListView_Account).ItemsSource = mListViewSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ObjectiveAdd()
		{
			// The not-set tip is loaded once, for all instances.
			NotSetTip = StringTable.Get(74230);
		}
	}
}
