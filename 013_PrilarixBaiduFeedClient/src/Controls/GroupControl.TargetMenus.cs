/*
 * Context-menu handlers on the group list that take audience or OCPC settings from a dialog and
 * write them to the selected groups of one account through batched Baidu Feed group edits. Each
 * handler checks the selection, shows its dialog and, on confirmation, hands Progress.Run a
 * function yielding the selection plus a builder that cuts the group keys into chunks sized by
 * OperManager's quantity limit, one Progress task per chunk. The audience handlers start each
 * group from the audience AudienceTypeHelper returns and overwrite only the fields they own, while
 * the OCPC handler starts from the GroupEdit built by ConvertOcpcType. Each chunk goes out in one
 * Group.Edit call; failed entries are written to the task log, and the task still reports SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using System.Windows.Input;
using Prilarix.SDKV3.Ellanix;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Applies the EldsIDs and TradeIDs of the TargetTag dialog's package to every selected
        /// group. A null selection shows the choose-one alert, while an empty key list returns with
        /// no message. ShowDialog not returning true, including null, ends the handler with nothing
        /// sent.
        /// </summary>
        private void Menu_TargetTag(object sender, RoutedEventArgs e)
        {
            var selected = source.GetSelectedIndex();
            if (selected == null)
            {
                MessageBox.Show(Prilarix.Common.UI.GlobalText.ALL_CHOOSEONE, GlobalText.TITLE_ALERT);
                return;
            }
            if (selected.keys.Count == 0) return;

            View.TargetTag dlg = new View.TargetTag(selected.accId);
            if (dlg.ShowDialog() != true) return;

            TargetCrowdPackage value = dlg.value;
            // The item list comes from calling source.GetSelectedIndex() again when Progress.Run
            // invokes it, not from the selected value checked above, and it holds exactly one
            // entry.
            Progress.Run(() => new List<SelectedIndex<long>> { source.GetSelectedIndex() }, item =>
            {
                // The MOD quantity limit for the item's platform caps how many groups go into one
                // Edit call; the keys are cut into sublists by that count and each sublist becomes
                // its own Progress task.
                int limit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.GROUP, EOperationType.MOD);
                var sublist = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, limit);

                List<IProgress> plist = new List<IProgress>();
                foreach (var subitem in sublist)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    // The delegate runs only when the progress framework starts the task; foreach
                    // gives each iteration its own subitem variable, so each task edits its own
                    // chunk.
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var r = QuaveNor.Baidu.Feed.Group.Edit(item.accId,
                            subitem.Select(key =>
                            {
                                // Only the two crowd lists are overwritten on the audience the
                                // helper returns for this group; every other field is sent with
                                // the value the helper supplied.
                                AudienceType type = AudienceTypeHelper.ConvertAudienceType(EPlatform.BAIDUFEED, item.accId, key).Audience;
                                // Both strings are split on commas, so "11,12" becomes two ids,
                                // and the same ids are written to every group in the chunk.
                                type.Eldscrowds = value.EldsIDs.Split(',');
                                type.Tradecrowds = value.TradeIDs.Split(',');
                                return new GroupEdit()
                                {
                                    GroupId = key,
                                    Audience = type
                                };
                            }).ToArray());

                        // Only a non-SUCCESS status is inspected; each failure is logged with the
                        // platform description, the account id, the entry resolved against this
                        // chunk, and the error code and message.
                        if (r.Status != EStatus.SUCCESS)
                        {
                            foreach (var f in r.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEED.ToDesc(), item.accId.ToString(),
                                    f.GetItem(subitem).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        // SUCCESS is returned whether or not the Edit call succeeded, so failures
                        // surface only through the log lines written above.
                        return ProgressState.SUCCESS;
                    };
                    plist.Add(sp);
                }
                return plist;
            });
        }

        /// <summary>
        /// Same flow as Menu_TargetTag, but the TargetStore dialog yields a string array that
        /// replaces Eshopcrowds; nothing is split because the dialog already returns an array.
        /// </summary>
        private void Menu_TargetStore(object sender, RoutedEventArgs e)
        {
            var selected = source.GetSelectedIndex();
            if (selected == null)
            {
                MessageBox.Show(Prilarix.Common.UI.GlobalText.ALL_CHOOSEONE, GlobalText.TITLE_ALERT);
                return;
            }
            if (selected.keys.Count == 0) return;

            View.TargetStore dlg = new View.TargetStore(selected.accId);
            if (dlg.ShowDialog() != true) return;

            string[] value = dlg.value;
            Progress.Run(() => new List<SelectedIndex<long>> { source.GetSelectedIndex() }, item =>
            {
                int limit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.GROUP, EOperationType.MOD);
                var sublist = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, limit);

                List<IProgress> plist = new List<IProgress>();
                foreach (var subitem in sublist)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var r = QuaveNor.Baidu.Feed.Group.Edit(item.accId,
                            subitem.Select(key =>
                            {
                                AudienceType type = AudienceTypeHelper.ConvertAudienceType(EPlatform.BAIDUFEED, item.accId, key).Audience;
                                // The one array instance from the dialog is assigned to the
                                // audience of every group in all chunks.
                                type.Eshopcrowds = value;
                                return new GroupEdit()
                                {
                                    GroupId = key,
                                    Audience = type
                                };
                            }).ToArray());

                        if (r.Status != EStatus.SUCCESS)
                        {
                            foreach (var f in r.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEED.ToDesc(), item.accId.ToString(),
                                    f.GetItem(subitem).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.SUCCESS;
                    };
                    plist.Add(sp);
                }
                return plist;
            });
        }

        /// <summary>
        /// Same flow again with the TargetException dialog; only ExcludeCrowd is replaced, from the
        /// ExceptIDs of the returned package.
        /// </summary>
        private void Menu_TargetException(object sender, RoutedEventArgs e)
        {
            var selected = source.GetSelectedIndex();
            if (selected == null)
            {
                MessageBox.Show(Prilarix.Common.UI.GlobalText.ALL_CHOOSEONE, GlobalText.TITLE_ALERT);
                return;
            }
            if (selected.keys.Count == 0) return;

            View.TargetException dlg = new View.TargetException(selected.accId);
            if (dlg.ShowDialog() != true) return;

            TargetCrowdPackage value = dlg.value;
            Progress.Run(() => new List<SelectedIndex<long>> { source.GetSelectedIndex() }, item =>
            {
                int limit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.GROUP, EOperationType.MOD);
                var sublist = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, limit);

                List<IProgress> plist = new List<IProgress>();
                foreach (var subitem in sublist)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var r = QuaveNor.Baidu.Feed.Group.Edit(item.accId,
                            subitem.Select(key =>
                            {
                                AudienceType type = AudienceTypeHelper.ConvertAudienceType(EPlatform.BAIDUFEED, item.accId, key).Audience;
                                // The excluded crowd ids are split on commas, like the other crowd lists.
                                type.ExcludeCrowd = value.ExceptIDs.Split(',');
                                return new GroupEdit()
                                {
                                    GroupId = key,
                                    Audience = type
                                };
                            }).ToArray());

                        if (r.Status != EStatus.SUCCESS)
                        {
                            foreach (var f in r.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEED.ToDesc(), item.accId.ToString(),
                                    f.GetItem(subitem).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.SUCCESS;
                    };
                    plist.Add(sp);
                }
                return plist;
            });
        }

        /// <summary>
        /// Copies media settings from the AudienceCopy dialog onto every selected group. The dialog
        /// supplies two audiences, audienceType and _audiencetype; values written to groups come
        /// only from _audiencetype, and audienceType is used only in the comparison below.
        /// </summary>
        private void AudienceTypeCopy(object sender, RoutedEventArgs e)
        {
            var selected = source.GetSelectedIndex();
            if (selected == null)
            {
                MessageBox.Show(Prilarix.Common.UI.GlobalText.ALL_CHOOSEONE, GlobalText.TITLE_ALERT);
                return;
            }
            if (selected.keys.Count == 0) return;

            View.AudienceCopy dlg = new View.AudienceCopy();
            if (dlg.ShowDialog() != true) return;

            AudienceType audienceType = dlg.audienceType;
            AudienceType _audiencetype = dlg._audiencetype;
            Progress.Run(() => new List<SelectedIndex<long>> { source.GetSelectedIndex() }, item =>
            {
                int limit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.GROUP, EOperationType.MOD);
                var sublist = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, limit);

                List<IProgress> plist = new List<IProgress>();
                foreach (var subitem in sublist)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var r = QuaveNor.Baidu.Feed.Group.Edit(item.accId,
                            subitem.Select(key =>
                            {
                                // AudienceContent carries both the audience and its AudienceId;
                                // the id is kept so it can be sent back unchanged when the media
                                // settings stay as they are.
                                AudienceContent ordertype = AudienceTypeHelper.ConvertAudienceType(EPlatform.BAIDUFEED, item.accId, key);
                                AudienceType type = ordertype.Audience;
                                long atpfeedId = ordertype.AudienceId;
                                // The test compares the two dialog audiences with each other, not
                                // with the group, so every group in the run takes the same branch.
                                // Example: equal MediaCategoriesBindType and MediaidsBindType plus
                                // IsSameList true for MediaCategories and CustomMediaPackage
                                // changes only DeeplinkOnly; a differing bind type on either side
                                // sends all media fields instead.
                                if (audienceType.MediaCategoriesBindType == _audiencetype.MediaCategoriesBindType && IsSameList(audienceType.MediaCategories, _audiencetype.MediaCategories) && audienceType.MediaidsBindType == _audiencetype.MediaidsBindType && IsSameList(audienceType.CustomMediaPackage, _audiencetype.CustomMediaPackage))
                                {
                                    type.DeeplinkOnly = _audiencetype.DeeplinkOnly;
                                }
                                else
                                {
                                    // This branch also overwrites MediaPackage, though
                                    // MediaPackage takes no part in the comparison above.
                                    type.MediaPackage = _audiencetype.MediaPackage;
                                    type.MediaCategories = _audiencetype.MediaCategories;
                                    type.CustomMediaPackage = _audiencetype.CustomMediaPackage;
                                    type.MediaidsBindType = _audiencetype.MediaidsBindType;
                                    type.MediaCategoriesBindType = _audiencetype.MediaCategoriesBindType;
                                    type.DeeplinkOnly = _audiencetype.DeeplinkOnly;
                                    // With the media fields replaced, AtpFeedId is sent as 0
                                    // instead of the group's existing AudienceId.
                                    atpfeedId = 0L;
                                }
                                // AtpFeedId is set here, whereas the other handlers leave it at
                                // the GroupEdit default.
                                return new GroupEdit()
                                {
                                    AtpFeedId = atpfeedId,
                                    Audience = type,
                                    GroupId = key,
                                };
                            }).ToArray());

                        if (r.Status != EStatus.SUCCESS)
                        {
                            foreach (var f in r.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEED.ToDesc(), item.accId.ToString(),
                                    f.GetItem(subitem).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.SUCCESS;
                    };
                    plist.Add(sp);
                }
                return plist;
            });
        }

        /// <summary>
        /// Sets OCPC LpUrl values on the selected groups. Each group key is paired with a value
        /// looked up in the tdic field, and the pairs are passed to the OcpcConvertSet dialog with
        /// true as its second argument.
        /// </summary>
        private void AudienceTypeOcpcCopy(object sender, RoutedEventArgs e)
        {
            var selected = source.GetSelectedIndex();
            if (selected == null)
            {
                MessageBox.Show(Prilarix.Common.UI.GlobalText.ALL_CHOOSEONE, GlobalText.TITLE_ALERT);
                return;
            }
            if (selected.keys.Count == 0) return;

            List<KeyValueItem> idList = selected.keys.Select(key =>
            {
                string value = null;
                // When the field is null the ?. skips the lookup, and a missing key leaves value
                // null, so the group is still listed, with a null value.
                this.tdic?.TryGetValue(key, out value);
                return new KeyValueItem(key.ToString(), value);
            }).ToList();

            // The same idList object passed to the dialog is the batch sent afterwards, so the
            // pairs as they stand when the dialog closes are what get written.
            View.OcpcConvertSet dlg = new View.OcpcConvertSet(idList, true);
            if (dlg.ShowDialog() != true) return;

            // This local dictionary shadows the tdic field, which is why the lookup above uses
            // this.tdic; it maps the selected account to its pairs, giving Progress.Run one entry.
            Dictionary<long, List<KeyValueItem>> tdic = new Dictionary<long, List<KeyValueItem>>();
            tdic[selected.accId] = idList;
            // Unlike the other handlers, the batch is built from the idList captured here rather
            // than a fresh read of the selection, and plat is fixed to BAIDUFEED.
            Progress.Run(() => tdic.Select(kv => new SelectedIndex<KeyValueItem>()
            {
                accId = kv.Key,
                keys = kv.Value,
                plat = (int)EPlatform.BAIDUFEED
            }).ToList(), item =>
            {
                // The limit is taken for SINGLEMOD rather than MOD, so the chunk size can differ
                // from that of the audience handlers.
                int limit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.GROUP, EOperationType.SINGLEMOD);
                var sublist = Prilarix.Common.ListSplitHelper<KeyValueItem>.SplitByCount(item.keys, limit);
                List<IProgress> plist = new List<IProgress>();
                foreach (var subitem in sublist)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var r = QuaveNor.Baidu.Feed.Group.Edit(item.accId,
                            subitem.Select(value =>
                            {
                                // The key string is parsed back to a long, with 0 passed as the
                                // fallback argument, and ConvertOcpcType builds the GroupEdit for
                                // that group; only LpUrl is then replaced, by the pair's value,
                                // which is null when the lookup found nothing.
                                GroupEdit editItem = AudienceTypeHelper.ConvertOcpcType(EPlatform.BAIDUFEED, item.accId, Prilarix.Common.MyConvert.ToLong(value.Key, 0));
                                editItem.Ocpc.LpUrl = value.Value;
                                // 设置Id的原因是出现错误时外层使用GetItem(subitem)输出的错误消息的Id才是对的
                                editItem.GroupId = Prilarix.Common.MyConvert.ToLong(value.Key, 0);
                                return editItem;
                            }).ToArray());

                        if (r.Status != EStatus.SUCCESS)
                        {
                            foreach (var f in r.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEED.ToDesc(), item.accId.ToString(),
                                    f.GetItem(subitem).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        // As in the other handlers, the task reports SUCCESS even when some groups
                        // failed; only the log shows which ones.
                        return ProgressState.SUCCESS;
                    };
                    plist.Add(sp);
                }
                return plist;
            });
        }


    }
}
