/*
 * Backs the group grid's toolbar: it formats cell values for display, turns the grid's selected
 * keys into lookups of group or plan ids, and handles the buttons that open editing popups.
 * Selection flows from JwDataGrid_Group.GetSelectedKeys through GetDictinoary, GetDictinoary2 or
 * GetDictionary into SelectedIndex lists and the GetExSelectedModel that editing modules receive
 * as the GetSelected delegate. Fields such as q7Mtr3BH57, dUTtDOCKP8 and DbWtnNX8QL keep the last
 * value a popup returned, and that value is passed into the next popup of the same kind. Bulk copy
 * and cut refuse selections above 5000 rows.
 */
using CsvHelper;
using static Prilarix.Data.V3.Sem;
using CsvHelper.Configuration;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
/// <summary>
/// 分组信息控件
/// </summary>
public partial class GroupControl : MainControlContent
{
#region 批量修改

#region -1为全网最低价

/// <summary>
/// 数据表格显示内容转换
/// </summary>
/// <param name="aColumn">字段对象</param>
/// <param name="aValue">字段值</param>
/// <returns>显示内容</returns>
object DataGridValueConvert(Column aColumn, object aValue)
{
// Any exception while converting is logged, and the raw value is shown unchanged.
try
{
if (aValue == null)
{
return "-";
}

// The column name is lowered, so matching ignores case.
switch (aColumn.Name.ToLower().ToLower())
{
case "state":
// The state code is looked up in the platform name table, and a code missing from the table shows
// as "-".
return EnumFilterManager.PlatformName.TryGetValue(MyConvert.ToInt(aValue),
out string state)
? state
: "-";
case "status":
// The status is resolved for Baidu groups on web, and a null status shows as "-".
return StatusManager.GetStatus(EPlatform.baidu,
EMaterialType.group,
MyConvert.ToInt(aValue),
EDevice.web)?.Name ?? "-";
case "isdeepoptymin":
{
return CommonTypeManager.GetPauseDesc(aValue);
}
case "price":
case "mobliemodifier":
{
// The pattern matches whole numbers from 0 to 100 with no leading zero, so "5" shows as "≥5" and
// "100" as "≥100", while "101", "05" and "1.5" pass through unchanged.
var regex = new Regex("^(\\d|[1-9]\\d|100)$");
if (regex.IsMatch(aValue.ToString())) return "≥" + aValue.ToString();
return aValue.ToString();
}
case "substate":
case "recommendprice":
{
return aValue.ToString();
}
case "ismarketingarea":
// Only the exact string "1" means targeted; any other value shows the untargeted label.
return aValue.ToString() == "1" ? "定向推广" : "通投";
default:
{
// float2 columns whose title contains 占比 or 评分 are shown as percentages, and other float2 columns
// as plain doubles. Columns of any other type are returned as they are.
if (aColumn.Type == DataType.float2)
{
var value = MyConvert.ToDouble(aValue);
if (aColumn.Title.IndexOf("占比") >= 0 || aColumn.Title.IndexOf("评分") >= 0)
return Prilarix.Control.DisplayHelper.DoublePercent(value);
return Prilarix.Control.DisplayHelper.Double(value);
}

return aValue;
}
}
}
catch (Exception e)
{
_Log.Error("DataGridValueConvert", e);
return aValue;
}
}

string Double100(object val)
{
// "0.##" rounds to at most two decimals and drops trailing zeros, so 12.345 gives "12.35%" and 3
// gives "3%".
return MyConvert.ToDouble(val).ToString("0.##") + "%";
}

#endregion 批量修改

#endregion 残片处理



#region 文件导入回调

bool _CsvE1(ReadingExceptionOccurredArgs args)
{
// Returning false tells CsvHelper not to rethrow, so reading goes on after a bad record is logged.
_Log.Error(args.Exception.Message);
return false;
}

#endregion 文件导入回调


#region 获取 复制动作建议的Ids

List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetIndex()
{
List<QuaveNor.Ellanix.V4.SelectedIndex<long>> list = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
try
{
// If GetDictinoary returns null, the loop throws, and the catch returns the list as it stands,
// which is empty.
var dic = GetDictinoary(JwDataGrid_Group.GetSelectedKeys());
foreach (var x in dic)
foreach (var xx in x.Value)
{
// There is one entry per platform and account pair, carrying that account's selected group ids.
list.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(x.Key, xx.Key, xx.Value, 0));
}
}
catch (Exception ex)
{
_Log.Error("GetIndex", ex);
}
return list;
}

