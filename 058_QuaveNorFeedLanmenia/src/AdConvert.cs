/*
 * Wraps the feed API's conversion-tracking and SDK calls for one account. The public static
 * methods get an Auth for EPlatform.Huichuan and pass it to a single shared instance. Its internal
 * methods post the request and map the response into AdConvertInfo or SdkInfo records. When List,
 * ListSdk or Add return a non-empty Datas array, those records are raised through the matching
 * static event so subscribers can handle them. AddSdk returns its result without raising any
 * event.
 */
using Prilarix.Common;
using QuaveNor.Ali.Feed.AdConvert;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public class AdConvert : BasicApi
    {
        /// <summary>
        /// One shared instance serves every static entry point, so the inherited ResultArray and
        /// Result helpers can be called from static code.
        /// </summary>
        static AdConvert instance = new AdConvert();
        /// <summary>
        /// 查询 转化跟踪详情列表
        /// </summary>
        public static ReturnArray<AdConvertInfo> List(long accountId, ETrackMode trackMode)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.API, 0);
            var result = instance.ListInternal(auth, trackMode);
            // Only a non-null, non-empty result reaches ListEvent. The caller gets the same result
            // object either way.
            if (result.Datas != null && result.Datas.Length > 0)
                List(auth, result.Datas);
            return result;
        }
        /// <summary>
        /// 查询 SDK详情
        /// </summary>
        public static ReturnArray<SdkInfo> ListSdk(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.API, 0);
            var result = instance.ListSdkInternal(auth);
            if (result.Datas != null && result.Datas.Length > 0)
                ListSdk(auth, result.Datas);
            return result;
        }
        /// <summary>
        /// 添加 转化跟踪
        /// </summary>
        public static ReturnArray<AdConvertInfo> Add(long accountId, AdConvertEdit[] datas)
        {
            // Passes OperManager.BatchOper both AddInternal as the operation and a callback that
            // sets each edit's Index to the idx it supplies.
            var result = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) => instance.AddInternal(auth, edits), EMaterialType.AdConvert, EOperationType.Add, (idx, data) => data.Index = idx);
            // Added records are raised through ListEvent with a freshly obtained Auth, because the
            // Auth used inside BatchOper is not exposed here.
            if (result.Datas != null && result.Datas.Length > 0)
                List(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.API, 0), result.Datas);
            return result;
        }
        /// <summary>
        /// 添加 SDK
        /// </summary>
        public static Return<SdkInfo> AddSdk(long accountId, SdkEdit data)
        {
            return instance.AddSdkInternal(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.API, 0), data);
        }
        public static event DataRoutedEventHandler<AdConvertInfo> ListEvent;
        public static event DataRoutedEventHandler<SdkInfo> ListSdkEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
        public static int List(Auth auth, params AdConvertInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            // With no subscribers this returns 0. With several subscribers, the multicast delegate
            // returns only the last handler's count.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
        public static int Delete(Auth auth, params long[] datas)
        {
            // Unlike List and ListSdk, only null is rejected here, so an empty id array is still
            // passed to DeleteEvent subscribers.
            if (datas == null)
                return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
        public static int ListSdk(Auth auth, params SdkInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            return ListSdkEvent?.Invoke(auth, datas) ?? 0;
        }
        internal ReturnArray<AdConvertInfo> AddInternal(Auth auth, AdConvertEdit[] datas)
        {
            // The returned adConvertIds are paired with the submitted edits. Each pair becomes a
            // new info built from the edit, with its Id set to the returned id. A null response or
            // id array yields null.
            return ResultArray(auth, () => { return (Return<AddAdconvert.Data>)QuaveNor.Ali.Feed.AdConvert.AddAdconvert.Post(auth, datas.ToBaseEdit()); }, (data) => { if (data == null || data.adConvertIds == null) return null; return OperManager.Select(data.adConvertIds, datas, (ti1, ti2) => { var info = ti2.ToInfo(); info.Id = ti1; return info; }); });
        }
        internal ReturnArray<AdConvertInfo> ListInternal(Auth auth, ETrackMode trackMode)
        {
            // trackMode is sent as its integer value. The response's adConvertTypes are converted
            // with IConvertArray, and a missing list gives null.
            return ResultArray(auth, () => { return (Return<QuaveNor.Ali.Feed.AdConvert.ListAdconvert.Data>)QuaveNor.Ali.Feed.AdConvert.ListAdconvert.Post(auth, (int)trackMode); }, (data) => { if (data == null || data.adConvertTypes == null) return null; return data.adConvertTypes.IConvertArray(); });
        }
        internal ReturnArray<SdkInfo> ListSdkInternal(Auth auth)
        {
            // Each SDK entry is copied field by field into an SdkInfo. A null response or sdkTypes
            // list produces null.
            return ResultArray(auth, () => { return (Return<QuaveNor.Ali.Feed.AdConvert.ListSdk.Data>)QuaveNor.Ali.Feed.AdConvert.ListSdk.Post(auth); }, (data) => { if (data == null || data.sdkTypes == null) return null; return data.sdkTypes.Select(i => new SdkInfo
            {
                AccountId = i.accountId,
                AppName = i.appName,
                AppNameCn = i.appNameCn,
                ConnectState = i.connectState,
                Id = i.id,
                Owner = i.owner,
                PackageName = i.packageName
            }).ToArray(); });
        }
        internal Return<SdkInfo> AddSdkInternal(Auth auth, SdkEdit edata)
        {
            // The record is built from the submitted edit, and only its Id comes from the
            // response's sdkId.
            return Result(auth, () => (Return<QuaveNor.Ali.Feed.AdConvert.AddSdk.Data>)QuaveNor.Ali.Feed.AdConvert.AddSdk.Post(auth, edata.ToBaseEdit()), data => { var info = edata.ToInfo(); info.Id = data.sdkId; return info; });
        }
    }
}
