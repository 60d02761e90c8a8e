/*
 * Builds a list of conversion-target settings, with a bid type and deep bid for targets whose
 * DeepConvertType is positive, and returns it from GetValue. The constructor hooks handlers onto
 * the nested ModuleConvert_Default control and JwGroupBox_LBid, so the enabled state and
 * visibility of the inputs follow the user's choices. GetValue takes one of three paths: the
 * edit-type group is hidden, the edit type is single (key 0), or batch, where each text line is
 * parsed on its own. The batch path and its label depend on batchNum, so Num should be called
 * first. SetValue writes items back into the same controls.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.Models;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using StateCode = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Interaction logic for ModuleDeepConvertBidList.xaml
    /// 子模块转化目标设置 嵌套使用
    /// </summary>
    public partial class ModuleDeepConvertBidList : UserControlPopup, IResultFilter<List<ModuleDeepConvertBidItem>>
    {
        /// <summary>
        /// True in create mode. When false (edit mode), a conversion type of -2 makes
        /// StackPanel_DeepBid visible.
        /// </summary>
        private bool createOrEdit = true; //create 
        /// <summary>
        /// _Type and _obj hold the last values from DeepTypeChangedEvent. OnEditTypeChanged needs
        /// them to rebuild StackPanel_DeepBid visibility when the user switches back to single
        /// editing.
        /// </summary>
        public int _Type;
        public int _obj;

        public Result<List<ModuleDeepConvertBidItem>> Result { get; private set; }

        public ModuleDeepConvertBidList(bool isCreate = true)
        {
            Result = new Result<List<ModuleDeepConvertBidItem>>();
            InitializeComponent();
            createOrEdit = isCreate;
            // ByConvType and OnEditTypeChanged both set StackPanel_DeepBid, so the handler that
            // runs last decides whether it is shown.
            ModuleConvert_Default.DeepTypeChangedEvent += ByConvType;
            JwGroupBox_LBid.Selected += ByDeepBidType;
            ModuleConvert_Default.JwGroupBox_EditType.SelectionChanged += OnEditTypeChanged;
            ModuleConvert_Default.JwGroupBox_Type.SelectionChanged += OnTypeChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTypeChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A type key that converts to 0 disables both the edit-type group and
            // JwGroupBox_EnableAnxt. Any other key enables them again.
            if (ModuleConvert_Default.JwGroupBox_Type.GetSelectedKey().ToInt(0) == 0)
            {
                ModuleConvert_Default.JwGroupBox_EditType.IsEnabled = false;
                JwGroupBox_EnableAnxt.IsEnabled = false;
            }
            else
            {
                ModuleConvert_Default.JwGroupBox_EditType.IsEnabled = true;
                JwGroupBox_EnableAnxt.IsEnabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditTypeChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (ModuleConvert_Default.JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 0)
            {
                ModuleConvert_Default.JwLabel_BatchItem.Visibility = Visibility.Collapsed;
                ModuleConvert_Default.JwTextBox_NameBatch.Visibility = Visibility.Collapsed;
                ModuleConvert_Default.StackPanel_Conv.Visibility = Visibility.Visible;
                // Because && binds tighter than ||, this reads (!createOrEdit && _Type == -2) ||
                // _obj > 0. In create mode with _obj 0 the panel collapses. In edit mode with
                // _Type -2, or with any _obj such as 3, it shows.
                StackPanel_DeepBid.Visibility = (!createOrEdit && _Type == -2 || _obj > 0) ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                // The label embeds batchNum, so it shows "-1" until Num has been called.
                ModuleConvert_Default.JwLabel_BatchItem.Content = "深度出价转化批量({Num}条)".Replace("{Num}", batchNum.ToString());
                ModuleConvert_Default.JwLabel_BatchItem.Visibility = Visibility.Visible;
                ModuleConvert_Default.JwTextBox_NameBatch.Visibility = Visibility.Visible;
                ModuleConvert_Default.StackPanel_Conv.Visibility = Visibility.Collapsed;
                StackPanel_DeepBid.Visibility = Visibility.Collapsed;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ByDeepBidType(KeyValueItem item)
        {
            // Key "-1" hides the deep bid input. This matches GetValue, which stores DeepBid 0
            // whenever LBidType is -1.
            JwGroupBox_DeepBid.Visibility = item.Key == "-1" ? Visibility.Collapsed : Visibility.Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ByConvType(int type, int obj)
        {
            _Type = type;
            _obj = obj;
            // Uses the same condition as OnEditTypeChanged. The incoming values are stored first
            // so both handlers agree.
            StackPanel_DeepBid.Visibility = (!createOrEdit && type == -2 || obj > 0) ? Visibility.Visible : Visibility.Collapsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            // Delegates to GetValue so the popup's filter gets the same validation and result.
            return GetValue();
        }

        /// <summary>
        /// 指定 转化目标 对应 竞价项
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ModuleDeepConvertBidItem>> GetValue()
        {
            Result<KeyValueItem> r = new Result<KeyValueItem>();
            List<ModuleDeepConvertBidItem> list = new List<ModuleDeepConvertBidItem>();

            #region 单个项操作
            // This path runs when the edit-type group is hidden. Its track-mode check covers only
            // CanvasAndLandingPageOnly and Undefined. The single path below also requires
            // JwButtonSwitch_EnableAnxt for CanvasOnly.
            if (ModuleConvert_Default.JwGroupBox_EditType.Visibility == Visibility.Collapsed)
            {
                ModuleDeepConvertBidItem obj1 = new ModuleDeepConvertBidItem();
                r = ModuleConvert_Default.GetValue();
                // A validation failure inside ModuleConvert_Default is passed on with its own fail
                // messages, and no item is built.
                if (r.State != StateCode.Success)
                    return Result.Fail(r.Fails);
                obj1.Conv = r.Data;

                if (r.Data.Tag is AdConvertInfo convTag)
                {
                    // LBidType and DeepBid are filled only for targets with a positive
                    // DeepConvertType. Otherwise they keep their defaults.
                    if (convTag.DeepConvertType != null && convTag.DeepConvertType > 0)
                    {
                        obj1.LBidType = JwGroupBox_LBid.GetSelectedKey<int>();
                        // Bid type -1 forces DeepBid to 0. Any other type reads the decimal box,
                        // for example 12.5 gives 12.5.
                        obj1.DeepBid = obj1.LBidType == -1 ? 0 : (double)JwTextBoxNumberDecimal_DeepConvBidOpt.Value.ToDouble();
                    }
                    if (convTag.TrackMode == ETrackMode.CanvasAndLandingPageOnly
                        || convTag.TrackMode == ETrackMode.Undefined)
                    {
                        if (JwButtonSwitch_EnableAnxt.IsChecked != true)
                        {
                            return Result.Fail("选择的转化类型需要开启锚点");
                        }
                    }
                    obj1.EnableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                }
                list.Add(obj1);
            }
            else if (ModuleConvert_Default.JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 0)//单个
            {
                ModuleDeepConvertBidItem obj1 = new ModuleDeepConvertBidItem();
                r = ModuleConvert_Default.GetValue();
                if (r.State != StateCode.Success)
                    return Result.Fail(r.Fails);
                obj1.Conv = r.Data;
                if (r.Data.Tag is AdConvertInfo convTag)
                {
                    if (convTag.DeepConvertType != null && convTag.DeepConvertType > 0)
                    {
                        obj1.LBidType = JwGroupBox_LBid.GetSelectedKey<int>();
                        obj1.DeepBid = obj1.LBidType == -1 ? 0 : (double)JwTextBoxNumberDecimal_DeepConvBidOpt.Value.ToDouble();
                    }
                    if (convTag.TrackMode == ETrackMode.CanvasAndLandingPageOnly
                        || convTag.TrackMode == ETrackMode.Undefined
                        || convTag.TrackMode == ETrackMode.CanvasOnly)
                    {
                        if (JwButtonSwitch_EnableAnxt.IsChecked != true)
                        {
                            return Result.Fail("选择的转化类型需要开启锚点");
                        }
                    }
                    obj1.EnableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                }
                list.Add(obj1);
            }
            #endregion

            #region 多个项操作
            else
            {
                var texts = ModuleConvert_Default.JwTextBox_NameBatch.GetLinesText(false);
                // The number of lines must equal batchNum exactly. With batchNum still at -1, this
                // check always fails.
                if (texts.Count != batchNum)
                {
                    return Result.Fail("数量与 {Num} 要求不一致".Replace("{Num}", batchNum.ToString()));
                }
                // The selected type chooses which ItemDic list the line names are looked up in.
                int type = ModuleConvert_Default.JwGroupBox_Type.GetSelectedKey().ToInt(0);
                foreach (var item in texts)
                {
                    var rr = new Result<KeyValueItem>();
                    //一行
                    ModuleDeepConvertBidItem bidItem = new ModuleDeepConvertBidItem();
                    rr.Data = new KeyValueItem();
                    if (item == "")
                    {
                        return Result.Fail("项为空出错误!");
                    }
                    // A line is either "name" or "name,bidType,bid". For example, "X,深度出价,12.5"
                    // gives LBidType 1 and DeepBid 12.5.
                    var lTexts = item.Split(',');

                    if (lTexts.Length == 1)
                    {
                        // Matches on the item's Value, not its Key. If several items share a
                        // Value, Find returns the first.
                        JwComboBoxItem obj = ModuleConvert_Default.ItemDic[type].Find((JwComboBoxItem a) => a.Value == lTexts[0]);
                        if (obj != null)
                        {
                            rr.Data.Value = obj.Value;
                            rr.Data.Key = obj.Key;
                            rr.Data.Tag = obj.Tag;
                        }
                        else
                        {
                            return Result.Fail("转化目标名称 {Name} 错误!".Replace("{Name}", lTexts[0]));
                        }

                        // A line with only a name gets no LBidType or DeepBid. Only the switch is
                        // validated and copied.
                        if (obj.Tag is AdConvertInfo convTag)
                        {
                            // These track modes require the anchor switch to be on. A null
                            // IsChecked counts as off and fails here as well.
                            if (convTag.TrackMode == ETrackMode.CanvasAndLandingPageOnly
                              || convTag.TrackMode == ETrackMode.Undefined
                              || convTag.TrackMode == ETrackMode.CanvasOnly)
                            {
                                if (JwButtonSwitch_EnableAnxt.IsChecked != true)
                                {
                                    return Result.Fail("选择的转化类型需要开启锚点");
                                }
                            }
                            bidItem.EnableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                        }
                        bidItem.Conv = rr.Data;
                    }
                    else if (lTexts.Length == 3 || lTexts[1] == "暂时不使用")
                    {
                        JwComboBoxItem obj = ModuleConvert_Default.ItemDic[type].Find((JwComboBoxItem a) => a.Value == lTexts[0]);
                        if (obj != null)
                        {
                            rr.Data.Value = obj.Value;
                            rr.Data.Key = obj.Key;
                            rr.Data.Tag = obj.Tag;
                            if (rr.Data.Tag is AdConvertInfo convTag)
                            {
                                if (convTag.DeepConvertType != null && convTag.DeepConvertType > 0)
                                {
                                    // The three bid-type words map to -1, 0 and 1. Any other word
                                    // fails with the same name error used for an unknown target.
                                    if (lTexts[1].ToString() == "暂时不使用")
                                    {
                                        bidItem.LBidType = -1;
                                    }
                                    else if (lTexts[1].ToString() == "普通出价")
                                    {
                                        bidItem.LBidType = 0;
                                    }
                                    else if (lTexts[1].ToString() == "深度出价")
                                    {
                                        bidItem.LBidType = 1;
                                    }
                                    else
                                    {
                                        return Result.Fail("转化目标名称 {Name} 错误!".Replace("{Name}", lTexts[0]));
                                    }
                                    // For bid types 0 and 1, the third part is parsed as the deep
                                    // bid.
                                    bidItem.DeepBid = bidItem.LBidType == -1 ? 0 : lTexts[2].ToDouble();

                                    if (convTag.TrackMode == ETrackMode.CanvasAndLandingPageOnly
                                        || convTag.TrackMode == ETrackMode.Undefined
                                        || convTag.TrackMode == ETrackMode.CanvasOnly)
                                    {
                                        if (JwButtonSwitch_EnableAnxt.IsChecked != true)
                                        {
                                            return Result.Fail("选择的转化类型需要开启锚点");
                                        }
                                    }
                                    bidItem.EnableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                                }
                                else
                                {
                                    // A line with bid columns is rejected if its target has no
                                    // positive DeepConvertType. Bids are only meaningful for deep
                                    // conversion targets.
                                    return Result.Fail("转化目标名称 {Name} 不是选中类型".Replace("{Name}", lTexts[0]));
                                }

                            }
                        }
                        else
                        {
                            return Result.Fail("转化目标名称 {Name} 错误!".Replace("{Name}", lTexts[0]));
                        }
                        bidItem.Conv = rr.Data;
                    }
                    else
                    {
                        return Result.Fail("转化目标名称 {Name} 错误!".Replace("{Name}", lTexts[0]));
                    }
                    list.Add(bidItem);
                }
                // Each line that passes adds exactly one item, so this count is checked against
                // batchNum a second time after parsing.
                if (list.Count != batchNum)
                {
                    return Result.Fail("{Num}条数量与 {Num} 要求不一致".Replace("{Num}", batchNum.ToString()));
                }
                foreach (var item in list)
                {
                    // The 2999.99 limit is checked only after every line has been parsed. It
                    // applies only on the batch path. The single paths take the decimal box value
                    // without this check.
                    if (item.DeepBid > 2999.99)
                    {
                        return Result.Fail("深度转化出价最大出价为2999.99");
                    }
                }
            }
            #endregion
            // On success, the single paths return a list with one item and the batch path returns
            // one item per line, in line order.
            return Result.Success(list);
        }

        public void SetValue(List<ModuleDeepConvertBidItem> datas)
        {
            // An empty list returns without touching any control.
            if (datas.Count == 0)
            {
                return;
            }
            // Every item writes to the same controls, so when the list has several items, the last
            // one's values remain.
            foreach (ModuleDeepConvertBidItem data in datas)
            {
                if (data.LBidType!=null)
                {
                   
                    // The key is built by text concatenation, so LBidType 1 selects key "1" and -1
                    // selects "-1".
                    JwGroupBox_LBid.SetSelectedByKey("" + data.LBidType.Value);
                }
                // A null DeepBid leaves the decimal box at its current value rather than clearing
                // it.
                if (data.DeepBid != null)
                {
                    JwTextBoxNumberDecimal_DeepConvBidOpt.Value =  data.DeepBid.Value.ToDecimal();
                }
                ModuleConvert_Default.SetValue(data.Conv);
            }
        }

        /// <summary>
        /// Expected line count for batch mode. It stays -1 until Num sets it.
        /// </summary>
        private int batchNum = -1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Num(int num)
        {
            // Only stores the count. The batch label text is refreshed the next time
            // OnEditTypeChanged runs.
            batchNum = num;
        }
    }
}
