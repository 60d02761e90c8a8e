/*
 * A popup where the user chooses target accounts, a platform and one of three import sources, then
 * packs those choices into an ImportSelectResult and starts the import. The constructor wires the
 * handlers. Choosing a source type switches which source panel is shown and relabels the platform
 * choices. Choosing a platform reloads the plan panel. Changing the account selection strips
 * unselected accounts from the plan panel. GetValue validates the inputs through the shared Result
 * object, and the submit handler reads that object's State and Data before passing Data to
 * ImportManager.Import on a worker thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EResultState = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for ImportSelect.xaml
    /// </summary>
    public partial class ImportSelect : UserControlPopup, IResultFilter<ImportSelectResult>
    {

        public Func<List<long>> GetSelectAccs = null;
        /// <summary>
        /// Full account list from CommonDataSource.GetAccounts, kept so the account selection
        /// handler can work out which accounts are not selected.
        /// </summary>
        List<JwComboBoxItem> DataAll = new List<JwComboBoxItem>();
        public List<long> _Aids = new List<long>();

        /// <summary>
        /// Single Result instance created with the control; GetValue and the submit handler call
        /// Fail and Success on it, and the submit handler reads its State and Data.
        /// </summary>
        Result<ImportSelectResult> _Result { set; get; } = new Result<ImportSelectResult>();
        public Result<ImportSelectResult> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        public ImportSelect()
        {
            // InitializeComponent must run first because Init uses the named controls it creates.
            InitializeComponent();
            Init();
        }


        void Init()
        {
            try
            {
                // The Selected handler is attached only after this call, so setting the default
                // key 0 here does not run JwGroupBox_Plat_Selected.
                JwGroupBox_Plat.SetSelectedByKey(0);
                JwGroupBox_Plat.Selected += JwGroupBox_Plat_Selected;
                JwGroupBox_SourceType.Selected += JwGroupBox_SourceType_Selected;
                JwComboBox_Account.SetDataSource(Prilarix.Editor.BaiduSEM.Client.Common.CommonDataSource.GetAccounts());
                this.DataAll = Prilarix.Editor.BaiduSEM.Client.Common.CommonDataSource.GetAccounts();
                JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;


                this.SetButton(ButtonType.Submit, "导入");
                // Lets the CSV panel ask for the platform whenever it needs it, through
                // GetPlatform, instead of holding its own copy.
                this.MyImportCsv.GetPlatformType += GetPlatform;

                this.ClickSubmit += ImportSelect_ClickSubmit;
            }
            catch (Exception ee)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.Init.Error", ee);
            }
        }



        /// <summary>
        /// Loads plan data for the given account item only while platform key 0 is selected; for
        /// any other platform it returns without loading.
        /// </summary>
        private void MyImportPlan_Loaded(JwComboBoxItem a)
        {
            try
            {
                if (this.JwGroupBox_Plat.GetSelectedKey<int>() != 0)
                {
                    return;
                }
                //进来时触发一次加载，默认是百度
                MyImportPlan.LoadData(a.Key);
            }
            catch (Exception ee)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.AltrSelect.Error", ee);
            }
        }
        /// <summary>
        /// 账号选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Each DataAll key is a string, so it is converted with ToLong before it is
                // compared with the selected long IDs. For example, keys "1","2","3" with [2]
                // selected give removeAccs "1","3".
                List<long> names = this.JwComboBox_Account.GetSelectedKeys<long>();
                var removeAccs = new List<string>();
                foreach (var item in this.DataAll)
                {
                    if (!names.Contains(item.Key.ToLong()))
                    {
                        removeAccs.Add(item.Key);
                    }
                }
                // The plan panel then drops local data for every account that is no longer
                // selected.
                this.MyImportPlan.RemoveLocalAccount(removeAccs);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.JwComboBox_Account_SelectionChanged.Error", ex);
            }
        }

        internal void LoadAccs(List<long> aIds)
        {
            // A null or empty list does nothing and leaves the current account selection as it is.
            if (aIds == null || aIds.Count == 0) return;
            var accs = new List<string>();
            foreach (var item in aIds)
            {
                accs.Add(item.ToString());
                // Plan data is loaded for each account first. After that, all IDs are selected at
                // once as string keys: [10, 20] gives LoadData("10"), LoadData("20"), then
                // SetSelectedByKey("10","20").
                this.MyImportPlan.LoadData(item.ToString());
            }

            this.JwComboBox_Account.SetSelectedByKey(accs.ToArray());
        }

        private IResult ImportSelect_ClickSubmit(ButtonType button, UserControlPopup pop)
        {
            try
            {
                // Any non-success state of the shared Result is returned unchanged, which blocks
                // the import.
                if (Result.State != EResultState.Success) return Result;
                if (this.Result.Data == null)
                {
                    return Result.Fail("没有获取到导入的数据。");
                }
                // The import is only queued here, and the handler returns at once. This try block
                // covers the queuing but not exceptions thrown inside the queued work. The lambda
                // reads Result.Data when it runs, not when it is queued.
                ThreadPoolHelper.Work(() =>
                {
                    ImportManager.Import(this.Result.Data);
                });
                return Result;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.JwGroupBox_Plat_Selected.Error", ex);
                return Result.Fail(ex.Message);
            }
        }

        private void JwGroupBox_SourceType_Selected(KeyValueItem a)
        {
            try
            {
                // Keys 0, 1 and 2 each show exactly one source panel and keep the platform group
                // visible. Any other key leaves visibility unchanged but still refreshes the
                // description.
                switch (this.JwGroupBox_SourceType.GetSelectedKey<int>())
                {
                    case 0://csv文件导入
                        MyImportCsv.Visibility = Visibility.Visible;
                        MyImportPlan.Visibility = Visibility.Collapsed;
                        MyImportJBK.Visibility = Visibility.Collapsed;
                        JwGroupBox_Plat.Visibility = Visibility.Visible;
                        // Platform labels are set as semicolon-separated text. The CSV case lists
                        // a different second platform from the other two cases.
                        this.JwGroupBox_Plat.ItemsText = "百度;神马";
                        break;
                    case 1://通过计划导入
                        MyImportCsv.Visibility = Visibility.Collapsed;
                        MyImportPlan.Visibility = Visibility.Visible;
                        MyImportJBK.Visibility = Visibility.Collapsed;
                        JwGroupBox_Plat.Visibility = Visibility.Visible;
                        this.JwGroupBox_Plat.ItemsText = "百度;搜狗";
                        break;
                    case 2://火星卷轴导入
                        MyImportCsv.Visibility = Visibility.Collapsed;
                        MyImportPlan.Visibility = Visibility.Collapsed;
                        MyImportJBK.Visibility = Visibility.Visible;
                        JwGroupBox_Plat.Visibility = Visibility.Visible;
                        this.JwGroupBox_Plat.ItemsText = "百度;搜狗";
                        break;
                }
                // The settings description depends on both the platform and the source type, so it
                // is refreshed after every source change.
                UpdateDesc();
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.JwGroupBox_SourceType_Selected.Error", ex);
            }
        }

        private void JwGroupBox_Plat_Selected(KeyValueItem a)
        {
            try
            {
                // The platform comes from the event's item key rather than from reading the group.
                var plat = (EPlatform)a.Key.ToInt();
                var accs = this.JwComboBox_Account.GetSelectedKeys();

                // The plan panel reloads for the new platform with the currently selected account
                // keys.
                this.MyImportPlan.LoadData(plat, accs);
                // The grid and the plan panel's account choice are cleared, so no rows or source
                // account from the previous platform stay selected.
                this.MyImportPlan.ImportGrid.SetDataSource(null, JwDataGridConditionType.Clear);
                this.MyImportPlan.JwComboBox_Account.SetSelectedByKey(null);
                this.MyImportCsv.UpdateColumnSource();
                // Same description update as UpdateDesc, but it uses the platform taken from the
                // event item.
                var isCSV = this.JwGroupBox_SourceType.GetSelectedKey<int>() == 0;//是否csv导入
                this.MyImportSetting.UpdateDesc(plat, isCSV);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.JwGroupBox_Plat_Selected.Error", ex);
            }
        }

        /// <summary>
        /// 更新导入高级设置备注
        /// </summary>
        void UpdateDesc()
        {
            try
            {
                var plat = (EPlatform)this.JwGroupBox_Plat.GetSelectedKey<int>();
                // isCSV is true only for source key 0; keys 1 and 2 both count as non-CSV.
                var isCSV = this.JwGroupBox_SourceType.GetSelectedKey<int>() == 0;//是否csv导入
                this.MyImportSetting.UpdateDesc(plat, isCSV);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                log.Error("ImportSelect.UpdateDesc.Error", ex);
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public override IResult ResultFilter()
        {
            // The popup's result is whatever GetValue builds, including its Fail results.
            return GetValue();
        }

        public Result<ImportSelectResult> GetValue()
        {
            var result = new ImportSelectResult();

            var selectAccNames = this.JwComboBox_Account.GetSelectedKeys<long>();
            // Account selection is checked first, so a missing account is reported before any
            // source-specific problem.
            if (selectAccNames == null || selectAccNames.Count == 0)
            {
                return Result.Fail("没有选择账户。");
            }
            result.TargetAccs = selectAccNames;
            result.PlatformType = (EPlatform)this.JwGroupBox_Plat.GetSelectedKey<int>();
            // The source-type key is cast straight to EImportType, so the switch picks panel data
            // by that number. A value with no case adds no panel data but still reaches Success.
            result.ImportType = (Prilarix.Editor.BaiduSEM.Model.Import.EImportType)this.JwGroupBox_SourceType.GetSelectedKey<int>();
            switch (result.ImportType)
            {
                case Model.Import.EImportType.Csv导入:
                    // The CSV case reads the path and columns as they are, with no check in this
                    // method.
                    result.CsvPath = this.MyImportCsv.GetPath();
                    result.CsvColumns = this.MyImportCsv.GetCsvColumns();
                    break;
                case Model.Import.EImportType.计划导入:
                    result.PlanSelect = this.MyImportPlan.GetImportPlanSelect();
                    // The source path is read before the plan checks, so it is taken even when
                    // validation then fails.
                    result.SourcePath = this.MyImportPlan.GetSourceAccPath();
                    // A plan selection is valid only if it exists, has a non-zero AccID and has at
                    // least one entry in DicSelectPlans. The backup source below uses the same two
                    // checks.
                    if (result.PlanSelect == null || result.PlanSelect.AccID == 0)
                    {
                        return Result.Fail("没有选择计划。");
                    }
                    if (result.PlanSelect.DicSelectPlans == null || result.PlanSelect.DicSelectPlans.Count == 0)
                    {
                        return Result.Fail("没有选择任何计划。");
                    }
                    break;
                case Model.Import.EImportType.火星卷轴导入:
                    result.PlanSelect = this.MyImportJBK.GetBackup();
                    if (result.PlanSelect == null || result.PlanSelect.AccID == 0)
                    {
                        return Result.Fail("没有选择计划。");
                    }
                    if (result.PlanSelect.DicSelectPlans == null || result.PlanSelect.DicSelectPlans.Count == 0)
                    {
                        return Result.Fail("没有选择任何计划。");
                    }
                    break;
            }
            // Import settings are read only after every check has passed.
            result.Setting = this.MyImportSetting.GetSetting();
            return Result.Success(result);
        }

        public void SetValue(ImportSelectResult data)
        {

        }

        public EPlatform GetPlatform()
        {
            // Casts the platform group's current key. The CSV panel calls this through
            // GetPlatformType.
            return (EPlatform)this.JwGroupBox_Plat.GetSelectedKey<int>();
        }

    }
}
