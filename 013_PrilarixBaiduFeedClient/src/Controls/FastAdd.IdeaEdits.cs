/*
 * Edits queued MFastAdd rows in bulk or one row at a time: targeting audience, creative style,
 * creatives, creative titles, visitor portrait and promotion links. Bulk handlers get the selected
 * rows from _CheckMModel, and single-row handlers take the row from the clicked JwButtonImage's
 * Tag. Both kinds pass the rows to a shared executor, which seeds a popup from the first row and
 * shows it with ShellWindow.PopupShowDialog. On confirmation, most executors write the result into
 * each row and into the IdeaContent of its IdeaGridItems, then call Verify with the plan subject
 * and bid type so the row's validation reflects the change. Exceptions inside executors are logged
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Baidu.Feed.Client.Controls.Target;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Baidu.Feed.Client.Controls.Idea;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.ExControl;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup,IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// 批量修改投向按钮
        /// </summary>
        private void Button_SalesAll_ClickBatchTargetAssign(List<MFastAdd> models)
        {
            // The whole batch runs inside this try, so an empty list, a null Plan.Subject or a
            // failing control call is logged and leaves the grid partly unchanged rather than
            // crashing the popup.
            try
            {
                // Only models[0] configures the picker, supplying both the account id and the
                // marketing subject, so the rest of the batch is edited against the first row's
                // account.
                var control = new TargetControl
                {
                    Width = 800,
                    MaxHeight = 600,
                    MinHeight = 600,
                    MAccid = MyConvert.ToLong(models[0].AccountId),
                    mSubject = MyConvert.ToInt(models[0].Plan.Subject)
                };

                var retModel = new AudienceContent() ;
                // Rows are reduced to one per GroupOption.ConCatOption key, and only the first of
                // these is read later, for the subject check.
                var smodels = models.Distinct(x => x.GroupOption.ConCatOption).ToList();
                var ftypes = models[0].ftypes;
                // A single row whose audience is the DK package blocks the entire batch before any
                // dialog opens.
                if (models.Any(x => x.Group?.Audience == "DK人群包"))
                {
                    JwMessageBox.Show("批量增删投向操作不适用于DK人群，只有非DK人群才能增删该字段");
                    return;
                }
                //信息流设备控制
                if (ftypes.Equals(EFtype.CeladonMobile))
                {
                    control.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Visible;
                }
                //资讯文章
                else if (ftypes.Equals(EFtype.BaiduFeed))
                {
                    control.Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Visible;
                }
                // A missing group or a null Ftypes array becomes an empty array, so the length
                // checks below never see null.
                int[] groups = models[0].Group?.Ftypes ?? new int[0];
                // This is true only when the group targets exactly one flow type and it is 4,
                // which GetFtypesFor maps from the "联盟" label; only then is the media box shown
                // and seeded from the first row.
                if (groups.Length != 0 && groups.Length == 1 && groups[0] == 4)
                {
                    control.Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Visible;
                    control.ConstructCreativeTypeList(new[] { groups[0] });
                    // The row stores the deeplink flag as text, so "是" becomes 1 and any other
                    // value, including null, becomes 0.
                    control.Control_TargetCreate.SetDeeplinkOnly(models[0].DeepLinkOnly == "是" ? 1 : 0);
                    control.Control_TargetCreate.SetDMediaPackage(models[0].MediaPackage);
                }

                // Subject 1 hides the launch-price box, so that value cannot be edited for such
                // plans.
                if (smodels[0].Plan.Subject == 1)
                {
                    //控制打开的投向信息是否控制起跳价格
                    control.Control_TargetCreate.JwGroupBox_LaunchPrice.Visibility = Visibility.Collapsed;
                }

                // Case-sensitive mapping of the bid type text: "oCPC" gives 1, "cpc" gives 2,
                // "cpm" gives 3, and anything else, for example "CPC" or null, gives 0.
                var bidType = models[0].Bidtype == "oCPC" ? 1 : (models[0].Bidtype == "cpc" ? 2 : (models[0].Bidtype == "cpm" ? 3 : 0));
                // Both the picker and its inner create panel get the same account, bid type,
                // subject and flow-type list, so their option lists match.
                control.UpdateByType(MyConvert.ToLong(models[0].AccountId), bidType, models[0].Plan.Subject.Value, groups.ToList());
                control.Control_TargetCreate.UpdateByType(MyConvert.ToLong(models[0].AccountId), bidType, models[0].Plan.Subject.Value, groups.ToList());

                // The first row gets an empty group here even if the dialog is later cancelled, so
                // the audience reads below never hit null.
                if (models[0].Group == null)
                {
                    models[0].Group = new GroupEdit();
                }
                // AtpFeedId is nullable, and a null id fails the > 0 test. A positive id
                // preselects both id and name, a bare name preselects only the name, and otherwise
                // the picker is reset to the account with id 0.
                if (models[0].Group.AtpFeedId > 0)
                {
                    retModel.AudienceId = models[0].Group.AtpFeedId.Value;
                    retModel.Audience = models[0].Group.Audience;
                }
                else if (models[0].Group.Audience != null)
                {
                    retModel.Audience = models[0].Group.Audience;
                }
                else
                {
                    retModel.AudienceId = 0;
                    control.SetTargetCreateAccount(control.MAccid);
                }
                control.SetValue(retModel);

                // On confirmation, one picked audience is copied into every row, and a group is
                // created for rows that lack one.
                if (ShellWindow.PopupShowDialog("批量增删投向", control, Window.GetWindow(this)))
                {
                    var result = control.Result.Data;
                    for (var i = 0; i < models.Count; i++)
                    {
                        if (models[i].Group == null)
                        {
                            models[i].Group = new GroupEdit();
                        }
                        models[i].Group.Audience = result.Audience;
                        // A positive id is stored on the group, and atp is built as
                        // "<account>_<id>" from the first row's account, for example 123 and 45
                        // give "123_45". A non-positive id clears the string id, atp and the group
                        // id together.
                        if (result.AudienceId > 0)
                        {
                            models[i].Group.AtpFeedId = result.AudienceId;
                            models[i].atp = control.MAccid + "_" + result.AudienceId;
                        }
                        else
                        {
                            models[i].atp = "";
                            models[i].AtpFeedId = string.Empty;
                            models[i].Group.AtpFeedId = 0;
                        }
                        // Each row is revalidated after the change, so a missing Plan.Subject on
                        // any row raises an exception that the catch below logs.
                        models[i].Verify(models[i].Plan.Subject.Value, models[i].Group.Bidtype);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量增删投向失败", ex);
            }
        }

        /// <summary>
        /// 修改创意样式
        /// </summary>
        private void ModuleIdeaType_Click(object sender, RoutedEventArgs e)
        {
            var models = new List<MFastAdd>() ;
            // The empty list is only a placeholder; _CheckMModel replaces it through the out
            // parameter and returns false to abort.
            if (!_CheckMModel(out models)) return;

            _ModuleIdeaTypeExecute(models);
        }

        /// <summary>
        /// 修改单条创意样式
        /// </summary>
        private void ModuleIdeaTypeItem_Click(object sender, RoutedEventArgs e)
        {
            // A sender that is not a JwButtonImage, or a Tag that is not a row, ends the handler
            // silently.
            var m = (sender as JwButtonImage)?.Tag as MFastAdd;
            if (m == null) return;

            _ModuleIdeaTypeExecute(new List<MFastAdd> { m });
        }

        /// <summary>
        /// 创意样式批量修改执行
        /// </summary>
        private void _ModuleIdeaTypeExecute(List<MFastAdd> items)
        {
            try
            {
                var win = new ModuleIdeaType();
                // The style is preselected only for a single row. The first creative's IdeaType
                // wins and IdeaTypeVal is the fallback, while batches open with no preset.
                if (items.Count == 1)
                {
                    if (items[0].Idea != null && items[0].Idea.Any())
                    {
                        if (items[0].Idea[0].IdeaType != null)
                        {
                            win.SetValue(items[0].Idea[0].IdeaType.Value);
                        }
                        else
                        {
                            if (items[0].IdeaTypeVal != null)
                            {
                                win.SetValue(items[0].IdeaTypeVal.Value);
                            }
                        }
                    }
                    else
                    {
                        if (items[0].IdeaTypeVal != null)
                        {
                            win.SetValue(items[0].IdeaTypeVal.Value);
                        }
                    }
                }
                if (ShellWindow.PopupShowDialog("创意修改", win, Window.GetWindow(this)))
                {
                    // The chosen value maps to oneimg when it is 1 and to sanxing for every other
                    // value.
                    var ideatypes = win.Result.Data;
                    foreach (var item in items)
                    {
                        item.IdeaTypeVal = ideatypes;
                        item.ideatype = ideatypes == 1 ? EIdeatype.oneimg : EIdeatype.sanxing;
                        // Existing creatives, grid items and the content text are cleared, so no
                        // creative of the previous style stays on the row.
                        item.Idea.Clear();
                        item.IdeaGridItems.Clear();
                        item.ideacontent = string.Empty;
                        // Group.Bidtype.Value throws when the bid type is null; the exception is
                        // logged, and rows already processed keep the new style.
                        item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("修改创意样式失败", ex);
            }
        }

        /// <summary>
        /// 批量添加创意
        /// </summary>
        private void AddIdea_Click(object sender, RoutedEventArgs e)
        {
            var models = new List<MFastAdd>();
            if (!_CheckMModel(out models)) return;

            _ClickAddIdea(models, false);
        }

        /// <summary>
        /// 解析投向所属标记符的结果
        /// </summary>
        private int[] GetFtypesFor(string selected)
        {
            // Null or empty input returns null, while the untargeted label returns an empty array,
            // so callers can tell missing input from no targeting.
            var ftypes = new List<int>();
            if (string.IsNullOrEmpty(selected)) return null;
            if ("(不定向)".Equals(selected))
                return ftypes.ToArray();
            // Each ';'-separated label maps to a fixed code. Unknown labels are skipped and
            // duplicates are kept.
            string[] fstrings = selected.Split(';');
            if (fstrings == null || fstrings.Length == 0) return null;
            foreach (var item in fstrings)
            {
                switch (item)
                {
                    case "百青藤":
                        ftypes.Add(1);
                        break;
                    case "联盟":
                        ftypes.Add(4);
                        break;
                    case "PC搜索":
                        ftypes.Add(2);
                        break;
                    case "移动搜索":
                        ftypes.Add(8);
                        break;
                    case "手机百青藤ADX":
                        ftypes.Add(64);
                        break;
                }
            }
            // A bubble sort puts the codes in ascending order, for example "移动搜索;百青藤;联盟" gives
            // [8,1,4], which is sorted to [1,4,8].
            for (int i = 0; i < ftypes.Count; i++)
            {
                for (int j = 0; j < ftypes.Count - i - 1; j++)
                {
                    if (ftypes[j] > ftypes[j + 1])
                    {
                        int temp = ftypes[j];
                        ftypes[j] = ftypes[j + 1];
                        ftypes[j + 1] = temp;
                    }
                }
            }
            return ftypes.ToArray();
        }

        /// <summary>
        /// 单条添加创意
        /// </summary>
        private void AddIdeaItem_Click(object sender, RoutedEventArgs e)
        {
            var m = (sender as JwButtonImage)?.Tag as MFastAdd;
            if (m == null) return;

            // The single-row path passes true for defaultSelect, and the bulk path passes false;
            // the flag is only handed on to _AddIdeaSubmit.
            _ClickAddIdea(new List<MFastAdd> { m }, true);
        }

        //添加创意函数
        private void _ClickAddIdea(List<MFastAdd> selectedItems, bool defaultSelect = false)
        {
            try
            {
                // A batch must share one account and one creative style, because the dialog below
                // is built from the first row alone.
                if (selectedItems.Count > 1)
                {
                    if (selectedItems.Select(x => MyConvert.ToLong(x.AccountId)).Distinct().Count() != 1)
                    {
                        JwMessageBox.Show("不同推广账户无法修改创意访客");
                        return;
                    }
                    if (selectedItems.Select(x => x.ideatype).Distinct().Count() != 1)
                    {
                        JwMessageBox.Show("所选单元的创意样式不一致");
                        return;
                    }
                }

                // Only the first row's IdeaTypeVal is checked; in a batch, the other rows were
                // already required to share its style.
                if (selectedItems[0].IdeaTypeVal == null)
                {
                    JwMessageBox.Show("请先选择创意样式");
                    return;
                }

                // Plan.Subject.Value throws when the subject is null, and a single row skips the
                // comparison loop.
                var subject = selectedItems[0].Plan.Subject.Value;
                var sameSubject = true;
                if (selectedItems.Count != 1)
                {
                    foreach (var item in selectedItems)
                    {
                        if (item.Plan.Subject.Value != subject)
                        {
                            sameSubject = false;
                            break;
                        }
                    }
                }
                if (!sameSubject)
                {
                    JwMessageBox.Show("所选单元的营销目标不一致");
                    return;
                }

                var win = new ModuleAddIdeaList();
                win.GetCount(selectedItems);
                win.GetValue();
                win.mObjectiveType = subject;

                // Each row's flow types are joined into a digit string, for example codes 1 and 4
                // give "14", and the dialog receives the distinct strings.
                var ftypeKeys = new List<string>();
                foreach (var acc in selectedItems)
                {
                    int[] ftypes = acc.ftypes.Select(x => (int)x).ToArray();
                    string key = "";
                    foreach (int ftype in ftypes)
                    {
                        key += ftype.ToString();
                    }
                    ftypeKeys.Add(key);
                }
                win._ftypes = ftypeKeys.Distinct().ToList();
                // The style is fixed to the first row's value, and the selector is hidden so it
                // cannot change in this dialog.
                win.JwGroupBox_IdeaType.SetSelectedByKey(new[] { selectedItems[0].IdeaTypeVal.Value });
                win.JwGroupBox_IdeaType.Visibility = Visibility.Collapsed;
                // Saving happens in _AddIdeaSubmit on ClickSubmit, so the return value of
                // PopupShowDialog below is not used.
                win.ClickSubmit += delegate { _AddIdeaSubmit(win, selectedItems, defaultSelect); };

                var accountId = MyConvert.ToLong(selectedItems[0].AccountId);
                // The dialog gets a single account entry taken from the first row.
                win.DicSelectedAccs = new Dictionary<long, string> { { accountId, selectedItems[0].accountname } };

                // Existing grid items from all rows are merged and deduplicated with
                // IdeaGridItemComparer, and they prefill the dialog only when at least one
                // remains.
                var gridItems = new List<BatchAddRuleIdeaGridItem>();
                foreach (var item in selectedItems)
                {
                    gridItems.AddRange(item.IdeaGridItems.Select(x => x).ToList());
                }
                gridItems = gridItems.Distinct(new IdeaGridItemComparer()).ToList();
                if (gridItems.Any())
                {
                    win.SetValue(gridItems);
                }

                ShellWindow.PopupShowDialog("添加创意", win, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("添加创意失败", ex);
            }
        }

        /// <summary>
        /// 批量修改创意标题
        /// </summary>
        private void JwButtonNamePlusOrReplace_Click(object sender, RoutedEventArgs e)
        {
            var models = new List<MFastAdd>();
            if (!_CheckMModel(out models)) return;

            _ClickNamePlusOrReplaceG(models);
        }

        //修改创意标题
        private void UpdateTitle_Click(object sender, RoutedEventArgs e)
        {
            // The row is read outside the try, but the cast cannot throw, and a null row returns
            // inside it.
            var m = (sender as JwButtonImage)?.Tag as MFastAdd;

            try
            {
                if (m == null) return;

                var updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;//都是标题。隐藏url
                // The new title is applied by _UpdateTitleSubmit when the popup submits, and the
                // popup opens with the row's current brand.
                updateControl.ClickSubmit += delegate { _UpdateTitleSubmit(m, updateControl); };
                updateControl.SetValue(m.brand);

                ShellWindow.PopupShowDialog("修改创意标题", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("修改创意标题失败", ex);
            }
        }

        /// <summary>
        /// 创意标题执行+号和替换
        /// </summary>
        private void _ClickNamePlusOrReplaceG(List<MFastAdd> items)
        {
            try
            {
                var win = new ModuleNameBatch(100, items.Count, false, 1) { Height = 250 };
                win.SetCollapsedTarget();
                // A cancelled dialog returns without touching any row.
                if (!ShellWindow.PopupShowDialog("批量修改创意标题", win, Window.GetWindow(this))) return;
                var item = win.Result.Data;
                // A non-empty FindString selects find-and-replace over existing titles; otherwise
                // the dialog's list of titles is assigned to rows by position.
                if (!string.IsNullOrEmpty(item.FindString))
                {
                    // The dialog's find text is turned into a pattern by GetWordEditRegex, and the
                    // replace call reuses that pattern's text and options.
                    var regex = GetWordEditRegex(item.FindString, (EWordReplaceOpt)3);
                    void ApplyChanges(MFastAdd mModel)
                    {
                        // The row is chosen by whether brand contains the find text, and the
                        // replacement is applied to brand.
                        if (mModel.brand == null || !mModel.brand.Contains(item.FindString)) return;
                        var brand = Regex.Replace(mModel.brand, regex.ToString(), item.ReplaceString, regex.Options);
                        mModel.brand = brand;
                        // The new title is pushed into every grid item's content, so the creatives
                        // match the row's brand.
                        foreach (BatchAddRuleIdeaGridItem itemIdea in mModel.IdeaGridItems)
                        {
                            if (itemIdea.IdeaContent != null)
                                itemIdea.IdeaContent.Brand = brand;
                        }
                        mModel.Verify(mModel.Plan.Subject.Value, mModel.Group.Bidtype.Value);
                    }
                    foreach (MFastAdd mModel in items)
                    {
                        ApplyChanges(mModel);
                    }

                }
                else
                {
                    // List mode needs at least one title. Item i of the list goes to row i, so a
                    // list shorter than the selection throws at the first missing index, and that
                    // exception is logged after the earlier rows have changed.
                    if (item?.Items == null || item.Items.Count <= 0)
                        return;

                    void ApplyChanges(MFastAdd model, int index)
                    {
                        model.brand = item.Items[index];
                        foreach (BatchAddRuleIdeaGridItem itemIdea in model.IdeaGridItems)
                        {
                            if (itemIdea.IdeaContent != null)
                                itemIdea.IdeaContent.Brand = item.Items[index];
                        }
                        model.Verify(model.Plan.Subject.Value, model.Group.Bidtype.Value);
                    }
                    for (int i = 0; i < items.Count; i++)
                    {
                        ApplyChanges(items[i], i);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量修改创意标题失败", ex);
            }
        }

        /// <summary>
        /// 修改创意访客
        /// </summary>
        private void UpdateUserPortrait_Click(object sender, RoutedEventArgs e)
        {
            var models = new List<MFastAdd>();
            if (!_CheckMModel(out models)) return;

            // Unlike the single-row path, bulk portrait edits are limited to rows of one account.
            if (models.Select(x => MyConvert.ToLong(x.AccountId)).Distinct().Count() != 1)
            {
                JwMessageBox.Show("不同推广账户无法修改创意访客");
                return;
            }

            _ExcuteBatchupdateUserPortraitG(models);
        }

        /// <summary>
        /// 修改访客
        /// </summary>
        private void UpdatePortrait_Click(object sender, RoutedEventArgs e)
        {
            var m = (sender as JwButtonImage)?.Tag as MFastAdd;
            if (m == null) return;

            _ExcuteBatchupdateUserPortraitG(new List<MFastAdd> { m });
        }

        /// <summary>
        /// 批量修改访客执行
        /// </summary>
        private void _ExcuteBatchupdateUserPortraitG(List<MFastAdd> items)
        {
            try
            {
                var updateControl = new ModuleUserPortrait();
                // The dialog is scoped to the distinct account ids, and its image is seeded for
                // the first of them.
                var accList = items.Select(x => MyConvert.ToLong(x.AccountId)).Distinct().ToList();
                updateControl.SetAccountId(accList);

                // For a single row, a "BAIDU_" portrait is used as is, otherwise the first grid
                // item's portrait is used; a null or unmatched value seeds an empty source, and
                // batches always start empty.
                if (items.Count == 1)
                {
                    var m = items[0];
                    if (m.userportrait == null)
                    {
                        updateControl.SetImageSource(accList[0], "");
                    }
                    else
                    {
                        var selectedPortrait = string.Empty;
                        if (m.userportrait.StartsWith("BAIDU_"))
                        {
                            selectedPortrait = m.userportrait;
                        }
                        else
                        {
                            if (m.IdeaGridItems.Any() && m.IdeaGridItems[0].IdeaContent?.UserPortrait != null)
                            {
                                selectedPortrait = m.IdeaGridItems[0].IdeaContent.UserPortrait;
                            }
                        }
                        updateControl.SetImageSource(accList[0], selectedPortrait);
                    }
                }
                else
                {
                    updateControl.SetImageSource(accList[0], "");
                }
                if (ShellWindow.PopupShowDialog("修改访客", updateControl, Window.GetWindow(this)))
                {
                    // One chosen portrait is written to every row and to the content of all its
                    // grid items, and each row is then revalidated.
                    var portrait = updateControl.Result.Data;
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].userportrait = portrait;
                        foreach (BatchAddRuleIdeaGridItem itemIdea in items[i].IdeaGridItems)
                        {
                            if (itemIdea.IdeaContent != null)
                                itemIdea.IdeaContent.UserPortrait = portrait;
                        }
                        items[i].Verify(items[i].Plan.Subject.Value, items[i].Group.Bidtype.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("修改访客失败", ex);
            }
        }

        /// <summary>
        /// 批量修改推广链接
        /// </summary>
        private void JwButtonUpdateLink_Click(object sender, RoutedEventArgs e)
        {
            var models = new List<MFastAdd>();
            if (!_CheckMModel(out models)) return;
            // The bulk path passes true and the single-row path below passes false; both go
            // through _ExcuteButtonUpdateLinkG.
            _ExcuteButtonUpdateLinkG(models, true);
        }

        /// <summary>
        /// 修改创意链接
        /// </summary>
        private void UpdateLink_Click(object sender, RoutedEventArgs e)
        {
            var m = (sender as JwButtonImage)?.Tag as MFastAdd;
            if (m == null) return;

            _ExcuteButtonUpdateLinkG(new List<MFastAdd> { m }, false);
        }
    }
}
