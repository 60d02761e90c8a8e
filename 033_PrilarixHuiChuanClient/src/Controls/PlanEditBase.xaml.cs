/*
 * A WPF user control that shows one plan's settings, or a shared editing surface for a batch of
 * plans, and sends each change back to its host. The host fills it through one of two SetValue
 * overloads: the dictionary overload resets fields for an empty or batch selection, and the
 * DataReaderItem overload fills them from one stored plan record. The chosen mode is kept in
 * _Model and changes how later edits behave. Text boxes, combo boxes and the unlimited-budget
 * checkbox send edits directly, while the app, convert, schedule, track and landing-page buttons
 * open popup dialogs whose per-account results come back the same way. Each edit passes through
 * the host delegates: EditCheck as a gate, SingleSame to skip unchanged values, and EditorMethod
 * to receive the column and new value. LoadControl wires all handlers on the first successful
 * Loaded, so the host should assign the delegates before the user can interact.
 */
#pragma warning disable CS1591
using GroupList = QuaveNor.Feed.Lanmenia.Model.GroupList;
using Objective = QuaveNor.Feed.Lanmenia.Model.Objective;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using EPlanStatus = QuaveNor.Feed.Lanmenia.EPlanStatus;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using ModuleScheduleNew = Prilarix.LanmeNia.Client.Controls.ModuleScheduleNew;
using CommonRetState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 空白计划编辑器
    /// </summary>
    public partial class PlanEditBase : UserControl
    {
        /// <summary>
        /// Watermark that the dictionary SetValue overload puts into the name, budget and
        /// scheme-url boxes after clearing them. The single-plan overload and ClearControl set the
        /// watermark to an empty string instead.
        /// </summary>
        readonly string _Empty = "无";
        /// <summary>
        /// Default caption for every dialog button. SetValue and ClearControl fall back to it
        /// whenever there is no stored value worth showing on the button.
        /// </summary>
        readonly string _Button = "编辑";
        /// <summary>
        /// Host gate that is checked before an edit is sent, and a false result cancels the edit.
        /// Most handlers also cancel when it is null, but the budget box and the two
        /// unlimited-budget checkbox handlers go ahead when it is unset. The popup buttons other
        /// than schedule never consult it.
        /// </summary>
        public Func<bool> EditCheck;
        /// <summary>
        /// Host comparison of a column and a candidate value. Returning true means the value equals
        /// the current one, so the handler returns without calling EditorMethod. When the delegate
        /// is null, the "?? false" makes every value count as changed.
        /// </summary>
        public Func<SqlColumn, object, bool> SingleSame;
        /// <summary>
        /// Receives every edit as a column and a value. Text and combo edits pass a plain value.
        /// Dialog edits pass a dictionary keyed by account id, or the schedule dialog's result
        /// object.
        /// </summary>
        public Action<Column, object> EditorMethod;
        public Func<SqlColumn, object> GetSingleValue;
        /// <summary>
        /// Returns the current selection as entries, each holding an account id (accId) and that
        /// account's plan keys (keys). The dialog builders make one editor view per entry and read
        /// keys[0] whenever a single plan's stored values are needed.
        /// </summary>
        public Func<List<QuaveNor.Model.SelectedIndex<long>>> GetIndex;
        public Func<GetExSelectedModel> GetExSelectedModelEvent;
        public Func<ConcurrentDictionary<long, List<long>>> GetSelectedGroupIds;

        public PlanEditBase()
        {
            // Handler wiring waits for Loaded so the named XAML parts are ready. LoadControl
            // checks _Loaded so a control that is loaded again does not attach its handlers a
            // second time.
            InitializeComponent();
            this.Loaded += PlanEdit_Loaded;
        }
        /// <summary>
        /// SetValue assigns this field. A value above 1 makes the name box ignore empty input. A
        /// value of 1 lets the track and schedule dialogs preload the first selected plan.
        /// </summary>
        int _Model = 0;//0 未选中 1 单选 2 批量

        /// <summary>
        /// Becomes true only after every handler is attached. If wiring throws part way, the flag
        /// stays false and the next Loaded event runs LoadControl again.
        /// </summary>
        private bool _Loaded;

        private void PlanEdit_Loaded(object sender, RoutedEventArgs e)
        {
            LoadControl();
        }

        private void LoadControl()
        {
            try
            {
                if (_Loaded)
                {
                    return;
                }
                this.TextBox_Name.LostFocus += TextBox_Name_LostFocus;
                this.TextBox_Budget.LostFocus += TextBox_Budget_LostFocus;
                this.JwTextBox_SchemeUrl.LostFocus += JwTextBox_SchemeUrl_LostFocus;
                this.CheckBox_IsNotLimit.Checked += CheckBox_IsNotLimit_Checked;
                this.CheckBox_IsNotLimit.Unchecked += CheckBox_IsNotLimit_Unchecked;


                // No data source is set on the target box here. The single-plan SetValue rebuilds
                // it for each plan's delivery mode, and the dictionary overload assigns ItemsText
                // instead.
                this.ComboBox_optTarget.Selected += ComboBox_optTarget_Selected;



                // The anxt box and the orange-delivery box below are both filled from
                // GetEnableAnxtDataSource, so they offer the same keys.
                ComboBox_AnxtStatus.SetDataSource(CommonDataSource.GetEnableAnxtDataSource());
                ComboBox_AnxtStatus.Selected += ComboBox_AnxtStatus_Selected;



                ComboBox_ComponentFlag.SetDataSource(CommonDataSource.GetComponentFlagDataSource());
                ComboBox_ComponentFlag.Selected += ComboBox_ComponentFlag_Selected;


                ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
                ComboBox_Pause.Selected += ComboBox_Pause_Selected;


                ComboBox_OrangeDelivery.SetDataSource(CommonDataSource.GetEnableAnxtDataSource());
                ComboBox_OrangeDelivery.Selected += ComboBox_OrangeDelivery_Selected;


                // Each button opens a popup dialog. Its confirmed result is handed to
                // EditorMethod, not written by this control.
                this.Button_App.Click += Button_App_Click;


                this.Button_Convert.Click += Button_Convert_Click;
                this.Button_Schedule.Click += Button_Schedule_Click;

                this.Button_TrackArgs.Click += Button_TrackArgs_Click;

                this.Button_LandingPage.Click += Button_LandingPage_Click;




                this._Loaded = true;
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the handlers attached before the exception
                // stay attached.
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.Loaded error", ex);
            }
        }
        #region SetValue
        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="values"></param>
        /// <param name="model"></param>
        internal void SetValue(Dictionary<Column, object> values, int model)
        {
            try
            {
                // The recorded mode is read later by the name handler and by the track and
                // schedule dialogs, so it must be set before those run.
                _Model = model;

                TextBox_Name.Watermark = _Empty;
                this.TextBox_Name.Text = "";


                this.TextBox_Budget.Watermark = _Empty;
                this.TextBox_Budget.Text = "";

                // Combo selections are cleared so that a batch or empty selection shows no value.
                // The orange-delivery box is the only one given a value below.
                this.ComboBox_optTarget.SetSelectedNone();


                // A missing key leaves optTarget null, and the else branch then disables the
                // target box completely.
                values.TryGetValue(PlanEditor.OptTarget, out object optTarget);

                // Schedule is re-enabled on every call because the branch below may have disabled
                // it for the previous selection.
                this.Button_Schedule.IsEnabled = true;
                if (optTarget != null)
                {
                    this.ComboBox_optTarget.IsEnabled = true;

                    // When the target converts to 1, the box gets a two-item pipe-separated list
                    // and schedule editing is turned off. Any other non-null target gets the
                    // four-item list.
                    if (optTarget.ToInt() == 1)
                    {
                        this.ComboBox_optTarget.ItemsText = "列表页|推广商品";
                        this.Button_Schedule.IsEnabled = false;
                    }
                    else
                    {
                        this.ComboBox_optTarget.ItemsText = "点击下单|唤起APP|跳转落地页|其它";
                    }
                }
                else
                {
                    this.ComboBox_optTarget.IsEnabled = false;
                }




                this.ComboBox_AnxtStatus.SetSelectedNone();




                values.TryGetValue(PlanEditor.Type, out object type);
                // The app button is enabled only when the type entry converts to true and an
                // app-key entry exists. ToBool(false) treats a missing or unconvertible type as
                // false. The caption is the default in both branches.
                if (type.ToBool(false) && values.TryGetValue(PlanEditorObjective.AppKey, out object appKey))
                {
                    this.Button_App.IsEnabled = true;
                    this.Button_App.Content = _Button;
                }
                else
                {
                    this.Button_App.IsEnabled = false;
                    this.Button_App.Content = _Button;
                }

                // The convert button follows the same rule, using the convert-type entry alone.
                values.TryGetValue(PlanEditorObjective.ConvertType, out object convertType);
                if (convertType.ToBool(false))
                {
                    this.Button_Convert.Content = _Button;
                    this.Button_Convert.IsEnabled = true;
                }
                else
                {
                    this.Button_Convert.IsEnabled = false;
                    this.Button_Convert.Content = _Button;
                }

                this.Button_Schedule.Content = _Button;

                this.Button_TrackArgs.IsEnabled = true;
                this.Button_TrackArgs.Content = _Button;

                this.ComboBox_ComponentFlag.SetSelectedNone();


                // The entry is converted to int, with 0 when it cannot be converted, and selected
                // by its string form. A missing or null entry clears the box through a null key.
                if (values.TryGetValue(PlanEditor.EnableChengxt, out object chengxt) && chengxt != null)
                {
                    this.ComboBox_OrangeDelivery.SetSelectedByKey(new string[] { chengxt.ToInt(0).ToString() });
                }
                else
                {
                    this.ComboBox_OrangeDelivery.SetSelectedByKey(null);
                }


                this.Button_LandingPage.Content = _Button;


                this.JwTextBox_SchemeUrl.Watermark = _Empty;
                this.JwTextBox_SchemeUrl.Text = "";

                this.ComboBox_Pause.SetSelectedNone();
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.SetValue() error", ex);
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="values"></param>
        internal void SetValue(DataReaderItem values)
        {
            try
            {
                // This overload always describes exactly one selected plan, so the mode is fixed
                // to single.
                _Model = 1;

                // Watermarks are cleared because these boxes now hold actual stored values instead
                // of placeholders.
                TextBox_Name.Watermark = "";
                this.TextBox_Budget.Watermark = "";
                this.JwTextBox_SchemeUrl.Watermark = "";

                // The delivery mode read here decides later whether the schedule button can be
                // used.
                var deliveryMode = (EDeliveryMode)(int)values[GroupEditor.DeliveryMode];


                TextBox_Name.Text = (string)values[PlanEditor.PlanName];
                double budget = (double)values[PlanEditor.Budget];
                // A stored budget of -1 marks an unlimited budget, the same value the unlimited
                // checkbox sends. Changing IsChecked here raises the Checked or Unchecked handler
                // when the state actually changes, so that handler's code runs as if the user
                // clicked.
                if (budget == -1)
                {
                    this.CheckBox_IsNotLimit.IsChecked = true;
                    this.TextBox_Budget.Text = "无";
                    this.TextBox_Budget.IsEnabled = false;
                }
                else
                {
                    this.CheckBox_IsNotLimit.IsChecked = false;
                    this.TextBox_Budget.IsEnabled = true;
                    // The stored budget is shown in full, for example 12.34 shows as "12.34".
                    this.TextBox_Budget.Text = budget.ToString();
                }

                // The option list depends on the delivery mode, so the data source is rebuilt
                // first and then the stored target is selected by its string key. A delivery-mode
                // value that cannot be converted maps to mode 0.
                int optType = (int)values[PlanEditor.OptTarget];
                ComboBox_optTarget.SetDataSource(CommonDataSource.GetEOptTargetDataSource((EDeliveryMode)((string)values[GroupEditor.DeliveryMode]).ToInt(0)));
                ComboBox_optTarget.SetSelectedByKey(optType.ToString());
                this.ComboBox_optTarget.IsEnabled = true;

                int? buildin = (int?)values[PlanEditor.EnableAnxt];
                // A null int? formats as an empty string, so a missing value selects the
                // placeholder key and a stored value is selected by its number.
                if (string.IsNullOrEmpty(buildin.ToString()))
                {
                    this.ComboBox_AnxtStatus.SetSelectedByKey("无");
                }
                else
                {
                    this.ComboBox_AnxtStatus.SetSelectedByKey(buildin.ToString());
                }

                buildin = (int?)values[PlanEditor.Type];
                // Only type values 4 and 2 enable the app button. Its caption is the stored app
                // name, or the default caption when that name is empty.
                if (buildin == 4 || buildin == 2)
                {
                    string appName = (string)values[PlanEditorObjective.AppName];

                    this.Button_App.IsEnabled = true;
                    this.Button_App.Content =
                        string.IsNullOrEmpty(appName) ? _Button : appName;
                }
                else
                {
                    this.Button_App.IsEnabled = false;
                    this.Button_App.Content = _Button;
                }



                // Convert editing is allowed when the target equals the ConvertType member, or
                // when the account is on the configured white list. Otherwise the button is
                // disabled.
                if (((int)values[PlanEditor.OptTarget]) == (int)EOptTarget.ConvertType)
                {
                    this.Button_Convert.IsEnabled = true;
                }
                else if (AppConfig.GetAccountWhiteList((long)values[Prilarix.Data.V3.HuiChuan.GroupList.AccountId]))
                {
                    this.Button_Convert.IsEnabled = true;
                }
                else
                {
                    this.Button_Convert.IsEnabled = false;
                }

                string adConvertId = (string)values[PlanEditorObjective.AdConvertId];
                // Read by a literal key from the same record. It becomes the caption when the
                // ad-convert id is empty or "0" and the material name is empty.
                string convertName = (string)values["__convertName"];
                // White-listed accounts take the caption from the CPC bid, unless the target is 3,
                // in which case it comes from the parsed convert-info JSON. Other accounts build
                // the caption from the ad-convert fields.
                if (AppConfig.GetAccountWhiteList((long)values[Prilarix.Data.V3.HuiChuan.GroupList.AccountId]))
                {
                    if (((int)values[PlanEditor.OptTarget]) != 3)
                    {
                        string bid = values[PlanEditor.CpcBid].ToStringOrEmpty();
                        if (string.IsNullOrEmpty(bid))
                        {
                            // An empty bid shows the placeholder, so the button never appears
                            // blank.
                            bid = "无";
                        }
                        this.Button_Convert.Content = bid;
                        this.Button_Convert.ToolTip = bid;
                    }
                    else
                    {
                        // ConvertInfoType holds JSON. SetConvertButtonV3 shows the placeholder
                        // when the parsed result is null or lacks its ids.
                        SetConvertButtonV3((long)values[Prilarix.Data.V3.HuiChuan.GroupList.AccountId], MyJson.Deserialize<PlanConvertInfoType>((string)values[PlanEditor.ConvertInfoType]));
                    }
                }
                else
                {


                    // For example, an adConvertId of "0" with no convert name shows the
                    // placeholder. An adConvertId of "15" falls through to the material name and,
                    // if that is empty, to the convert name.
                    if ((string.IsNullOrEmpty(adConvertId) || adConvertId.Equals("0")) && string.IsNullOrEmpty(convertName))
                    {
                        this.Button_Convert.Content = "无";
                    }
                    else
                    {

                        string deliveryType = (string)values[MaterialAdConvert.Name];

                        if (!string.IsNullOrEmpty(deliveryType))
                        {
                            this.Button_Convert.Content = deliveryType;
                            this.Button_Convert.ToolTip = deliveryType;
                        }
                        else
                        {
                            this.Button_Convert.Content = string.IsNullOrEmpty(convertName) ? "无" : convertName;
                            this.Button_Convert.ToolTip = string.IsNullOrEmpty(convertName) ? "无" : convertName;
                        }

                    }
                }


                // Plans delivered by API cannot have their schedule edited here. For other modes
                // the caption only reports whether a schedule is stored, and an empty string or
                // "[]" counts as none.
                if (deliveryMode == EDeliveryMode.DeliveryByApi)
                {
                    this.Button_Schedule.Content = "无";
                    this.Button_Schedule.IsEnabled = false;
                }
                else
                {
                    var text = values[PlanEditor.Schedule].ToStringOrEmpty();
                    if (text.Equals("[]") || string.IsNullOrEmpty(text?.ToString()))
                    {
                        this.Button_Schedule.Content = "编辑";
                    }
                    else
                    {
                        this.Button_Schedule.Content = "已编辑";
                    }

                    this.Button_Schedule.IsEnabled = true;
                }


                string trackArgs = values[PlanEditor.TrackArgs];
                // The code string must match one of the listed combinations exactly. Anything
                // else, including null, shows the placeholder.
                switch (trackArgs)
                {
                    case "1110":
                        this.Button_TrackArgs.Content = "选中展现";
                        this.Button_TrackArgs.ToolTip = "选中展现";
                        break;
                    case "1120":
                        this.Button_TrackArgs.Content = "选中链接点击";
                        this.Button_TrackArgs.ToolTip = "选中链接点击";
                        break;
                    case "1100":
                        this.Button_TrackArgs.Content = "选中智能优化";
                        this.Button_TrackArgs.ToolTip = "选中智能优化";
                        break;
                    case "0111":
                        this.Button_TrackArgs.Content = "展现+链接点击+智能优化";
                        this.Button_TrackArgs.ToolTip = "展现+链接点击+智能优化";
                        break;
                    case "0011":
                        this.Button_TrackArgs.Content = "点击+智能优化";
                        this.Button_TrackArgs.ToolTip = "点击+智能优化";
                        break;
                    case "0101":
                        this.Button_TrackArgs.Content = "展现+智能优化";
                        this.Button_TrackArgs.ToolTip = "展现+智能优化";
                        break;
                    case "0110":
                        this.Button_TrackArgs.Content = "展现+链接点击";
                        this.Button_TrackArgs.ToolTip = "展现+链接点击";
                        break;
                    default:
                        this.Button_TrackArgs.Content = "无";
                        this.Button_TrackArgs.ToolTip = "无";
                        break;
                }


                // The track button is usable only for delivery mode 2 together with the
                // ConvertType target. In every other case the caption chosen by the switch is
                // replaced by the placeholder.
                if ((int)values[GroupEditor.DeliveryMode] == 2 && optType == (int)EOptTarget.ConvertType)
                {
                    this.Button_TrackArgs.IsEnabled = true;
                }
                else
                {
                    this.Button_TrackArgs.IsEnabled = false;
                    this.Button_TrackArgs.Content = "无";
                }


                buildin = (int?)values[PlanEditor.ComponentFlag];
                // The component-flag and pause boxes are selected by the string form of their
                // stored numbers.
                ComboBox_ComponentFlag.SetSelectedByKey(buildin.ToStringOrEmpty());


                buildin = (int?)values[PlanEditor.Pause];
                ComboBox_Pause.SetSelectedByKey(buildin.ToStringOrEmpty());


                buildin = (int?)values[PlanEditor.State];
                // A null state shows the error label. Otherwise the plan status enum's description
                // text is displayed.
                Label_Status.Content = buildin == null ? "异常" : ((EPlanStatus)buildin.Value).ToDesc();

                // The landing-page caption only reports whether a target URL is stored, never the
                // URL itself.
                if (string.IsNullOrEmpty((string)values[PlanEditorObjective.TargetUrl]))
                {
                    this.Button_LandingPage.Content = "无";
                }
                else
                {
                    this.Button_LandingPage.Content = "已配置";
                }


                buildin = (int?)values[PlanEditor.EnableChengxt];
                ComboBox_OrangeDelivery.SetSelectedByKey(buildin == null ? "无" : buildin.ToString());


                this.JwTextBox_SchemeUrl.Text = (string)values[PlanEditorObjective.SchemeUrl];

            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.SetValue() error", ex);
            }
        }

        #endregion

        #region Loaded
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_LandingPage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PlanEditorBox box = new PlanEditorBox();
                // The box calls getConent to build its content. The result maps each account id to
                // a one-entry dictionary whose key is "name(账户ID:id)" and whose value is that
                // account's editor view.
                box.getConent += (() =>
                {
                    try
                    {
                        List<QuaveNor.Model.SelectedIndex<long>> index = this.GetIndex?.Invoke();
                        if (index == null)
                        {
                            return null;
                        }
                        else
                        {
                            Dictionary<long, Dictionary<string, object>> data = new Dictionary<long, Dictionary<string, object>>();
                            var dD = new Dictionary<long, string>();
                            foreach (var item in index)
                            {
                                // Account names are cached for the length of this call, so an
                                // account that appears in several selection entries is looked up
                                // only once.
                                if (!dD.TryGetValue(item.accId, out string accName))
                                {
                                    accName = BAccount.GetAccountName(item.accId, true);
                                    dD[item.accId] = accName;
                                }
                                Modules.PlanEditor.TargetUrl view = null;

                                // With several plans, the view starts with an empty list and the
                                // default title. With one plan, it is titled with the plan name
                                // and prefilled from that plan.
                                if (item.keys.Count > 1)
                                {
                                    view = new Modules.PlanEditor.TargetUrl(item.accId, "编辑");

                                    view.SetValue(new List<UrlType>());
                                }
                                else
                                {
                                    DataReaderItem? value = BPlan.GetPlan(item.accId, item.keys[0]);
                                    if (!value.HasValue)
                                    {
                                        // If the single plan cannot be read, the whole content
                                        // build returns null instead of skipping that one account.
                                        return null;
                                    }

                                    var k = (string)value.Value[PlanEditor.PlanName];
                                    view = new Modules.PlanEditor.TargetUrl(item.accId, k);

                                    var schedule = MyJson.Deserialize<List<UrlType>>((string)value.Value[PlanEditorObjective.GroupTargetUrl]);
                                    // When no group URL list is stored, a one-item list is built
                                    // from the plan's site id and target URL, so the view still
                                    // shows the current landing page.
                                    if (schedule == null)
                                    {
                                        schedule = new List<UrlType>();
                                        schedule.Add(new UrlType()
                                        {
                                            siteId = (long?)value.Value[PlanEditorObjective.SiteId],
                                            targetUrl = (string)value.Value[PlanEditorObjective.TargetUrl]
                                        });
                                    }
                                    view.SetValue(schedule);
                                }
                                view.Width = 400;
                                // The data is keyed by account id, so a later selection entry for
                                // the same account replaces the earlier view.
                                data[item.accId] = new Dictionary<string, object>
                            {
                                {
                                    accName
                                    +"(账户ID:"+item.accId.ToString()+")",view
                                }
                            };
                            }
                            return data;
                        }
                    }
                    catch (Exception ex)
                    {
                        FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.GetLandingPageContent() error", ex);
                        return null;
                    }

                });
                box.MaxHeight = 600;
                box.Margin = new Thickness(0, 0, 5, 0);
                box.Width = 440;
                if (ShellWindow.PopupShowDialog("落地页配置", box, Window.GetWindow(this)))
                {
                    if (box.Result.Data == null)
                    {
                        MessageBoxX.Show("请先输入内容！", "提示");
                        return;
                    }

                    Dictionary<long, List<UrlType>> dD = new Dictionary<long, List<UrlType>>();

                    foreach (PlanEditorValue item in box.Result.Data)
                    {
                        // Accounts whose result did not succeed are kept with a null list, so
                        // EditorMethod still receives an entry for every account id in the dialog.
                        if (item.Result.State != CommonRetState.Success)
                        {
                            dD[item.accId] = null;
                            continue;
                        }

                        dD[item.accId] = (item.Result as Result<List<UrlType>>).Data;
                    }
                    this.EditorMethod?.Invoke(PlanEditorObjective.GroupTargetUrl, dD);
                }
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.Button_LandingPage_Click error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_TrackArgs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModulePlanTrack f = new ModulePlanTrack();
                // In single mode the first selected plan's stored code is loaded. The surrounding
                // quotes are trimmed and each character is converted with ToInt(0) into the list
                // the dialog starts from.
                if (_Model == 1)
                {
                    var indexs = this.GetIndex?.Invoke();

                    // Only the first plan of the first selection entry is read, and the list is
                    // indexed without a check, so GetIndex must return a non-empty list in this
                    // mode.
                    var value = BPlan.GetPlanEditor(indexs[0].accId, indexs[0].keys[0], PlanEditor.TrackArgs);
                    List<int> intList = new List<int>();
                    if (value != null)
                    {
                        string v = value.ToString().Trim('"');
                        for (int i = 0; i < v.Length; i++)
                        {
                            char v2 = v[i];
                            intList.Add(v2.ToInt(0));
                        }
                    }
                    f.SetValue(intList);

                }

                if (ShellWindow.PopupCustomShowDialog("追踪参数", f, Window.GetWindow(this)))
                {
                    if (f.Result.Data == null)
                    {
                        MessageBoxX.Show("请先输入内容！", "提示");
                        return;
                    }

                    // The dialog returns the option indexes that were selected, and index n sets
                    // character n of "0000" to 1. For example, selections {0, 2} give "1010". Only
                    // positions 0 to 2 are ever set, so the last character stays 0.
                    String trackArgs = "0000";

                    if (f.Result.Data.Contains(0))
                    {
                        trackArgs = trackArgs.Remove(0, 1);
                        trackArgs = trackArgs.Insert(0, "1");
                    }

                    if (f.Result.Data.Contains(1))
                    {
                        trackArgs = trackArgs.Remove(1, 1);
                        trackArgs = trackArgs.Insert(1, "1");
                    }


                    if (f.Result.Data.Contains(2))
                    {
                        trackArgs = trackArgs.Remove(2, 1);
                        trackArgs = trackArgs.Insert(2, "1");
                    }



                    this.EditorMethod?.Invoke(PlanEditor.TrackArgs, trackArgs);

                }


            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.Button_TrackArgs_Click error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Schedule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Schedule editing needs an EditCheck that is set and does not return false.
                if (EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }

                ModuleScheduleNew f = new ModuleScheduleNew();
                // Single mode preloads the first selected plan's schedule and dates. In other
                // modes the dialog starts with no schedules and a fixed far-future end date.
                if (_Model == 1)
                {
                    f.SetValue(GetArealValue(GetIndex?.Invoke()));
                }
                else
                {
                    f.SetValue(new ModuleScheduleValue()
                    {
                        EndDate = new DateTime(2099, 01, 01),
                        Schedules = null,

                    });
                }

                if (ShellWindow.PopupShowDialog("编辑区域", f, Window.GetWindow(this)))
                {
                    // A confirmed dialog with no schedule list is treated as empty input, so a
                    // prompt is shown and nothing is sent.
                    if (f.Result.Data == null || f.Result.Data.Schedules == null)
                    {
                        MessageBoxX.Show("请先输入内容！", "提示");
                        return;
                    }

                    this.EditorMethod?.Invoke(PlanEditor.Schedule, f.Result.Data);

                }


            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.Button_Schedule_Click error", ex);
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="indexs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModuleScheduleValue GetArealValue(List<QuaveNor.Model.SelectedIndex<long>> indexs)
        {
            try
            {
                // Returns null when nothing is selected or the plan cannot be read. Only the first
                // plan of the first entry is used.
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }

                var value = new ModuleScheduleValue();
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (!plan.HasValue)
                {
                    return null;
                }
                // The schedule column holds JSON for an array of PlanSchedule. The two dates are
                // cast directly, so any other stored type throws, and the catch below logs it and
                // returns null.
                var schedules = MyJson.Deserialize<PlanSchedule[]>(plan.Value[PlanEditor.Schedule].ToString());
                DateTime endDate = (DateTime)plan.Value[PlanEditor.EndDate];
                DateTime beginDate = (DateTime)plan.Value[PlanEditor.StartDate];
                value.Schedules = schedules;
                value.EndDate = endDate;
                value.BeginDate = beginDate;

                return value;

            }
            catch (Exception ex)
            {

                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.GetAreaValue() error", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Convert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PlanEditorBox box = new PlanEditorBox();

                box.getConent += (() =>
                {
                    try
                    {
                        List<QuaveNor.Model.SelectedIndex<long>> index = this.GetIndex?.Invoke();
                        if (index == null)
                        {
                            return null;
                        }
                        else
                        {
                            Dictionary<long, Dictionary<string, object>> data = new Dictionary<long, Dictionary<string, object>>();
                            var dD = new Dictionary<long, string>();
                            // The variable is declared once for the whole loop. It is filled only
                            // through GetPlanConvertInfo's out parameter for single-plan
                            // white-listed entries.
                            QuaveNor.Feed.Lanmenia.EOptTarget optTarget = default;

                            foreach (var item in index)
                            {
                                if (!dD.TryGetValue(item.accId, out string accName))
                                {
                                    accName = BAccount.GetAccountName(item.accId, true);
                                    dD[item.accId] = accName;
                                }


                                // White-listed accounts get ConvertEditorModel. For one plan it
                                // loads that plan's convert info and target. For several plans it
                                // loads BPlan.CheckConvert over all keys with the first plan's
                                // target type, and passes true as the last argument.
                                if (AppConfig.GetAccountWhiteList(item.accId))
                                {
                                    ConvertEditorModel view = new ConvertEditorModel(item.accId);

                                    if (item.keys.Count == 1)
                                    {
                                        view.SetValue(BPlan.GetPlanConvertInfo(item.accId, item.keys[0], out optTarget), optTarget, false);
                                    }
                                    else
                                    {
                                        view.SetValue(BPlan.CheckConvert(item.accId, item.keys), BPlan.GetPlanOptType(item.accId, item.keys[0]), true);
                                    }



                                    data[item.accId] = new Dictionary<string, object> { { accName + "(账户ID:" + item.accId.ToString() + ")", view } };
                                }
                                else
                                {
                                    // Other accounts get ModuleConvert bound to the account. It is
                                    // prefilled with link type 4 and the plan's convert pair only
                                    // for a single plan, and left empty for several plans.
                                    ModuleConvert view = new ModuleConvert();

                                    view.DataBinding(item.accId);

                                    if (item.keys.Count == 1)
                                    {
                                        var value = GetPlanConvert(item.accId, item.keys[0]);
                                        view.SetLinkType(new int[] { 4 });
                                        if (value != null)
                                        {
                                            view.SetValue(value);
                                        }
                                    }

                                    data[item.accId] = new Dictionary<string, object> { { accName + "(账户ID:" + item.accId.ToString() + ")", view } };
                                }
                            }

                            return data;
                        }
                    }
                    catch (Exception ex)
                    {
                        FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.GetPlanApp2() error", ex);
                        return null;
                    }

                });
                box.MaxHeight = 600;
                box.MaxWidth = 500;
                if (ShellWindow.PopupShowDialog("转化设置", box, Window.GetWindow(this)))
                {
                    if (box.Result.Data == null)
                    {
                        MessageBoxX.Show("请先输入内容！", "提示");
                        return;
                    }
                    //修改信息
                    var data = new Dictionary<long, object>();

                    foreach (PlanEditorValue item in box.Result.Data)
                    {
                        // Any failed account cancels the whole apply. The first failure message,
                        // or the default prompt, is shown and nothing is sent. A null Result is
                        // not counted as a failure.
                        if (item.Result != null && item.Result.State != CommonRetState.Success)
                        {
                            string failStr = "请先输入内容！";
                            if (item.Result.Fails != null && item.Result.Fails.Length != 0)
                            {
                                failStr = item.Result.Fails[0].Message;
                            }
                            MessageBoxX.Show(failStr, "提示");
                            return;
                        }
                        // The result type is chosen with the same white-list test used when the
                        // view was built. The two tests must agree, or the cast yields null data.
                        if (AppConfig.GetAccountWhiteList(item.accId))
                        {
                            data[item.accId] = (item.Result as Result<PlanConvertInfoType>).Data;
                        }
                        else
                        {
                            data[item.accId] = (item.Result as Result<Prilarix.Common.KeyValueItem>).Data;
                        }
                    }
                    this.EditorMethod?.Invoke(PlanEditorObjective.ConvertType, data);
                }
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.Button_Convert_Click error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Common.KeyValueItem GetPlanConvert(long accId, long planKey)
        {
            try
            {
                // Builds the key/value pair that ModuleConvert expects from a plan's ad-convert id
                // and convert type. It returns null when the plan cannot be read or any step
                // throws.
                DataReaderItem? value = BPlan.GetPlan(accId, planKey);
                if (!value.HasValue)
                {
                    return null;
                }

                var newValue = new Prilarix.Common.KeyValueItem();

                var planSchedule = new Objective[] {
                                    new Objective {
                                    AdConvertId = (long?)value.Value[PlanEditorObjective.AdConvertId],
                                    ConvertType = (int?)value.Value[PlanEditorObjective.ConvertType]
                                    },
                            };


                // An id of -1, or an id of 0 with convert type 2, gives the placeholder pair. An
                // id of 0 with any other non-zero type keys on "none" with the type number as the
                // value. A null or 0 type leaves the pair empty.
                if (planSchedule[0].AdConvertId == -1)
                {
                    newValue.Key = "无";
                    newValue.Value = "无";
                }
                else if (planSchedule[0].AdConvertId == 0)
                {
                    switch (planSchedule[0].ConvertType)
                    {
                        case null:
                        case 0:
                            break;

                        case 2:
                            newValue.Key = "无";
                            newValue.Value = "无";
                            break;

                        default:
                            newValue.Key = "none";

                            newValue.Value = planSchedule[0].ConvertType.ToString();
                            break;
                    }
                }
                // The material table is then queried for the id's track mode, and a matching row
                // overrides the pair set above: its track mode becomes the key and the id the
                // value. For example, id 0 with type 5 gives ("none", "5") unless a material row
                // with id 0 exists.
                Prilarix.Data.V3.Command command = MaterialAdConvert.Select(MaterialAdConvert.TrackMode);
                command.WhereBuilder = MaterialAdConvert.Id == planSchedule[0].AdConvertId;
                DataReader adConvertId = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
                if (adConvertId != null && adConvertId.Count != 0)
                {
                    DataReaderItem valueDic = adConvertId.Read().First();
                    DataReaderValue v = valueDic.Data.First();
                    newValue.Key = v.ToString();
                    newValue.Value = planSchedule[0].AdConvertId.ToString();
                }
                return newValue;
            }
            catch (Exception ex)
            {

                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.GetPlanConvert() error", ex);
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_App_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PlanEditorBox box = new PlanEditorBox();

                // The app dialog builds its content with the named GetPlanApp2 method instead of
                // an inline lambda.
                box.getConent += GetPlanApp2;
                box.MaxHeight = 800;
                box.Width = 510;
                if (ShellWindow.PopupShowDialog("APP设置", box, Window.GetWindow(this)))
                {
                    if (box.Result.Data == null)
                    {
                        MessageBoxX.Show("请先输入内容！", "提示");
                        return;
                    }

                    var data = new Dictionary<long, ModuleAndroidIOSAppItem>();

                    // Each account's result is taken as it is and keyed by account id, then sent
                    // under the Objectives column.
                    foreach (PlanEditorValue item in box.Result.Data)
                    {

                        data[item.accId] = (item.Result as Result<ModuleAndroidIOSAppItem>).Data;

                    }
                    this.EditorMethod?.Invoke(PlanEditor.Objectives, data);
                }
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.Button_App_Click error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, Dictionary<string, object>> GetPlanApp2()
        {
            try
            {
                List<QuaveNor.Model.SelectedIndex<long>> index = this.GetIndex?.Invoke();
                if (index == null)
                {
                    return null;
                }
                else
                {
                    Dictionary<long, Dictionary<string, object>> data = new Dictionary<long, Dictionary<string, object>>();
                    var dD = new Dictionary<long, string>();
                    foreach (var item in index)
                    {
                        if (!dD.TryGetValue(item.accId, out string accName))
                        {
                            accName = BAccount.GetAccountName(item.accId, true);
                            dD[item.accId] = accName;
                        }
                        // Each account's view is built from that account's first plan only. An
                        // unreadable plan cancels the whole build with null.
                        DataReaderItem? value = BPlan.GetPlan(item.accId, item.keys[0]);
                        if (!value.HasValue)
                        {
                            return null;
                        }

                        ModuleAndroidIOSApp view = new ModuleAndroidIOSApp();

                        // The app module's link group is hidden in this dialog.
                        view.JwGroupBox_Link.Visibility = Visibility.Collapsed;

                        // The type column is read as a string and converted to the objective type,
                        // with 0 when it cannot be converted. An EditorTag of 1 becomes the
                        // module's boolean flag.
                        view.SetAccId(item.accId, (EObjectiveType)((string)value.Value[PlanEditor.Type]).ToInt(0));
                        view.SetValue(GetPlanApp(value), ((string)value.Value[PlanEditor.EditorTag]).ToInt(0) == 1);




                        data[item.accId] = new Dictionary<string, object> { { accName + "(账户ID:" + item.accId.ToString() + ")", view } };
                    }
                    return data;
                }
            }
            catch (Exception ex)
            {

                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.GetPlanApp2() error", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModuleAndroidIOSAppItem GetPlanApp(DataReaderItem? plan)
        {
            try
            {
                if (!plan.HasValue)
                {
                    return null;
                }
                // Copies the plan's app columns into the module item. Each direct cast needs the
                // column to hold the expected type, and a mismatch is logged and returns null.
                var value = new ModuleAndroidIOSAppItem();
                var item = plan.Value;
                var downloadUrl = (string)item["_updateTime"];
                value.appKey = (long)item[PlanEditorObjective.AppKey];
                value.appLogo = (string)item[PlanEditorObjective.AppLogo];
                value.appName = (string)item[PlanEditorObjective.AppName];
                value.developer = (string)item[PlanEditorObjective.Developer];
                value.downloadUrl = downloadUrl;
                value.packageKey = (long)item[PlanEditorObjective.PackageKey];
                value.packageName = (string)item[PlanEditorObjective.PackageName];
                value.permission = (string)item[PlanEditorObjective.Permission];
                value.privacy = (string)item[PlanEditorObjective.Privacy];
                value.schemeUrl = (string)item[PlanEditorObjective.SchemeUrl];
                value.versionName = (string)item[PlanEditorObjective.VersionName];
                value.updateTime = (string)item[PlanEditorObjective.AppUpdateTime];

                return value;
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.GetPlanApp() error", ex);
                return null;
            }
        }

        #region Event
        /// <summary>
        /// 计划编辑事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_Name_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // The checks run in order: edit gate, then the unchanged-value skip, then the
                // empty-name rule. In batch mode an empty name is ignored, so leaving the box
                // empty sends nothing; in single mode an empty name is still sent.
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }
                string name = this.TextBox_Name.Text;
                if (SingleSame?.Invoke(PlanEditor.PlanName, name) ?? false)
                {
                    return;
                }
                if (_Model > 1)
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        return;
                    }
                }
                this.EditorMethod?.Invoke(PlanEditor.PlanName, name);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.TextBox_Name_LostFocus error", ex);
            }
        }
        /// <summary>
        /// 修改预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_Budget_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }
                string text = this.TextBox_Budget.Text;
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                double budget = MyConvert.ToDouble(text, 0);
                if (SingleSame?.Invoke(PlanEditor.Budget, budget) ?? false)
                {
                    return;
                }

                if (_Model > 1)
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        return;
                    }
                }

                this.EditorMethod?.Invoke(PlanEditor.Budget, budget);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.TextBox_Budget_LostFocus error", ex);
            }
        }

        /// <summary>
        /// 计划链接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTextBox_SchemeUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }

                // Unlike the name, the scheme URL is sent even when empty, in every mode.
                string v = JwTextBox_SchemeUrl.Text;

                if (SingleSame?.Invoke(PlanEditorObjective.SchemeUrl, v) ?? false)
                {
                    return;
                }

                this.EditorMethod?.Invoke(PlanEditorObjective.SchemeUrl, v);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.JwTextBox_SchemeUrl_LostFocus error", ex);
            }
        }

        /// <summary>
        /// 橙子投放开关
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_OrangeDelivery_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }


                // A null key means nothing is selected, so cleared boxes send nothing. The
                // component-flag, anxt and target handlers below follow the same pattern.
                object v = ComboBox_OrangeDelivery.GetSelectedKey();
                if (v == null)
                {
                    return;
                }


                if (SingleSame?.Invoke(PlanEditor.EnableChengxt, v) ?? false)
                {
                    return;
                }


                this.EditorMethod?.Invoke(PlanEditor.EnableChengxt, v);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.ComboBox_OrangeDelivery_Selected error", ex);
            }
        }

        /// <summary>
        /// 暂停流量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_Pause_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }

                object v = ComboBox_Pause.GetSelectedKey();
                if (v == null)
                {
                    return;
                }


                // The pause value goes through the same SingleSame check that the other boxes use.
                if (SingleSame?.Invoke(PlanEditor.Pause, v) ?? false)
                {
                    return;
                }
                this.EditorMethod?.Invoke(PlanEditor.Pause, v);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.ComboBox_Pause_Selected error", ex);
            }
        }

        /// <summary>
        /// 修改内包状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_ComponentFlag_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }

                object v = ComboBox_ComponentFlag.GetSelectedKey();
                if (v == null)
                {
                    return;
                }
                if (SingleSame?.Invoke(PlanEditor.ComponentFlag, v) ?? false)
                {
                    return;
                }

                this.EditorMethod?.Invoke(PlanEditor.ComponentFlag, v);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.ComboBox_InnerPackage_Selected error", ex);
            }
        }

        /// <summary>
        /// 修改行业推荐开关 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_AnxtStatus_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }

                object v = ComboBox_AnxtStatus.GetSelectedKey();
                if (v == null)
                {
                    return;
                }


                if (SingleSame?.Invoke(PlanEditor.EnableAnxt, v) ?? false)
                {
                    return;
                }

                this.EditorMethod?.Invoke(PlanEditor.EnableAnxt, v);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.ComboBox_BuiltInRecommendation_Selected error", ex);
            }
        }

        /// <summary>
        /// 流量放置平台
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_optTarget_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (this.EditCheck == null)
                {
                    return;
                }
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }
                // Only selections the user makes are forwarded. SetValue selects by key while the
                // mouse is not over this box, so those programmatic selections stop here.
                if (!this.ComboBox_optTarget.IsMouseOver)
                {
                    return;
                }
                object v = ComboBox_optTarget.GetSelectedKey();
                if (v == null)
                {
                    return;
                }
                if (SingleSame?.Invoke(PlanEditor.OptTarget, v) ?? false)
                {
                    return;
                }
                this.EditorMethod?.Invoke(PlanEditor.OptTarget, v);



            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.ComboBox_PlatformInvestment_Selected error", ex);
            }
        }

        /// <summary>
        /// 是否不限预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckBox_IsNotLimit_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }
                // Unchecking re-enables and clears the box and moves focus to it, so the next lost
                // focus sends the typed budget. The uncheck itself sends nothing.
                this.TextBox_Budget.IsEnabled = true;
                this.TextBox_Budget.Text = "";
                this.TextBox_Budget.Focus();
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.CheckBox_IsNotLimit_Unchecked error", ex);
            }
        }

        /// <summary>
        /// 是否不限预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckBox_IsNotLimit_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck?.Invoke() == false)
                {
                    return;
                }
                // Checking sends -1 straight away as the unlimited marker, the same value the
                // single-plan SetValue recognizes.
                this.TextBox_Budget.IsEnabled = false;
                this.TextBox_Budget.Text = "无";
                this.EditorMethod?.Invoke(PlanEditor.Budget, -1);
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.CheckBox_IsNotLimit_Checked error", ex);
            }
        }
        #endregion
        #endregion

        #region ClearControl
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearControl()
        {
            try
            {
                // Resets every field to blank and clears all selections. Every dialog button is
                // enabled with the default caption. _Model is left unchanged, so the previous mode
                // stays until the next SetValue.
                this.TextBox_Name.Text = "";
                this.JwTextBox_SchemeUrl.Text = "";
                this.TextBox_Budget.Text = "";
                this.ComboBox_optTarget.SelectedItem = null;

                this.ComboBox_AnxtStatus.SelectedItem = null;

                this.ComboBox_OrangeDelivery.SelectedItem = null;


                this.Button_App.Content = _Button;
                this.Button_App.IsEnabled = true;

                this.Button_TrackArgs.Content = _Button;
                this.Button_TrackArgs.IsEnabled = true;

                this.Button_Schedule.Content = _Button;
                this.Button_Schedule.IsEnabled = true;

                this.Button_Convert.Content = _Button;
                this.Button_Convert.IsEnabled = true;


                this.ComboBox_ComponentFlag.SelectedItem = null;

                this.ComboBox_Pause.SelectedItem = null;

                this.Label_Status.Content = "";

                TextBox_Name.Watermark = "";
                this.TextBox_Budget.Watermark = "";
                this.JwTextBox_SchemeUrl.Watermark = "";




            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.ClearControl error", ex);
            }
        }
        #endregion
        #region 附带函数


        /// <summary>
        /// 设置转化按钮V3
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="info"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetConvertButtonV3(long accId, PlanConvertInfoType info)
        {
            // Missing info or a missing convert id or chain id shows the placeholder, and track
            // method 6 shows a fixed caption. Otherwise the stored convert name is shown, or, when
            // it is empty, the material name looked up by convert id in the account's database.
            if (info == null || !info.ConvertId.HasValue || !info.ConvertChainId.HasValue)
            {

                this.Button_Convert.Content = "无";
                return;
            }

            if (info.TrackMethod == 6)
            {
                this.Button_Convert.Content = "自行统计";
                this.Button_Convert.ToolTip = "自行统计";
                return;
            }

            if (string.IsNullOrEmpty(info.ConvertName))
            {
                var v = DBKeyHelper.GetDBIndex(accId);
                Command q = MaterialAdConvert.Select(MaterialAdConvert.Name);


                q.WhereBuilder = MaterialAdConvert.Id == info.ConvertId;

                var data = q.ExecuteScalar(v);

                var Name = MyConvert.ToString(data);

                this.Button_Convert.Content = Name;
                this.Button_Convert.ToolTip = Name;

                return;
            }
            this.Button_Convert.Content = info.ConvertName;
            this.Button_Convert.ToolTip = info.ConvertName;

        }
        /// <summary>
        /// 加载等待
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetLoadingVisibility(bool obj)
        {
            try
            {
                // Switches the Loading element between Visible and Collapsed; a failure is only
                // logged.
                this.Loading.Visibility = obj ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                FileLoggerHelper.Instance.FileLogger.Error("PlanEditBase.LoadingVisibility() error", ex);
            }
        }
        #endregion
    }
}