/// <summary>
/// 获取当前选中的项
/// </summary>
GetExSelectedModel GetSelected()
{
var dic = new GetExSelectedModel();
dic.GetDic = new Dictionary<long, List<long>>();
try
{
List<SearchKey> list = new List<SearchKey>();

// With at least MaxDisplay rows and select-all not explicitly off, the selection is sent as
// exclusions: the keys collected are the rows the user unticked, not the rows that are selected.
if (JwDataGrid_Group.TotalCount >= JwDataGrid_Group.MaxDisplay &&
JwDataGrid_Group.IsSelectedAll != false)
{
dic.IsExceptSelected = true;
list = JwDataGrid_Group.GetExceptSelectedKeys();
dic.mIndexs = GetIndex(z9JtQElZ3B).ToList();
}
else
{
dic.IsExceptSelected = false;
list = JwDataGrid_Group.GetSelectedKeys();
dic.mIndexs = GetIndex(z9JtQElZ3B).ToList();
}

// When the key list is empty, GetDic stays the empty dictionary created above.
if (list != null && list.Count > 0) dic.GetDic = GetDictionary(list);

dic.GetSelected = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
// If GetDictionary returned null, this loop throws, and the model is returned with GetSelected
// empty.
foreach (var key in dic.GetDic.Keys)
{
// The platform is set to 0 here, because GetDictionary does not group by platform.
dic.GetSelected.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(0, key, dic.GetDic[key], 0));
}
}
catch (Exception ex)
{
_Log.Error("GetSelected", ex);
}

return dic;
}

/// <summary>
/// 获取复制动作建议的Ids
/// </summary>
/// <param name="aKeys">动作勾选keys</param>
Dictionary<int, Dictionary<long, List<long>>> GetDictinoary(List<SearchKey> aKeys)
{
try
{
var dic = new Dictionary<int, Dictionary<long, List<long>>>();
var arrKeys = aKeys.ToArray();
// A null aKeys throws on ToArray and ends in the catch, so callers must handle both an empty
// result and null.
if (arrKeys == null || arrKeys.Length == 0)
{
return dic;
}

foreach (var keys in arrKeys)
{
var planId = (long)keys.GetValue(Prilarix.Data.V3.Sem.GroupList.PlanId);
var plat = MyConvert.ToInt(keys.DBIndex.Plat);
var accountId = keys.DBIndex.ID;
// Key[1] holds the group id. For example, keys (plat 1, account 10, id 5), (1, 10, 6) and (1, 11,
// 7) give {1: {10: [5, 6], 11: [7]}}.
var id = MyConvert.ToLong(keys.Key[1]);
if (!dic.ContainsKey(plat))
{
dic[plat] = new Dictionary<long, List<long>>();
}

if (!dic[plat].ContainsKey(accountId))
{
dic[plat][accountId] = new List<long>();
}

dic[plat][accountId].Add(id);
}

return dic;
}
catch (Exception ex)
{
// Any failure returns null instead of a partly built dictionary.
_Log.Error("GetDictionary", ex);
return null;
}
}

/// <summary>
/// 获取复制动作建议的Ids
/// </summary>
/// <param name="aKeys">动作勾选keys</param>
Dictionary<long, List<long>> GetDictionary(List<SearchKey> aKeys)
{
try
{
var dic = new Dictionary<long, List<long>>();
var arrKeys = aKeys.ToArray();
if (arrKeys == null || arrKeys.Length == 0)
{
return dic;
}

foreach (var keys in arrKeys)
{
// Grouping is by account only, so ids from different platforms under the same account id end up in
// one list.
var accountId = keys.DBIndex.ID;
var id = MyConvert.ToLong(keys.Key[1]);
if (!dic.ContainsKey(accountId))
{
dic[accountId] = new List<long>();
}

dic[accountId].Add(id);
}

return dic;
}
catch (Exception ex)
{
_Log.Error("GetDictionary", ex);
return null;
}
}

List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetIndex2()
{
List<QuaveNor.Ellanix.V4.SelectedIndex<long>> list = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
try
{
// This has the same shape as GetIndex, but the lists hold plan ids from GetDictinoary2.
var dic = GetDictinoary2(JwDataGrid_Group.GetSelectedKeys());
foreach (var x in dic)
foreach (var xx in x.Value)
{
list.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(x.Key, xx.Key, xx.Value, 0));
}
}
catch (Exception ex)
{
_Log.Error("GetIndex", ex);
}
return list;
}

