/*
 * Turns raw plan-grid cell values into display text and holds the plan grid's selection helpers
 * and several toolbar handlers. FormatColumnValue picks a rule by lowercased column name and hands
 * schedule columns to FormatSchedule, which parses JSON weekday entries and has FormatScheduleDay
 * collapse each hour-flag array into ranges. The selection helpers read keys from JwDataGrid_Plan
 * and group plan IDs by platform and account, parsing each plan ID from the key's second element.
 * The click handlers check the selection count before opening the copy, cut, batch-bid or
 * advanced-edit flows, and they remember the last bid price and edit settings in fields. Most
 * methods log exceptions through XLog and return a fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Effects;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using log4net;
using EPlatform = QuaveNor.EPlatform;
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 列值显示文本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object FormatColumnValue(Column column, object value, int device = 2)
        {
            // An exception while formatting is logged and the raw value is returned, so a
            // malformed cell shows its unformatted value instead of breaking the grid.
            try
            {
                // Null values show "--" before any column rule runs, so the cases below never
                // receive null.
                if (value == null)
                {
                    return "--";
                }
                // Column names are matched case-insensitively by lowercasing. A name not listed
                // here falls through to the numeric-type rule after the switch.
                switch (column.Name.ToLower())
                {
                    case "platform":
                        string platformName;
                        // The value is converted to int with a fallback of 0. A code missing from
                        // the platform table shows "--".
                        if (EnumFilterManager.PlatformName.TryGetValue(MyConvert.ToInt(value, 0), out platformName))
                        {
                            return platformName;
                        }
                        return "--";
                    case "status":
                        // The status lookup always uses the Baidu platform, the plan material type
                        // and the PC device, whatever the device argument is. An unknown code
                        // shows "--".
                        StatusItem status = StatusManager.GetStatus(EPlatform.Baidu, EMaterialType.Plan, MyConvert.ToInt(value, 0), EDevice.PC);
                        if (status == null)
                        {
                            return "--";
                        }
                        return status.Name;
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "budget":
                        // A budget of -1 or 0 displays "不限" (unlimited), and any other value
                        // prints with two decimals, e.g. 150 → "150.00". Unparseable text converts
                        // to 0 and so also shows as unlimited.
                        double budget = MyConvert.ToDouble(value, 0d);
                        if (budget == -1d)
                        {
                            return "不限";
                        }
                        return budget != 0d ? budget.ToString("0.00") : "不限";
                    case "device":
                        // The text comes from the device argument, not the cell value. 0 gives all
                        // devices and 1 gives computer. Every other number, including the default
                        // 2, gives mobile devices.
                        switch (device)
                        {
                            case 0:
                                return "全部设备";
                            case 1:
                                return "计算机";
                            default:
                                return "移动设备";
                        }
                    case "regiontarget":
                        // The value must be a JSON array of region ids such as "[1,2]" for
                        // RegionManager to turn into text. Malformed JSON reaches the catch and
                        // the raw value is returned.
                        return RegionManager.ToRegionText(MyJson.Deserialize<List<int>>(value.ToString()));
                    case "negativewords":
                        // Unlike the null-input case, which yields "--", this column yields null
                        // even when a value is present.
                        return null;
                    case "schedule":
                        return FormatSchedule(value);
                    case "isdynamiccreative":
                        string flag = string.Empty;
                        // Only 1 maps to yes (是). Zero, other numbers and unparseable text all map
                        // to no (否).
                        if (MyConvert.ToInt(value, 0) == 1)
                        {
                            flag = "是";
                        }
                        else
                        {
                            flag = "否";
                        }
                        return flag;
                    case "priceratio":
                        // Ratios print with two decimals, e.g. 1.5 → "1.50". Non-numeric input
                        // becomes "0.00".
                        return MyConvert.ToDouble(value, 0d).ToString("0.00");
                    case "pcpriceratio":
                        return MyConvert.ToDouble(value, 0d).ToString("0.00");
                    case "rmktstatus":
                        // Only 1 shows as enabled (开启); any other value, including unparseable
                        // text, shows as disabled.
                        if (MyConvert.ToInt(value, 0) == 1)
                        {
                            return "开启";
                        }
                        return "关闭";
                    case "shieldstatus":
                        // Zero or unparseable input shows none (无); any other number shows present
                        // (有).
                        if (MyConvert.ToInt(value, 0) == 0)
                        {
                            return "无";
                        }
                        return "有";
                    case "phone":
                        // Digits-only values get a leading plus sign, e.g. "123" → "+123". Values
                        // that contain "+", spaces or dashes are shown unchanged.
                        Regex regex = new Regex("^[0-9]+$");
                        if (regex.IsMatch(value.ToString()))
                        {
                            return "+" + value.ToString();
                        }
                        return value.ToString();
                }
                // Any other Double column counts as a percentage when its title contains 率 (rate)
                // or "%", and as a plain number otherwise. DisplayHelper does the actual
                // formatting.
                if (column.Type == DataType.Double)
                {
                    double number = MyConvert.ToDouble(value, 0d);
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("%") >= 0)
                    {
                        return DisplayHelper.DoublePercent(number);
                    }
                    return DisplayHelper.Double(number);
                }
                // Non-double columns with no named rule pass the raw object through untouched.
                return value;
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
                return value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatPercent(object value)
        {
            // Two decimals plus a percent sign, e.g. 12.5 → "12.50%". Non-numeric input gives
            // "0.00%".
            return MyConvert.ToDouble(value, 0d).ToString("0.00") + "%";
        }

        /// <summary>
        /// 推广时段显示文本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatSchedule(object value)
        {
            // A parse failure is logged and shown as "解析失败" (parse failed) instead of propagating.
            try
            {
                string text = value.ToString();
                // Empty text or an empty JSON array means no time restriction and displays as all
                // periods (全部时段).
                if (string.IsNullOrEmpty(text) || text.Equals("[]"))
                {
                    return "全部时段";
                }
                // Each array element describes one weekday's hour flags.
                PlanSchedule[] schedules = MyJson.Deserialize<PlanSchedule[]>(value);
                StringBuilder builder = new StringBuilder();
                foreach (PlanSchedule schedule in schedules)
                {
                    // Days with no active hour come back empty or null and are skipped. Each kept
                    // day is followed by ";", including the last, e.g. "周一:9-18;周二:9-18;".
                    string day = FormatScheduleDay(schedule);
                    if (!string.IsNullOrEmpty(day))
                    {
                        builder.Append(day);
                        builder.Append(";");
                    }
                }
                return builder.ToString();
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
                return "解析失败";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatScheduleDay(PlanSchedule schedule)
        {
            try
            {
                // The loop scans the hour flags left to right. It opens a range at the first
                // nonzero flag and closes it at the next zero flag, so the end index is exclusive.
                StringBuilder builder = new StringBuilder();
                bool hasHour = false;
                string start = "";
                // The end defaults to "24" so that a range still open after the last flag runs to
                // the end of the day.
                string end = "24";
                // Example: flags set at indexes 9–17 and 20–23 with index 18 zero give "9-18"
                // inside the loop and "20-24" after it. For Week 1 the result is "周一:9-18,20-24".
                for (int i = 0; i < schedule.Hour.Length; i++)
                {
                    if (schedule.Hour[i] == 0)
                    {
                        // A zero flag matters only while a range is open; leading and consecutive
                        // zeros are ignored.
                        if (!string.IsNullOrEmpty(start))
                        {
                            // The range is appended with a trailing comma, and start and end are
                            // reset so that the next nonzero flag opens a fresh range.
                            end = i.ToString();
                            builder.Append(start + "-" + end);
                            builder.Append(",");
                            start = "";
                            end = "24";
                        }
                    }
                    else
                    {
                        hasHour = true;
                        if (string.IsNullOrEmpty(start))
                        {
                            start = i.ToString();
                        }
                    }
                }
                // Only days with at least one active hour get a weekday label, and Week values
                // outside 1–7 get none. The label is inserted before the trailing range is
                // appended, but because it goes in at index 0 it still ends up first.
                if (hasHour)
                {
                    switch (schedule.Week)
                    {
                        case 1:
                            builder.Insert(0, "周一:");
                            break;
                        case 2:
                            builder.Insert(0, "周二:");
                            break;
                        case 3:
                            builder.Insert(0, "周三:");
                            break;
                        case 4:
                            builder.Insert(0, "周四:");
                            break;
                        case 5:
                            builder.Insert(0, "周五:");
                            break;
                        case 6:
                            builder.Insert(0, "周六:");
                            break;
                        case 7:
                            builder.Insert(0, "周日:");
                            break;
                    }
                }
                // This closes a range that was still open at the last flag, using the default end
                // of "24".
                if (!string.IsNullOrEmpty(start))
                {
                    builder.Append(start + "-" + end);
                    builder.Append(",");
                }
                // This drops the comma left after the final range.
                if (builder.Length > 0)
                {
                    builder = builder.Remove(builder.Length - 1, 1);
                }
                return builder.ToString();
            }
            catch (Exception ex)
            {
                // Returning null on failure makes FormatSchedule skip that day just like a day
                // with no hours.
                XLog.Error(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OnCsvReadingException(ReadingExceptionOccurredArgs args)
        {
            // Only the exception message is logged, not the stack trace.
            XLog.Error(args.Exception.Message);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetSelectedIndexes()
        {
            // One SelectedIndex is built per platform/account pair in the selection, carrying that
            // account's plan IDs and a zero final argument. For example, three selected plans
            // spread over two accounts on one platform give two entries.
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> result = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> platform in GroupKeysByPlatform(JwDataGrid_Plan.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> account in platform.Value)
                    {
                        result.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(platform.Key, account.Key, account.Value, 0L));
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the entries gathered so far are still returned, so the list may be
                // partial or empty.
                XLog.Error(ex);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount()
        {
            return JwDataGrid_Plan.SelectedCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> GroupKeysByPlatform(List<SearchKey> keys)
        {
            try
            {
                // The keys are grouped as platform → account ID → plan IDs. Plan IDs keep the
                // order of the keys, and duplicates are kept.
                Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
                SearchKey[] array = keys.ToArray();
                // An empty selection gives an empty dictionary, while an exception anywhere gives
                // null.
                if (array == null || array.Length == 0)
                {
                    return result;
                }
                foreach (SearchKey key in array)
                {
                    // The platform comes from DBIndex.Plat with a fallback of 0, and the account
                    // comes from DBIndex.ID.
                    int plat = MyConvert.ToInt(key.DBIndex.Plat, 0);
                    long accountId = key.DBIndex.ID;
                    // Key[1] must be a string, because the cast throws otherwise and the method
                    // returns null. Unparseable text becomes plan ID 0.
                    long planId = MyConvert.ToLong((string)key.Key[1], 0L);
                    if (!result.ContainsKey(plat))
                    {
                        result[plat] = new Dictionary<long, List<long>>();
                    }
                    if (!result[plat].ContainsKey(accountId))
                    {
                        result[plat][accountId] = new List<long>();
                    }
                    result[plat][accountId].Add(planId);
                }
                return result;
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GroupKeysByAccount(List<SearchKey> keys)
        {
            try
            {
                // This grouping is like GroupKeysByPlatform but ignores the platform, so the same
                // account ID on two platforms merges into one list.
                Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
                SearchKey[] array = keys.ToArray();
                if (array == null || array.Length == 0)
                {
                    return result;
                }
                foreach (SearchKey key in array)
                {
                    long accountId = key.DBIndex.ID;
                    long planId = MyConvert.ToLong((string)key.Key[1], 0L);
                    if (!result.ContainsKey(accountId))
                    {
                        result[accountId] = new List<long>();
                    }
                    result[accountId].Add(planId);
                }
                return result;
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PlanItem GetSingleSelectedPlan()
        {
            try
            {
                List<SearchKey> keys = JwDataGrid_Plan.GetSelectedKeys();
                // A plan is returned only when exactly one key is selected. Zero or several keys
                // give null, and so does a selected key that is not a PlanItem.
                if (keys == null || keys.Count != 1)
                {
                    return null;
                }
                return keys[0] as PlanItem;
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPlanEdit(List<string> ids)
        {
            try
            {
                // The editor receives the list even when it is empty, and it is disabled whenever
                // there are no ids.
                PlanEdit.LoadData(ids);
                if (ids.Count > 0)
                {
                    PlanEdit.IsEnabled = true;
                }
                else
                {
                    PlanEdit.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartRefresh()
        {
            // The grid refresh callback runs on a pool thread through ThreadHelper, with an empty
            // string as its state argument.
            ThreadHelper.Pool(RefreshGridCallback, "");
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copying needs between 1 and 5000 selected plans. Outside that range a message
                // explains the limit and nothing is copied.
                int count = JwDataGrid_Plan.SelectedCount;
                if (count == 0)
                {
                    new WindowMsg("请先选择计划", "消息", false).Show();
                    return;
                }
                if (count > 5000)
                {
                    new WindowMsg("选择数量不能超过5000", "消息", false).Show();
                    return;
                }
                // The key sources are passed as the delegates GetPlanSearchKeys and
                // GetKeysByAccount, together with the count and a true flag.
                CopyManager.CopyPlan(GetPlanSearchKeys, GetKeysByAccount, count, true);
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            JwDataGrid_Plan.SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click acts on the grid's current selected row. Subscribers receive the
                // plan id as Tag and the plan name as Key, and nothing happens when there is no
                // subscriber.
                PlanItem item = JwDataGrid_Plan.GetSelectedData() as PlanItem;
                if (item == null)
                {
                    return;
                }
                _clickPlanNameHandlers?.Invoke(new KeyValueItem() { Tag = item.planid, Key = item.planname });
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
        }

        /// <summary>
        /// 批量出价
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchBid_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The batch-add module is set to plan mode with no tree type and shown as a modal
                // dialog owned by the window that contains this control.
                ModuleBatchAdd module = new ModuleBatchAdd();
                module.SetType(Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Plan, EExBatchTreeType.None, true);
                ShellWindow.PopupShowDialog("批量出价", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult OnBidConfirm(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // The popup is cast to ModuleBid before the try block, so a popup of another type
            // throws here without being logged.
            var bit = (ModuleBid)popup;
            try
            {
                var itemPrice = bit.Result.Data;
                // The price is written to each selected row on a pool thread, and GridDataModify
                // is called with the property name for each row. The method returns without
                // waiting for that work to finish.
                ThreadPoolHelper.Work(() =>
                {
                    var list = JwDataGrid_Plan.GetSelectedDatas();
                    if (list == null || list.Count <= 0) return;
                    foreach (PlanItem item in list)
                    {
                        item.PlanMaxPrice = itemPrice;
                        GridDataModify(item, nameof(item.PlanMaxPrice), item.PlanMaxPrice);
                    }
                }, "");
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
            // The price is remembered in _lastPrice even if scheduling the work failed, and the
            // module's own result is returned to the popup.
            _lastPrice = bit.Result.Data;
            return bit.Result;

        }

        /// <summary>
        /// 高级编辑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = GetSelectedCount();
                if (count == 0)
                {
                    new WindowMsg("请先选择计划", "消息", false).Show();
                    return;
                }
                // The module receives delegates for the selected model and for refreshing, plus
                // the previous settings in _lastWordEdit so that it can start from them.
                ModuleWordEdit module = new ModuleWordEdit(Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Plan, GetPlanSelectedModel, RefreshAfterWordEdit, count, _lastWordEdit);
                ShellWindow.PopupShowDialog("高级编辑", module, Window.GetWindow(this));
                // After the dialog closes, only a non-null result replaces _lastWordEdit; a null
                // result keeps the previous settings.
                if (module.GetValue().Data != null)
                {
                    _lastWordEdit = module.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cutting uses the same 1–5000 selection limit as copying. It passes the same two
                // delegates and the count to CutPlan, without the extra flag.
                int count = JwDataGrid_Plan.SelectedCount;
                if (count == 0)
                {
                    new WindowMsg("请先选择计划", "消息", false).Show();
                    return;
                }
                if (count > 5000)
                {
                    new WindowMsg("选择数量不能超过5000", "消息", false).Show();
                    return;
                }
                CopyManager.CutPlan(GetPlanSearchKeys, GetKeysByAccount, count);
            }
            catch (Exception ex)
            {
                XLog.Error(ex);
            }
        }

    }
}
