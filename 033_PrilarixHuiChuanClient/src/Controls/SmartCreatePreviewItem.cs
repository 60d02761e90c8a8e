/*
 * Preview popup that shows one tab per account and checks that every tab passes validation.
 * SetData turns a map of account id to preview models into SmartCreateTabItem tabs, keeping only
 * ids found in AppConfig.AccountList. It fills AccList in step and selects the first tab.
 * GetValue, reached through ResultFilter, validates the tabs SetData built, in parallel.
 * ConfirmCancel asks the user to confirm cancelling.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class SmartCreatePreviewItem : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// Tabs built by SetData, in the same order as JwTabControl_Preview; if SetData never built
        /// them, Parallel.ForEach in GetValue throws on null and the catch returns Fail.
        /// </summary>
        private List<SmartCreateTabItem> _Items;
        /// <summary>
        /// Ids of accounts that matched AppConfig.AccountList, one per created tab, in tab order.
        /// </summary>
        public List<long> AccList;

        public SmartCreatePreviewItem() : base()
        {
            InitializeComponent();
        }

        public Result<bool> Result { get; private set; } = new Result<bool>();

        public Result<bool> GetValue()
        {
            try
            {
                int _SuccessCount = 0;

                // Validates tabs on at most four threads at once; Interlocked keeps the shared
                // success count correct across threads.
                Parallel.ForEach(_Items,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    (item) =>
                {
                    if(item.Validate())
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                });

                // Success needs every tab to pass; for example, 3 of 4 passing returns Fail with
                // no message, and an empty list gives 0 == 0 and succeeds.
                if(_SuccessCount == _Items.Count)
                {
                    return this.Result.Success(true);
                }

                return this.Result.Fail();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("Wpf").Error("SmartCreatePreviewItem GetValue", ex);
                return this.Result.Fail(ex.Message);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(bool data)
        {

        }

        public void SetData(Dictionary<long, List<SmartCreatePreviewItemModel>> aSource, ModelLevel modelLevel)
        {
            try
            {
                // Null or empty input returns before anything is cleared, so earlier tabs and
                // AccList stay as they were.
                if (aSource == null || aSource.Count == 0)
                    return;

                _Items = new List<SmartCreateTabItem>();
                this.JwTabControl_Preview.Items.Clear();

                AccList = new List<long>();
                foreach (var item in aSource)
                {
                    SmartCreateTabItem _Item = new SmartCreateTabItem(item.Value, modelLevel);

                    // Ids with no matching account are skipped, so there can be fewer tabs than
                    // aSource entries.
                    var _A = AppConfig.AccountList.Find(a => a.Aid == item.Key);

                    if (_A != null)
                    {
                        _Item.Header = _A.AName;
                        AccList.Add(_A.Aid);

                        _Items.Add(_Item);
                        this.JwTabControl_Preview.Items.Add(_Item);
                    }
                }

                if (_Items.Count > 0)
                {
                    this.JwTabControl_Preview.SelectedItem = _Items[0];
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("Wpf").Error("SmartCreatePreviewItem SetData", ex);
            }
        }

        internal bool ConfirmCancel()
        {
            // Returns true only when the user answers Yes.
            if (JwMessageBox.Show("确定取消操作？", "动态添加", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return false;
            }

            return true;
        }
    }
}