/// <summary>
/// 获取复制动作建议的Ids
/// </summary>
/// <param name="aKeys">动作勾选keys</param>
Dictionary<int, Dictionary<long, List<long>>> GetDictinoary2(List<SearchKey> aKeys)
{
try
{
var dic = new Dictionary<int, Dictionary<long, List<long>>>();
var arrKeys = aKeys.ToArray();
if (arrKeys == null || arrKeys.Length == 0)
{
return dic;
}

foreach (var keys in arrKeys)
{
var planId = (long)keys.GetValue(Prilarix.Data.V3.Sem.GroupList.PlanId);
var plat = MyConvert.ToInt(keys.DBIndex.Plat);
var accountId = keys.DBIndex.ID;
_ = MyConvert.ToLong(keys.Key[1]);
if (!dic.ContainsKey(plat))
{
dic[plat] = new Dictionary<long, List<long>>();
}

if (!dic[plat].ContainsKey(accountId))
{
dic[plat][accountId] = new List<long>();
}

// A plan id is added once per selected group, so two selected groups in plan 9 give [9, 9].
dic[plat][accountId].Add(planId);
}

return dic;
}
catch (Exception ex)
{
_Log.Error("GetDictionary", ex);
return null;
}
}

#endregion 获取 复制动作建议的Ids

#region 获取选择的对象
/// <summary>
/// 数据表格列表中获取当前选择的第一条数据 单选
/// </summary>
/// <returns>分组数据项</returns>
GroupItem GetCurrSelect()
{
try
{
var keys = JwDataGrid_Group.GetSelectedKeys();
// The result is null unless exactly one row is selected, and also null when that key is not a
// GroupItem.
if (keys == null || keys.Count != 1) return null;

return keys[0] as GroupItem;
}
catch (Exception ex)
{
_Log.Error("GetCurrSelect", ex);
return null;
}
}
#endregion 获取选择的对象

#region 批量修改的UI绑定


/// 修改分组preview
void UpdateGroupPreview(List<string> list)
{
try
{
GroupEdit.LoadData(list);
// The editor is enabled only when there are preview lines to show.
var hasData = list.Count > 0;
if (hasData)
{
GroupEdit.IsEnabled = true;
}
else
{
GroupEdit.IsEnabled = false;
}
}
catch (Exception e)
{
_Log.Error("UpdateGroupPreview", e);
}
}


void ButtonExtUrl_Click(object sender, RoutedEventArgs e)
{
try
{
var ids = GetEditSourceCheck();
// A zero from GetEditSourceCheck means there is nothing to edit.
if (ids == 0)
{
QuotedPopup.Show("没有选择项目数据!", "提示", false);
return;
}

var frm = new ModuleURLEdit((ELocalMateriayType.plan), GetSelected, OnRefresh, ids,
dUTtDOCKP8);
ShellWindow.PopupShowDialog("其它出价", frm, Window.GetWindow(this));

// The returned data is kept in dUTtDOCKP8 and passed to the next ModuleURLEdit.
if (frm.GetValue().Data != null) dUTtDOCKP8 = frm.GetValue().Data;
}
catch (Exception ex)
{
_Log.Error("ButtonExtUrl_Click", ex);
}
}

void ButtonSelectAll_Click(object sender, RoutedEventArgs e)
{
JwDataGrid_Group.SelectAll();
}


void ButtoCopy_Click(object sender, RoutedEventArgs e)
{
try
{
var count = JwDataGrid_Group.SelectedCount;
if (count == 0)
{
QuotedPopup.Show("没有选择项目数据!", "提示", false);
return;
}

// Exactly 5000 rows is still allowed; the limit is crossed only above 5000.
if (count > 5000)
{
QuotedPopup.Show(
"由于计算机内存资源的限制，为保证软件运行稳定性，单次修改的数据源数量不应超过5000个！", "提示", false);
return;
}


// The selection getters are passed as delegates, so CopyManager reads the selection when it needs
// it.
CopyManager.CopyGroup(
GetCurrSelectedSearchIndexs, GetSelectedDictionary, count, true);
}
catch (Exception ex)
{
_Log.Error("ButtoCopy_Click", ex);
}
}

void ButtonGotoGroup_Click(object sender, MouseButtonEventArgs e)
{
try
{
var u = JwDataGrid_Group.GetSelectedData() as GroupItem;
if (u == null) return;

// The group id goes in Tag and the group name in Key, and nothing happens if no handler is
// attached.
_clickGroupNameHandlers?.Invoke(new KeyValueItem { Tag = u.groupid, Key = u.groupname });
}
catch (Exception ex)
{
_Log.Error("ButtonGotoGroup_Click", ex);
}
}

