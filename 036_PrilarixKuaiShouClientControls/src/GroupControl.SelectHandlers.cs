/*
 * Handlers that run Kuaishou ad-group operations for the accounts and groups picked in popups and
 * combo boxes. Each one builds a Progress whose StartRunFunction does the API work, then hands it
 * to FormProgress.Show to run. Failed calls are written to the progress log as platform, account,
 * group, code and message, and the loop keeps going. The last method puts search templates into a
 * combo box on the UI thread.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.ExControl;
    using Prilarix.KuaiShou.Client.Common;
    using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;
    using QuaveNor.Feed.Kuaishou.Model;
    using QuaveNor.Ellanix.V4;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    public partial class GroupControl : MainControlContent
    {
        void GroupEditSelectHandle(object sender, EventArgs e)
        {
            // The selection carries one account id and a collection of group ids, and every group
            // gets the same DayBudget and DayBudgetSchedule from model. Those values are read when
            // the run function executes, not when the handler starts.
            var item = (SelectedIndex<long>)Jw_PopupSelect_GroupEdit.SelectedItem;
            var sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = new ProgressRunEventHandler((p, parent) =>
            {
                foreach (var gid in item.keys)
                {
                    var re = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new QuaveNor.Feed.Kuaishou.Model.GroupEdit
                    {
                        AccountId = item.accId,
                        GroupId = gid,
                        DayBudget = model.DayBudget,
                        DayBudgetSchedule = model.DayBudgetSchedule,
                    });
                    // Only a status other than Right is logged. The loop then moves on, so one
                    // failing group does not stop the rest.
                    if (re.Status != QuaveNor.EStatus.Right)
                    {
                        sp.WriteLog(
                            EPlatform.Kuaishou.ToDesc(),
                            item.accId.ToString(),
                            gid.ToString(),
                            re.Code.ToString(), re.Message);
                    }
                }
                // Success is returned even when some edits failed, so failures show up only as log
                // lines.
                return ProgressState.Success;
            });
            Prilarix.Common.FormProgress.Show(sp);
        }
        void EasyCopySelectHandle(object sender, EventArgs e)
        {
            var copyValue = (MEasyCopyValue)JwComboBox_SelectedCopy.SelectedValue;
            // The copy source is one account and group from GetSelectItem1; here item holds a
            // group id.
            var selected = GetSelectItem1(); long accId = selected.accountid, item = selected.groupid;
            var sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = new ProgressRunEventHandler((p, parent) =>
            {
                // sp is passed in so the helper can write to the same progress log that
                // FormProgress shows.
                Prilarix.KuaiShou.Client.Common.EasyCopyHelper.GroupCopy(accId, item, copyValue.Ids, copyValue.Num, sp);
                return ProgressState.Success;
            });
            Prilarix.Common.FormProgress.Show(sp);

        }

        void GroupNameAutoSelectHandle(object sender, EventArgs e)
        {
            // The selection is a dictionary keyed by a long, and each value is a list of items
            // whose Key is parsed as the group id and whose Value becomes the new group name.
            var tdic = (Dictionary<long, List<KeyValueItem>>)Jw_PopupSelect_GroupNameAuto.SelectedItem;
            var sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = new ProgressRunEventHandler((p, parent) =>
            {
                // Each dictionary entry is wrapped in a SelectedIndex built from its key and list,
                // so the loop below can read accId and keys the same way the budget handler does.
                var list = tdic.Select(o => new SelectedIndex<KeyValueItem>(0, o.Key, o.Value)).ToList();
                foreach (var item in list)
                {
                    foreach (var kv in item.keys)
                    {
                        // The string key is converted with ToLong for GroupId, while the raw
                        // string is what goes into the log.
                        var re = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new QuaveNor.Feed.Kuaishou.Model.GroupEdit
                        {
                            AccountId = item.accId,
                            GroupId = kv.Key.ToLong(),
                            GroupName = kv.Value,
                        });
                        if (re.Status != QuaveNor.EStatus.Right)
                        {
                            // Unlike the budget edit, this path logs one line per entry in Fails,
                            // and an error response with no entries logs the whole response.
                            if (re.Fails == null || !re.Fails.Any())
                            {
                                sp.WriteLog(
                                    EPlatform.Kuaishou.ToDesc(),
                                    item.accId.ToString(),
                                    kv.Key,
                                    re.Code.ToString(), re.Message);
                            }
                            else foreach (var fail in re.Fails)
                            {
                                sp.WriteLog(
                                    EPlatform.Kuaishou.ToDesc(),
                                    item.accId.ToString(),
                                    kv.Key,
                                    fail.Code.ToString(), fail.Message);
                            }
                        }
                    }
                }
                return ProgressState.Success;
            });
            Prilarix.Common.FormProgress.Show(sp);
        }

        void ShowSearchTemplates(MSearchTemplates templates)
        {
            // Dispatcher.Invoke runs synchronously on the control's thread, so a caller on a
            // background thread blocks until ItemsSource is set.
            Dispatcher.Invoke(new Action(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }));
        }
    }

}
