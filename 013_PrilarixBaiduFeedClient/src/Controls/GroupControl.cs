/*
 * Runs the bulk actions of the group grid: changing promotion links, renaming groups and copying
 * groups. Each click handler turns the grid's selected keys into GroupItem rows, checks the user's
 * permission, opens a popup and attaches a submit handler to it. In each row, accountid, planid
 * and oriplanid all take the key's parentId. On submit, the link and rename handlers read the
 * selection again and compute a new value for each row. They then bucket the rows by account id
 * and run the update through LoginUserManager.Process with GetSelects and a GetProgress overload.
 * Row i of the selection is paired with entry i of the popup's per-row lists, so the selection
 * must stay the same while a popup is open.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Ellanix;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;
using DataGrid = Prilarix.Control.JwDataGrid;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Opens the link selector popup for the selected groups and submits it through
        /// HandleClick_ObjectLinkSelector. The grid is refreshed after the dialog closes, whether
        /// or not it was confirmed.
        /// </summary>
        private void 批量推广链接_Click(object? sender, RoutedEventArgs e)
        {

            // Only groupid comes from the key's own id; the other three ids all take its parentId.
            // A null selection gives null, which the check below treats like an empty one.
            var fields = this.JwDataGrid_Group.GetSelectedKeys()?.Select(p => new GroupItem()
            {
                accountid = p.parentId,
                planid = p.parentId,
                oriplanid = p.parentId,
                groupid = p.id
            }).ToList();
            try
            {
                // Returns without opening anything when the user lacks Edit permission.
                if (!LoginUserManager.CheckRole(Prilarix.Baidu.Feed.Model.EPermissionOper.Edit))
                {
                    return;
                }
                if (fields == null || fields.Count == 0)
                {
                    JwMessageBox.Show("请先选择行。");
                    return;
                }
                var set = new ModuleObjectLinkSelectorItem();
                // ToHashSet drops duplicate parent ids. Three groups under one parent pass a
                // single id together with a count of 3.
                set.SetValue(fields.Select(p => p.oriplanid).ToHashSet().ToList(), fields.Count);
                set.ClickSubmit += HandleClick_ObjectLinkSelector;
                ShellWindow.PopupShowDialog("地址修改", set, Window.GetWindow(this));
                // Refreshes unconditionally, unlike the batch-editor handlers, which refresh only
                // on a confirmed dialog.
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("[GroupControl - 批量推广链接]", ex);
            }
        }


        /// <summary>
        /// Opens the batch editor in link mode, with 推广链接 as its only target range, and submits it
        /// through RenameHandleClick.
        /// </summary>
        private void 批量复制_Click(object? sender, RoutedEventArgs e)
        {
            var fields = this.JwDataGrid_Group.GetSelectedKeys()?.Select(p => new GroupItem()
            {
                accountid = p.parentId,
                planid = p.parentId,
                oriplanid = p.parentId,
                groupid = p.id
            }).ToList();
            try
            {
                if (!LoginUserManager.CheckRole(Prilarix.Baidu.Feed.Model.EPermissionOper.Edit))
                {
                    return;
                }
                if (fields == null || fields.Count == 0)
                {
                    JwMessageBox.Show("请先选择行。");
                    return;
                }
                var set = new ModuleNameBatch(100, fields.Count, true, type: 1);
                // A single target-range entry keyed by the Group value of EOptXiaolu, so there is
                // only one range to choose.
                set.SetTargetRangeItems(0, [new JwComboBoxItem()
                {
                         Content = "推广链接",
                        Tag = new KeyValueItem()
                        {
                            Key = EOptXiaolu.Group.To_Str_WithZore(),
                            Value = "推广链接"
                        }
                }]);
                set.ClickSubmit += RenameHandleClick;
                set.SetIslink(true);
                set.typeIsLinkBatch = true;
                set.TypeLink = true;
                // Attaches the editor's URL variant of its range handler, which then runs on each
                // change of the target range.
                set.JwComboBox_TargetRange.SelectionChanged += set.JwComboBox_TargetRangeUrl_SelectionChanged;
                // AccId gets the distinct parent ids, the same way the link selector receives
                // them.
                set.AccId = fields.Select(p => p.oriplanid).ToHashSet().ToList();
                set.SetTextData(fields.Count);
                set.typeIsLinkBatch = true;
                set.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                set.JwTextBox_Name.Watermark = "";
                set.JwLabel_BatchItem.Content = "共 " + fields.Count + "个推广链接";
                // Refreshes only when the dialog reports a confirmed result.
                if (ShellWindow.PopupShowDialog("批量修改-推广链接", set, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("[GroupControl - 批量推广链接]", ex);
            }

        }

        /// <summary>
        /// Submit handler for the link-mode editor. It keeps only the groups whose stored bid type
        /// matches the chosen target type, computes each kept group's new link and sends the pairs,
        /// bucketed by account, to the update run. It returns the popup's result on success and the
        /// failing result otherwise. If anything throws, it logs the exception and returns null.
        /// </summary>
        private IResult RenameHandleClick(UserControlPopup.ButtonType type, UserControlPopup controlPopup)
        {
            try
            {

                var tdic = new Dictionary<long, List<KeyValueItem>>();
                var input = (ModuleNameBatch)controlPopup;
                var newValue = input.Result.Data;
                var fields = this.JwDataGrid_Group.GetSelectedKeys()?.Select(p => new GroupItem()
                {
                    accountid = p.parentId,
                    planid = p.parentId,
                    oriplanid = p.parentId,
                    groupid = p.id
                }).ToList();
                var fieldList = new List<GroupItem>(); var list = new List<string>(); var idx1 = 0;
                foreach (var item in fields)
                {
                    var bidingtype = default(EOptTarget);
                    // Reads the stored group row. If several rows come back, the last Bidtype
                    // wins; if none come back, the bid type keeps its default value.
                    var Dr = Prilarix.Baidu.Feed.Bll.BGroup.Select(item.accountid, item.groupid, item.oriplanid);
                    foreach (DataReaderItem? item1 in Dr) { bidingtype = (EOptTarget)(int)MyConvert.ToInt((string)item1[Group.Bidtype], 0); }
                    if (newValue.TargetType == bidingtype)
                    {
                        fieldList.Add(item);
                        // Items is indexed by the original selection position idx1, so the kept
                        // values stay paired with their rows. With rows A, B and C where only B
                        // matches, list becomes [Items[1]] and B becomes pairs[0].
                        if (newValue.Type == 1)
                        {
                            list.Add(newValue.Items[idx1]);
                        }
                    }
                    idx1++;
                }
                // From here on, fields and Items both hold only the matching rows in the same
                // order, which the index i below relies on.
                fields = fieldList;
                newValue.Items = list;
                // Each pair is keyed by the account id as text and carries its GroupItem in Tag.
                // Value is what the branches below fill in.
                var pairs = fields.Select(p => new KeyValueItem()
                {
                    Key = p.accountid.ToString(),
                    Tag = p
                }).ToArray();
                for (int i = 0; i < pairs.Length; i++)
                {
                    // A pair is rewritten only if its account id parses to a positive number and
                    // it already has a non-empty Value. Other pairs keep their Value.
                    if (MyConvert.ToLong(pairs[i].Key, 0) > 0 && !string.IsNullOrEmpty(pairs[i].Value))
                    {
                        // Type 0 sets the same value on every row. That is the typed text when
                        // SelectType is 0, or the chosen site page's OnlineUrl when SitePageType
                        // is 0.
                        if (newValue.Type == 0)
                        {
                            if (newValue.SelectType == 0) { pairs[i].Value = newValue.Value.Value; }
                            else
                            {
                                if (newValue.SitePageType == 0) { pairs[i].Value = ((ModuleSitePageItem)newValue.Value.Tag).OnlineUrl; }
                            }
                        }
                        else if (newValue.Type == 1)
                        {
                            // Type 1 gives each row its own entry, Items[i], matched by position.
                            if (newValue.SelectType == 1) { pairs[i].Value = newValue.Items[i]; }
                            else
                            {
                                if (newValue.SitePageType == 1)
                                {
                                    // When an entry equals the Value of a ValueList item, it is
                                    // replaced by that page's OnlineUrl, and the last match wins.
                                    // Otherwise the raw entry is kept.
                                    var isObj = false;
                                    if (newValue.ValueList.Count > 0)
                                    {
                                        foreach (KeyValueItem item in newValue.ValueList)
                                        {
                                            if (item.Value == newValue.Items[i])
                                            {
                                                isObj = true;
                                                pairs[i].Value = ((ModuleSitePageItem)item.Tag).OnlineUrl;
                                            }
                                        }
                                    }
                                    if (!isObj)
                                    {
                                        pairs[i].Value = newValue.Items[i];
                                    }
                                }
                            }
                        }
                        else if (newValue.Type == 2)
                        {
                            // Type 2 replaces only values that equal FindString as a whole,
                            // case-sensitive string. The site-page variant sets every row to the
                            // page's OnlineUrl.
                            if (newValue.SelectType == 2)
                            {
                                if (pairs[i].Value == newValue.FindString)
                                {
                                    pairs[i].Value = newValue.Value.Value;
                                }
                            }
                            else
                            {
                                if (newValue.SitePageType == 2) { pairs[i].Value = ((ModuleSitePageItem)newValue.Value.Tag).OnlineUrl; }
                            }
                        }
                    }
                }
                // Buckets the pairs by account id, starting a new list the first time an account
                // is seen. Two groups of account 7 end up in one list under key 7.
                foreach (var item in pairs)
                {
                    GroupItem gtem = (GroupItem)item.Tag;
                    if (!tdic.TryGetValue(gtem.accountid, out var klist))
                    {
                        tdic[gtem.accountid] = [item];
                    }
                    else
                    {
                        klist.Add(item);
                    }
                }
                // Process gets GetSelects(pairs) and a factory that builds a progress from the
                // per-account buckets. The link handlers pass 0 as the last argument, where the
                // name handler passes 5.
                var rss = LoginUserManager.Process(() =>
                {
                    return GetSelects(pairs);
                }, (p) =>
                {
                    return new List<IProgress>() { GetProgress(p, tdic, 0) };
                }, "准备中...");
                // On success the popup's own result is handed back; otherwise the failing result
                // from Process is returned.
                if (rss.State == EResultState.Success)
                {
                    return input.Result;
                }
                return rss;
            }
            catch (Exception ex)
            {
                LogHelper.Error("[GroupControl - 批量推广链接-修改推广链接 - 5]", ex);
                return null;
            }
        }
        /// <summary>
        /// Submit handler for the link selector. Unlike RenameHandleClick, it does not filter by
        /// bid type, so every selected group is a candidate.
        /// </summary>
        private IResult HandleClick_ObjectLinkSelector(UserControlPopup.ButtonType type, UserControlPopup controlPopup)
        {
            try
            {
                var tdic = new Dictionary<long, List<KeyValueItem>>();
                var input = (ModuleObjectLinkSelectorItem)controlPopup;
                var newValue = input.Result.Data;
                var fields = this.JwDataGrid_Group.GetSelectedKeys()?.Select(p => new GroupItem()
                {
                    accountid = p.parentId,
                    planid = p.parentId,
                    oriplanid = p.parentId,
                    groupid = p.id
                }).ToList();
                var pairs = fields.Select(p => new KeyValueItem()
                {
                    Key = p.accountid.ToString(),
                    Tag = p
                }).ToArray();
                for (int i = 0; i < pairs.Length; i++)
                {
                    if (MyConvert.ToLong(pairs[i].Key, 0) > 0 && !string.IsNullOrEmpty(pairs[i].Value))
                    {
                        // LinkType 0 uses plain text. When SelectType is 1, one value goes to
                        // every row. Otherwise Tag holds a List<string> read by row index, which
                        // needs an entry for each selected row.
                        if (newValue.LinkType == 0)
                        {
                            if (newValue.SelectType == 1) { pairs[i].Value = newValue.Value.Value; }
                            else { pairs[i].Value = ((List<string>)newValue.Value.Tag)[i]; }
                        }
                        else
                        {
                            // Any other LinkType uses site pages. When SitePageType is 1, one
                            // page's OnlineUrl goes to every row. Otherwise Tag holds a
                            // List<ModuleSitePageItem> read by row index.
                            if (newValue.SitePageType == 1) { pairs[i].Value = ((ModuleSitePageItem)newValue.Value.Tag).OnlineUrl; }
                            else { pairs[i].Value = ((List<ModuleSitePageItem>)newValue.Value.Tag)[i].OnlineUrl; }
                        }
                    }
                }
                foreach (var item in pairs)
                {
                    GroupItem gtem = (GroupItem)item.Tag;
                    if (!tdic.TryGetValue(gtem.accountid, out var klist))
                    {
                        tdic[gtem.accountid] = [item];
                    }
                    else
                    {
                        klist.Add(item);
                    }
                }
                var rss = LoginUserManager.Process(() =>
                {
                    return GetSelects(pairs);
                }, (p) =>
                {
                    return new List<IProgress>() { GetProgress(p, tdic, 0) };
                }, "准备中...");
                if (rss.State == EResultState.Success)
                {
                    return input.Result;
                }
                return rss;
            }
            catch (Exception ex)
            {
                LogHelper.Error("[GroupControl - 更改链接-HandleClick_ObjectLinkSelector  - 0]", ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the batch editor to rename the selected groups (推广单元名称) and submits it through
        /// Ckname_HandleClick. The grid is refreshed only when the dialog is confirmed.
        /// </summary>
        private void 批量替换_Click(object? sender, RoutedEventArgs e)
        {

            var fields = JwDataGrid_Group.GetSelectedKeys()?.Select(p => new GroupItem()
            {
                accountid = p.parentId,
                planid = p.parentId,
                oriplanid = p.parentId,
                groupid = p.id
            }).ToList();
            try
            {

                if (!LoginUserManager.CheckRole(Prilarix.Baidu.Feed.Model.EPermissionOper.Edit))
                {
                    return;
                }
                if (fields == null || fields.Count == 0)
                {
                    JwMessageBox.Show("请先选择行。");
                    return;
                }
                var set = new ModuleNameBatch(100, fields.Count, true, type: 1);
                set.SetTargetRangeItems(0, [new JwComboBoxItem()
                {
                        Content = "推广单元名称",
                        Tag = new KeyValueItem()
                        {
                            Key = EOptXiaolu.Group.To_Str_WithZore(),
                            Value = "推广单元名称"
                        }
                }]);
                set.ClickSubmit += Ckname_HandleClick;
                set.Lable_Mouse.Visibility = this.Visibility;
                set.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                set.JwTextBox_Name.Watermark = "输入1-254字符";
                set.JwLabel_BatchItem.Content = "共 " + fields.Count + "个推广单元名";
                if (ShellWindow.PopupShowDialog("批量修改-推广单元", set, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("[GroupControl - 批量推广链接]", ex);
            }
        }

        /// <summary>
        /// Submit handler for the name editor. It computes each row's new name, buckets the pairs
        /// by account and runs the update with 5 as GetProgress' last argument.
        /// </summary>
        private IResult Ckname_HandleClick(UserControlPopup.ButtonType type, UserControlPopup controlPopup)
        {
            try
            {
                var tdic = new Dictionary<long, List<KeyValueItem>>();
                var input = (ModuleNameBatch)controlPopup;
                var newValue = input.Result.Data;
                var fields = this.JwDataGrid_Group.GetSelectedKeys()?.Select(p => new GroupItem()
                {
                    accountid = p.parentId,
                    planid = p.parentId,
                    oriplanid = p.parentId,
                    groupid = p.id
                }).ToList();
                var pairs = fields.Select(p => new KeyValueItem()
                {
                    Key = p.accountid.ToString(),
                    Tag = p
                }).ToArray();
                for (int i = 0; i < pairs.Length; i++)
                {
                    if (MyConvert.ToLong(pairs[i].Key, 0) > 0)
                    {
                        // Type 2 builds a regex from FindString and IsCaps through RegexHelper,
                        // runs it over the current value and substitutes ReplaceString. Any other
                        // type takes the per-row entry Items[i]. Unlike the link handlers, this
                        // step does not require a non-empty Value first.
                        pairs[i].Value = newValue.Type == 2 ? RegexHelper.GetRegex(newValue.FindString, newValue.IsCaps).Replace(pairs[i].Value, newValue.ReplaceString) : newValue.Items[i];
                    }
                }
                foreach (var item in pairs)
                {
                    GroupItem gtem = (GroupItem)item.Tag;
                    if (!tdic.TryGetValue(gtem.accountid, out var klist))
                    {
                        tdic[gtem.accountid] = [item];
                    }
                    else
                    {
                        klist.Add(item);
                    }
                }
                var rss = LoginUserManager.Process(() =>
                {
                    return GetSelects(pairs);
                }, (p) =>
                {
                    return new List<IProgress>() { GetProgress(p, tdic, 5) };
                }, "准备中...");
                if (rss.State == EResultState.Success)
                {
                    return input.Result;
                }
                return rss;
            }
            catch (Exception ex)
            {
                LogHelper.Error("[GroupControl - 批量修改单元名]", ex);
                return null;
            }
        }

        /// <summary>
        /// Copies the checked groups. It records a tracking click, requires Add permission and
        /// opens ModuleCopyNumGroup for the checked accounts. On submit it runs one copy progress
        /// per checked entry.
        /// </summary>
        private void 批量复制cqp_Click(object? sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.FeedTool_Stopping, 1001000, "单元_复制单元", "xh-group-001");
                if (!LoginUserManager.CheckRole(Prilarix.Baidu.Feed.Model.EPermissionOper.Add))
                {
                    return;
                }
                // GetCheckedIndices returns entries that carry an account id and the keys checked
                // under it. A null or empty result stops here with a warning.
                var selects = GetCheckedIndices();

                if (selects == null || selects.Count == 0)
                {
                    PopupNotificationManager.ShowWarning("提示", "请先选择数据行。");
                    return;
                }
                ((DataGrid)JwDataGrid_Group).GetSelectedDataList<GroupItem>();
                var idlist = new List<int>();
                foreach (var item in selects[0].keys)
                {
                    idlist.Add(BPlan.GetSubjectByGroupId(selects[0].accId, item));
                }
                // Collects one account id per checked entry; the copy popup is built from this
                // list.
                var idList1 = new List<long>();
                foreach (var item in selects)
                {
                    idList1.Add(item.accId);
                }
                var copy = new ModuleCopyNumGroup(idList1, copyType: 3);
                copy.Width = 450;
                copy.Height = 300;
                // The submit handler disables the popup's inputs before the run starts. It then
                // reads the checked entries again and copies the ids in copy.contentList under
                // each entry's account, using the chosen copy settings.
                copy.ClickSubmit += (type, item) =>
                {
                    try
                    {
                        copy.SetIsenable(false);
                        var rs = LoginUserManager.Process(() =>
                        {
                            return GetCheckedIndices();
                        }, (p) =>
                        {
                            return new List<IProgress>() { GetProgress(0, p.accId, copy.contentList, copy.Result.Data) };
                        }, "准备中...");
                        return rs;
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown to the user and returned as a ResultError instead of
                        // being thrown out of the popup.
                        JwMessageBox.Error("[PlanControl - 批量复制 单元 - 0]", ex);
                        return new ResultError("[PlanControl - 批量复制 单元 - 0]", ex);
                    }

                };
                // SetShow gets the number of selected grid rows.
                copy.SetShow(((DataGrid)JwDataGrid_Group).SelectedCount);

                // The completion event is tracked only when the dialog is confirmed; the grid
                // refreshes either way.
                if (ShellWindow.PopupShowDialog("批量复制 单元", copy, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.FeedTool_Stopping, 1001001, "单元_复制单元完成", "xh-group-001");
                }
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("[PlanControl - 批量复制 单元 - 1]", ex);
            }
        }

        /// <summary>
        /// Builds a Progress that, when started, copies each id in idList under accId with
        /// BGroup.Copy and the given copy settings, advancing the bar by one per id. Each callback
        /// passed to Copy calls Delete with the account, the target group and the source id before
        /// it creates the new icon, image, BBes or BAttrSite records.
        /// </summary>
        private Prilarix.Common.Progress GetProgress(int index, long accId, List<long> idList, EasyCopy.Models.MEasyCopyValue value)
        {
            var idx = 1;
            var sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (t) =>
            {
                // The range is 0 to idList.Count. An empty list gives a maximum of 0, and the loop
                // then never runs.
                t.Minimum = 0;
                t.Maximum = idList.Count;
                t.Value = 0;
                foreach (var item in idList)
                {
                    // The callbacks below capture item1, the source id of this iteration, and pass
                    // it to each Delete.
                    var item1 = item;
                    BGroup.Copy(accId, item, value,
                        (group, ico) =>
                        {
                            var bll = new BIco(AuthorizeUserManager.TokenId);
                            bll.Delete(accId, group, item1);
                            return bll.Create(ico);
                        },
                        (group, ico, img) =>
                        {
                            var bll = new BIco(AuthorizeUserManager.TokenId);
                            bll.Delete(accId, group, item1);
                            var rs = bll.Create(ico);
                            foreach (var item0 in img)
                            {
                                new BImg(AuthorizeUserManager.TokenId).Create(item0);
                            }
                            return rs;
                        },
                        (group, bes) =>
                        {
                            var bll = new BBes(AuthorizeUserManager.TokenId);
                            bll.Delete(accId, group, item1);
                            return bll.Creates(bes);
                        },
                        (group, bes) =>
                        {
                            var bll = new BAttrSite(AuthorizeUserManager.TokenId);
                            bll.Delete(accId, group, item1);
                            return bll.Creates(bes);
                        },
                        (group1) => { });
                    // Waits 100 ms between copies but not after the last one. idx starts at 1, so
                    // with 3 ids it sleeps only after the first and second.
                    if (idList.Count != idx)
                    {
                        Thread.Sleep(100);
                    }
                    idx++;
                    t.Value++;
                    // ValueHint shows Value/Maximum rounded to two places, followed by %. For
                    // example, 1 of 3 gives 0.33 and the hint "0.33%".
                    t.ValueHint = string.Format("{0}%", Math.Round(((double)t.Value / (double)t.Maximum), 2));
                }
            };
            return sp;

        }
    }
}