IResult ShowItemPriceResult(UserControlPopup.ButtonType buttonType, UserControlPopup sender)
{
var frm1 = (ModuleBid)sender;
try
{
var itemPrice = frm1.Result.Data;

// The modification runs on a pool thread, so this method returns the popup result right away while
// the progress window stays open.
ThreadPoolHelper.Work(() =>
{
try
{
//打开正在修改的界面
JoinB2.Show();
JoinB2.RefreshProcessPrice(Resources.ModifyBid);

//修改出价
OnBatchModifyPrice(itemPrice, 0, (l) =>
{
// The completion callback closes the progress window before the finished notice is shown.
JoinB2.Close();
FinishPriceModifiedPopup.Show("出价修改");
});
}
catch (Exception ex)
{
_Log.Error("ShowItemPriceResult", ex);
}
}, "");
}
catch (Exception e)
{
_Log.Error("ShowItemPriceResult", e);
}

// The value is stored so that the next ModuleBid opens with it.
q7Mtr3BH57 = frm1.Result.Data;
return frm1.Result;
}

private void JoinB2_Modify()
{
ThreadHelper.Pool(() => { OnSubmitChanges(); }, "");
}

IResult ShowItemPriceResult2(UserControlPopup.ButtonType buttonType, UserControlPopup sender)
{
var frm1 = (ModuleBid)sender;
try
{
var itemPrice = frm1.Result.Data;
List<long> _Keys = new List<long>();
ThreadPoolHelper.Work(() =>
{
try
{
//打开正在修改的界面
JoinB2.Show();
JoinB2.RefreshProcessPrice(Resources.ModifyBid);


// _Keys is passed as a new, empty list.
OnBatchModifyPrice2(itemPrice, 0, _Keys, (l) =>
{
JoinB2.Close();
FinishPriceModifiedPopup.Show("出价修改");
});
}
catch (Exception ex)
{
_Log.Error("ShowItemPriceResult2", ex);
}
}, "");
}
catch (Exception e)
{
_Log.Error("ShowItemPriceResult", e);
}

q7Mtr3BH57 = frm1.Result.Data;
return frm1.Result;
}
void ButtonItemPrice2_Click(object sender, RoutedEventArgs e)
{
try
{
var count = GetEditSourceCheck();
if (count == 0)
{
QuotedPopup.Show("没有选择项目数据!", "提示", false);
return;
}

// The dialog is prefilled with the last submitted value, and its submit is handled by
// ShowItemPriceResult2.
var frm = new ModuleBid(q7Mtr3BH57);

frm.DescText = "";
frm.Width = 340;
frm.Height = 100;
frm.ItemsText = @"批量修改数据定向溢价比例";

frm.ClickSubmit += ShowItemPriceResult2;
// The dialog receives the selected count, so it can show how many records the change applies to.
frm.SetShow(count, EEditPriceType.Item, -1);
ShellWindow.PopupShowDialog("批量设置定向溢价", frm, Window.GetWindow(this));
}
catch (Exception ex)
{
_Log.Error("ButtonItemPrice2_Click", ex);
}
}


void NewBatchAdd_Click(object sender, RoutedEventArgs e)
{
try
{
var frm = new ModuleBatchAdd();
frm.SetType((ELocalMateriayType.plan), EExBatchTreeType.plan, true);
ShellWindow.PopupShowDialog("批量上传新单元", frm, Window.GetWindow(this));
}
catch (Exception ex)
{
_Log.Error("NewBatchAdd_Click", ex);
}
}

void ButtonWord_Click(object sender, RoutedEventArgs e)
{
try
{
var ids = GetEditSourceCheck();
if (ids == 0)
{
QuotedPopup.Show("没有选择项目数据!", "提示", false);
return;
}

var frm = new ModuleWordEdit((ELocalMateriayType.plan), GetSelected, OnRefresh, ids,
DbWtnNX8QL);
ShellWindow.PopupShowDialog("搜索词", frm, Window.GetWindow(this));

// The returned data is kept in DbWtnNX8QL for the next ModuleWordEdit.
if (frm.GetValue().Data != null) DbWtnNX8QL = frm.GetValue().Data;
}
catch (Exception ex)
{
_Log.Error("ButtonItemPrice2_Click", ex);
}
}

void ButtonCut_Click(object sender, RoutedEventArgs e)
{
try
{
var count = JwDataGrid_Group.SelectedCount;
if (count == 0)
{
QuotedPopup.Show("没有选择项目数据!", "提示", false);
return;
}

if (count > 5000)
{
QuotedPopup.Show(
"由于计算机内存资源的限制，为保证软件运行稳定性，单次修改的数据源数量不应超过5000个！", "提示", false);
return;
}


// Cut uses the same count checks and delegates as copy, but calls CutGroup without the trailing
// flag.
CopyManager.CutGroup(
GetCurrSelectedSearchIndexs, GetSelectedDictionary, count);
}
catch (Exception ex)
{
_Log.Error("ButtonCut_Click", ex);
}
}

#endregion
}
}
