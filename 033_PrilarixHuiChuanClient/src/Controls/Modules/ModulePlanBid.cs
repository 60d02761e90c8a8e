/*
 * A popup for editing a plan's click, conversion, deep and ROI target bids, plus a deep-conversion
 * strategy choice. It is built from either a callback yielding selected account/key indexes or a
 * callback yielding ready bid items. On Loaded it calls one of them on a pool thread and looks up
 * plan stages, plus the stored bids when exactly one plan is selected. It then switches to the UI
 * thread to enable and fill the fields. GetValue reads the text boxes back into a
 * ModulePlanBiditem, and SetValue writes one into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Models;
using QuaveNor;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// Interaction logic for ModulePlanBid.xaml
    /// </summary>
    public partial class ModulePlanBid : UserControlPopup, IResultFilter<ModulePlanBiditem>
    {
        /// <summary>
        /// Supplies the selected accounts and their keys. It is invoked in the Loaded handler, so
        /// the selection is read when the popup opens, not when it is constructed.
        /// </summary>
        Func<List<SelectedIndex<long>>> _Index;
        /// <summary>
        /// Optional source of ready bid items, used only when the index callback yields null.
        /// </summary>
        Func<List<ModulePlanBiditem>> _GetStage;

        public ModulePlanBid(Func<List<SelectedIndex<long>>> key, Func<List<ModulePlanBiditem>> aGetStage = null) { InitializeComponent(); this._Index = key; _GetStage = aGetStage; JwGroupBox_deepConvert.Selected += JwGroupBox_deepConvert_Selected; this.Loaded += ModulePlanBid_Loaded; Image_click_Bid.ToolTip="定向点击价预期范围0~10000";Image_click_convertbid.ToolTip="定向成交价预期范围0~10000";Image_click_deepbid.ToolTip="定向应用价预期范围0~10000";Image_click_ROI.ToolTip="ROI保障价预期范围0~10000";
        }

        /// <summary>
        /// Shows the ROI row only when the chosen deep-conversion strategy key is roi_avg_pay, and
        /// hides it for any other key. Exceptions are logged, not rethrown.
        /// </summary>
        private void JwGroupBox_deepConvert_Selected(KeyValueItem obj)
        {

            try
            {

                if (obj.Key.Equals("roi_avg_pay"))
                {
                    Grid_deep_ROI.Visibility = Visibility.Visible;
                }
                else
                {
                    Grid_deep_ROI.Visibility = Visibility.Collapsed;
                }
              
            }
            catch (Exception ex)
            {

                App.Log.Error("ModulePlanPrice JwGroupBox_deepConvert_Selected:", ex);
            }

        }

        private void ModulePlanBid_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The loading overlay is shown before the background work and hidden again in both
                // UI-thread callbacks below: the early exit and the final fill.
                Loading.Visibility = Visibility.Visible;
                // 开一个新的线程防止界面卡顿，ui修改需要切回ui线程
                ThreadHelper.Pool(() =>
                {
                    // This local shadows the _Index field. From here on it holds the invoked list,
                    // which is null if the field or its result is null.
                    var _Index = this._Index?.Invoke();
                    DataReaderItem? dataReader = null;
                    // With neither a selection nor a stage callback there is nothing to load, so
                    // only the overlay is hidden.
                    if ((_Index == null || _Index.Count == 0) && this._GetStage == null)
                    {
                        InvokeHelper.Invoke(() => { Loading.Visibility = Visibility.Collapsed; });
                        return;

                    }

                    List<int> planstage = new List<int>();
                    List<ModulePlanBiditem> planstages = new List<ModulePlanBiditem>();
                    // A non-null index list, even an empty one, takes precedence over the stage
                    // callback. Whichever of planstage and planstages is not filled stays empty.
                    if (_Index != null)
                    {
                        planstage = BPlan.GetPlan(_Index);
                    }
                    else if (this._GetStage != null)
                    {
                        planstages = this._GetStage?.Invoke();

                    }
                    // Current bids are fetched only for exactly one account with exactly one key.
                    // For a multi-plan selection the boxes are not filled, and only the
                    // stage-based enabling applies.
                    if (_Index != null && _Index.Count == 1 && _Index.First().keys.Count == 1)
                    {
                        dataReader = BPlan.GetPlanBidNew(_Index[0].accId, _Index[0].keys,
                            (SqlColumn)PlanEditorBidType.Bid,
                            (SqlColumn)PlanEditorBidType.DeepBid,
                            (SqlColumn)PlanEditorBidType.OptBid,
                            (SqlColumn)PlanEditorBidType.RoiTarget,
                            (SqlColumn)PlanEditorBidType.DeepConvertStrategy
                            ).Read().First();
                    }
                    InvokeHelper.Invoke(() =>
                    {
                        if (_Index != null)
                        {
                            // Stage value 2 enables the conversion bid box. Stage value 3 enables
                            // the deep bid box, the strategy group and the ROI box.
                            if (planstage.Contains(2))
                            {
                                JwTextBox_convertbid.IsEnabled = true;
                            }

                            if (planstage.Contains(3))
                            {
                                JwTextBox_deepbid.IsEnabled = true;
                                JwGroupBox_deepConvert.IsEnabled = true;
                                JwTextBox_ROI.IsEnabled = true;
                            }



                            // Values from the single-plan read overwrite the boxes, each cast to
                            // string, and the strategy group is selected by the stored strategy
                            // key.
                            if (dataReader != null)
                            {
                                JwGroupBox_deepConvert.SetSelectedByKey(dataReader?[PlanEditorBidType.DeepConvertStrategy]);
                                JwTextBox_convertbid.Text = (string)dataReader?[PlanEditorBidType.OptBid];
                                JwTextBox_clicktbid.Text = (string)dataReader?[PlanEditorBidType.Bid];
                                JwTextBox_deepbid.Text = (string)dataReader?[PlanEditorBidType.DeepBid];
                                JwTextBox_ROI.Text = (string)dataReader?[PlanEditorBidType.RoiTarget];
                            }
                        }
                        else if (this._GetStage != null)
                        {
                            // Only the first stage item drives enabling and the displayed values,
                            // even if several are supplied. An empty list leaves the fields
                            // untouched.
                            if (planstages.Count > 0)
                            {
                                if (planstages[0].planbidstage.Contains(2))
                                {
                                    JwTextBox_convertbid.IsEnabled = true;

                                }

                                if (planstages[0].planbidstage.Contains(3))
                                {
                                    JwTextBox_deepbid.IsEnabled = true;
                                    JwGroupBox_deepConvert.IsEnabled = true;
                                    JwTextBox_ROI.IsEnabled = true;


                                }
                                JwGroupBox_deepConvert.SetSelectedByKey(planstages[0].DeepConvertStrategy);
                                JwTextBox_convertbid.Text = planstages[0].OptBid.ToString();
                                JwTextBox_clicktbid.Text = planstages[0].Bid.ToString();
                                JwTextBox_deepbid.Text = planstages[0].DeepBid.ToString();
                                JwTextBox_ROI.Text = planstages[0].roiTarget.ToString();
                            }
                        }


                        Loading.Visibility = Visibility.Collapsed;
                    });
                });
            }
            catch (Exception ex)
            {
                App.Log.Error("ModulePlanBid ModulePlanBid_Loaded:", ex);

            }
        }
        #region
        /// <summary>
        /// Result 结果
        /// </summary>
        public Result<ModulePlanBiditem> Result { get; private set; } = new Result<ModulePlanBiditem>();

        /// <summary>
        /// Reads the text boxes at call time, so the result reflects the user's edits rather than
        /// the values loaded earlier. Each box's text goes through ToNullableDouble.
        /// </summary>
        public Result<ModulePlanBiditem> GetValue()
        {
            var data = new ModulePlanBiditem();
            data.Bid = JwTextBox_clicktbid.Text.ToNullableDouble();
            data.DeepBid = JwTextBox_deepbid.Text.ToNullableDouble();
            data.OptBid = JwTextBox_convertbid.Text.ToNullableDouble();
            data.roiTarget = JwTextBox_ROI.Text.ToNullableDouble();
            // The strategy key is taken only while Grid_deepConvert is visible; otherwise it is
            // sent as null.
            if (Grid_deepConvert.Visibility == Visibility.Visible)
                data.DeepConvertStrategy = JwGroupBox_deepConvert.GetSelectedKey<int>();
            else
                data.DeepConvertStrategy = null;
            return this.Result.Success(data);
        }
        #endregion
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(ModulePlanBiditem data)
        {
            // A null item leaves the current fields as they are. Otherwise each value is written
            // with MyConvert.ToString, and the strategy group is selected by key.
            if (data == null) return;
            JwTextBox_clicktbid.Text = MyConvert.ToString(data.Bid);
            JwTextBox_convertbid.Text = MyConvert.ToString(data.OptBid);
            JwTextBox_deepbid.Text = MyConvert.ToString(data.DeepBid);
            JwGroupBox_deepConvert.SetSelectedByKey(data.DeepConvertStrategy);
            JwTextBox_ROI.Text = MyConvert.ToString(data.roiTarget);

        }
    }
}
