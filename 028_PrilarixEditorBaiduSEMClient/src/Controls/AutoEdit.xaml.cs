/*
 * Builds a grid of editor controls from a layout JSON picked by the local material type the first
 * time the control loads, then feeds the current selection into those controls. LoadData and
 * Refrsh only queue a task on TaskTimer. Its callback, TimerCallBack, replaces CheckTags and then
 * takes one of three paths: an empty selection clears and disables the grid, several tags put the
 * controls into a multi-value state, and a single tag is handed to the host through SetEditValue.
 * SetError turns a repeat tag and JSON status codes into messages for Record_Error. All UI changes
 * go through InvokeHelper.Invoke, and SetControl must be called before the control loads or no
 * layout is built.
 */
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Helper;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.ExControl.Models;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl.Interface;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// AutoEdit.xaml 的交互逻辑
    /// </summary>
    public partial class AutoEdit : UserControl
    {
        #region  私有变量定义
        /// <summary>
        /// 当前控件布局配置
        /// </summary>
        private String m_currenttype;

        /// <summary>
        /// 控件第一次运行时被设置为true
        /// </summary>
        private Boolean IsControlBack = true;

        /// <summary>
        /// 存储已创建控件对应的字段名
        /// </summary>
        private List<String> QuickAllFieldList;

        /// <summary>
        /// 本地物料类型
        /// </summary>
        private ELocalMateriayType? SeniorMateriayType = null;

        /// <summary>
        /// 数据是否需要刷新
        /// </summary>
        private Boolean NeedRefreshData = false;

        /// <summary>
        /// Created in the constructor with TimerCallBack as its callback; every selection change
        /// reaches the controls only through a task queued here.
        /// </summary>
        private LIFOTaskTimer TaskTimer;

        /// <summary>
        /// Used only as the lock target around the single-selection path in TimerCallBack.
        /// </summary>
        private Object TaskLock = MyGuid.NewGuid();

        /// <summary>
        /// Null at start so the first UpdateControlEnable call always reaches the UI; afterwards a
        /// call with the unchanged state does nothing.
        /// </summary>
        private Boolean? LastUpdateControlState;

        /// <summary>
        /// Holds the selection signature from GetMuiltyValue so the multi-value display is redrawn
        /// only when a multi-selection actually changes; it is reset to empty on clear and on
        /// single selection.
        /// </summary>
        private String ErrorRecordMessae = "";

        /// <summary>
        /// Current selection; each tag is expected as two parts joined by '_', the first being an
        /// account id.
        /// </summary>
        private List<string> CheckTags = new List<string>();

        #region 方法

        /// <summary>
        /// Host-supplied hooks; of these, only SetEditValue is invoked in this class, from
        /// TimerCallBack with the single selected tag.
        /// </summary>
        public Func<Double, Double, List<Size>> GetSize;
        public Func<Int64> GetSelectdVideaID;
        public Action<string, JwReturnData> ChangedEvent;
        public Action<Int32> TypeChangedEvent;
        public Action<String, Dictionary<Int64, String>> DicValueChanged;
        public Action<string> SetEditValue;
        public Func<String, List<JwComboBoxItem>> GetComboBoxSource;
        public Action<String> JwButtonClick;
        public Func<Dictionary<Int64, Dictionary<String, Object>>> GetApp;


        #endregion 方法

        #endregion 私有变量定义

        #region 通用次方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public AutoEdit()
        {
            InitializeComponent();

            // The layout is built on Loaded rather than here, which is what lets SetControl supply
            // the material type after construction.
            this.Loaded += AutoEdit_Loaded;

            TaskTimer = new LIFOTaskTimer(TimerCallBack);
        }

        public void LoadData(List<string> obj)
        {
            // No work happens here beyond queuing; the list is read later by TimerCallBack as
            // TaskParam[0].
            NeedRefreshData = false;
            TaskTimer.AddTask(new Prilarix.Common.TaskQueueState()
            {
                TaskParam = new object[] { obj },
            });
        }

        public void Refrsh()
        {
            // Refreshing is only meaningful for exactly one selected tag; multi or empty
            // selections are ignored.
            if (this.CheckTags.Count != 1)
            {
                return;
            }
            NeedRefreshData = false;
            TaskTimer.AddTask(new Prilarix.Common.TaskQueueState()
            {
                TaskParam = new object[] { new List<string>() { this.CheckTags[0] } },
            });
        }

        public void SetControl(ELocalMateriayType aType)
        {
            SeniorMateriayType = aType;
        }
        #endregion 通用次方法

        /// <summary>
        /// Each inner list of the JSON is one data column, top to bottom. For columns of 3 and 2
        /// cells: two definitions (star, auto) and three auto rows are added, cells go to grid
        /// columns 0 and 2, and afterwards an auto column is inserted at 1 holding a separator
        /// label spanning all 3 rows.
        /// </summary>
        private void CreateControl(String json)
        {


            try
            {
                var Columns = MyJson.Deserialize<List<List<JwCModel>>>(json);

                if (Columns == null)
                {
                    return;
                }
                this.QuickAllFieldList = new List<String>();
                Int32 RowMax = 0;
                List<Int32> Results = new List<int>();
                int ColumnIndex = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    }
                    else
                    {
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                    }
                    // Rows only grow, so the row count ends equal to the longest column.
                    if (Columns[i].Count > RowMax)
                    {
                        for (int j = 0; j < Columns[i].Count - RowMax; j++)
                        {
                            Grid_Content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                        }
                        RowMax = Columns[i].Count;
                    }

                    for (int j = 0; j < Columns[i].Count; j++)
                    {
                        var XMLControl = XMLControl1(Columns[i][j]);
                        // A cell without a control is skipped but still uses up its row index j,
                        // leaving that grid cell empty.
                        if (XMLControl == null)
                        {
                            continue;
                        }
                        Grid_Content.Children.Add(XMLControl);
                        Grid.SetRow(XMLControl, j);
                        Grid.SetColumn(XMLControl, ColumnIndex);

                        var Name = ControlHelper.GetName(Columns[i][j].Cid);
                        if (!String.IsNullOrEmpty(Name))
                        {
                            this.QuickAllFieldList.Add(Name);
                        }
                    }
                    ColumnIndex += 1;
                    // Every data column except the last reserves the next grid index for a
                    // separator, so data columns land on even indices.
                    if (i != Columns.Count - 1)
                    {
                        Results.Add(ColumnIndex);
                        ColumnIndex += 1;
                    }
                }
                if (Results.Count > 0)
                {
                    // Results is in ascending order, which matters: each Insert shifts the later
                    // definitions right, and inserting in this order puts every separator between
                    // its two data columns.
                    foreach (var item in Results)
                    {
                        Grid_Content.ColumnDefinitions.Insert(item, new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

                        JwLabel jwLabel = new JwLabel();
                        jwLabel.Margin = new Thickness(10);
                        Grid_Content.Children.Add(jwLabel);
                        Grid.SetRow(jwLabel, 0);
                        Grid.SetColumn(jwLabel, item);
                        Grid.SetRowSpan(jwLabel, RowMax);
                    }
                }
            }
            catch (Exception ex)
            {
                // Children and definitions added before the failure stay in the grid.
                App.LogError($"创建控件错误|", ex);
            }
        }

        /// <summary>
        /// Tags that don't split into exactly two parts are ignored, and each account id is looked
        /// up in AppConfig.AccountList only once. For tags "12_5", "12_7", "30_1" the result holds
        /// the accounts for 12 and 30 if both are found. An empty selection gives an empty list; an
        /// exception gives null.
        /// </summary>
        private List<AccItem> GetCheckDataAccs()
        {
            try
            {
                if (CheckTags == null || CheckTags.Count == 0)
                {
                    return new List<AccItem>();
                }
                List<AccItem> ItemModels = new List<AccItem>();

                List<Int64> aids = new List<long>();

                foreach (var Item in this.CheckTags)
                {
                    var Splits = Item.Split('_');
                    if (Splits != null && Splits.Length == 2)
                    {
                        Int64 accId = MyConvert.ToLong(Splits[0]);
                        if (!aids.Contains(accId))
                        {
                            var Temp = AppConfig.AccountList.Find(n => MyConvert.ToLong(n.Aid) == accId);
                            if (Temp != null)
                            {
                                ItemModels.Add(Temp);
                                aids.Add(accId);
                            }
                        }
                    }
                }
                return ItemModels;
            }
            catch (Exception ex)
            {
                App.LogError("获取资源", ex);
                return null;
            }
        }

        /// <summary>
        /// Same parsing as GetCheckDataAccs but returns ids without checking AccountList; here an
        /// empty selection gives null and an exception gives an empty list.
        /// </summary>
        private List<Int64> GetCheckDataAccIDs()
        {
            try
            {
                if (CheckTags == null || CheckTags.Count == 0)
                {
                    return null;
                }
                List<Int64> ItemModels = new List<Int64>();
                foreach (var Item in this.CheckTags)
                {
                    var Splits = Item.Split('_');
                    if (Splits != null && Splits.Length == 2)
                    {
                        var aid = MyConvert.ToLong(Splits[0]);
                        if (!ItemModels.Contains(aid))
                        {
                            ItemModels.Add(aid);
                        }
                    }
                }

                return ItemModels;
            }
            catch (Exception ex)
            {
                App.LogError("获取资源", ex);
                return new List<long>();
            }
        }

        private void ClearControlInfo()
        {
            // Children that don't implement IJwCustomControl are skipped; this runs on the UI
            // thread through InvokeHelper.
            foreach (var Item in this.Grid_Content.Children)
            {
                var itm = Item as IJwCustomControl;
                if (itm != null)
                {
                    itm.SetClear();
                }
            }
        }

        private void SetTitleControlInfoByMulty()
        {
            foreach (var Item in this.Grid_Content.Children)
            {
                var itm = Item as IJwCustomControl;
                if (itm != null)
                {
                    itm.MuiltyValue();
                }
            }
        }

        private void ClearError()
        {
            Record_Error.ErrorSource = new List<string>();
        }

        /// <summary>
        /// The multi-value display is reapplied only when the signature differs from the stored
        /// one, but errors are cleared on every call.
        /// </summary>
        public void SetMuilty()
        {
            try
            {
                string newValue = GetMuiltyValue(CheckTags);
                if (newValue != ErrorRecordMessae)
                {
                    ErrorRecordMessae = newValue;

                    InvokeHelper.Invoke(new Action(SetTitleControlInfoByMulty), null, true);
                }
                SetError(null, null);
            }
            catch (Exception ex)
            {
                App.LogError("设置标题", ex);
            }
        }

        public void SetClear()
        {
            try
            {
                // ErrorRecordMessae is reset so the next multi-selection always redraws, even if
                // its signature matches the one before the clear.
                InvokeHelper.Invoke(new Action(ClearControlInfo), null, true);
                SetError(null, null);
                ErrorRecordMessae = "";
            }
            catch (Exception ex)
            {
                App.LogError("设置标题", ex);
            }
        }

        internal void SetValues(List<string> Values)
        {
            try
            {
                InvokeHelper.Invoke(new Action(delegate
                {
                    // Values is matched to children by position, so children that aren't custom
                    // controls still use up an index and Values needs an entry for every position
                    // up to the last custom control.
                    for (int i = 0; i < this.Grid_Content.Children.Count; i++)
                    {
                        var itm = this.Grid_Content.Children[i] as IJwCustomControl;
                        if (itm != null)
                        {
                            itm.SetValue(Values[i]);
                        }
                    }
                }), null, true);
            }
            catch (Exception ex)
            {
                App.LogError("设置控件值", ex);
            }
        }

        public void SetError(Int64? aRepeatTag, string aErrorMessage)
        {
            try
            {
                // A zero or missing repeat tag together with an empty message means nothing to
                // show, so the list is cleared.
                if (MyConvert.ToInt(aRepeatTag) == 0 && String.IsNullOrEmpty(aErrorMessage))
                {
                    InvokeHelper.Invoke(new Action(ClearError), null, true);
                    return;
                }
                List<string> errors = new List<string>();
                // The repeat-tag message comes first, followed by one message per status entry's
                // ErrorCode in JSON order.
                if (aRepeatTag.HasValue && aRepeatTag.Value != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, aRepeatTag.Value, ""));
                }
                var statusList = MyJson.Deserialize<List<LocalStatusModel>>(aErrorMessage);
                if (statusList != null && statusList.Count > 0)
                {
                    foreach (var Item in statusList)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, Item.ErrorCode, ""));
                    }
                }
                InvokeHelper.Invoke(new Action(delegate
                {
                    this.Record_Error.ErrorSource = errors;
                }), null, true);
            }
            catch (Exception ex)
            {
                App.LogError("设置错误信息", ex);
            }
        }

        /// <summary>
        /// Builds a short signature from the count and the first, middle and last tags. For a, b,
        /// c, d, e it gives "5_a_c_e", since middle is 5 / 2 = 2. An empty list hits the default
        /// branch, aTags[0] throws, and the caught error leaves "" as the result.
        /// </summary>
        private string GetMuiltyValue(List<string> aTags)
        {
            string result = "";
            try
            {
                int count = aTags.Count;
                switch (count)
                {
                    case 1:
                        result = count.ToString() + "_" + aTags[0].ToString();
                        break;
                    case 2:
                        result = count.ToString() + "_" + aTags[0].ToString() + "_" + aTags[1].ToString();
                        break;
                    default:
                        int middle = count / 2;
                        result = count.ToString() + "_" + aTags[0].ToString() + "_" + aTags[middle].ToString() + "_" + aTags[count - 1].ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            return result;
        }

        private void TimerCallBack(Prilarix.Common.TaskQueueState a_state)   //将请求放在定时器中调用，防止请求过于频繁
        {
            try
            {
                if (a_state == null || a_state.TaskCancel || a_state.TaskParam == null)
                {
                    return;
                }
                var list = a_state.TaskParam[0] as List<String>;
                if (a_state.TaskCancel)
                {
                    return;
                }
                // The selection is replaced before anything else, so a cancelled or failed step
                // after this point still leaves the new tags in CheckTags.
                this.CheckTags.Clear();
                if (list == null || list.Count == 0)
                {
                    SetClear();
                    UpdateControlEnable(false);
                    return;
                }
                this.CheckTags.AddRange(list);

                UpdateControlEnable(true);

                // Several tags can't be shown as one value, so the controls get the multi-value
                // state and the host is not asked for values.
                if (list.Count > 1)
                {
                    SetMuilty();
                    NeedRefreshData = true;
                    return;
                }

                lock (this.TaskLock)
                {
                    SetEditValue?.Invoke(list[0]);
                    ErrorRecordMessae = "";
                    NeedRefreshData = true;
                }
            }
            catch (Exception ex)
            {
                App.LogError("设置标题", ex);
            }
        }

        /// <summary>
        /// The cached state is compared before dispatching, so repeated selections of the same kind
        /// cost no UI pass.
        /// </summary>
        private void UpdateControlEnable(bool isActivity)
        {
            if (LastUpdateControlState == isActivity)
            {
                return;
            }
            LastUpdateControlState = isActivity;
            InvokeHelper.Invoke(new Action(delegate
            {
                foreach (var Item in this.Grid_Content.Children)
                {
                    var item = Item as UIElement;
                    if (item != null)
                    {
                        item.IsEnabled = isActivity;
                    }
                }
            }), null, true);
        }

        private void AutoEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a material type no layout is built, and the flag stays true so a later load
            // can still build it.
            if (!SeniorMateriayType.HasValue)
            {
                return;
            }
            if (!this.IsControlBack)
            {
                return;
            }
            m_currenttype = ControlHelper.GetSeniorControlModels(SeniorMateriayType.Value);
            this.CreateControl(m_currenttype);

            if (this.IsControlBack)
            {
                this.IsControlBack = false;
            }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, and null if no layout has been built yet.
        /// </summary>
        internal List<String> GetQuickAllFieldList()
        {
            return QuickAllFieldList;
        }
    }
}
