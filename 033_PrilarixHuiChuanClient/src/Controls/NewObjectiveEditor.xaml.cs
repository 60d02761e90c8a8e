/*
 * A popup control for choosing an objective per account. It shows one button per selected account
 * and keeps one ObjectiveModel per account id in _dicObj, which is what it returns as its result.
 * When the control loads, a background thread gets the selected account ids from the constructor
 * callback and matches them against AppConfig.AccountList to build the buttons. Clicking a button
 * opens a ModuleObjective dialog seeded from the cache or from DataHelper, and stores the
 * confirmed model back into the cache. SetValue pre-fills the cache and selections from existing
 * plan edits, while SetType switches the type and empties the cache.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using MessageBox = Prilarix.Control.JwMessageBox;
using Prilarix.HuiChuan.Client;
using GHNq0XPexM8iHBgsEQ;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class NewObjectiveEditor : UserControlPopup, IResultFilter<Dictionary<long, ObjectiveModel>>
    {
        /// <summary>
        /// Set on every button click from the button's Tag before the zero check, so it holds 0
        /// after a click whose tag does not convert.
        /// </summary>
        private long curAccId;

        /// <summary>
        /// Replaced by SetValue(plan edits) or SetType; JwButton_Click reads it to decide whether
        /// the dialog opens locked or editable.
        /// </summary>
        private EObjectiveType curType = EObjectiveType.TrafficAndConversion;

        private EOptTarget curOptTarget = EOptTarget.Traffic;

        public BidType DataBidType = new BidType();

        private List<SelectedIndex<PlanEdit>> _PlanEdits;

        private ObservableCollection<ButtonModel> btnModels = new ObservableCollection<ButtonModel>();

        /// <summary>
        /// Keyed by account id. It is filled lazily on first click, pre-filled by SetValue, emptied
        /// by SetType, and handed to Result.Success by GetValue.
        /// </summary>
        private Dictionary<long, ObjectiveModel> _dicObj = new Dictionary<long, ObjectiveModel>();

        private long? _PlanId;

        private Func<List<SelectedIndex<long>>> _GetIndex;

        /// <summary>
        /// Filled on the Loaded background thread; EditModel searches it, so the per-account keys
        /// come from this list.
        /// </summary>
        private List<SelectedIndex<long>> _SAccIds;

        public Result<Dictionary<long, ObjectiveModel>> Result { get; private set; } = new Result<Dictionary<long, ObjectiveModel>>();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewObjectiveEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor hooks Loaded, so with the parameterless one no buttons appear
        /// unless SetAccountItems is called directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewObjectiveEditor(Func<List<SelectedIndex<long>>> aGetIndex)
        {
            InitializeComponent();
            _GetIndex = aGetIndex;
            base.Loaded += NewObjectiveEditor_Loaded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves ItemsSource untouched. Each call appends to btnModels,
            // so repeated calls accumulate buttons.
            if (items != null && items.Count > 0)
            {
                foreach (AccItem item in items)
                {
                    string tip = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74230);
                    ButtonModel model = CreateModel(item, tip);
                    btnModels.Add(model);
                }
                JwListView_Account.ItemsSource = btnModels;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NewObjectiveEditor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                SetLoading(aValue: true);
                // The callback and the AccountList lookups run off the UI thread. The list update
                // is marshalled through InvokeHelper because it touches JwListView_Account, and
                // SetLoading marshals itself.
                ThreadHelper.NewThread(delegate
                {
                    _SAccIds = _GetIndex?.Invoke();
                    if (_SAccIds == null || _SAccIds.Count == 0)
                    {
                        SetLoading(aValue: false);
                    }
                    else
                    {
                        List<AccItem> aAccItems = new List<AccItem>();
                        foreach (SelectedIndex<long> item in _SAccIds)
                        {
                            // Ids with no matching account entry are dropped silently; for
                            // example, three selected ids with two known accounts give two
                            // buttons.
                            AccItem _AccItem = AppConfig.AccountList.Find((AccItem a) => a.Aid == item.accId);
                            if (_AccItem != null)
                            {
                                aAccItems.Add(_AccItem);
                            }
                        }
                        InvokeHelper.Invoke(delegate
                        {
                            SetAccountItems(aAccItems);
                        });
                        SetLoading(aValue: false);
                    }
                }, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74764));
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74764), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ButtonModel CreateModel(AccItem aItem, string aTip)
        {
            ButtonModel model = new ButtonModel
            {
                AccID = aItem.Aid,
                AccName = aItem.AName,
                Tip = aTip
            };
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton button = sender as JwButton;
                if (button == null)
                {
                    return;
                }
                long temp_ID;
                // MyConvert falls back to 0 when the tag cannot be converted, and 0 is treated as
                // "no account", so the click is ignored.
                curAccId = (temp_ID = MyConvert.ToLong(button.Tag, 0L));
                if (temp_ID == 0)
                {
                    return;
                }
                ButtonModel btnModel = btnModels.First((ButtonModel a) => a.AccID == temp_ID);
                if (btnModel == null)
                {
                    return;
                }
                ObjectiveModel item = new ObjectiveModel();
                // On the first click for an account the model is loaded through EditModel and
                // cached. Later clicks reuse the cached model, which is the last confirmed dialog
                // result.
                if (!_dicObj.TryGetValue(temp_ID, out item))
                {
                    item = (_dicObj[temp_ID] = EditModel(temp_ID));
                }
                ModuleObjective moduleEditor = new ModuleObjective();
                moduleEditor.TargetEvent_ConditionChangedEvent(curAccId, item.OptType, curType);
                moduleEditor.MinHeight = 600.0;
                moduleEditor.MaxHeight = 600.0;
                moduleEditor.Width = 500.0;
                moduleEditor.JwGroupBox_EnableAnxt.Visibility = Visibility.Collapsed;
                // For TrafficAndConversion the existing model is shown locked. For other types the
                // form opens empty and editable only when the model has no AppName; for example,
                // an AppName of "" gives SetValue(null, true), while a non-empty name shows the
                // model locked.
                if (curType == EObjectiveType.TrafficAndConversion)
                {
                    moduleEditor.SetValue(item, aCanChange: false);
                }
                else if (item.Objective.AppName == null || item.Objective.AppName.Length == 0)
                {
                    moduleEditor.SetValue(null, aCanChange: true);
                }
                else if (item.Objective.AppName != null && item.Objective.AppName.Length > 0)
                {
                    moduleEditor.SetValue(item, aCanChange: false);
                }
                // Only a confirmed dialog continues; cancelling leaves the cached model unchanged.
                if (ShellWindow.PopupShowDialog(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74014), moduleEditor, Window.GetWindow(this)))
                {
                    if (moduleEditor.Result.Data == null)
                    {
                        MessageBox.Show(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74030), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114));
                        return;
                    }
                    ObjectiveModel Obj = moduleEditor.Result.Data;
                    if (Obj != null)
                    {
                        // The confirmed model replaces the cached one. Clearing the Tip on the
                        // matching buttons marks that account as configured in the list.
                        _dicObj[temp_ID] = Obj;
                        {
                            foreach (ButtonModel model in btnModels)
                            {
                                if (model.AccID == btnModel.AccID)
                                {
                                    model.Tip = "";
                                }
                            }
                            JwListView_Account.ItemsSource = btnModels;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74818), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ObjectiveModel EditModel(long aAccID)
        {
            try
            {
                SelectedIndex<long> _SAccIds = this._SAccIds.Find((SelectedIndex<long> a) => a.accId == aAccID);
                // When the account has no keys, a default model is returned without querying
                // DataHelper.
                if (_SAccIds.keys == null || _SAccIds.keys.Count == 0)
                {
                    return ObjectiveModel.DefaultModel();
                }
                // The objective is built from the account's selected keys. Any exception is
                // logged, and the default model is returned so a click still opens the dialog.
                return DataHelper.GetObjective(aAccID, _SAccIds.keys);
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74846), ex);
                return ObjectiveModel.DefaultModel();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLoading(bool aValue)
        {
            try
            {
                // Marshalled to the UI thread because the Loaded handler calls this from its
                // background thread.
                InvokeHelper.Invoke(delegate
                {
                    Loading.Visibility = (aValue ? Visibility.Visible : Visibility.Collapsed);
                });
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74876), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Dictionary<long, ObjectiveModel>> GetValue()
        {
            // The tracking call fires on every GetValue call, before the result is built.
            TrackingManager.ClickAsync(ETrackCode.OBJ_CON_CONFIRM, 1014001L, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60030), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(36488));
            try
            {
                return Result.Success(_dicObj);
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(72274), ex);
                return Result.Fail(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(35514));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            _PlanEdits = data;
            foreach (SelectedIndex<PlanEdit> item in data)
            {
                ObjectiveModel aValue = new ObjectiveModel
                {
                    Objective = item.keys[0].Objectives[0],
                    EnableAnxt = item.keys[0].EnableAnxt,
                    TrackArgs = item.keys[0].TrackArgs
                };
                // Add throws on a repeated account id; this runs outside the try, so the exception
                // reaches the caller before the type is read.
                _dicObj.Add(item.accId, aValue);
            }
            // OptTarget and Type on the first PlanEdit must be set, since reading .Value on a null
            // throws here outside the try.
            curOptTarget = data[0].keys[0].OptTarget.Value;
            curType = data[0].keys[0].Type.Value;
            try
            {
                // Normal selects index 1 and Custom index 0; any other delivery mode leaves the
                // current selection as it is.
                switch (data[0].keys[0].DeliveryMode)
                {
                    case EDeliveryMode.Normal:
                        JwGroupBox_DeliveryMode.SelectedIndex = 1;
                        break;
                    case EDeliveryMode.Custom:
                        JwGroupBox_DeliveryMode.SelectedIndex = 0;
                        break;
                }
                PlanEdit planEdit = data[0].keys[0];
                _PlanId = planEdit.PlanId;
                EObjectiveType EObjType = planEdit.Type ?? EObjectiveType.TrafficAndConversion;
                // The group box key is the enum's numeric value written as a string.
                JwGroupBox_Type.SetSelectedByKey((int)EObjType + "");
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(72328), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(Dictionary<long, ObjectiveModel> data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetType(EObjectiveType aObjType)
        {
            try
            {
                curType = aObjType;
                _dicObj.Clear();
                JwGroupBox_Type.SetSelectedByKey((int)aObjType + "");
                JwGroupBox_DeliveryMode.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74902), ex);
            }
        }
    }
}
