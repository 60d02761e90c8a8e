/*
 * Four toolbar buttons (download, upload, import, export) that run actions or open modal dialogs
 * over the host's current account selection. The host fills the public delegates, and each handler
 * reads them at click time. Export and upload first record a tracking click and then need account
 * rights. Upload hands the dialog a callback that maps each selected account to its group ids.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using log4net;
using MessageBoxWindow = Prilarix.Control.JwMessageBox;

namespace Prilarix.HuiChuan.Client.Controls
{
public partial class QuickAction : UserControl
{
/// <summary>
/// Invoked with a null check, so clicking download does nothing when the host has not set it.
/// </summary>
public Action DownloadAccount;
public Func<List<long>>? GetSelectedAccount;
/// <summary>
/// Not called here; it is only forwarded to the export window.
/// </summary>
public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>>? GetTreeSelectDic;

#region Constructors

[MethodImpl(MethodImplOptions.NoInlining)]
public QuickAction()
{
InitializeComponent();

JwButton_Download.Click += OnClickDownload;
JwButton_Upload.Click += OnClickUpload;
JwButton_Import.Click += OnClickImport;
JwButton_Export.Click += OnClickExport;
}

#endregion Constructors

#region Methods

#region 事件处理

[MethodImpl(MethodImplOptions.NoInlining)]
private void OnClickExport(object sender, RoutedEventArgs e)
{
try
{
TrackingManager.ClickAsync(ETrackCode.点击, 2008000, "", "");
// Without account rights the handler returns before opening any dialog.
if (!AuthorityManager.Ins.HasAccountRight())
{
return;
}

ExportWindow wnd = new();
wnd.MinHeight = 200;
wnd.GetSelectId = GetTreeSelectDic;
ShellWindow.PopupShowDialog("导出数据", wnd, Window.GetWindow(this));
}
catch (Exception exp)
{
LogHelper.Error("XpublicAction.OnClickExport", exp);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void OnClickImport(object sender, RoutedEventArgs e)
{
try
{
TrackingManager.ClickAsync(ETrackCode.点击, 2009000, "一级菜单-绘川账号添加-批量导入账户", "");
ImportSelect wnd = new ImportSelect();
// The selection is read when the button is clicked and passed to the dialog before it is shown.
wnd.UpdateAccount(GetSelectedAccount?.Invoke()!);
ShellWindow.PopupShowDialog("批量导入账户", wnd, Window.GetWindow(this));
}
catch (Exception exp)
{
LogHelper.Error("XpublicAction.OnClickImport", exp);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void OnClickUpload(object? sender, RoutedEventArgs e)
{
try
{
TrackingManager.ClickAsync(ETrackCode.点击, 2010000, "一级菜单-绘川账号添加-上传", "");
if (!AuthorityManager.Ins.HasAccountRight())
{
return;
}

List<long>? context = GetSelectedAccount?.Invoke();
// Upload needs at least one selected account, so an unset delegate or an empty list shows a prompt
// instead.
if (context == null || context.Count == 0)
{
MessageBoxWindow.Show("蜂鸟提示", "请先选择要上传到的账户", false);
return;
}

// The method group is passed rather than its result, so the mapping is built only when the upload
// window calls it.
UploadWindow upload = new(GetSelectIdDic, ELocalMateriayType.图片, true);
ShellWindow.PopupShowDialog("上传素材", upload, Window.GetWindow(this));
}
catch (Exception exp)
{
LogHelper.Error("XpublicAction.OnClick", exp);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void OnClickDownload(object? sender, RoutedEventArgs e)
{
try
{
DownloadAccount?.Invoke();
}
catch (Exception exp)
{
LogHelper.Error("XpublicAction.OnClick", exp);
}
}
#endregion

[MethodImpl(MethodImplOptions.NoInlining)]
private Dictionary<long, List<long>>? GetSelectIdDic()
{
try
{
// Builds account id to group ids, e.g. accounts [5, 7] give {5: groups of 5, 7: groups of 7}; a
// repeated account id keeps one entry.
List<long>? context = GetSelectedAccount?.Invoke();

Dictionary<long, List<long>> dic = new();
// A null list throws here; the catch logs it and the caller receives null.
for (var index = 0; index < context!.Count; index++)
{
dic[context[index]] = new();
var reader = BGroup.SelectRows(context[index], [GroupEditor.GroupId]);
dic[context[index]] = [];
foreach (var readerItem in reader.Read())
{
dic[context[index]].Add(MyConvert.ToLong(readerItem[GroupEditor.GroupId]));
}
}

return dic;
}
catch (Exception exp)
{
LogHelper.Error("XpublicAction.Window_Loaded", exp);
return null;
}
}


#endregion Methods
}
}
