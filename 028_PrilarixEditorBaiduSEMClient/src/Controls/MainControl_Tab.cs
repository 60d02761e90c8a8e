/*
 * Loads and tracks the organisation filter. The startup job binds the org tree and the saved
 * selection to the combo box, and a selection change saves the chosen ids. GetSelectedOrgs turns
 * the selected orgs into the account list of the left tree. An org refresh runs the startup jobs
 * again, placed between markers that switch the combo's refresh state on and off.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Ellanix.DataManager;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls {
    public partial class MainControl {

        private void ReLoadOrgClassFromClient(object state) {
            try {
                // Nothing happens for a user whose OrgId is 0 or less, so the combo box stays in
                // its default visibility.
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0) {
                    return;
                }
                var list = OrgDataHelper.GetOrgTree();
                var uids = Methods.GetSelOrgSetEvent();
                InvokeHelper.Invoke(() => {
                    JwComboBoxOrg_Organization.Visibility = Visibility.Visible;
                    JwComboBoxOrg_Organization.ItemsSource = list;
                    JwComboBoxOrg_Organization.OrgName = OrgManager.GetCurrentOrg(false)?.Name;
                    JwComboBoxOrg_Organization.Watermark = OrgManager.GetCurrentOrg(false)?.Name;
                }, null, true, DispatcherPriority.Normal);
                // The saved selection is restored on a pool thread after a 200 ms pause and then
                // marshalled back to the UI thread. A null or empty saved list selects nothing.
                ThreadHelper.Pool(() => {
                    Thread.Sleep(200);
                    if (uids != null && uids.Count > 0) {
                        InvokeHelper.Invoke(() => {
                            JwComboBoxOrg_Organization.SetSelectedKeys(uids.Select(uid => uid.ToString()).ToArray());
                        }, null, true, DispatcherPriority.Normal);
                    }
                }, "");
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }

        private void OrgSelectedChanged() {
            try {
                var items = GetSelectedOrgs();
                // Saves the selected keys as longs. Calling GetSelectedOrgs also reloads the left
                // tree's accounts.
                Methods.SetSelOrgSetEvent(items.Select(item => MyConvert.ToLong(item.Key, 0)).ToList());
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }

        private List<JwTreeViewItemV2> GetSelectedOrgs() {
            var selected = JwComboBoxOrg_Organization.GetSelectedDatas(-2, false);
            var accounts = new List<AccItem>();
            var orgIds = new List<long>();
            if (selected != null && selected.Count > 0) {
                foreach (var item in selected) {
                    // Only items tagged "org" add an id, and any other selected items are ignored
                    // when accounts are collected.
                    if (MyConvert.ToString(item.Tag) == "org") {
                        orgIds.Add(MyConvert.ToLong(item.Key, 0));
                    }
                }
                accounts.AddRange(OrgDataHelper.GetAccounts(orgIds));
                // If orgs are selected but none of them have accounts, one placeholder account
                // (Plat None, Aid "0") is loaded instead of an empty list. With no selection at
                // all, GetAccounts(null) is loaded.
                if (accounts.Count <= 0) {
                    accounts.Add(new AccItem() { Plat = EPlatform.None, Aid = "0" });
                }
            } else {
                accounts.AddRange(OrgDataHelper.GetAccounts(null));
            }
            Control_LeftGuide.LoadAccounts(accounts);
            // Returns the raw combo selection, not the accounts, after the tree has been reloaded.
            return selected;
        }

        private void RefreshOrg() {
            try {
                // The start marker is queued before the startup jobs and the end marker after
                // them, so the combo shows its refresh state around the reload.
                TaskQueue.Add(StartOrgRefresh, Array.Empty<object>());
                CreateTask();
                TaskQueue.Add(EndOrgRefresh, Array.Empty<object>());
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }

        private void StartOrgRefresh(object state) {
            InvokeHelper.Invoke(() => {
                JwComboBoxOrg_Organization.SetStartRefresh();
            }, null, true, DispatcherPriority.Normal);
        }

        private void EndOrgRefresh(object state) {
            InvokeHelper.Invoke(() => {
                JwComboBoxOrg_Organization.SetEndRefresh();
            }, null, true, DispatcherPriority.Normal);
        }
    }
}
