/*
 * Collects the options for an import run in a popup and starts the run on a worker thread. The
 * user picks a platform, an import source (CSV or plan copy) and target accounts, while event
 * handlers keep the CSV panel, the plan panel and the setting description in step. Selection
 * changes in the account combo reach the plan panel as the list of keys that are not selected.
 * GetValue, reached through ResultFilter, reports its outcome through the shared Result with Fail
 * or Success. OnClickSubmit reads that same Result and goes ahead only when its state is Success
 * and its Data is set.
 */
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.ImportExport.Import;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Windows.Controls;
using Prilarix.HuiChuan.Model.Import;
using System.Windows.Threading;
using Prilarix.Common.Extensions;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ImportSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ImportSelect : UserControlPopup,IResultFilter<ImportSelectResult>
    {
        public Func<List<long>> GetSelectAccs;

        /// <summary>
        /// Full account list, used only to work out which account keys are not selected when the
        /// combo selection changes.
        /// </summary>
        private List<JwComboBoxItem> _accountItems = new List<JwComboBoxItem>();
        public List<long> _Aids = new List<long>();

        /// <summary>
        /// Shared between GetValue, which records success or failure here, and OnClickSubmit, which
        /// decides from its state whether to start the import.
        /// </summary>
        public Result<ImportSelectResult> Result { get; private set; } = new Result<ImportSelectResult>();
        
        public ImportSelect()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on the named controls that
            // InitializeComponent creates.
            InitControl();
        }

        private void InitControl()
        {
            try
            {
                // The default platform is chosen before the Selected handler is attached, so this
                // initial choice is not routed to OnPlatformSelected.
                JwGroupBox_Plat.SetSelectedByKey((int)EPlatform.PC_计划);
                JwGroupBox_Plat.Selected += OnPlatformSelected;
                JwGroupBox_SourceType.Selected += OnSourceTypeSelected;
                // The combo box and _accountItems each get their own call to GetAccountComboItems, so they
                // hold separate lists built from the same source.
                JwComboBox_Account.SetDataSource(CommonDataSource.GetAccountComboItems());
                _accountItems = CommonDataSource.GetAccountComboItems();
                JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
                SetButton(UserControlPopup.ButtonType.Submit, "开始导入");
                // The CSV panel gets the current platform from this popup through GetPlatform
                // whenever it asks.
                MyImportCsv.GetPlatformType += GetPlatform;
                ClickSubmit += OnClickSubmit;
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and any wiring after the failing step is left
                // undone.
                LogManager.Error($"导入选择界面-初始化异常", ex);
            }
        }

        /// <summary>
        /// Returns Result unchanged when it is not Success, so the caller sees the message GetValue
        /// stored. Otherwise it queues the import and returns at once, so the returned Result does
        /// not reflect how the import ends.
        /// </summary>
        private IResult OnClickSubmit(UserControlPopup.ButtonType buttonType,UserControlPopup popup)
        {
            try
            {
                if (Result.State != EResultState.Success)
                {
                    return Result;
                }

                if (Result.Data == null)
                {
                    return Result.Fail("请求数据为空");
                }
                
                // The import runs off the UI thread. The lambda reads Result.Data when it runs,
                // not when the button is clicked.
                ThreadPoolHelper.Work(() =>
                {
                    ImportManager.RunImportSelect(Result.Data);
                });

                return Result;
            }
            catch(Exception ex)
            {
                LogManager.Error($"导入选择界面-点击开始导入异常", ex);
                // The exception message becomes the failure reason stored in Result.
                return Result.Fail(ex.Message);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 账户id展示切换
        /// </summary>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Keys are read as long so they can be compared with each item key after its
                // ToLong conversion.
                var selects = JwComboBox_Account.GetSelectedKeys<long>();
                List<string> selectNames = new List<string>();
                // Gathers every account key that is not selected. For example, with accounts "1",
                // "2" and "3" and only 2 selected, the list ["1", "3"] goes to
                // MyImportPlan.QosplsyVPK.
                foreach (var x in _accountItems)
                {
                    if (selects.Contains(x.Key.ToLong()) == false)
                    {
                        selectNames.Add(x.Key);
                    }
                }
                MyImportPlan.QosplsyVPK(selectNames);
            }
            catch(Exception ex)
            {
                LogManager.Error($"导入选择界面-账户id展示切换异常", ex);
            }
        }

        // UpdateAccount (QuickAction's batch import of accounts): the accounts selected when it opens.
        internal void UpdateAccount(List<long> accountIds) => SetSelectedAccounts(accountIds);

        /// <summary>
        /// A null or empty list returns early and leaves the current combo selection as it is.
        /// Otherwise each id is removed from the plan panel by its string form before the same ids
        /// are selected in the combo.
        /// </summary>
        internal void SetSelectedAccounts(List<long> accountIds)
        {
            if(accountIds == null || accountIds.Count == 0)
            {
                return;
            }

            List<string> accIds = new List<string>();
            foreach (var x in accountIds)
            {
                accIds.Add(x.ToString());
                MyImportPlan.RemoveAccountByUuid(x.ToString());
            }
            JwComboBox_Account.SetSelectedByKey(accIds.ToArray());
        }

        /// <summary>
        /// 导入方式切换
        /// </summary>
        private void OnSourceTypeSelected(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                // A source type key matching neither case leaves panel visibility untouched, but
                // the setting description is still refreshed below.
                switch (JwGroupBox_SourceType.GetSelectedKey<int>())
                {
                    case (int)EImportType.CSV:
                        {
                            MyImportCsv.Visibility = System.Windows.Visibility.Visible;
                            MyImportPlan.Visibility = System.Windows.Visibility.Collapsed;
                            MyImportPlan.SetPlatform(GetPlatform());
                            JwGroupBox_Plat.Visibility = System.Windows.Visibility.Visible;
                        }
                        break;
                    case (int)EImportType.计划复制:
                        {
                            MyImportCsv.Visibility = System.Windows.Visibility.Collapsed;
                            MyImportPlan.Visibility = System.Windows.Visibility.Visible;
                            MyImportPlan.SetPlatform(GetPlatform());
                            // With the platform group hidden in plan copy mode, the platform keeps
                            // its last chosen value, and GetValue and GetPlatform still read it.
                            JwGroupBox_Plat.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        break;
                }
                RefreshSettingDesc();
            }
            catch(Exception ex)
            {
                LogManager.Error($"导入选择界面-导入方式切换异常", ex);
            }
        }

        /// <summary>
        /// 平台切换事件
        /// </summary>
        private void OnPlatformSelected(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                // The item key is converted to int first and then cast, so a key without a defined
                // EPlatform value still becomes an enum value.
                EPlatform type = (EPlatform)MyConvert.ToInt(item.Key);
                var accId = JwComboBox_Account.GetSelectedKeys();
                MyImportPlan.LoadPlatformAccounts(type, accId);
                // Clears the plan grid and the plan panel's account selection after the platform's
                // accounts are reloaded.
                MyImportPlan.ImportGrid.SetDataSource(null);
                MyImportPlan.JwComboBox_Account.SetSelectedByKey(null);
                MyImportCsv.UpdateColumnSource();

                // Computes the same description as RefreshSettingDesc, but takes the platform from
                // the selected item instead of reading the group again.
                int selectType = JwGroupBox_SourceType.GetSelectedKey<int>();
                bool isCsv = (selectType == (int)EImportType.CSV);
                MyImportSetting.UpdateDesc(type, isCsv);
            }
            catch(Exception ex)
            {
                LogManager.Error($"导入选择界面-平台切换异常", ex);
            }
        }

        /// <summary>
        /// Rebuilds the setting description from the platform group and source type group as they
        /// stand now. It is called after a source type switch.
        /// </summary>
        private void RefreshSettingDesc()
        {
            try
            {
                var type = (EPlatform)JwGroupBox_Plat.GetSelectedKey<int>();
                int selectType = JwGroupBox_SourceType.GetSelectedKey<int>();
                bool isCsv = (selectType == (int)EImportType.CSV);
                MyImportSetting.UpdateDesc(type, isCsv);
            }
            catch (Exception ex)
            {
                LogManager.Error($"导入选择界面-同步刷新巨量系列平台描述内容", ex);
            }
        }

        /// <summary>
        /// Validation stops at the first gap: no target accounts, then missing CSV columns, or no
        /// plan account followed by no plan contents. Each gap is reported through Result.Fail. For
        /// example, in CSV mode with accounts chosen but no columns, the result is the column
        /// message and CsvPath is never used.
        /// </summary>
        public Result<ImportSelectResult> GetValue()
        {
            ImportSelectResult select = new ImportSelectResult();
            var targetAccs = JwComboBox_Account.GetSelectedKeys<long>();
            if(targetAccs == null || targetAccs.Count == 0)
            {
                return Result.Fail("请选择账户");
            }

            select.TargetAccs = targetAccs;
            select.PlatformType = (EPlatform)JwGroupBox_Plat.GetSelectedKey<int>();
            select.ImportType = (EImportType)JwGroupBox_SourceType.GetSelectedKey<int>();

            switch (select.ImportType)
            {
                case EImportType.CSV:
                    {
                        // Only the column map is validated, and the CSV path is taken as returned.
                        select.CsvPath = MyImportCsv.GetPath();

                        Dictionary<string, string> columns = MyImportCsv.GetCsvColumns();
                        if (columns == null || columns.Count == 0)
                        {
                            return Result.Fail("您还没有设置导入字段");
                        }

                        select.CsvColumns = columns;
                        break;
                    }
                case EImportType.计划复制:
                    {
                        //选择账户
                        select.PlanSelect = MyImportPlan.GetSelectedModel();
                        //选择来源目录
                        select.SourcePath = MyImportPlan.GetQueryText();
                        // An AccID of 0 counts as no account being chosen.
                        if (select.PlanSelect == null || select.PlanSelect.AccID == 0)
                        {
                            return Result.Fail($"您还没有设置{select.PlatformType.GetDescription()}计划导入账户");
                        }
                        if (select.PlanSelect == null || select.PlanSelect.DicSelectPlans == null || select.PlanSelect.DicSelectPlans.Count == 0)
                        {
                            return Result.Fail($"您还没有设置{select.PlatformType.GetDescription()}计划导入内容");
                        }
                        break;
                    }
            }

            // Settings are attached only after every check for the chosen import type has passed.
            select.Setting = MyImportSetting.GetSetting();

            return Result.Success(select);
        }

        public void SetValue(ImportSelectResult data)
        {

        }

        /// <summary>
        /// Reads the platform group's key as int and casts it. The CSV panel also calls this
        /// through its GetPlatformType delegate.
        /// </summary>
        public EPlatform GetPlatform()
        {
            return (EPlatform)JwGroupBox_Plat.GetSelectedKey<int>();
        }
    }
}
