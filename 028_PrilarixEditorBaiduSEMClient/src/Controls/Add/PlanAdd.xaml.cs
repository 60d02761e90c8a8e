/*
 * Collects the settings for a new promotion plan in a popup and creates that plan under each entry
 * selected in the material tree. Dialog buttons store their results in fields: negative words,
 * regions and schedules. GetValue then gathers those fields and the budget and combo box values
 * into one MPlan and validates it against every selected key. On submit, PlanAdd_ClickSubmit adds
 * a copy of that plan for each key in parallel behind a progress display and refreshes the tree.
 * For the Extend1 button it also closes the popup and hands the new plan ids to AGroupAdd.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using QuaveNor.Model;
using Prilarix.Editor.BaiduSEM.Client.Common;
using System.Collections.Concurrent;
using Prilarix.Editor.BaiduSEM.Client.Controls.Target.Control;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Bll;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    /// <summary>
    /// PlanAdd.xaml 的交互逻辑
    /// </summary>
    public partial class PlanAdd : UserControlPopup,IResultFilter<MPlan>
    {
        private MNegativeWords? _NegativeWords;
        private RegionEditModel? _RegionEdit;
        /// <summary>
        /// Default schedule JSON stored on the plan until the schedule dialog returns a result:
        /// seven keys, each mapped to an array of 24 ones.
        /// </summary>
        private string _Schedule = "{\"7\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"1\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"2\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"3\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"4\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"5\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"6\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]}";

        #region 类型代码
        /// <summary>
        /// Parsed form of the last schedule chosen in the dialog, passed back into the dialog so it
        /// reopens with that choice; empty until then.
        /// </summary>
        private PlanSchedule[] _Schedules = new PlanSchedule[0];
        /// <summary>
        /// Container that receives the current negative words before they are handed to the
        /// negative word dialog.
        /// </summary>
        private MNegativeWords? _AllNegativeWords = new MNegativeWords();
        /// <summary>
        /// Called after an Extend1 submit with Planids, so the caller can continue with the newly
        /// created plans.
        /// </summary>
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AGroupAdd;
        /// <summary>
        /// Maps each selected tree key to a dictionary whose only key is the new plan id, with an
        /// empty list as its value; rebuilt on every submit.
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> Planids;
        public GetExSelectedModel GetExSelectedKey;
        /// <summary>
        /// Last non-empty region price list from the region dialog, passed into the next region
        /// dialog.
        /// </summary>
        List<RegionPriceFactor> _regionPriceFactors = new List<RegionPriceFactor>();
        public Result<MPlan> Result { get; private set; }= new Result<MPlan>();
        /// <summary>
        /// Builds one MPlan from the form and validates it once per selected tree key, failing on
        /// the first key whose validation returns an error. If the tree value is not OK or has no
        /// data, it returns Result unchanged. The plan is rebuilt identically on each pass, so the
        /// loop only changes which key PlanValid.ValidModel checks against.
        /// </summary>
        public Result<MPlan> GetValue()
        {
            var resdata = new MPlan();  
            var datavalue = MyTreeMaterial.GetValue();
            if (datavalue.State != ResultState.OK || datavalue.Data == null)
            {
                return Result;
            }
            foreach( var key in datavalue.Data.Keys)
            {
                resdata.PlanName = TextBox_Name.Text;
                // A checked "no limit" box stores -1 as the budget; otherwise the text is
                // converted, e.g. "50" gives 50.
                if (CheckBox_IsNotLimit.IsChecked == true)
                {
                    resdata.PlanBudget = -1;
                }
                else
                {
                    resdata.PlanBudget = TextBox_Budget.Text.ToDouble();
                }
                // Both JSON and count are written only for word lists the dialog actually
                // returned; a missing list leaves those plan fields unset.
                if (_NegativeWords != null)
                {
                    if (_NegativeWords.NegativeWords != null)
                    {
                        resdata.NegativeWords = Prilarix.Common.MyJson.SerializeObject(_NegativeWords.NegativeWords.NegativeWords, "");
                        resdata.NegativeCount = _NegativeWords.NegativeWords.NegativeWords.Count;
                    }
                    if (_NegativeWords.ExactNegativeWords != null)
                    {
                        resdata.ExactNegativeWords = Prilarix.Common.MyJson.SerializeObject(_NegativeWords.ExactNegativeWords.NegativeWords, "");
                        resdata.ExactNegatieCount = _NegativeWords.ExactNegativeWords.NegativeWords.Count;
                    }
                }
                if (_RegionEdit != null)
                {
                    resdata.RegionType = _RegionEdit.rtype;
                    resdata.Region = Prilarix.Common.MyJson.SerializeObject(_RegionEdit.regions, "");
                    // Region price factors are attached only when the region type is not 0, the
                    // value the region handler labels as the plain "投放地域" case.
                    if (_RegionEdit.regions_price is not null && resdata.RegionType != 0)
                    {
                        resdata.regionPriceFactors = _RegionEdit.regions_price;
                    }
                }
                resdata.Schedule = _Schedule;
                var pause = this.ComboBox_Pause.GetSelectedKey<int>();
                resdata.Pause = (EPause)pause;
                var ShowProb = this.ComboBox_ShowProb.GetSelectedKey<int>();
                resdata.ShowProb = (EShowProb)ShowProb;
                var BidPrefer = this.ComboBox_BidPrefer.GetSelectedKey<int>();
                resdata.BidPrefer = (EBidPrefer)BidPrefer;
                var Adtype = this.ComboBox_Adtype.GetSelectedKey<int>();
                resdata.Adtype = (EAdtype)Adtype;
                var valid = PlanValid.ValidModel(resdata, key);
                if (valid != null)
                {
                    // The column name and message are joined with no separator to form the failure
                    // text.
                    return Result.Fail(valid.ColumnName + valid.Message);
                }
            }      
            return Result.Success(resdata);
        }

        public void SetValue(MPlan data)
        {
        }

        #endregion 类型代码

        #region 自己代码
        /// <summary>
        /// Passed to the region control as a delegate, so it can read the tree keys that are
        /// selected when it runs.
        /// </summary>
        List<long> GetExSelectedIds()
        {
            var datavalue = MyTreeMaterial.GetValue();
            if (datavalue != null)
            {
                return datavalue.Data.Keys.ToList();
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// InitializeComponent must run before Init, because Init wires events on and fills the
        /// named controls it creates.
        /// </summary>
        public PlanAdd(GetExSelectedModel getExSelectedModel)
        {
            GetExSelectedKey = getExSelectedModel;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Hooks the button and checkbox handlers, fills each combo box with its data source and
        /// default key, and sets the tree to plan-only mode. Checking the "no limit" box here fires
        /// its Checked handler, so the budget box starts disabled and shows "不限". Any exception is
        /// logged instead of stopping the popup from opening.
        /// </summary>
        void Init()
        {
            try
            {
                CheckBox_IsNotLimit.Checked += CheckBox_IsNotLimit_Checked;
                CheckBox_IsNotLimit.Unchecked += CheckBox_IsNotLimit_Unchecked;   
                Button_NegativeWork.Click += Button_NegativeWork_Click;
                Button_Schedule.Click += Button_Schedule_Click;
                Button_Regions.Click += Button_Regions_Click;
                this.ComboBox_BidPrefer.SetDataSource(CommonDataSource.GetBidPreferDataSource());
                this.ComboBox_BidPrefer.SetSelectedByKey("2");
                this.ComboBox_BidPrefer.SelectionChanged += ComboBox_BidPrefer_SelectionChanged;
                this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
                this.ComboBox_Pause.SetSelectedByKey("0");

                this.ComboBox_Adtype.SetDataSource(CommonDataSource.GetAdtypeDataSource());
                this.ComboBox_Adtype.SetSelectedByKey("0");

                this.ComboBox_ShowProb.SetDataSource(CommonDataSource.GetShowProbDataSource());
                this.ComboBox_ShowProb.SetSelectedByKey("2");

                this.Button_Schedule.Content = "分时投放";
                this.Button_Regions.Content = "投放地域";
                this.Button_NegativeWork.Content = "否定关键词";
                this.MyTreeMaterial.SetType(ELocalMateriayType.DEL,ELocalMateriayType.JustPlan);
                this.CheckBox_IsNotLimit.IsChecked = true;
                ClickSubmit += PlanAdd_ClickSubmit;
                SetButton(ButtonType.Extend1, "添加创意");
                SetButton(ButtonType.Submit, "添加推广计划");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void ComboBox_BidPrefer_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var intvalue = ComboBox_BidPrefer.GetSelectedKey().ToInt(0);
        }

        /// <summary>
        /// Opens the negative word dialog seeded with the current words, stores what it returns,
        /// and puts the phrase and exact counts in the button label. The dialog is set up once for
        /// each selected key; when nothing has been stored yet, it receives null. A cancelled
        /// dialog or a null result keeps the earlier words.
        /// </summary>
        private void Button_NegativeWork_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var model = new ModuleNegativeNew();
                var datavalue = MyTreeMaterial.GetValue();
                if (datavalue.Data != null)
                {
                    foreach (var id in datavalue.Data.Keys)
                    {
                        if (_NegativeWords != null)
                        {
                            var p = _NegativeWords?.NegativeWords?.NegativeWords;
                            var sp = _NegativeWords?.ExactNegativeWords?.NegativeWords;
                            // Copies the stored lists into _AllNegativeWords so the dialog
                            // receives the current phrase and exact words together.
                            _AllNegativeWords.ExactNegativeWords.NegativeWords = sp;
                            _AllNegativeWords.NegativeWords.NegativeWords = p;
                            model.SetShow(datavalue.Data.Values.Count, $"通配符:* 、? 、占位符#s#s#-", id);
                            model.SetValue(_AllNegativeWords);
                        }
                        else
                        {
                            model.SetShow(datavalue.Data.Values.Count, $"通配符:* 、? 、占位符#s#s#-", id);
                            model.SetValue(null);
                        }
                    }
                }
                if (ShellWindow.PopupShowDialog("否定关键词", model, Window.GetWindow(this)))
                {
                    if (model.Result.Data == null)
                    {
                        return;
                    }
                    _NegativeWords = model.Result.Data;
                }
                if (_NegativeWords == null)
                {
                    return;
                }
                int nagativeCount = 0;
                int exnagativeCount = 0;
                if(_NegativeWords != null && _NegativeWords.NegativeWords != null&&_NegativeWords.NegativeWords.NegativeWords != null)
                {
                    nagativeCount =_NegativeWords.NegativeWords.NegativeWords.Count;
                }
                if (_NegativeWords != null && _NegativeWords.ExactNegativeWords != null && _NegativeWords.ExactNegativeWords.NegativeWords != null)
                {
                    exnagativeCount = _NegativeWords.ExactNegativeWords.NegativeWords.Count;
                }
                // With 3 phrase words and 2 exact words, the label becomes "否定关键词(3)-精准(2)"; with
                // none, it returns to the plain caption.
                if(nagativeCount==0&& exnagativeCount == 0)
                {
                    Button_NegativeWork.Content = "否定关键词";
                }
                else
                {
                    var content = $"否定关键词({nagativeCount})-精准({exnagativeCount})";
                    this.Button_NegativeWork.Content = content;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Opens the region dialog with the last region choice and price list, and stores its
        /// result if the dialog is confirmed and returns data. The button label then follows the
        /// region type: 1 and 0 have their own labels. For any other type, the label depends on
        /// whether the region array is empty.
        /// </summary>
        private void Button_Regions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var viewModel = new ModuleRegion();
                var win = new Prilarix.Editor.BaiduSEM.Client.Controls.Target.Control.Region(new GetExSelectedModel { IsAcccountSelected = true },_regionPriceFactors,GetExSelectedIds);
                if (_RegionEdit != null)
                {
                    win.SetValue(_RegionEdit);
                }               
                if (!ShellWindow.PopupShowDialog("投放地域", win, Window.GetWindow(this)))
                {
                    return;
                }
                if (win.Result.Data == null)
                {
                    return;
                }
                _RegionEdit = win.Result.Data;
                // An empty price list keeps the previous one, so the next dialog still receives
                // it.
                if(_RegionEdit.regions_price !=null && _RegionEdit.regions_price.Count() > 0)
                {
                    _regionPriceFactors = _RegionEdit.regions_price.ToList();
                }
                if (_RegionEdit.rtype == 1)
                {
                    this.Button_Regions.Content = "投放地域(智投)";
                }
                else if (_RegionEdit.rtype == 0)
                {
                    this.Button_Regions.Content = "投放地域";
                }
                else if (_RegionEdit.regions == null || _RegionEdit.regions.Length == 0)
                {
                    this.Button_Regions.Content = "投放所有地域";
                }
                else
                {
                    this.Button_Regions.Content = "投放地域(已选)";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Opens the schedule dialog seeded with _Schedules; on confirm, it serialises the result
        /// into _Schedule and parses it back into _Schedules for the next opening. The label is
        /// recomputed even after a cancel. It is checked first against
        /// DafaultValueConfig.ScheduleAll ignoring case, then against the initial default string,
        /// then by comparing the string's hash code with the configured workday, weekend and
        /// full-schedule codes. Anything else is labelled as a custom selection.
        /// </summary>
        private void Button_Schedule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var model = new ModuleSchedule() { Width = 600, Height = 250 };
                var title = "分时投放";
                model.SetValue(new ScheduleModel { Schedules = this._Schedules });
                if (ShellWindow.PopupShowDialog(title, model, Window.GetWindow(this)))
                {
                    if (model.Result.Data == null)
                    {
                        return;
                    }
                    _Schedule = Prilarix.Common.MyJson.SerializeObject(model.Result.Data.Schedules, "");
                    _Schedules = Prilarix.Common.MyJson.Deserialize<PlanSchedule[]>(_Schedule);
                }
                if (_Schedule.ToLower() == DafaultValueConfig.ScheduleAll.ToLower())
                {
                    this.Button_Schedule.Content = "分时投放(七天24小时)";
                }
                else if (_Schedule == "{\"7\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"1\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"2\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"3\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"4\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"5\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1],\"6\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]}")
                {
                    this.Button_Schedule.Content = "分时投放";
                }
                else
                {
                    var ret = _Schedule.GetHashCode();
                    if (ret == DafaultValueConfig.ScheduleAllHashCode)
                    {
                        this.Button_Schedule.Content = "分时投放";
                    }
                    else if (ret == DafaultValueConfig.ScheduleWorkDayHashCode)
                    {
                        this.Button_Schedule.Content = "分时投放(工作日)";
                    }
                    else if (ret == DafaultValueConfig.ScheduleWeekendHashCode)
                    {
                        this.Button_Schedule.Content = "分时投放(周末)";
                    }
                    else
                    {
                        this.Button_Schedule.Content = "分时投放(已选)";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Disables the budget box and shows "不限"; GetValue reads the checkbox, not this text, when
        /// it sets the -1 budget.
        /// </summary>
        private void CheckBox_IsNotLimit_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TextBox_Budget.IsEnabled = false;
                this.TextBox_Budget.Text = "不限";
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }

        }
        /// <summary>
        /// Clears the budget text and focuses the box so a number can be typed; GetValue then
        /// converts that text.
        /// </summary>
        private void CheckBox_IsNotLimit_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TextBox_Budget.IsEnabled = true;
                this.TextBox_Budget.Text = "";
                this.TextBox_Budget.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        #endregion
        #region 实现IResult
        /// <summary>
        /// Builds the popup's result by delegating to GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion 实现IResult

        #region 新添加的内容
        /// <summary>
        /// Reads the Result filled by an earlier GetValue call and returns it unchanged if it is
        /// not OK or if the tree has no valid selection. Otherwise it adds the plan to each
        /// selected key, refreshes the tree, and returns success. Any exception is logged and
        /// turned into a failed result.
        /// </summary>
        private IResult PlanAdd_ClickSubmit(ButtonType button, UserControlPopup sender)
        {
            try
            {
                if (Result.State != ResultState.OK)
                {
                    return Result;
                }
                var datavalue = MyTreeMaterial.GetValue();
                if (datavalue.State != ResultState.OK || datavalue.Data == null)
                {
                    return Result;
                }
                var _Datas = datavalue.Data;

                var _Plan = Result.Data;
                string title = "提交中";
                var _Progress = new Prilarix.Common.Progress(title, null);
                // Planids is replaced before the parallel loop, so only plans created in this
                // submit are reported to AGroupAdd.
                Planids = new();
                ProgressHelper.BegingShow(_Progress, title, customprogress =>
                {
                    customprogress.ReportProgress(0, _Datas.Keys.Count);
                    var _count = 0;
                    // Each selected key gets its own copy of the plan from Copy, so the parallel
                    // adds do not share one MPlan instance.
                    Parallel.ForEach(_Datas.Keys, item =>
                    {
                        _Progress.SetValue(_count);
                        long _id = 0;
                        var ret = BPlan.Add(item, _Plan?.Copy(), out _id);
                        if (ret)
                        {
                            // New plan ids are recorded only for the Extend1 button, the one that
                            // goes on to add creatives; a failed add records nothing for that key.
                            if (button == ButtonType.Extend1)
                            {
                                var _dic = new ConcurrentDictionary<long, List<long>>();
                                _dic[_id] = new List<long>();
                                Planids[item] = _dic;
                            }
                        }
                        ++_count;
                    });
                    // After a cancel, Complete is not called on the progress display; the code
                    // after ProgressHelper.BegingShow still refreshes and returns success.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.Complete();
                });
                // Refreshes the tree's DEL view for every selected key, whether or not each add
                // succeeded.
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.DEL, _Datas.Keys.ToList());
                if (button == ButtonType.Extend1)
                {
                    // Closes the popup before invoking AGroupAdd, so the follow-up step starts
                    // after this popup is gone.
                    Close(true);
                    AGroupAdd?.Invoke(Planids);   
                }
                return Result.Success();
            }
            catch (Exception ex)
            {
                // 捕获异常并记录日志
                LogHelper.Log.Error("添加推广计划失败", ex);
                return Result.Fail("添加推广计划失败");

            }
        }
        #endregion 新添加的内容
    }
}
