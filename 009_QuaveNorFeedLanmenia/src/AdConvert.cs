/*
 * Wraps the BelnoDex conversion-tracking and SDK-app requests behind static methods keyed by
 * account id. Each static method gets an Auth for the account and hands it to the shared Instance.
 * The instance methods post the request through ResultArray or Result and map the response into
 * AdConvertInfo or SdkInfo. When a list or add returns records, the matching static event
 * (ListEvent or ListSdkEvent) is raised with them. Each event raiser returns its handler's int
 * result, or 0 when there is no subscriber.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 转换 广告
    /// </summary>
    public class AdConvert : BasicApi
    {
        /// <summary>
        /// Shared instance through which each static API method reaches the instance-level request
        /// methods.
        /// </summary>
        static AdConvert Instance = new AdConvert();

        /// <summary>
        /// 追踪转化获取
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="trackMode"></param>
        /// <returns></returns>
        public static ReturnArray<AdConvertInfo> List(long accountId, ETrackMode trackMode)
        {
            // Listing is a read, so the auth is requested with DataOperation.Select for the
            // BelnoDex platform.
            Auth auth = Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.Select);
            // The auth, not the account id, is passed on, so the read request and the later event
            // use the same Auth object.
            ReturnArray<AdConvertInfo> datass = Instance.List(auth, trackMode);
            // The event fires only when at least one record came back; the same ReturnArray is
            // returned whatever the handlers return.
            if (datass.Datas != null && datass.Datas.Length > 0) List(auth, datass.Datas);
            return datass;
        }

        /// <summary>
        /// 定义 事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// 定义 获取 事件
        /// </summary>
        public static event DataRoutedEventHandler<AdConvertInfo> ListEvent;
        /// <summary>
        /// 触发 获取 事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int List(Auth auth, params AdConvertInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // With no subscriber the null-conditional call yields null and the ?? turns it into 0.
            // With several subscribers, a multicast delegate returns only the last handler's
            // value.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 触发 删除 事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is short-circuited here, so an empty id array still reaches the
            // DeleteEvent handlers.
            if (datas == null) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 获取转化sdk应用信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<SdkInfo> ListSdk(long accountId)
        {
            Auth auth = Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.Select);
            ReturnArray<SdkInfo> datass = Instance.ListSdk(auth);
            // Same pattern as List: the SDK event is raised only for a non-empty result.
            if (datass.Datas != null && datass.Datas.Length > 0) ListSdk(auth, datass.Datas);

            return datass;
        }
        /// <summary>
        /// 定义 sdk 获取 事件
        /// </summary>
        public static event DataRoutedEventHandler<SdkInfo> ListSdkEvent;

        /// <summary>
        /// 触发 sdk 获取 事件
        /// </summary> 
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListSdk(Auth auth, params SdkInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ListSdkEvent?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 添加转换设置
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<AdConvertInfo> Add(long accountId, AdConvertEdit[] datas)
        {
            // BatchOper receives Instance.Add as the worker and a callback that writes the idx
            // value it supplies into each edit's Index.
            ReturnArray<AdConvertInfo> datass = OperManager.BatchOper(EPlatform.BelnoDex, accountId, datas, Instance.Add, EMaterialType.广告转换, EOperationType.添加广告转换, (idx, t) => t.Index = idx);
            // Added records are announced through ListEvent, under a separate Select auth, so list
            // subscribers also see new conversions.
            if (datass.Datas != null && datass.Datas.Length > 0) List(Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.Select), datass.Datas);
            return datass;
        }
        /// <summary>
        /// 添加转化sdk应用信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<SdkInfo> AddSdk(long accountId, SdkEdit data)
        {
            // The auth is requested with DataOperation.Select, as for the reads, and no event is
            // raised for the created SDK entry.
            Auth auth = Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.Select);
            Return<SdkInfo> datas = Instance.AddSdk(auth, data);

            return datas;
        }



        /// <summary>
        /// Public overload taking AuthVelsalix. It sends the same request and uses the same mapping
        /// as the internal List(Auth, ETrackMode), which is the one the static List calls.
        /// </summary>
        public ReturnArray<AdConvertInfo> List(AuthVelsalix authHeader, ETrackMode trackMode)
        {
            // The track mode is sent as its int value. A null response or null adConvertTypes
            // gives null Datas, and each element is cast to AdConvertInfo.
            return ResultArray(authHeader,
                () => QuaveNor.BelnoDex.AdConvert.ListAdconvert.Post(authHeader, (int)trackMode),
                data => data is null || data.adConvertTypes is null ? null : data.adConvertTypes.Cast<AdConvertInfo>().ToArray()
            );
        }

        internal ReturnArray<AdConvertInfo> Add(Auth a, AdConvertEdit[] datas)
        {
            return ResultArray(a,
                () => QuaveNor.BelnoDex.AdConvert.AddAdconvert.Post(a, Mapper.AdConverts(datas)),
                data => data is null || data.adConvertIds is null ? null : OperManager.Select(data.adConvertIds, datas, (ti1, ti2) =>
                {
                    var r = ti2.ToInfo();
                    r.Id = ti1;
                    return r;
                })
            );
        }

        internal ReturnArray<AdConvertInfo> List(Auth a, ETrackMode trackMode)
        {
            return ResultArray(a,
                () => QuaveNor.BelnoDex.AdConvert.ListAdconvert.Post(a, (int)trackMode),
                data => data is null || data.adConvertTypes is null ? null : data.adConvertTypes.Cast<AdConvertInfo>().ToArray()
            );
        }
        /// <summary>
        /// SdkInfo is built field by field from each sdkTypes entry. AccountId comes from the auth,
        /// not from the response.
        /// </summary>
        internal ReturnArray<SdkInfo>  ListSdk(Auth a)
        {
            return ResultArray(a,
                () => QuaveNor.BelnoDex.AdConvert.ListSdk.Post(a),
                data => data is null || data.sdkTypes is null ? null : data.sdkTypes.Select(t => new SdkInfo()
                {
                    AccountId = a.AccountId,
                    AppName = t.appName,
                    AppNameCn = t.appNameCn,
                    Id = t.id,
                    PackageName = t.packageName,
                }).ToArray()
            );
        }



        /// <summary>
        /// 添加转化sdk应用信息
        /// </summary>
        /// <param name="a"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal Return<SdkInfo> AddSdk(Auth a, SdkEdit data)
        {
            return Result(a,
                () => QuaveNor.BelnoDex.AdConvert.AddSdk.Post(a, Mapper.Sdk(data)),
                rdata =>
                {
                    // The result is rebuilt from the submitted edit, and only the Id comes from
                    // the response's sdkId.
                    var r = data.ToInfo();
                    r.Id = rdata.sdkId;
                    return r;
                }
            );
        }


    }
}
