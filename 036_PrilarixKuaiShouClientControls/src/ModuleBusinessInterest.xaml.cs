/*
 * A WPF control for choosing business-interest targeting with three modes: unlimited, all goods,
 * or a chosen set of goods. The account id comes from the condition-changed event and is used to
 * load the tag list, both in the add dialog and in SetValue. The chosen tags are kept in one list
 * that adding, deleting and SetValue all update, and that list feeds the select box. GetValue
 * turns the selected group key and the box contents into a result, and SetValue puts a saved value
 * back into the controls.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using KuaishouData = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleBusinessInterest : IResultFilter<TargetBusinessInterestData>
    {
        /// <summary>
        /// Stays 0 until the condition event fires or a caller sets it, so SetValue should run
        /// after the account id is known, or name lookup uses account 0.
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// Chosen tags backing the select box; the add handler keeps keys unique, and the delete
        /// handler keeps this list in step with the box.
        /// </summary>
        private List<KeyValueItem> bins;

        /// <summary>
        /// One result object is reused, and each GetValue call returns it after marking it as
        /// failed or successful.
        /// </summary>
        private readonly Result<TargetBusinessInterestData> _result = new Result<TargetBusinessInterestData>();

        public ModuleBusinessInterest()
        {
            bins = new List<KeyValueItem>();
            InitializeComponent();
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            // Hidden at start; only group key "2" (appointed goods) shows it.
            JwSelectBox_BusinessInterest.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_Type.Selected += JwGroupBox_Selected;
            JwSelectBox_BusinessInterest.DeleteItem += JwSelectBox_BusinessInterest_DeleteItem;
            JwButton_BusinessInterest_Add.Click += JwButton_BusinessInterest_Add_Click;
        }

        private void JwButton_BusinessInterest_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var module = new ModuleSelectBox
            {
                Width = 360,
                Height = 400
            };
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.AllSelecton;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // Offers every business-interest tag for the current account as a multi-select list.
            module.SetItemsSource(KuaishouData.GetTargetTags(AccId, ETargetTagType.BusinessInterest), true);
            // Tags are merged only when the dialog returns true; otherwise bins stays unchanged.
            if (ShellWindow.PopupShowDialog("商品类目", module, System.Windows.Window.GetWindow(this)))
            {
                foreach (var item in module.Result.Data)
                {
                    // Skips keys already chosen, e.g. with bins holding "5" and a selection of
                    // {5,7}, only 7 is added.
                    if (bins.FindIndex(p => p.Key == item.Key) < 0)
                    {
                        bins.Add(item);
                    }
                }
                // Rebinds the whole merged list, not just the new items.
                JwSelectBox_BusinessInterest.SetDataSource(bins);
            }
        }

        private void JwSelectBox_BusinessInterest_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            var kvItem = arg2;
            // Matches by key; a key that is not in bins leaves the list unchanged.
            var kv = bins.Find(p => p.Key == kvItem.Key);
            if (kv != null)
            {
                bins.Remove(kv);
            }
        }
        private void JwGroupBox_Selected(KeyValueItem obj)
        {
            // Key "2" is the appointed-goods mode, matching the else branch in GetValue and
            // SetSelectedByKey(2) in SetValue.
            if (obj.EqualsKey("2"))
            {
                JwSelectBox_BusinessInterest.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                JwSelectBox_BusinessInterest.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void TargetEvent_ConditionChangedEvent(long accountId, EPlanType planType, EScope scopeType, EPlatType platType, ESpeed speedType, EOcpxActionType ocpxActionType)
        {
            AccId = accountId;
        }

        public Result<TargetBusinessInterestData> Result => _result;

        public override IResult ResultFilter() => GetValue();

        public Result<TargetBusinessInterestData> GetValue()
        {
            var data = new TargetBusinessInterestData();
            // Key 0 maps to Unlimited, 1 to AllGoods, and any other value to AppointGoods.
            var biType = JwGroupBox_Type.GetSelectedKey<int>();
            if (biType == 0)
            {
                data.BusinessInterestType = EBusinessInterestType.Unlimited;
            }
            else if (biType == 1)
            {
                data.BusinessInterestType = EBusinessInterestType.AllGoods;
            }
            else
            {
                data.BusinessInterestType = EBusinessInterestType.AppointGoods;
                // Reads the keys shown in the select box as longs, not the bins list.
                data.BusinessInterest = JwSelectBox_BusinessInterest.GetItemsKeys<long>().ToArray();
                // Appointed mode with no tags returns a failed result with a message instead of
                // data.
                if (data.BusinessInterest == default || data.BusinessInterest.Length == 0)
                {
                    return this.Result.Fail("请先选择【指定部分商品】才可继续下一步");
                }
            }
            return this.Result.Success(data);
        }

        public void SetValue(TargetBusinessInterestData data)
        {
            // A null value is treated the same as Unlimited.
            if (data == null || data.BusinessInterestType == EBusinessInterestType.Unlimited)
            {
                JwGroupBox_Type.SetSelectedByKey(0);
                return;
            }

            if (data.BusinessInterestType == EBusinessInterestType.AllGoods)
            {
                JwGroupBox_Type.SetSelectedByKey(1);
                return;
            }

            // Used only for display names; an id missing from it shows as itself, e.g. 42 becomes
            // Key "42", Value "42".
            var db = KuaishouData.GetTargetTags(AccId, ETargetTagType.BusinessInterest);
            foreach (var item in data.BusinessInterest)
            {
                var kvItem = new KeyValueItem();
                kvItem.Key = item.ToString();
                var dbItem = db.Find(c => c.Key == item.ToString());
                if (dbItem != default)
                {
                    kvItem.Value = dbItem.Value;
                }
                else
                {
                    kvItem.Value = kvItem.Key;
                }

                // Appended to whatever bins already holds.
                bins.Add(kvItem);
            }

            // Selecting key 2 also makes the select box visible through the Selected handler.
            JwGroupBox_Type.SetSelectedByKey(2);
            JwSelectBox_BusinessInterest.SetDataSource(bins);
        }
    }
}
