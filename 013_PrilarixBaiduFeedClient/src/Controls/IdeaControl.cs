/*
 * Batch edit handlers for the idea grid: changing idea names, titles and mobile landing pages, and
 * deleting ideas. Each button handler checks the permission and the grid selection, sets up a
 * dialog sized to the selection, subscribes a submit handler and refreshes the grid after the
 * dialog. Each submit handler reads the grid selection again and computes one new value per idea.
 * It groups the ideas by account and hands them to WorkTask.Handle, which calls the feed API once
 * per idea and reports progress. The RvmznvpCAf field is set from the title dialog and read by its
 * submit handler.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// IdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// Opens the batch rename dialog for the selected ideas. Nothing happens if the permission
        /// check fails. If nothing is selected, a message box is shown and the method returns.
        /// </summary>
        private void edit_button_New(object sender, RoutedEventArgs e)
        {
            List<Prilarix.Data.V3.SearchKey> selectKeys = JwDataGrid_Idea.GetSelectedKeys();
            // The null-conditional keeps a null selection null, so the empty check below covers
            // both the null and the empty case.
            List<IdeaItem> ideaItems = selectKeys?.Select(s => (IdeaItem)s.Tag).ToList();

            try
            {
                if (!WorkTask.CheckBuild(EPermissionOper.Fresh))
                    return;

                if (ideaItems == null || ideaItems.Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择数据");
                    return;
                }

                ModuleNameBatch control = new ModuleNameBatch(100, ideaItems.Count, true, 1);
                // Offers three modes in target slot 0: set a full value, replace per item, or
                // regex replace. Each item's Tag key is the ETargetRange name as a string.
                control.SetTargetRangeItems(0, new List<JwComboBoxItem>
                {
                    new JwComboBoxItem
                    {
                        Content = "修改为",
                        Tag = new KeyValueItem{Key=QuaveNor.Baidu.NameBatchNew.ETargetRange.TitleComplete.ToString(),Value="修改为" }
                    },
                    new JwComboBoxItem
                    {
                        Content = "替换为",
                        Tag = new KeyValueItem{Key=QuaveNor.Baidu.NameBatchNew.ETargetRange.ReplaceWord.ToString(),Value="替换为" }
                    },
                    new JwComboBoxItem
                    {
                        Content = "正则替换",
                        Tag = new KeyValueItem{Key=QuaveNor.Baidu.NameBatchNew.ETargetRange.Regex.ToString(),Value="正则替换" }
                    }
                });
                // NewDialogControl_SubmitEvent runs when the user submits and does the actual API
                // updates.
                control.ClickSubmit += NewDialogControl_SubmitEvent;
                control.JwComboBox_TargetRange.SelectionChanged += control.JwComboBox_TargetRangeUrl_SelectionChanged;

                control.SetIslink(true);
                control.TypeLink = true;
                control.typeIsLinkBatch = true;
                // Distinct keeps one entry per account, even when several selected ideas share an
                // account.
                control.AccId = ideaItems.Select(s => s.accountid).Distinct().ToList();
                control.SetTextData(ideaItems.Count);

                control.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                control.JwTextBox_Name.Watermark = "替换后";

                control.JwLabel_BatchItem.Content = "选中数据：" + ideaItems.Count.ToString() + "个";

                // The grid is reloaded only when the dialog reports true. On cancel the grid is
                // left as it was.
                if (ShellWindow.PopupShowDialog("修改创意名称", control, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改创意名称", ex);
            }
        }
        /// <summary>
        /// Submit handler for the rename dialog. It filters the selected ideas by the group bid
        /// type against the chosen target type, then derives a new value per idea. It sends one
        /// Idea.Update per idea through WorkTask.Handle. Any exception is logged and null is
        /// returned.
        /// </summary>
        private IResult NewDialogControl_SubmitEvent(UserControlPopup.ButtonType sender, UserControlPopup data)
        {
            try
            {
                ModuleNameBatch control = (ModuleNameBatch)data;
                var itemAdd = control.Result.Data;

                List<Prilarix.Data.V3.SearchKey> selectKeys = JwDataGrid_Idea.GetSelectedKeys();
                // The selection is read again here rather than passed in from the dialog. Items
                // that hold per-idea values must therefore line up with the current grid selection
                // order.
                List<IdeaItem> ideaItems = selectKeys?.Select(s => (IdeaItem)s.Tag).ToList();

                List<IdeaItem> selectedItems = new List<IdeaItem>();
                List<string> items = new List<string>();

                int index = 0;
                foreach (var item in ideaItems)
                {
                    long Bidtype = 0;
                    // When several group rows are returned, the last row's Bidtype wins. When none
                    // are returned, Bidtype stays 0. ToInt(0) also yields 0 for values that can't
                    // be converted.
                    foreach (var data1 in BGroup.Select(item.accountid, item.groupid, item.planid))
                    {
                        Bidtype = data1[Group.Bidtype].ToInt(0);
                    }
                    // && binds tighter than ||. An idea is kept if its bid type equals the target
                    // type and the target is not AllUnit, or if its bid type is 2, or if the
                    // target is FCommonUnit and its bid type is 3. Example: with target 1, an idea
                    // with bid type 1 is kept, one with 3 is dropped, and one with 2 is always
                    // kept.
                    if ((long)itemAdd.TargetType == Bidtype
                        && itemAdd.TargetType != QuaveNor.Feed.Baidu.EOptTarget.AllUnit || (Bidtype == 2 || (itemAdd.TargetType == QuaveNor.Feed.Baidu.EOptTarget.FCommonUnit && Bidtype == 3)))
                    {
                        selectedItems.Add(item);
                        if (itemAdd.Type == 1)
                        {
                            // The per-idea value is taken at the idea's original position.
                            // Example: with three selected ideas where the second is dropped,
                            // items holds Items[0] and Items[2], in step with selectedItems.
                            items.Add(itemAdd.Items[index]);
                        }
                    }
                    index++;
                }
                ideaItems = selectedItems;
                // Replacing Items with the filtered list keeps the index i used below aligned with
                // ideaItemsKv. For types other than 1, Items becomes empty, because those branches
                // don't read it.
                itemAdd.Items = items;
                // Each idea becomes a KeyValueItem: the idea id as text in Key, the current title
                // in Value, and the IdeaItem in Tag. Tag is used later to find the account and to
                // report progress.
                KeyValueItem[] ideaItemsKv = ideaItems.Select(s => new KeyValueItem
                {
                    Key = s.ideaid.ToString(),
                    Value = s.title,
                    Tag = s,
                }).ToArray();

                for (int i = 0; i < ideaItemsKv.Length; i++)
                {
                    // Ideas whose id does not convert to a positive number keep their old title,
                    // unless the target is FCommonUnit.
                    if (MyConvert.ToLong(ideaItemsKv[i].Key) > 0 || itemAdd.TargetType == SDK.Feed.Baidu.EOptTarget.FCommonUnit)
                    {
                        // Type 0 sets one value for every idea. Type 1 uses a value per idea. Type
                        // 2 replaces the matches of the FindString pattern in each title.
                        if (itemAdd.Type == 0)//修改为
                        {
                            // SelectType 0 applies the same typed value to every idea. Otherwise,
                            // with SitePageType 0, every idea gets the chosen site page's online
                            // URL.
                            if (itemAdd.SelectType == 0)
                            {
                                ideaItemsKv[i].Value = itemAdd.Value.Value;
                            }
                            else if (itemAdd.SitePageType == 0)//站点
                            {
                                ideaItemsKv[i].Value = (itemAdd.Value.Tag as ModuleSitePageItem).OnlineUrl;
                            }
                        }
                        else if (itemAdd.Type == 1)//替换为
                        {
                            if (itemAdd.SelectType == 1)
                            {
                                // SelectType 1 takes the i-th entry of the filtered Items list.
                                // Items must have at least as many entries as ideaItemsKv,
                                // otherwise the index throws and the catch below returns null.
                                ideaItemsKv[i].Value = itemAdd.Items[i];
                            }
                            else if (itemAdd.SitePageType == 1)
                            {
                                // Looks up the per-idea value among the ValueList entries. If an
                                // entry's Value matches, that entry's page URL is used, and the
                                // last match wins. With no match, or an empty ValueList, the raw
                                // value is used.
                                bool isT = false;
                                if (itemAdd.ValueList.Count > 0)
                                {
                                    foreach (var key in itemAdd.ValueList)
                                    {
                                        if (key.Value == itemAdd.Items[i])
                                        {
                                            isT = true;
                                            ideaItemsKv[i].Value = (key.Tag as ModuleSitePageItem).OnlineUrl;
                                        }
                                    }
                                }

                                if (!isT)
                                {
                                    ideaItemsKv[i].Value = itemAdd.Items[i];
                                }
                            }
                        }
                        else if (itemAdd.Type == 2)//正则
                        {
                            if (itemAdd.SelectType == 2)
                            {
                                // Each match of the FindString pattern in the title is replaced.
                                ideaItemsKv[i].Value = Common.RegexHelper.GetRegex(itemAdd.FindString, itemAdd.IsCaps).Replace(ideaItemsKv[i].Value, itemAdd.Value.Value);
                            }
                            else if (itemAdd.SitePageType == 2)
                            {
                                // For type 2 with SitePageType 2, the regex is ignored and every
                                // idea gets the selected page's online URL.
                                ideaItemsKv[i].Value = (itemAdd.Value.Tag as ModuleSitePageItem).OnlineUrl;
                            }
                        }
                    }
                }
                // Groups the ideas by account id. An account seen for the first time gets a new
                // list holding this idea, and later ideas of the same account are appended.
                var tdic = new Dictionary<long, List<KeyValueItem>>();
                foreach (var key in ideaItemsKv)
                {
                    var ideaItem = (IdeaItem)key.Tag;
                    if (!tdic.TryGetValue(ideaItem.accountid, out var dl))
                    {
                        tdic[ideaItem.accountid] = dl = new List<KeyValueItem> { key };
                    }
                    else
                    {
                        dl.Add(key);
                    }
                }

                // The first lambda flattens the groups into one work item per idea, each tagged
                // with its account id. The second lambda processes one work item. The string is
                // the task caption.
                var result = WorkTask.Handle(() =>
                {
                    List<QuaveNor.Ellanix.SelectedIndex<KeyValueItem>> list1 = new List<QuaveNor.Ellanix.SelectedIndex<KeyValueItem>>();
                    foreach (var listData in tdic)
                    {
                        foreach (var ld in listData.Value)
                        {
                            list1.Add(new QuaveNor.Ellanix.SelectedIndex<KeyValueItem>
                            {
                                accId = listData.Key,
                                Data = ld
                            });
                        }
                    }
                    return list1;
                }, (SelectedIndex<KeyValueItem> selectedIndex) =>
                {
                    // Of the array arguments, only the id array and the seventh array carry data.
                    // They hold the single idea id and its new value. The other arrays are passed
                    // empty.
                    var rest = SDK.Feed.Baidu.Idea.Update(1, selectedIndex.accId, SDK.Feed.Baidu.EIdType.Idea, new long[] { selectedIndex.Data.Key.ToLong() },
                    new long[] { }, new long[] { }, new int[] { }, new bool[] { }, new long[] { }, new string[] { selectedIndex.Data.Value }, new int[] { }, new int[] { });

                    // Only the first error is logged and shown. The idea id is added to the log
                    // line so the failing idea can be found.
                    if (rest.Errors.Length > 0)
                    {
                        LogHelper.Error("修改创意名称", rest.Errors[0].Item3 + " 创意ID：" + selectedIndex.Data.Key);
                    }

                    // Reports one progress entry per idea. Success comes from IsFull, and the
                    // message is the first error text or an empty string.
                    return new List<IProgress>
                    {
                       new Prilarix.Common.Progress(selectedIndex.Data.Tag,new Prilarix.Control.OutItem
                       {
                           IsSuccess=rest.IsFull,
                           ErrorMessage=rest.Errors.Length > 0?rest.Errors[0].Item3:""
                       })
                    };
                }, "修改创意名称");

                // On success the dialog's own result is returned in place of the task result. Any
                // other state returns the task result to the dialog.
                if (result.State == EResult.Success)
                {
                    return control.Result;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意替换", ex);
                return null;
            }
        }
        /// <summary>
        /// Submit handler for a landing page link dialog. It builds the new link for each selected
        /// idea and sends it through Idea.Update in the last string array. Unlike the other submit
        /// handlers it has no try/catch, so exceptions propagate to the caller.
        /// </summary>
        private IResult NewDialogControl_SubmitLinkEvent(UserControlPopup.ButtonType sender, UserControlPopup data)
        {
            var control = (ModuleObjectLinkSelectorItem)data;
            var itemAdd = control.Result.Data;

            List<Prilarix.Data.V3.SearchKey> selectKeys = JwDataGrid_Idea.GetSelectedKeys();
            List<IdeaItem> ideaItems = selectKeys?.Select(s => (IdeaItem)s.Tag).ToList();
            // The ideas are turned into KeyValueItems as in the rename path. Value is overwritten
            // with the link for every idea whose id is positive.
            KeyValueItem[] ideaItemsKv = ideaItems.Select(s => new KeyValueItem
            {
                Key = s.ideaid.ToString(),
                Value = s.title,
                Tag = s,
            }).ToArray();

            for (int i = 0; i < ideaItemsKv.Length; i++)
            {
                if (MyConvert.ToLong(ideaItemsKv[i].Key) > 0)
                {
                    if (itemAdd.LinkType == 0)//页面
                    {
                        // For LinkType 0, SelectType 1 gives every idea the same link. Otherwise
                        // Value.Tag must be a List<string> with at least one entry per selected
                        // idea, indexed by grid position.
                        ideaItemsKv[i].Value = itemAdd.SelectType == 1 ? itemAdd.Value.Value : ((List<string>)itemAdd.Value.Tag)[i];
                    }
                    else
                    {
                        // For other link types, SitePageType 1 gives every idea the same page URL.
                        // Otherwise Value.Tag must be a List<ModuleSitePageItem> read by position
                        // i.
                        ideaItemsKv[i].Value = itemAdd.SitePageType == 1 ? ((ModuleSitePageItem)itemAdd.Value.Tag).OnlineUrl : ((List<ModuleSitePageItem>)itemAdd.Value.Tag)[i].OnlineUrl;
                    }
                }
            }
            // Groups by account in the same way as the rename path, so work items are created
            // account by account.
            var tdic = new Dictionary<long, List<KeyValueItem>>();
            foreach (var key in ideaItemsKv)
            {
                var ideaItem = (IdeaItem)key.Tag;
                if (!tdic.TryGetValue(ideaItem.accountid, out var dl))
                {
                    tdic[ideaItem.accountid] = dl = new List<KeyValueItem> { key };
                }
                else
                {
                    dl.Add(key);
                }
            }

            IResult result = WorkTask.Handle(() =>
            {
                List<QuaveNor.Ellanix.SelectedIndex<KeyValueItem>> list1 = new List<QuaveNor.Ellanix.SelectedIndex<KeyValueItem>>();
                foreach (var listData in tdic)
                {
                    foreach (var ld in listData.Value)
                    {
                        list1.Add(new QuaveNor.Ellanix.SelectedIndex<KeyValueItem>
                        {
                            accId = listData.Key,
                            Data = ld
                        });
                    }
                }
                return list1;
            }, (SelectedIndex<KeyValueItem> selectedIndex) =>
            {
                // Here the new link goes in the final string array and the seventh array is empty,
                // the reverse of the title update.
                var rest = SDK.Feed.Baidu.Idea.Update(1, selectedIndex.accId, SDK.Feed.Baidu.EIdType.Idea, new long[] { selectedIndex.Data.Key.ToLong() },
                new long[] { }, new long[] { }, new int[] { }, new bool[] { }, new long[] { }, new string[] { }, new int[] { }, new string[] { selectedIndex.Data.Value });

                if (rest.Errors.Length > 0)
                {
                    LogHelper.Error("修改移动落地页", rest.Errors[0].Item3 + " 创意ID：" + selectedIndex.Data.Key);
                }

                return new List<IProgress>
                {
                    new Prilarix.Common.Progress(selectedIndex.Data.Tag, new Prilarix.Control.OutItem
                    {
                        IsSuccess=rest.IsFull,
                        ErrorMessage=rest.Errors.Length > 0?rest.Errors[0].Item3:""
                    })
                };
            }, "修改移动落地页");

            if (result.State == EResult.Success)
            {
                return control.Result;
            }

            return result;
        }

        /// <summary>
        /// Handler for the title dialog's IdeaCreativeTitleEvent. It stores the flag that
        /// NewDialogControl_SubmitCopyEvent reads to choose between a plain update and the
        /// ScalingLayer path.
        /// </summary>
        private void DialogControl_IdeaCreativeTitleButtonClickEvent(bool val)
        {
            RvmznvpCAf = val;
        }

        /// <summary>
        /// Opens the batch title dialog. It passes the selected IdeaItems to the control. After the
        /// dialog closes, it marks the same ideas as selected again in the grid.
        /// </summary>
        private void edit_button_New2(object sender, RoutedEventArgs e)
        {
            List<Prilarix.Data.V3.SearchKey> selectKeys = JwDataGrid_Idea.GetSelectedKeys();
            List<IdeaItem> ideaItems = selectKeys?.Select(s => (IdeaItem)s.Tag).ToList();

            try
            {
                if (!WorkTask.CheckBuild(EPermissionOper.Fresh))
                    return;

                if (ideaItems == null || ideaItems.Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择数据");
                    return;
                }

                ModuleNameBatch control = new ModuleNameBatch(100, ideaItems.Count, true, 1);
                control.ClickSubmit += NewDialogControl_SubmitCopyEvent;
                control.IdeaCreativeTitleEvent += DialogControl_IdeaCreativeTitleButtonClickEvent;
                // Resets the flag before each dialog opens, so a value left from an earlier dialog
                // does not carry over.
                DialogControl_IdeaCreativeTitleButtonClickEvent(false);

                // Only two modes are offered here: set a full value and replace per item.
                control.SetTargetRangeItems(0, new List<JwComboBoxItem>
                {
                    new JwComboBoxItem
                    {
                        Content = "修改为",
                        Tag = new KeyValueItem{Key=QuaveNor.Baidu.NameBatchNew.ETargetRange.TitleComplete.ToString(),Value="修改为" }
                    },
                    new JwComboBoxItem
                    {
                        Content = "替换为",
                        Tag = new KeyValueItem{Key=QuaveNor.Baidu.NameBatchNew.ETargetRange.ReplaceWord.ToString(),Value="替换为" }
                    }
                });
                // The control receives the selected ideas directly, as well as the count passed to
                // its constructor.
                control.ideaItems = ideaItems;
                control.Lable_Mouse.Visibility = Visibility;

                control.JwGroupBox_TargetRange1.SelectionChanged += control.JwGroupBox_TargetRange1_SelectionChanged;
                control.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                control.JwTextBox_Name.Watermark = "替换后";

                control.JwLabel_BatchItem.Content = "选中数据：" + ideaItems.Count.ToString() + "个";

                if (ShellWindow.PopupShowDialog("修改创意标题", control, Window.GetWindow(this)))
                {
                    RefreshData();
                }
                // After the dialog, and after any refresh, each previously selected idea is found
                // again by group id and idea id and its ProSelected is set to true. If no matching
                // row is found, ToList()[0] throws, and the catch below logs it.
                if (ideaItems.Count > 0)
                {
                    var ss = JwDataGrid_Idea.ItemsSource.Select(s => (IdeaItem)s).ToList();
                    foreach (var item in ideaItems)
                    {
                        ss.Where(s => s.groupid == item.groupid && s.ideaid == item.ideaid && s.groupid == item.groupid).ToList()[0].ProSelected = true;

                        foreach (var item1 in JwDataGrid_Idea.ItemsSource)
                        {
                            var s = item1 as IdeaItem;
                            if (s != null && s.groupid == item.groupid && s.ideaid == item.ideaid && s.groupid == item.groupid)
                            {
                                item1.ProSelected = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改创意标题", ex);
            }
        }
        /// <summary>
        /// Submit handler for the title dialog. When RvmznvpCAf is false, it sends a plain title
        /// update per idea. When it is true, it fetches each idea's full record, rewrites its
        /// titles and sends it through Idea.ScalingLayer. Exceptions are logged and null is
        /// returned.
        /// </summary>
        private IResult NewDialogControl_SubmitCopyEvent(UserControlPopup.ButtonType sender, UserControlPopup data)
        {
            try
            {
                ModuleNameBatch control = (ModuleNameBatch)data;
                var itemAdd = control.Result.Data;

                List<Prilarix.Data.V3.SearchKey> selectKeys = JwDataGrid_Idea.GetSelectedKeys();
                List<IdeaItem> ideaItems = selectKeys?.Select(s => (IdeaItem)s.Tag).ToList();

                // With the flag set and a mode other than regex, ideas whose Url equals "ad" are
                // dropped before values are assigned.
                if (RvmznvpCAf && itemAdd.Type != 2)
                {
                    ideaItems = ideaItems.Where(s => s.Url != "ad").ToList();
                }

                KeyValueItem[] ideaItemsKv = ideaItems.Select(s => new KeyValueItem
                {
                    Key = s.ideaid.ToString(),
                    Value = s.title,
                    Tag = s,
                }).ToArray();


                var materDic = new Dictionary<KeyValueItem, ReturnArray<IdeaInfo>>();
                if (RvmznvpCAf)
                {
                    // With the flag set and regex mode, IsCaps chooses the subset: only ideas
                    // whose Url equals "ad" when true, otherwise only those whose Url differs.
                    // IsCaps is also passed to GetRegex below.
                    if (itemAdd.Type == 2)
                    {
                        if (itemAdd.IsCaps)
                        {
                            ideaItemsKv = ideaItems.Where(s => s.Url == "ad").Select(s => new KeyValueItem
                            {
                                Key = s.ideaid.ToString(),
                                Value = s.title,
                                Tag = s,
                            }).ToArray();
                        }
                        else
                        {
                            ideaItemsKv = ideaItems.Where(s => s.Url != "ad").Select(s => new KeyValueItem
                            {
                                Key = s.ideaid.ToString(),
                                Value = s.title,
                                Tag = s,
                            }).ToArray();
                        }
                    }
                }
                for (int i = 0; i < ideaItemsKv.Length; i++)
                {
                    if (MyConvert.ToLong(ideaItemsKv[i].Key) > 0)
                    {
                        // Regex mode replaces the FindString matches in the current title with
                        // ReplaceString. Other modes take Items[i] by position in the possibly
                        // filtered array, so Items must have an entry for each remaining idea.
                        ideaItemsKv[i].Value = itemAdd.Type == 2 ? Common.RegexHelper.GetRegex(itemAdd.FindString, itemAdd.IsCaps).Replace(ideaItemsKv[i].Value, itemAdd.ReplaceString) : itemAdd.Items[i];
                    }
                }

                var tdic = new Dictionary<long, List<KeyValueItem>>();
                foreach (var key in ideaItemsKv)
                {
                    var ideaItem = (IdeaItem)key.Tag;
                    if (!tdic.TryGetValue(ideaItem.accountid, out var dl))
                    {
                        tdic[ideaItem.accountid] = dl = new List<KeyValueItem> { key };
                    }
                    else
                    {
                        dl.Add(key);
                    }
                }

                // Fetches and rewrites records before the task starts, one List call per idea.
                // Datas[0] assumes the call returns at least one record. The new title is always
                // written to Material.Title, and for IdeaType 1 it also replaces the
                // Elements.Titles array with that single title.
                if (RvmznvpCAf)
                {
                    foreach (var ideaItem in tdic)
                    {
                        foreach (var listdata in ideaItem.Value)
                        {
                            var maters1 = SDK.Feed.Baidu.Idea.List(ideaItem.Key, SDK.Feed.Baidu.EIdType.Idea, new long[] { listdata.Key.ToLong() });
                            maters1.Datas[0].Material.Title = listdata.Value;
                            if (maters1.Datas[0].IdeaType == 1)
                            {
                                maters1.Datas[0].Material.Elements.Titles = new string[] { listdata.Value };
                            }
                            var single = new ReturnArray<IdeaInfo>();
                            single.Add(maters1, QuaveNor.EReturnAddMode.NotNull);
                            // The key is the same KeyValueItem instance that later becomes
                            // selectedIndex.Data, so the lookup in the per-item lambda finds the
                            // record built here.
                            materDic[listdata] = single;
                        }
                    }
                }

                var result = WorkTask.Handle(() =>
                {
                    List<QuaveNor.Ellanix.SelectedIndex<KeyValueItem>> list1 = new List<QuaveNor.Ellanix.SelectedIndex<KeyValueItem>>();
                    foreach (var listData in tdic)
                    {
                        foreach (var ld in listData.Value)
                        {
                            list1.Add(new QuaveNor.Ellanix.SelectedIndex<KeyValueItem>
                            {
                                accId = listData.Key,
                                Data = ld
                            });
                        }
                    }
                    return list1;
                }, (SelectedIndex<KeyValueItem> selectedIndex) =>
                {
                    SDK.ReturnInfo<SDK.ReturnInfo> rest;
                    if (!RvmznvpCAf)
                    {
                        rest = SDK.Feed.Baidu.Idea.Update(1, selectedIndex.accId, SDK.Feed.Baidu.EIdType.Idea, new long[] { selectedIndex.Data.Key.ToLong() },
                        new long[] { }, new long[] { }, new int[] { }, new bool[] { }, new long[] { }, new string[] { selectedIndex.Data.Value }, new int[] { }, new int[] { });
                    }
                    else
                    {
                        // The scaled path passes only the record fetched for the current idea.
                        rest = SDK.Feed.Baidu.Idea.ScalingLayer(selectedIndex.accId, materDic[selectedIndex.Data]);
                    }

                    if (rest.Errors.Length > 0)
                    {
                        LogHelper.Error("修改创意标题", rest.Errors[0].Item3 + " 创意ID：" + selectedIndex.Data.Key);
                    }

                    return new List<IProgress>
                    {
                        new Prilarix.Common.Progress(selectedIndex.Data.Tag,new Prilarix.Control.OutItem
                        {
                            IsSuccess=rest.IsFull,
                            ErrorMessage=rest.Errors.Length > 0?rest.Errors[0].Item3:""
                        }),

                    };
                }, "修改创意标题");

                // As in the other submit handlers, success returns the dialog's result, and any
                // other state returns the task result.
                if (result.State == EResult.Success)
                {
                    return control.Result;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意替换", ex);
                return null;
            }
        }

        /// <summary>
        /// Deletes the selected ideas through a ModuleCopyNumIdea dialog. A tracking click is sent
        /// before the permission check, so it is recorded even when the user lacks the Mgr
        /// permission.
        /// </summary>
        private void edit_button_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.FqTransit,
                1001000, "创意删除", "");
                if (!WorkTask.CheckBuild(EPermissionOper.Mgr))
                    return;

                // Selection is read through GetSelectedIndexs here, not through the grid keys used
                // by the edit handlers. Each entry carries an account id.
                var selectedIndexs1 = GetSelectedIndexs();
                if (selectedIndexs1 == null || selectedIndexs1.Count == 0)
                {
                    MessageHelper.Show("删除创意时没有选中任何数据", "提示", false);
                    return;
                }

                List<long> items = new List<long>();

                // One account id is added per selected entry, so duplicates are kept. Example:
                // three ideas from one account give a list of three equal ids.
                foreach (var item in selectedIndexs1)
                {
                    items.Add(item.accId);
                }

                ModuleCopyNumIdea control = new ModuleCopyNumIdea(items)
                {
                    Width = 450,
                    Height = 370
                };
                // The dialog shows the grid's selected count. The deletion itself is done by
                // Control_ClickSubmitDelete when the user submits.
                control.SetShow(JwDataGrid_Idea.SelectedCount);
                control.ClickSubmit += Control_ClickSubmitDelete;
                // The dialog's return value is ignored, so the grid is refreshed after both a
                // confirmed and a cancelled delete.
                ShellWindow.PopupShowDialog("创意删除", control, Window.GetWindow(this));
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除创意", ex);
            }
        }
    }
}
