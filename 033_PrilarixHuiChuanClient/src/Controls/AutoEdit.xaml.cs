/*
 * Builds a grid of editor controls from a JSON layout and keeps those controls in step with the
 * values currently being edited. On first load, the layout for the type given to SetControl
 * becomes one grid column per inner list, with thin label columns between them. Callers pass
 * selections to the public LoadData, which only queues them; the private LoadData later applies
 * them. No values disables and clears the controls, one value goes to the SetEditValue callback,
 * and several values put the controls into a mixed-value state. Error display and value lists of
 * the form "accountId_x" are handled through the shared AllValues list.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3;
using Prilarix.SDKV3.Feed;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// AutoEdit.xaml 的交互逻辑
    /// </summary>
    public partial class AutoEdit : UserControl
    {
        public Func<double, double, List<Size>> GetSize;
        public int mBytes = 100;
        public Func<long> GetSelectdVideaID;

        /// <summary>
        /// Layout JSON fetched for aControlType on first load and handed to SetValues.
        /// </summary>
        string obj_Config = null;
        /// <summary>
        /// Stays true until the grid has been built once, so later Loaded events (WPF raises Loaded
        /// again when the control is re-attached) do not add a second set of columns and children.
        /// </summary>
        bool isLoaded = true;
        List<string> clist;
        /// <summary>
        /// Stays null until SetControl is called; while it is null, Loaded builds nothing.
        /// </summary>
        ELocalMateriayType? aControlType;
        /// <summary>
        /// Set to false as soon as a load is queued and back to true once the queued values have
        /// been applied.
        /// </summary>
        bool canedit = false;

        /// <summary>
        /// Queue that runs the private LoadData for each task added by the public LoadData and
        /// Refrsh.
        /// </summary>
        Prilarix.Editor.BaiduSEM.Helper.LIFOTaskTimer aTaskList = null;
        Object aEventSyncobj = MyGuid.NewGuid();
        /// <summary>
        /// Last enabled state pushed to the children; null until the first push, so the first
        /// SetControlsEnabled call always runs.
        /// </summary>
        bool? aEnableValue = null;
        /// <summary>
        /// Summary string of the values last shown as mixed. SetMuilty compares against it to skip
        /// repeat updates, and clearing it forces the next SetMuilty to redraw.
        /// </summary>
        string aSrcDisplayName = "";
        public Action<string, JwReturnData> ChangedEvent;
        public Action<int> TypeChangedEvent;
        public Action<string,Dictionary<long,string>> DicValueChanged;
        /// <summary>
        /// Invoked by the private LoadData when exactly one value is loaded; it receives that
        /// value.
        /// </summary>
        public Action<string> SetEditValue;
        /// <summary>
        /// Values of the current selection, replaced on each processed load. The grouping helpers
        /// expect each entry to look like "accountId_x".
        /// </summary>
        List<string> AllValues = new List<string>();

        public Func<string, List<JwComboBoxItem>> GetComboBoxSource;

        public Action<string> JwButtonClick;

        public Action<Dictionary<long,ModuleAndroidIOSAppItem>> SelecteApps;

        public Func<Dictionary<long, Dictionary<string, Object>>> GetApp;

        public AutoEdit()
        {
            InitializeComponent();
            Loaded += AutoEdit_Loaded;
            // The timer's callback is the private LoadData, so values reach the controls only
            // through queued tasks.
            aTaskList = new Prilarix.Editor.BaiduSEM.Helper.LIFOTaskTimer(LoadData);
        }

        private void AutoEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // Returning before isLoaded is touched means a later Loaded event can still build the
            // grid once SetControl has supplied a type.
            if (aControlType == null)
                return;
            if (isLoaded == false)
                return;

            obj_Config = ControlHelper.GetSeniorControlModels((ELocalMateriayType)aControlType);
            SetValues(obj_Config);
            if (isLoaded == true)
                isLoaded = false;
        }

        /// <summary>
        /// 创建控件
        /// </summary>
        /// <param name="aJsonJObj"></param>
        private void SetValues(string aJsonJObj)
        {
            try
            {
                // The JSON is a list of columns, each a list of control models from top to bottom;
                // a null result leaves the grid empty.
                List<List<JwCModel>> tAJObj = MyJson.Deserialize<List<List<JwCModel>>>(aJsonJObj);
                if (tAJObj == null)
                    return;
                clist = new List<string>();
                int Rw = 0;
                List<int> ttags = new List<int>();
                int Cl = 0;
                for (int i = 0; i < tAJObj.Count; i++)
                {
                    // Only the first data column stretches; the other columns take their content
                    // width.
                    if (i == 0)
                    {
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition()
                        {
                            Width = new GridLength(1, GridUnitType.Star)
                        });
                    }
                    else
                    {
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition()
                        {
                            Width = new GridLength(1, GridUnitType.Auto)
                        });
                    }

                    // The row count grows to the longest column, and each new row is Auto height.
                    // For example, columns of 3, 5 and 2 controls add 3 rows, then 2 more, giving
                    // 5.
                    if (tAJObj[i].Count > Rw)
                    {
                        for (int j = 0; j < tAJObj[i].Count - Rw; j++)
                            Grid_Content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });

                        Rw = tAJObj[i].Count;
                    }
                    for (int z = 0; z < tAJObj[i].Count; z++)
                    {
                        UIElement tControlsob = CreateControl(tAJObj[i][z]);
                        if (tControlsob != null)
                        {
                            Grid_Content.Children.Add(tControlsob);
                            Grid.SetRow(tControlsob, z);
                            Grid.SetColumn(tControlsob, Cl);

                            // Only controls that were actually created and have a name from
                            // ControlHelper are recorded, so clist may be shorter than the number
                            // of models.
                            string name = ControlHelper.GetName(tAJObj[i][z].Cid);
                            if (!string.IsNullOrEmpty(name))
                                clist.Add(name);
                        }
                    }
                    Cl++;
                    // Data columns sit at even grid indexes. Each odd index after every column but
                    // the last is reserved for a separator, so three columns use 0, 2 and 4, with
                    // separators at 1 and 3.
                    if (i != tAJObj.Count-1)
                    {
                        ttags.Add(Cl);
                        Cl++;
                    }
                }

                if (ttags.Count>0)
                {
                    foreach (var item in ttags)
                    {
                        // The reserved indexes ascend, so each insert lands correctly after the
                        // earlier ones. For three columns, [Star, Auto, Auto] becomes [Star, sep,
                        // Auto, sep, Auto].
                        Grid_Content.ColumnDefinitions.Insert(item, new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                        
                        JwLabel tlabelControl = new JwLabel();
                        tlabelControl.Margin = new Thickness(10);
                        Grid_Content.Children.Add(tlabelControl);
                        Grid.SetRow(tlabelControl, 0);
                        Grid.SetColumn(tlabelControl, item);
                        // The separator label spans every row, giving a full-height divider.
                        Grid.SetRowSpan(tlabelControl, Rw);
                    }
                }
            }
            catch (Exception aErr)
            {
                // An exception stops the build part way, and any columns and children already
                // added stay in the grid.
                LogHelper.Error("SetValuesException", aErr);
            }
        }

        // Grouping
        /// <summary>
        /// 获取Custom Tab 显示帐户
        /// </summary>
        /// <returns></returns>
        private List<AccItem> GetAccItemsByCustomGrouping()
        {
            try
            {
                // With no values this returns an empty list, but on an exception it returns null.
                if (AllValues == null || AllValues.Count == 0)
                {
                    return new List<AccItem>();
                }
                List<AccItem> aAccItems = new List<AccItem>();
                List<long> aAccIDs = new List<long>();
                foreach (string item in AllValues)
                {                    
                    // Entries that do not split into exactly two parts are skipped, and the part
                    // before "_" is read as the account ID.
                    string[] items = item.Split('_');
                    if (items != null && items.Length == 2)
                    {
                        long accid = MyConvert.ToLong(items[0], 0);
                        // Each account ID is kept only once and only if AppConfig.AccountList has
                        // an entry for it, so order follows the first appearance in AllValues.
                        if (!aAccIDs.Contains(accid))
                        {
                            AccItem aAccItem = AppConfig.AccountList.Find(a => a.Aid == accid);
                            if (aAccItem != null)
                            {
                                aAccItems.Add(aAccItem);
                                aAccIDs.Add(accid);
                            }
                        }
                    }
                }
                return aAccItems;
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("GetAccountByGrouping", aErr);
                return null;
            }
        }

        /// <summary>
        /// 获取帐户ID
        /// </summary>
        /// <returns></returns>
        private List<long> GetAccIDsByCustomGrouping()
        {
            try
            {
                // Unlike GetAccItemsByCustomGrouping, this returns null when there are no values
                // and an empty list on an exception.
                if (AllValues == null || AllValues.Count == 0)
                {
                    return null;
                }
                List<long> aAccIDs = new List<long>();                
                foreach (string item in AllValues)
                {
                    string[] items = item.Split('_');
                    if (items != null && items.Length == 2)
                    {
                        long accid = MyConvert.ToLong(items[0], 0);
                        if (!aAccIDs.Contains(accid))
                        {
                            aAccIDs.Add(accid);
                        }
                    }
                }
                return aAccIDs;
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("GetAccIDsByGrouping", aErr);
                return new List<long>();
            }
        }
        private void LoadData(TaskQueueState a)
        {
            try
            {
                // A cancelled task or one without parameters changes nothing, including AllValues.
                if (a == null || a.TaskCancel || a.TaskParam == null)
                    return;                

                // The parameter is the list queued by the public LoadData or Refrsh; anything that
                // is not a List<string> becomes null and is handled as an empty selection.
                List<string> obj = a.TaskParam[0] as List<string>;
                if (a.TaskCancel)
                    return;
                // AllValues is replaced rather than merged, so it always mirrors the latest
                // processed load.
                AllValues.Clear();
                if (obj == null || obj.Count == 0)
                {
                    SetClear();
                    SetControlsEnabled(false);
                }
                else
                {
                    AllValues.AddRange(obj);

                    SetControlsEnabled(true);
                    // Several values put every control into the mixed-value state instead of
                    // showing one value.
                    if (obj.Count > 1)
                    {
                        SetMuilty();
                        canedit = true;
                    }
                    else
                    {
                        // The callback and the reset of aSrcDisplayName run under aEventSyncobj.
                        // The reset makes a later switch back to several values redraw even if
                        // they match the earlier summary.
                        lock (aEventSyncobj)
                        {
                            if (SetEditValue != null)
                            {
                                SetEditValue(obj[0]);
                            }
                            aSrcDisplayName = "";
                            canedit = true;
                        }
                    }
                }
                
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("AutoControlsLoadData", aErr);
            }
        }

        private void SetControlsEnabled(bool aValue)
        {
            // Skipping a repeated state avoids dispatching a loop over all children when nothing
            // would change.
            if (aEnableValue != null && aEnableValue.Value == aValue)
                return;
            aEnableValue = aValue;
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in Grid_Content.Children)
                {
                    UIElement aControl = item as UIElement;
                    if (aControl != null)
                        aControl.IsEnabled = aValue;
                }
            }, priority: System.Windows.Threading.DispatcherPriority.Normal);
        }

        public void LoadData(List<string> obj)
        {
            // canedit drops to false at once, before the queued task runs, and is set back to true
            // when the task applies the values.
            canedit = false;
            aTaskList.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });
        }

        public void Refrsh()
        {
            // Only a single-value selection is reloaded, by queuing a copy of that one value.
            if (AllValues.Count != 1)
                return;

            canedit = false;
            aTaskList.AddTask(new TaskQueueState() { TaskParam = new object[] { new List<string>() { AllValues[0] } } });
        }

        public void SetControl(ELocalMateriayType aType)
        {
            aControlType = aType;
        }

        internal List<string> GetFileLabels()
        {
            return clist;
        }
        /// <summary>
        /// 清除显示
        /// </summary>
        public void SetClear()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    foreach (var item in Grid_Content.Children)
                    {
                        IJwCustomControl aControl = item as IJwCustomControl;
                        if (aControl != null)
                            aControl.SetClear();
                    }
                }, priority: System.Windows.Threading.DispatcherPriority.Normal);

                // Clearing also empties the error list and forgets the last mixed-value summary.
                SetError(null, null);

                aSrcDisplayName = "";
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("AutoControlsLoadData", aErr);
            }
        }

        public void SetMuilty()
        {
            try
            {
                string DisplayName = GetDisplayValueByValues(AllValues);
                // Children are only told to show mixed values when the summary changes. Two
                // selections with the same count and the same first, middle and last values count
                // as equal.
                if (DisplayName != aSrcDisplayName)
                {
                    aSrcDisplayName = DisplayName;
                    InvokeHelper.Invoke(() =>
                    {
                        foreach (var item in Grid_Content.Children)
                        {
                            IJwCustomControl aControl = item as IJwCustomControl;
                            if (aControl != null)
                                aControl.MuiltyValue();
                        }
                    }, priority: System.Windows.Threading.DispatcherPriority.Normal);
                }
                SetError(null, null);
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("SetMuiltyException", aErr);
            }
        }

        internal void SetMuiltyValues(List<string> Values)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    for (int i = 0; i < Grid_Content.Children.Count; i++)
                    {
                        // Values is indexed by child position, separator labels included, so it
                        // must have an entry at every index where a child is an IJwCustomControl.
                        IJwCustomControl aControl = Grid_Content.Children[i] as IJwCustomControl;
                        if (aControl != null)
                            aControl.SetValue(Values[i]);
                    }

                }, priority: System.Windows.Threading.DispatcherPriority.Normal);
               

            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("SetMuiltyException", aErr);
            }
        }

        public void SetError(long? aRepeatTag, string aErrorMessage)
        {
            try
            {
                // No repeat tag (null or 0) and no error text means the error display is emptied
                // rather than filled.
                if (MyConvert.ToInt(aRepeatTag, 0) == 0 && string.IsNullOrEmpty(aErrorMessage))
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    }, priority: System.Windows.Threading.DispatcherPriority.Normal);
                    return;
                }
                List<string> errors = new List<string>();
                // A nonzero repeat tag contributes the first message, looked up as a
                // Xiaolu_Channel error code.
                if (aRepeatTag != null && aRepeatTag != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Xiaolu_Channel, aRepeatTag.Value, ""));
                }
                // The error text is read as a JSON list of status models, and each one adds a
                // message for its ErrorCode. For example, a tag of 5 plus two entries gives three
                // messages.
                List<LocalStatusModel> aLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aErrorMessage);
                if (aLocalStatusModels != null && aLocalStatusModels.Count > 0)
                {
                    foreach (LocalStatusModel item in aLocalStatusModels)
                        errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Xiaolu_Channel, item.ErrorCode, ""));
                }
                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = errors;
                }, priority: System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("SetEditValueException", aErr);
            }
        }

        private string GetDisplayValueByValues(List<string> aValues)
        {
            string aResult = "";
            try
            {
                int number=aValues.Count;
                // The summary is the count followed by up to three sample values, joined with
                // ",--". For example, five values a to e give "5,--a,--c,--e".
                switch (number)
                {
                    case 1:
                        aResult = number.ToString()+ ",--" + aValues[0].ToString();
                        break;
                    case 2:
                        aResult = number.ToString() + ",--" + aValues[0].ToString() + ",--" + aValues[1].ToString();
                        break;
                    default:
                        // For three or more values the middle sample is at count / 2, so four
                        // values use index 2.
                        int aCenterIndex = number / 2;
                        aResult = number.ToString() + ",--" + aValues[0].ToString() + ",--" + aValues[aCenterIndex].ToString() + ",--" + aValues[number - 1].ToString();
                        break;
                }

            }
            catch (Exception aErr)
            {
                // An empty list fails in the default branch; the failure is logged and "" is
                // returned.
                LogHelper.Error(aErr);
            }
            return aResult;
        }
    }
}
