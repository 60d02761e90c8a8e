/*
 * Builds the bulk-edit loaders that change one targeting setting on many ad groups in a Baidu feed
 * account. Each method captures the new value and returns a function that takes a SelectedIndex
 * (platform, account ID and group IDs). That function splits the IDs into batches, using the
 * platform's modify quota for groups, and creates one Progress per batch. Each Progress, when it
 * runs, reads every group's current audience with AudienceTypeHelper.ConvertAudienceType,
 * overwrites only the chosen fields, sends the batch through QuaveNor.Baidu.Feed.Group.Edit and
 * logs any failed items. The methods differ only in which audience fields they overwrite.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Baidu.Feed.Common;
using Prilarix.Baidu.Feed.Client.Controls.Target;
using Prilarix.Common.Extensions;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Login;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using System.Collections.Generic;
using System.Linq;
using System;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using EPlatform = QuaveNor.EPlatform;
using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 计划列表
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// 批量修改加载方法
        /// </summary>
        /// <param name="value"></param>
        private Func<SelectedIndex<long>, List<IProgress>> ExcludeTransLoadMethod(List<int> value)
        {
            // The returned function only builds the work; no edit is sent until a Progress raises
            // its StartRunFunction handler. value must hold at least one entry, because value[0]
            // is read unconditionally for every group.
            return item =>
            {
                // The batch size comes from the platform in item.plat, but the audience lookups
                // and log entries below always use BAIDUFEEDS.
                var numberOfRequests = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Group, QuaveNor.EOperationType.Modify);
                // One Progress is made per chunk returned here. For example, if the quota is 100
                // and it is used as the chunk size, 250 selected IDs give three progresses, the
                // last holding 50.
                var requestedLists = ListSplitHelper<long>.SplitByCount(item.keys, numberOfRequests);
                List<IProgress> progresses = new List<IProgress>();
                // idList is a fresh variable on each iteration of foreach, so every handler
                // captured below edits its own batch and not the last one.
                foreach (var idList in requestedLists)
                {
                    var sp = new Prilarix.Common.Progress();
                    // The handler runs the whole batch as a single Edit request; p and parent are
                    // not used here.
                    sp.StartRunFunction += (p, parent) =>
                    {
                        // The Select runs lazily but is forced by ToArray, so every group's
                        // audience lookup happens inside the handler, once per run.
                        var result = QuaveNor.Baidu.Feed.Group.Edit(item.accId, idList.Select(a =>
                        {
                            // Starting from the group's current audience means that settings the
                            // user did not choose keep the values ConvertAudienceType returns, and
                            // only the fields set below change.
                            var alet = Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BAIDUFEEDS, item.accId, a);
                            AudienceType caudt = alet.Audience;

                            caudt.ExcludeTrans = (int)value[0];
                            // Only an exact count of two sets the filter time. With one entry, or
                            // three or more, ExcludeTransFilterTime keeps the value read from the
                            // group.
                            if (value.Count == 2)
                                caudt.ExcludeTransFilterTime = (int)value[1];
                            // This is the only loader that also sends AtpFeedId, taken from the
                            // audience lookup. The other loaders send only Audience and GroupId.
                            return new GroupEdit()
                            {
                                AtpFeedId = alet.AudienceId,
                                Audience = caudt,
                                GroupId = a
                            };

                        }).ToArray());
                        // Failures are read only when the overall status is not SUCCESS, and each
                        // one becomes one log line in this batch's Progress.
                        if (result.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            foreach (var f in result.Fails)
                            {
                                // GetItem maps the failure back to a group ID within this batch's
                                // idList, which is why the batch list is passed in rather than
                                // item.keys.
                                sp.WriteLog(EPlatform.BAIDUFEEDS.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        // The handler returns On whether or not the edit succeeded, so a failed
                        // batch shows up only through the log lines written above.
                        return ProgressState.On;
                    };
                    // The caller receives the progresses in batch order and decides when to start
                    // them.
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// Sets AutoExpansion on every selected group to _value. Batching, lookup and failure
        /// logging work the same as in ExcludeTransLoadMethod.
        /// </summary>
        private Func<SelectedIndex<long>, List<IProgress>> AutoExpansionLoadMethod(int _value)
        {
            return item =>
            {
                var numberOfRequests = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Group, QuaveNor.EOperationType.Modify);
                var requestedLists = ListSplitHelper<long>.SplitByCount(item.keys, numberOfRequests);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in requestedLists)
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction += (p, parent) =>
                    {
                        var result = QuaveNor.Baidu.Feed.Group.Edit(item.accId, idList.Select(a =>
                        {
                            var alet = Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BAIDUFEEDS, item.accId, a);
                            AudienceType caudt = alet.Audience;
                            // Only AutoExpansion changes; the rest of the audience keeps the
                            // values read for this group.
                            caudt.AutoExpansion = _value;
                            return new GroupEdit()
                            {
                                Audience = caudt,
                                GroupId = a
                            };

                        }).ToArray());
                        // Only groups named in result.Fails are logged. The rest of the batch is
                        // treated as applied.
                        if (result.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            foreach (var f in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEEDS.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.On;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// Replaces the Education list of every selected group with _value.
        /// </summary>
        private Func<SelectedIndex<long>, List<IProgress>> EducationLoadMethod(string[] _value)
        {
            return item =>
            {
                var numberOfRequests = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Group, QuaveNor.EOperationType.Modify);
                var requestedLists = ListSplitHelper<long>.SplitByCount(item.keys, numberOfRequests);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in requestedLists)
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction += (p, parent) =>
                    {
                        var result = QuaveNor.Baidu.Feed.Group.Edit(item.accId, idList.Select(a =>
                         {
                             var alet = Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BAIDUFEEDS, item.accId, a);
                             AudienceType caudt = alet.Audience;

                             // The array replaces the group's previous education list as a whole
                             // rather than being merged with it, and the same array instance goes
                             // to every group in every batch.
                             caudt.Education = _value;
                             return new GroupEdit()
                             {
                                 Audience = caudt,
                                 GroupId = a
                             };

                         }).ToArray());
                        // Failure handling matches the other loaders: it logs each failed group
                        // against this account and does not retry.
                        if (result.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            foreach (var f in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEEDS.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.On;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// Replaces the LifeStage list of every selected group with _value. It uses the same
        /// batching and per-batch Progress as the other loaders.
        /// </summary>
        private Func<SelectedIndex<long>, List<IProgress>> LifeStageLoadMethod(string[] _value)
        {
            return item =>
            {
                var numberOfRequests = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Group, QuaveNor.EOperationType.Modify);
                var requestedLists = ListSplitHelper<long>.SplitByCount(item.keys, numberOfRequests);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in requestedLists)
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction += (p, parent) =>
                    {
                        var result = QuaveNor.Baidu.Feed.Group.Edit(item.accId, idList.Select(a =>
                        {
                            var alet = Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BAIDUFEEDS, item.accId, a);
                            AudienceType caudt = alet.Audience;

                            // The whole life-stage list is replaced, so a value that leaves out an
                            // existing stage removes it from the group.
                            caudt.LifeStage = _value;
                            return new GroupEdit()
                            {
                                Audience = caudt,
                                GroupId = a
                            };

                        }).ToArray());
                        if (result.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            foreach (var f in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEEDS.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        // The result is always On, so the batch counts as finished even when some
                        // groups failed.
                        return ProgressState.On;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// Sets the Net field of every selected group to the single integer _value.
        /// </summary>
        private Func<SelectedIndex<long>, List<IProgress>> NetLoadMethod(int _value)
        {
            return item =>
            {
                var numberOfRequests = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Group, QuaveNor.EOperationType.Modify);
                var requestedLists = ListSplitHelper<long>.SplitByCount(item.keys, numberOfRequests);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in requestedLists)
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction += (p, parent) =>
                    {
                        var result = QuaveNor.Baidu.Feed.Group.Edit(item.accId, idList.Select(a =>
                        {
                            var alet = Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BAIDUFEEDS, item.accId, a);
                            AudienceType caudt = alet.Audience;

                            // Only Net is overwritten here, and each group keeps its own other
                            // audience settings from the lookup.
                            caudt.Net = _value;
                            return new GroupEdit()
                            {
                                Audience = caudt,
                                GroupId = a
                            };

                        }).ToArray());
                        if (result.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            foreach (var f in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEEDS.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.On;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// Sets the device list together with the iOS and Android version lists in a single edit
        /// for each group.
        /// </summary>
        private Func<SelectedIndex<long>, List<IProgress>> DeviceLoadMethod(string[] _Device, string[] _Ios, string[] _Android)
        {
            return item =>
            {
                var numberOfRequests = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Group, QuaveNor.EOperationType.Modify);
                var requestedLists = ListSplitHelper<long>.SplitByCount(item.keys, numberOfRequests);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in requestedLists)
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction += (p, parent) =>
                    {
                        var result = QuaveNor.Baidu.Feed.Group.Edit(item.accId, idList.Select(a =>
                        {
                            var alet = Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BAIDUFEEDS, item.accId, a);
                            AudienceType caudt = alet.Audience;

                            // The three fields are always assigned together, so a null or empty
                            // version array is sent just as it was passed in.
                            caudt.Device = _Device;
                            caudt.IosVersion = _Ios;
                            caudt.AndroidVersion = _Android;
                            return new GroupEdit()
                            {
                                Audience = caudt,
                                GroupId = a
                            };

                        }).ToArray());
                        // Any failed group here means none of its three device fields can be
                        // assumed changed. The log line records the code and message the platform
                        // returned.
                        if (result.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            foreach (var f in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BAIDUFEEDS.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                            }
                        }
                        return ProgressState.On;
                    };
                    progresses.Add(sp);
                }
                // The list is empty only when SplitByCount returns no chunks, for example when no
                // IDs are selected.
                return progresses;
            };
        }
    }
}
