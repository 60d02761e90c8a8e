/*
 * Builds deferred bulk-edit jobs for Kuaishou ad groups. Each method creates a Progress and gives
 * it a StartRunFunction closure that captures the selection and the new values. Nothing is sent
 * until the caller runs that Progress. The single-field edits loop over the selected group ids of
 * one account and call Group.Edit once per id, logging any result whose Status is non-zero. The
 * put-status edits instead send every id in one EditPutStatus call and log each returned failure.
 * Every job returns SuccessOut, so failures show up only in the Progress log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 日程控件
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// 修改投放时间
        /// </summary>
        /// <param name="item"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        IProgress EditGroupTime(SelectedIndex<long> item, DateTime beginDate, DateTime? endDate)
        {
            // The Progress carries both the work and the failure log; WriteLog is called on this
            // same instance from inside its own run function.
            var sp = new Progress();

            // The closure captures item, beginDate and endDate, so later changes to the selection
            // object before the job runs are seen by the job.
            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    // The GroupEdit sets only the account, group id and the two dates; a null
                    // endDate is passed through as a null EndTime.
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, BeginTime = beginDate, EndTime = endDate });
                    // A non-zero Status is treated as failure for this id; the loop continues with
                    // the remaining ids instead of stopping.
                    if (r.Status != 0)
                    {
                        // Log columns are platform description, account id, group id, error code
                        // and message, the same layout used by every method here.
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                // SuccessOut is returned whether or not any edit failed.
                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// 通过 实际 价格修改 出价
        /// </summary>
        /// <param name="item"></param>
        /// <param name="priceItem"></param>
        /// <returns></returns>
        IProgress EditBidPriceByRealCost(SelectedIndex<long> item, MEditPriceItemEx priceItem)
        {
            // The per-group bid lookup is computed here, when the job is built, not when it runs;
            // the closure reads this precomputed result keyed by group id.
            var listBid = FillByBidPrice(item, priceItem);
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    double? bidPrice = null;
                    double? suggestCpaPrice = null;
                    double? deepBid = null;
                    // In deep mode only DeepConversionBid is filled from the lookup, and Bid and
                    // CpaBid stay null in the request.
                    if (priceItem.IsDeep)
                    {
                        listBid.TryGetValue(k, out deepBid);
                    }
                    else
                    {

                        // Outside deep mode both Bid and CpaBid start at 0, and exactly one of
                        // them is then overwritten from the lookup. For example, with BidType CPA
                        // and a looked-up 12.5 for group 7, the request carries CpaBid 12.5 and
                        // Bid 0.
                        bidPrice = 0;
                        suggestCpaPrice = 0;
                        // AppActive and CPA bid types put the looked-up value into the CPA bid,
                        // and any other bid type puts it into the plain bid.
                        if (priceItem.BidType == EBidType.AppActive || priceItem.BidType == EBidType.CPA)
                        {
                            listBid.TryGetValue(k, out suggestCpaPrice);
                        }
                        else
                            listBid.TryGetValue(k, out bidPrice);
                    }
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Bid = bidPrice, CpaBid = suggestCpaPrice, DeepConversionBid = deepBid });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Replaces the network targeting of each selected group with a single network value.
        /// </summary>
        IProgress EditTargetArgGroupNetwork(SelectedIndex<long> item, int network)
        {
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    // The Target object sets only Network; the other targeting fields are left
                    // unset in this request.
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { Network = network } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Sends the same device-price array to every selected group.
        /// </summary>
        IProgress EditTargetArgGroupDevicePrice(SelectedIndex<long> item, int[] devicePrice)
        {
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { DevicePrice = devicePrice } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Sends the same device-brand array to every selected group.
        /// </summary>
        IProgress EditTargetArgGroupDeviceBrand(SelectedIndex<long> item, int[] deviceBrand)
        {
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { DeviceBrand = deviceBrand } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Platform, Android version and iOS version all come from one MPlatform value and go out
        /// together in one Target.
        /// </summary>
        IProgress EditTargetArgGroupOsVersion(SelectedIndex<long> item, MPlatform mPlatform)
        {
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { PlatformOs = mPlatform.Platform,  AndroidOsv = mPlatform.AndroidOs, IosOsv = mPlatform.IOSOs } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Sends one gender value as the gender targeting of every selected group.
        /// </summary>
        IProgress EditTargetArgGroupGender(SelectedIndex<long> item, int gender)
        {
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { Gender = gender } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Sends one age setting to every selected group, taken from a single MAge value.
        /// </summary>
        IProgress EditTargetArgGroupAge(SelectedIndex<long> item, MAge mAge)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    // CustomizeAge maps to Age and AgeRange maps to AgesRange, so both age forms
                    // are sent in the same request.
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { Age = mAge.CustomizeAge, AgesRange = mAge.AgeRange } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// Region targeting is given as an array of long region ids, shared by every selected
        /// group.
        /// </summary>
        IProgress EditTargetArgGroupRegion(SelectedIndex<long> item, long[] region)
        {
            var sp = new Progress();

            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, new GroupEdit { AccountId = item.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { Region = region } });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.ToString(), r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// 修改日程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IProgress editAddEdit(SelectedIndex<GroupEdit> item)
        {
            // Unlike the methods above, the keys here are complete GroupEdit objects, each sent
            // unchanged.
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var k in item.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(item.accId, k);
                    if (r.Status != 0)
                    {
                        // Failures are logged with the GroupName of the GroupEdit instead of a
                        // numeric group id.
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), k.GroupName, r.Code.ToString(), r.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        IProgress UserOpenFilterCheck_UseOperateStatus(SelectedIndex<long> item)
        {
            // The status sent is always EPutStatus.Remove, whatever the caller intends.
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // All selected ids go in one batched call rather than one call per group.
                var r = QuaveNor.Feed.Kuaishou.Group.EditPutStatus(item.accId, item.keys.ToArray(),EPutStatus.Remove);
                if (r.Status != 0)
                {
                    // A non-zero Status means the call reported failures, and each entry in Fails
                    // is logged separately.
                    foreach (var fail in r.Fails)
                    {
                        // GetItem maps each failure record back to a key from the selection, so
                        // the log names the group that failed.
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), fail.GetItem<long>(item.keys).ToString(), fail.Code.ToString(), fail.Message);
                    }
                }

                return ProgressState.SuccessOut;
            };
            return sp;
        }

        /// <summary>
        /// Same batched status change as above, but the caller picks the target status.
        /// </summary>
        IProgress UserOpenFilterCheck_UseOperateStatusEx3(SelectedIndex<long> item, EPutStatus value)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // item.keys is converted to an array once for the edit and again for the reload.
                var r = QuaveNor.Feed.Kuaishou.Group.EditPutStatus(item.accId, item.keys.ToArray(), value);
                if (r.Status != 0)
                {
                    foreach (var fail in r.Fails)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), fail.GetItem<long>(item.keys).ToString(), fail.Code.ToString(), fail.Message);
                    }
                }
                else
                {

                    // Only when the batch reports Status 0 are the same ids queried again with
                    // DataOperation.UpdateGroup; after any failure no reload happens.
                    QuaveNor.Feed.Kuaishou.Group.List(item.accId, new QuaveNor.Feed.Kuaishou.Model.GroupList { Ids = item.keys.ToArray() }, DataOperation.UpdateGroup);

                }


                // The reload result is not checked, and SuccessOut is returned either way.
                return ProgressState.SuccessOut;
            };
            return sp;
        }
    }
}
