/*
 * Lets the user pick a .jbk export file, copies it to a temporary file under the local database
 * location, and lists the plans stored in that copy so they can be selected and renamed for
 * import. Open_Click passes the chosen path to Laod_File, which starts a background thread that
 * copies the file and fills dicPlans and the grid from the copy's PlanEditor table. A random
 * positive id, kept in AccId_Baidu, picks the copy's data index and is later the account id for
 * BPlan lookups. Renames made through button1_Click are kept in DicPlanOld, which the selection
 * handler and Get_Plan read before falling back to names from the file.
 */
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model.Import;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Controls;
using Prilarix.Data.V3;
using System.Windows;
using JwResultType = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for ImportJBK.xaml
    /// </summary>
    public partial class ImportJBK : UserControl
    {
        /// <summary>
        /// 计划信息
        /// </summary>
        ConcurrentDictionary<long, string> DicPlanOld = new ConcurrentDictionary<long, string>();

        /// <summary>
        /// 计划列表
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<ImportPlanViewModel> lisViewModel = new System.Collections.ObjectModel.ObservableCollection<ImportPlanViewModel>();


        /// <summary>
        /// 全局计划缓存
        /// </summary>
        ConcurrentDictionary<long, string> dicPlans = new ConcurrentDictionary<long, string>();

        /// <summary>
        /// 获取百度当前账户Id
        /// </summary>
        long AccId_Baidu = 0;


        /// <summary>
        /// 获取平台下拉列表
        /// </summary>
        List<JwComboBoxItem> list_Data_Platform = new List<JwComboBoxItem>();



        /// <summary>
        /// 获取微软地域下拉列表
        /// </summary>
        List<JwComboBoxItem> list_Data_Microsoft = new List<JwComboBoxItem>();


        public Func<EPlatform> GetPlatformType;

        public static Func<List<AccItem>> GetSelectAccount;

        /// <summary>
        /// 要查询的字段
        /// </summary>
        static List<SqlColumn> QueryItems = new List<SqlColumn>() {
            Sem.PlanEditor.PlanId,
            Sem.PlanEditor.PlanName
        };


        /// <summary>
        /// Set by Laod_File: CopyPath is the temporary copy the background thread writes and reads,
        /// and OldPath is the file the user chose; CopyFile joins the two.
        /// </summary>
        string CopyPath = string.Empty;
        string OldPath = string.Empty;

        /// <summary>
        /// 初始化
        /// </summary>
        public ImportJBK()
        {
            // Must run before Action_Init, because Action_Init attaches handlers to button_Path
            // and DataGrid_JbkColumn, which InitializeComponent creates.
            InitializeComponent();
            Action_Init();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void Action_Init()
        {
            //获取数据源
            list_Data_Platform = CommonDataSource.Action_GetComboBoxItems();
            list_Data_Microsoft = CommonDataSource.Action_GetComboBoxItems();

            this.button_Path.Click += new System.Windows.RoutedEventHandler(this.Open_Click);

            // Keeps each selected row's ImportName in step with any rename stored for its plan id.
            DataGrid_JbkColumn.SelectedDataChanged += DataGrid_JbkColumn_SelectedDataChanged;
        }

        /// <summary>
        /// 选中改变
        /// </summary>
        /// <param name="obj"></param>
        private void DataGrid_JbkColumn_SelectedDataChanged(System.Collections.Generic.List<IJwDataGridItem> obj)
        {
            try
            {
                // An empty or null selection leaves every row's ImportName as it is.
                if (obj == null || obj.Count == 0)
                    return;

                foreach (var a in obj)
                {
                    var b = a as ImportPlanViewModel;
                    if (b != null)
                    {
                        string temp;
                        // TryGetValue leaves temp null when the plan was never renamed, so the row
                        // falls back to its name from the file; a rename stored as an empty string
                        // also falls back.
                        this.DicPlanOld.TryGetValue(b.UUID, out temp);
                        if (string.IsNullOrEmpty(temp))
                        {
                            b.ImportName = b.Name;
                        }
                        else
                        {
                            b.ImportName = temp;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("选中改变异常", ex);
            }
        }


        /// <summary>
        /// 计划编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit button's Tag carries its row; any other sender or tag ends the handler
                // with no change.
                var _sel = ((sender as JwButton)?.Tag as ImportPlanViewModel);
                if (_sel == null)
                    return;

                string _title = "修改导入计划名";
                string oldName;
                // oldName is the name read from the file and tempName any earlier rename; both are
                // null when the id is missing from their dictionaries.
                this.dicPlans.TryGetValue(_sel.UUID, out oldName);
                string tempName;
                this.DicPlanOld.TryGetValue(_sel.UUID, out tempName);

                var ed = new ImportPlanEdit(oldName, tempName);
                if (ShellWindow.PopupShowDialog(_title, ed, Window.GetWindow(this)))
                {
                    if (ed.Result.State != JwResultType.Success)
                        return;


                    // An unchanged rename returns early; when no rename exists yet, tempName is
                    // null and any non-null value goes on to be stored.
                    if (ed.Result.Data.Equals(tempName))
                        return;

                    _sel.ImportName = ed.Result.Data;
                    // Stored by plan id so the selection handler and Get_Plan both pick up the new
                    // name.
                    this.DicPlanOld[_sel.UUID] = ed.Result.Data;

                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("计划编辑异常", ex);
            }
        }


        /// <summary>
        /// 文件选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new OpenFileDialog();
                dlg.DereferenceLinks = false;
                // Slot 0 is used both here and in SetOpenPathEvent below, so the dialog reopens in
                // the folder last used by this control.
                dlg.InitialDirectory = AppConfig.Method.GetOpenPathEvent(0);
                dlg.DefaultExt = ".jbk";
                dlg.Filter = "凌动导出文件(*.jbk)|*.jbk";
                var b = dlg.ShowDialog();
                if (b == false)
                    return;


                //文件选择路径记录
                AppConfig.Method.SetOpenPathEvent(dlg.FileName, 0);


                // Laod_File returns true once the background load has started, not when it
                // finishes, so the path box shows the file while plans are still loading.
                if (Laod_File(dlg.FileName))
                {
                    this.JwTextBox_Path.Text = dlg.FileName;
                }
                else
                {
                    this.JwTextBox_Path.Text = "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }


        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="FilePath"></param>
        private bool Laod_File(string FilePath)
        {
            try
            {
                // Only the grid and its list are cleared; dicPlans and DicPlanOld keep entries
                // from an earlier file, keyed by plan id.
                this.DataGrid_JbkColumn.ItemsSource = null;
                this.lisViewModel.Clear();
                this.Action_Message("");

                if (string.IsNullOrEmpty(FilePath))
                {
                    this.Action_Message("请选择导入文件...");
                    return false;
                }

                try
                {
                    TimeHelper.Init();

                    List<string> s_records = QuaveNor.Config.GetJbkTempFileRecordList();


                    var _accs = AppConfig.AccountList;
                    long _oldName = 0;
                    // Takes the hash of a new Guid, made positive, and repeats until no account in
                    // AppConfig.AccountList has that Aid; e.g. a hash of -48213 becomes 48213, and
                    // the loop retries only if an account's Aid is 48213.
                    do
                    {
                        _oldName = Prilarix.Common.MyConvert.ToLong(Guid.NewGuid().GetHashCode(), 0);
                        if (_oldName < 0)
                        {
                            _oldName = 0 - _oldName;
                        }
                    } while (_accs.Find(a => Prilarix.Common.MyConvert.ToLong(a.Aid, 0) == _oldName) != null);

                    //复制一份到临时文件
                    string tempFile = Path.Combine(
                        Operation.GetSetting(Sem.DataBase.Name)?.Connection,
                        User.UserId.ToString(),
                        User.OrgId.ToString()) + "\\temp_" + "0" + "_" + _oldName.ToString() + "_.jbk";

                    // The path is recorded before the copy exists; with id 48213 it ends in
                    // temp_0_48213_.jbk under the connection folder, then the user id, then the
                    // org id.
                    s_records.Add(tempFile);
                    QuaveNor.Config.SetJbkTempFileRecordList(s_records);
                    this.OldPath = FilePath;
                    this.CopyPath = tempFile;

                    // Shown here and hidden by the background thread once the copy's connection
                    // has closed.
                    Action_Loading(true);

                    Prilarix.Common.ThreadHelper.NewThread(() =>
                    {
                        try
                        {
                            // AccId_Baidu changes only when the thread runs, so Get_PlanIDs stays
                            // a no-op until then.
                            this.AccId_Baidu = _oldName;


                            // File.Copy without overwrite throws when the target already exists;
                            // the catch below logs it and the grid stays empty.
                            File.Copy(this.OldPath, this.CopyPath);
                            // Replaces the recorded list with one holding only this copy, dropping
                            // the entries read at the start of Laod_File.
                            QuaveNor.Config.SetJbkTempFileRecordList(new List<string>() { this.CopyPath });






                            // The data index comes from 0 and the random id, the same two values
                            // placed in the temp file name.
                            DBIndex _jbkdb = DBKeyHelper.GetTableIndex(
                                     0,
                                     _oldName);
                            // Each plan row of the copy is cached in dicPlans by id and added to
                            // the grid list.
                            var dr_list = Sem.PlanEditor.Select(QueryItems.ToArray()).ExecuteDataReader(_jbkdb);
                            foreach (var dr in dr_list.Read())
                            {
                                var item = new ImportPlanViewModel();
                                item.UUID = (long)dr[Sem.PlanEditor.PlanId];
                                item.Name = (string)dr[Sem.PlanEditor.PlanName];
                                this.dicPlans[item.UUID] = item.Name;
                                this.lisViewModel.Add(item);
                            }
                            // The grid source is set once, after every row has been read.
                            this.DataGrid_JbkColumn.SetDataSource(this.lisViewModel, JwDataGridConditionType.ByAction);


                            // When closing fails the thread returns before Action_Loading(false),
                            // so the loading indicator stays visible.
                            if (Operation.ConnectionClose(_jbkdb) == false)
                                return;

                            Action_Loading(false);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error("遍历计划异常", ex);
                        }
                    }, "");




                    return true;
                }
                catch (Exception ex)
                {
                    // Errors raised before the thread starts are shown in the control's message
                    // block.
                    this.Action_Message("导入文件异常:" + ex.Message);
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("加载文件异常", ex);
                return false;
            }
        }


        /// <summary>
        /// 获取计划名称
        /// </summary>
        /// <param name="planID"></param>
        /// <returns></returns>
        private string Get_PlanName(long planID)
        {
            try
            {
                // The cache filled from the file is checked first; only a missing id triggers a
                // lookup.
                if (dicPlans.ContainsKey(planID))
                {
                    return dicPlans[planID];
                }



                //遍历计划
                Get_PlanIDs(new List<long>() { planID });


                // Still missing after the lookup: the error is logged and an empty name is
                // returned.
                if (dicPlans.ContainsKey(planID))
                {
                    return dicPlans[planID];
                }
                else
                {
                    LogHelper.Error("获取计划名称无效");
                }

                return "";
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取计划名称异常", ex);
                return "";
            }
        }


        /// <summary>
        /// 获取计划名称
        /// </summary>
        /// <param name="planIDs"></param>
        private void Get_PlanIDs(List<long> planIDs)
        {
            try
            {
                // 0 means no file has been loaded yet, so there is no account id to query.
                if (AccId_Baidu == 0)
                {
                    return;
                }

                if (planIDs == null || planIDs.Count == 0)
                {
                    return;
                }

                // Ids are filtered inside the lock, so a second caller waiting here sees names the
                // first one already added and skips them.
                lock (dicPlans)
                {
                    List<long> _id = new List<long>();
                    foreach (var id in planIDs)
                    {
                        if (!this.dicPlans.ContainsKey(id))
                        {
                            _id.Add(id);
                        }
                    }
                    if (_id.Count <= 0)
                        return;



                    // Queries by the random id with the Baidu platform; a null reader adds nothing
                    // and leaves the names missing.
                    DataReader dr = BPlan.Select(this.AccId_Baidu, _id, EPlatform.Baidu, QueryItems.ToArray());
                    if (dr == null)
                        return;
                    foreach (var r in dr.Read())
                    {
                        dicPlans[(long)r[Sem.PlanEditor.PlanId]] = (string)r[Sem.PlanEditor.PlanName];
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("获取计划名称异常", ex);
            }
        }




        /// <summary>
        /// 文案消息提示
        /// </summary>
        /// <param name="message"></param>
        private void Action_Message(string message)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // An empty message collapses the block so it takes no space.
                    if (string.IsNullOrEmpty(message))
                    {
                        this.TextBlock_Message.Visibility = Visibility.Collapsed;
                        this.TextBlock_Message.Text = "";
                    }
                    else
                    {
                        this.TextBlock_Message.Visibility = Visibility.Visible;
                        this.TextBlock_Message.Text = message;
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("消息提示异常", ex);
            }
        }


        /// <summary>
        /// 获取选中的计划数据
        /// </summary>
        /// <returns></returns>
        internal ImportPlanSelectModel Get_Plan()
        {
            try
            {
                var result = new ImportPlanSelectModel();
                // AccID is the copy's random id, or 0 if no file has been loaded yet.
                result.AccID = this.AccId_Baidu;
                result.DicSelectPlans = new ConcurrentDictionary<long, string>(); ;

                var _list = this.DataGrid_JbkColumn.GetSelectedKeysList();
                if (_list == null || _list.Count == 0)
                {
                    return result;
                }

                foreach (var k in _list)
                {
                    // Keys that do not convert to a non-zero long are skipped.
                    var _pid = Prilarix.Common.MyConvert.ToLong(k, 0);
                    if (_pid != 0)
                    {
                        // A user rename takes priority over the name from the file or the lookup.
                        if (this.DicPlanOld.ContainsKey(_pid))
                        {
                            result.DicSelectPlans[_pid] = this.DicPlanOld[_pid];
                        }
                        else
                        {
                            result.DicSelectPlans[_pid] = this.Get_PlanName(_pid);
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                // Null signals an exception; an empty selection instead returns a model with an
                // empty dictionary.
                return null;
            }
        }

        public string CopyFile()
        {
            // Both paths joined by "<>", e.g. "copyPath<>originalPath"; callers split on that
            // separator.
            return this.CopyPath + "<>" + this.OldPath;
        }

        private void Action_Loading(bool value)
        {
            // Action_Loading(false) is called from the background thread in Laod_File, so the
            // visibility change goes through InvokeHelper.
            InvokeHelper.Invoke(() =>
            {
                if (value)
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
