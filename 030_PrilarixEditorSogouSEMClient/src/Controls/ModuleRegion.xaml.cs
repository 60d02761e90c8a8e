/*
 * Edits region settings inside a popup. A group box picks the type, and for type 2 a select box
 * lists chosen region codes that the Add button fills through a Region dialog. mdataList is the
 * shared list of chosen items: the dialog is seeded from it, its result refills it, deletion
 * removes from it, and the SetValue overloads rebuild it. GetValue reads the controls back into a
 * RegionEditModel wrapped in the control's single Result object. SetMuiltyValue loads the regions
 * shared by several accounts' items on a worker thread and applies them on the UI thread.
 */
using EPlatform = QuaveNor.EPlatform;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Ellanix;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Controls.Target.Control;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using Logging;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// ModuleRegion.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleRegion : UserControlPopup, IResultFilter<RegionEditModel>
    {
        /// <summary>
        /// Current chosen regions as key/value items, with the region code as key text. SetValue
        /// may swap in a new list, while the Add click refills the existing one.
        /// </summary>
        List<KeyValueItem> mdataList;

        public ModuleRegion()
        {
            mdataList = new List<KeyValueItem>();
            this.result = new Result<RegionEditModel>();
            InitializeComponent();
            // Handlers are attached after InitializeComponent, since the named controls exist only
            // from then.
            JwGroupBox_Region.Selected += JwGroupBox_Region_Selected;
            this.JwSelectBox_Region.DeleteItem += JwSelectBox_Region_DeleteItem;
            this.JwButton_Region_Add.Click += JwButton_Region_Add_Click;
        }

        void JwSelectBox_Region_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            try
            {
                // A null item is ignored. Removing it keeps mdataList in step with the select box,
                // so the next Add dialog opens without the deleted region.
                if (null == arg2) { return; }
                this.mdataList.Remove(arg2.KeyValueItem);
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.Error_Old, ex);
            }
        }


        void JwGroupBox_Region_Selected(KeyValueItem obj)
        {
            // Only key "2" shows the region list panel, matching rtype 2 in GetValue, the one type
            // that reads codes from the select box.
            if (obj.EqualsKey("2"))
            {
                this.StackPanel_Region.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanel_Region.Visibility = Visibility.Collapsed;
            }
        }



        void JwButton_Region_Add_Click(object sender, RoutedEventArgs e)
        {
            var control = new Region();
            // The dialog is seeded with the current list; if it is cancelled nothing changes.
            control.SetList(mdataList);
            if (ShellWindow.PopupShowDialog(Strings.UserControlEditRegion_Title, control, Window.GetWindow(this)))
            {
                // The list is cleared and refilled in place rather than replaced, then the select
                // box is rebound to it.
                this.mdataList.Clear();
                foreach (var item in control.Result.Data)
                {
                    this.mdataList.Add(item);
                }
                this.JwSelectBox_Region.SetDataSource(mdataList);
            }
        }

        public void SetShow(int curNum)
        {
            // curNum only goes into the description text; nothing here enforces the limit.
            SetDesc("最多选择" + curNum.ToString() + "个地域");
        }

        /// <summary>
        /// Created once in the constructor and reused; every GetValue calls Success or Fail on this
        /// same instance.
        /// </summary>
        private readonly Result<RegionEditModel> result;
        public Result<RegionEditModel> Result
        {
            get
            {
                return this.result;
            }
        }


        public Result<RegionEditModel> GetValue()
        {
            RegionEditModel model = new RegionEditModel();
            // Types 0 and 1 store their own number as the single code, e.g. rtype 1 gives regions
            // [1]. Type 2 takes the select box keys as ints, e.g. items "3" and "17" give [3,17].
            // Any other type leaves regions null.
            model.rtype = this.JwGroupBox_Region.GetSelectedKey<int>();
            switch (model.rtype)
            {
                case 0:
                    model.regions = new int[1]{ 0 };
                    break;
                case 1:
                    model.regions = new int[1] { 1 };
                    break;
                case 2:
                    model.regions = JwSelectBox_Region.GetItemsKeys<int>().ToArray();
                    break;
            }

            // Null or empty regions fail validation. This covers type 2 with nothing chosen and
            // any unknown type.
            if (null == model.regions || model.regions.Length == 0)
            {
                return this.Result.Fail("请填写地域");
            }
            // While the replace checkbox is hidden, replace defaults to true; SetMuiltyValue makes
            // it visible, after which the tick decides.
            if (this.JwCheckBox_Replace.Visibility == Visibility.Collapsed)
            {
                model.replace = true;
            }
            else
            {
                model.replace = this.JwCheckBox_Replace.IsChecked.Value;
            }
            return this.Result.Success(model);
        }

        public override IResult ResultFilter()
        {
            // The popup's filter returns the same validated Result as GetValue.
            return GetValue();
        }

        public void SetValue(List<RegionEditModel> datas)
        {
            // Null or empty input leaves the controls as they are.
            if (null == datas || datas.Count <= 0) { return; }

            // Collects codes found in more than one model: each model's codes are checked against
            // all codes from earlier models. For [{1,2},{2,3}] the second model finds 2, so
            // commonIps = [2]; a code in three models is added twice.
            List<int> ipsValues = new List<int>();
            List<int> commonIps = new List<int>();
            foreach (var item in datas)
            {
                if (ipsValues.Count > 0)
                {
                    foreach (var ipItem in item.regions)
                    {
                        if (ipsValues.Contains(ipItem))
                        {
                            commonIps.Add(ipItem);
                        }
                    }
                }
                ipsValues.AddRange(item.regions);
            }
            // With no shared code, nothing is selected or shown.
            if (commonIps.Count == 0) { return; }
            List<KeyValueItem> list = new List<KeyValueItem>();

            foreach (var item in datas)
            {
                // The group box is set for every model, so the last model's type stays selected.
                this.JwGroupBox_Region.SetSelectedByKey(item.rtype);
                // Any type-2 model with codes rebuilds the list from commonIps, not from its own
                // codes, with display text looked up by RegionManager.
                if (item.rtype == 2 && null != item.regions && item.regions.Length > 0)
                {
                    KeyValueItem kitem = new KeyValueItem();
                    list = new List<KeyValueItem>();
                    for (int i = 0; i < commonIps.Count; i++)
                    {
                        kitem = new KeyValueItem();
                        kitem.Key = commonIps[i].ToString();
                        kitem.Value = RegionManager.GetMediaRegionText(EPlatform.Sogou, commonIps[i]);

                        list.Add(kitem);
                    }
                    mdataList = list;
                }

            }
            // Bound even when no type-2 model was found; in that case the previous mdataList is
            // shown.
            this.JwSelectBox_Region.SetDataSource(mdataList);
        }

        public void SetValue(RegionEditModel data)
        {
            if (null == data) { return; }
            this.JwGroupBox_Region.SetSelectedByKey(data.rtype);
            // Only type 2 with codes refreshes the list. Other types change just the group box
            // selection and leave the select box and mdataList as they were.
            if (data.rtype == 2 && null != data.regions && data.regions.Length > 0)
            {
                List<KeyValueItem> list = new List<KeyValueItem>();
                for (int i = 0; i < data.regions.Length; i++)
                {
                    KeyValueItem kitem = new KeyValueItem();
                    kitem.Key = data.regions[i].ToString();
                    // Codes the lookup does not know are dropped. Known ones carry the region name
                    // as text and the parent's code, if any, as Tag.
                    var region = RegionManager.GetMediaRegion(EPlatform.Sogou, data.regions[i]);
                    if (null != region)
                    {
                        kitem.Value = region.Name;
                        kitem.Tag = region.Parent?.Code;
                        list.Add(kitem);
                    }
                }
                mdataList = list;
                this.JwSelectBox_Region.SetDataSource(list);
            }
        }

        public void SetMuiltyValue(Func<List<SelectedIndex<long>>> aKeys)
        {
            try
            {
                // The spinner is shown before the worker starts, and each exit path in the worker
                // hides it again.
                SetLoadingDisplay(true);

                ThreadHelper.NewThread(delegate
                {
                    try
                    {
                    // The key source runs on the worker thread; a null delegate or an empty result
                    // just hides the spinner.
                    List<SelectedIndex<long>> keys = aKeys?.Invoke();
                    if (null == keys || keys.Count == 0)
                    {
                        SetLoadingDisplay(false);
                        return;
                    }
                    RegionEditModel _AllModel = null;
                    foreach (var item in keys)
                    {
                        // Each account's items must share one region setting. A null model from
                        // BPlan, or a failed merge in doExctdChu, abandons the whole load without
                        // touching the controls.
                        var _model = BPlan.GetSameRegion(item.accId, item.keys);
                        if (null == _model)
                        {
                            SetLoadingDisplay(false);
                            return;
                        }
                        if (null == _AllModel)
                        {
                            // The first model becomes the accumulator, so later intersections
                            // overwrite that object's regions array.
                            _AllModel = _model;
                        }
                        else
                        {
                            if (!doExctdChu(_model, ref _AllModel))
                            {
                                SetLoadingDisplay(false);
                                return;
                            }
                        }
                    }

                    // SetValue touches controls, so it is marshalled to the UI thread; exceptions
                    // are logged below and the spinner is hidden.
                    InvokeHelper.Invoke(delegate
                    {
                        SetValue(_AllModel);
                    });
                    
                    SetLoadingDisplay(false);
                    }
                    catch (Exception ex)
                    {
                        LogHub.Logger.Error(Strings.Error_Old, ex);
                        SetLoadingDisplay(false);
                    }
                });

                // Runs right after the worker is started, not after it finishes, so the replace
                // checkbox shows even if loading fails.
                this.JwCheckBox_Replace.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.Error_Old, ex);
            }
        }

        bool doExctdChu(RegionEditModel _Tmep, ref RegionEditModel _AllModel)
        {
            // Models of different types cannot be merged.
            if (_AllModel.rtype != _Tmep.rtype)
            {
                return false;
            }
            if (null != _AllModel.regions && null != _Tmep.regions)
            {
                // Intersect keeps the distinct shared codes: {1,2,3} with {2,3,4} leaves {2,3},
                // and no overlap fails the merge.
                List<int> list = _AllModel.regions.Intersect(_Tmep.regions).ToList();
                if (null == list || list.Count == 0)
                {
                    return false;
                }
                _AllModel.regions = list.ToArray();
            }
            else if (null != _AllModel.regions || null != _Tmep.regions)
            {
                // When either side has no regions array, the accumulator is kept unchanged and the
                // merge counts as success.
                return true;
            }
            return true;
        }

        public void SetItemText(string aValue)
        {
            // Passes the text straight to the group box's ItemsText.
            this.JwGroupBox_Region.ItemsText = aValue;
        }

        void SetLoadingDisplay(bool aValue)
        {
            // Marshalled through InvokeHelper so that the worker thread in SetMuiltyValue can call
            // it.
            InvokeHelper.Invoke(delegate
            {
                if (aValue)
                {
                    this.Loading.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Loading.Visibility = Visibility.Collapsed;
                }

            });
        }
    }
}
