/*
 * Wraps the Kuaishou DMP population endpoints behind static calls keyed by account id: upload,
 * update, paged list, delete, push to other accounts and the game tag list. Each successful result
 * is republished through a static event. Each public static method resolves an Auth for the
 * Kuaishou platform and the given account and calls the matching internal member on one shared
 * instance. When the result carries data, it passes that data to a static helper that raises the
 * matching event. The internal members build an SDK request whose advertiser_id comes from
 * auth.AccountId and hand it, together with a mapper, to the base Result or ResultArray helper;
 * the mapper converts the SDK payload into the feed model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.Model;

namespace QuaveNor.Feed.Kuaishou
{
    public class Dmp : BasicApi
    {
        #region 静态
        /// <summary>
        /// Single shared instance created when the type is initialized; every static entry point
        /// routes its SDK call through it.
        /// </summary>
        static Dmp instance = new Dmp();

        /// <summary>
        /// 修改事件委托
        /// </summary>
        public static event DataRoutedEventHandler<DmpInfo> EditEvent;
        /// <summary>
        /// 获取事件委托
        /// </summary>
        public static event DataRoutedEventHandler<DmpInfo> ListEvent;
        /// <summary>
        /// DMP删除事件委托
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        /// <summary>
        /// DMP推送事件委托
        /// </summary>
        public static event DataRoutedEventHandler<DmpPushInfo> PushEvent;
        /// <summary>
        /// 获获取APP下的游戏配置列表事件委托
        /// </summary>
        public static event DataRoutedEventHandler<DmpGamePackageInfo> ListGamePackageEvent;

        /// <summary>
        /// 修改/新增Dmp
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DmpInfo> Add(long accountId, DmpEdit data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data);

            var ret = instance.AddDmp(auth, data);
            // A created or updated package is reported through ListEvent via the List helper, not
            // EditEvent; nothing is raised when the upload returns no data.
            if (ret.Data != null) List(auth, ret.Data);
            return ret;
        }

        /// <summary>
        /// 获取DMP信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DmpInfo> List(long accountId, int page, int pageSize = 200)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data);
            // The SDK call gets its own freshly resolved Auth, while the event below gets the one
            // from the previous line; both are built from the same platform, account and operation
            // arguments. Example: List(accountId, 2) uses the default pageSize of 200, so the list
            // endpoint is asked for page 2 with page_size 200.
            var ret = instance.ListDmp(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data), page, pageSize);
            // Any non-null page, including an empty one, reaches ListEvent, because the List
            // helper only stops on a null array.
            if (ret.Datas != null) List(auth, ret.Datas);
            return ret;
        }

        /// <summary>
        /// DMP推送
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DmpPushInfo> Push(long accountId, DmpPush data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data);
            var ret = instance.PushDmp(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data), data);
            // Only a non-null push summary, holding the success and fail values, is forwarded to
            // PushEvent.
            if (ret.Data != null) Push(auth, ret.Data);
            return ret;
        }

        /// <summary>
        /// 删除DMP
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DeleteReturnItem> Delete(long accountId, long data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data);
            var ret = instance.DeleteDmp(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data), data);
            // The event receives the orientation id from the argument, not anything read back from
            // the response. It fires only when the delete mapper produced an item, which needs a
            // non-null SDK payload.
            if (ret.Data != null) Delete(auth, data);
            return ret;
        }

        /// <summary>
        /// 编辑DMP包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DmpInfo> Edit(long accountId, DmpEdit data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data);
            var ret = instance.EditDmp(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data), data);
            // An updated package is forwarded to EditEvent as a one-element array.
            if (ret.Data != null) Edit(auth, ret.Data);
            return ret;
        }

        /// <summary>
        /// 获取APP下的游戏配置列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DmpGamePackageInfo> ListGamePackage(long accountId)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data);
            var ret = instance.ListGamePackageItems(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Data));
            // The game tag configuration is forwarded to ListGamePackageEvent; an empty Datas
            // array is dropped by the helper.
            if (ret.Datas != null) ListGamePackage(auth, ret.Datas);
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params DmpInfo[] datas)
        {
            // Null or empty input returns 0 without raising the event. Otherwise the result is the
            // handler's return value, or 0 when no handler is attached. With several handlers
            // attached, the value of the last one invoked is returned, as for any multicast
            // delegate.
            if (datas == null || datas.Length <= 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params DmpInfo[] datas)
        {
            // Unlike Edit, an empty array still raises ListEvent; only null is filtered out.
            if (datas == null) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // As in List, only null is filtered, so an empty id array is still delivered to
            // DeleteEvent.
            if (datas == null) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Push(Auth auth, params DmpPushInfo[] datas)
        {
            // Null or empty input is dropped with a result of 0, matching Edit.
            if (datas == null || datas.Length <= 0) return 0;
            return PushEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListGamePackage(Auth auth, params DmpGamePackageInfo[] datas)
        {
            // Same filter as Edit and Push: null or empty gives 0 and no event.
            if (datas == null || datas.Length <= 0) return 0;
            return ListGamePackageEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dmp() : base() { }

        /// <summary> 修改/新增Dmp </summary>
        /// <param name="auth"> 授权信息 </param>
        /// <param name="data"> 修改的数据 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpInfo> AddDmp(Auth auth, DmpEdit data)
        {
            // The first lambda performs the upload with the advertiser id from auth, the package
            // type, its name and the file. The second maps the returned SDK data to DmpInfo. Both
            // go to the base Result helper, which produces the Return<DmpInfo> sent back to Add.
            return Result
            (
                auth,
                () => (Return<QuaveNor.Kuaishou.Dmp.Population.Upload.Data>)QuaveNor.Kuaishou.Dmp.Population.Upload.Post(
                    auth,
                    new QuaveNor.Kuaishou.Dmp.Population.Upload.Model
                    {
                        advertiser_id = auth.AccountId,
                        type = data.Type,
                        orientation_name = data.OrientationName,
                        file = data.File
                    }
                ),
                sdkdata =>
                {
                    // A null SDK payload maps to null, which makes Add skip raising its event.
                    if (sdkdata == null) { return null; }
                    return new DmpInfo
                    {
                        OrientationId = sdkdata.orientation_id,
                        OrientationName = sdkdata.orientation_name,
                        PopulationType = sdkdata.population_type,
                        RecordSize = sdkdata.record_size,
                        MatchSize = sdkdata.match_size,
                        CoverNum = sdkdata.cover_num,
                        Status = sdkdata.status,
                        CreateTime = sdkdata.create_time
                    };
                }
           );
        }

        /// <summary> 编辑DMP包 </summary>
        /// <param name="auth"> 授权信息 </param>
        /// <param name="data"> 修改的数据 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpInfo> EditDmp(Auth auth, DmpEdit data)
        {
            // Same shape as AddDmp, but it calls the update endpoint, identifies the package by
            // OrientationId and passes OperationType instead of a name. The mapping to DmpInfo is
            // identical.
            return Result
            (
                auth,
                () => (Return<QuaveNor.Kuaishou.Dmp.Population.Update.Data>)QuaveNor.Kuaishou.Dmp.Population.Update.Post(
                    auth,
                    new QuaveNor.Kuaishou.Dmp.Population.Update.Model
                    {
                        advertiser_id = auth.AccountId,
                        type = data.Type,
                        operation_type = data.OperationType,
                        orientation_id = data.OrientationId,
                        file = data.File
                    }
                ),
                sdkdata =>
                {
                    if (sdkdata == null) { return null; }
                    return new DmpInfo
                    {
                        OrientationId = sdkdata.orientation_id,
                        OrientationName = sdkdata.orientation_name,
                        PopulationType = sdkdata.population_type,
                        RecordSize = sdkdata.record_size,
                        MatchSize = sdkdata.match_size,
                        CoverNum = sdkdata.cover_num,
                        Status = sdkdata.status,
                        CreateTime = sdkdata.create_time
                    };
                }
           );
        }

        /// <summary> 获取DMP信息 </summary>
        /// <param name="auth"> 授权信息 </param>
        /// <param name="page"> 页码 </param>
        /// <param name="pageSize"> 每页数量 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DmpInfo> ListDmp(Auth auth, int page = 1, int pageSize = 200)
        {
            // Page and page size go to the list endpoint unchanged, with no range check here; the
            // defaults of 1 and 200 apply only when a caller omits them.
            return ResultArray
            (
                auth,
                () => (Return<QuaveNor.Kuaishou.Dmp.Population.List.Data>)QuaveNor.Kuaishou.Dmp.Population.List.Post(
                    auth,
                    new QuaveNor.Kuaishou.Dmp.Population.List.Model
                    {
                        advertiser_id = auth.AccountId,
                        page = page,
                        page_size = pageSize
                    }
                ),
                sdkdata =>
                {
                    // A missing payload or a null details array yields null instead of an empty
                    // array.
                    if (sdkdata == null || sdkdata.details == null) return null;
                    // Each detail becomes one DmpInfo in the same order. Unlike the upload and
                    // update mappings, the list also fills the third platform code and name.
                    return sdkdata.details.Select
                    (
                        o => new DmpInfo
                        {
                            OrientationId = o.orientation_id,
                            OrientationName = o.orientation_name,
                            PopulationType = o.population_type,
                            RecordSize = o.record_size,
                            MatchSize = o.match_size,
                            CoverNum = o.cover_num,
                            Status = o.status,
                            CreateTime = o.create_time,
                            ThirdPlatformCode = o.third_platform_code,
                            ThirdPlatformName = o.third_platform_name,
                        }
                    ).ToArray();
                }
           );
        }

        /// <summary> DMP删除 </summary>
        /// <param name="auth"> 授权信息 </param>
        /// <param name="data"> 删除的数据 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DeleteReturnItem> DeleteDmp(Auth auth, long data)
        {
            // The delete endpoint's payload is typed as object and its contents are not read; only
            // whether it is null matters.
            return Result
            (
                auth,
                () => (Return<object>)QuaveNor.Kuaishou.Dmp.Population.Delete.Post(
                    auth,
                    new QuaveNor.Kuaishou.Dmp.Population.Delete.Model() { advertiser_id = auth.AccountId, orientation_id = data }
                ),
                sdkdata =>
                {
                    if (sdkdata == null) return null;
                    // The returned item echoes the orientation id that was requested, so Id equals
                    // the data argument.
                    return new DeleteReturnItem
                    {
                        Id = data
                    };
                }
           );
        }

        /// <summary> DMP推送 </summary>
        /// <param name="auth"> 授权信息 </param>
        /// <param name="data"> 推送的数据 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpPushInfo> PushDmp(Auth auth, DmpPush data)
        {
            // Sends the source orientation id and the destination account ids; the advertiser id
            // again comes from auth rather than from the push data.
            return Result
            (
                auth,
                () => (Return<QuaveNor.Kuaishou.Dmp.Population.Push.Data>)QuaveNor.Kuaishou.Dmp.Population.Push.Post(
                    auth,
                    new QuaveNor.Kuaishou.Dmp.Population.Push.Model
                    {
                        advertiser_id = auth.AccountId,
                        dest_account_ids = data.DestAccountIds,
                        orientation_id = data.OrientationId
                    }
                ),
                sdkdata =>
                {
                    if (sdkdata == null) return null;
                    // Only the success and fail fields are carried over into DmpPushInfo.
                    return new DmpPushInfo
                    {
                        Success = sdkdata.success,
                        Fail = sdkdata.fail
                    };
                }
           );
        }

        /// <summary> 获获取APP下的游戏配置列表 </summary>
        /// <param name="auth"> 授权信息 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DmpGamePackageInfo> ListGamePackageItems(Auth auth)
        {
            // The Post result is cast to Return of the tag list data, then converted to
            // ReturnArray of that type before going to ResultArray. This request carries no model
            // beyond auth.
            return ResultArray
            (
                auth,
                () => (ReturnArray<QuaveNor.Kuaishou.Dmp.Population.Paid.GameSelectTag.List.Data>)(Return<QuaveNor.Kuaishou.Dmp.Population.Paid.GameSelectTag.List.Data>)QuaveNor.Kuaishou.Dmp.Population.Paid.GameSelectTag.List.Post(auth),
                sdkdata =>
                {
                    if (sdkdata == null) return null;
                    // One SDK data item becomes one DmpGamePackageInfo holding five tag lists,
                    // each converted separately by ToGamePackageItems.
                    return new DmpGamePackageInfo
                    {
                        GameCategory = ToGamePackageItems(sdkdata.game_category),
                        GameTheme = ToGamePackageItems(sdkdata.game_theme),
                        ArtStyle = ToGamePackageItems(sdkdata.art_style),
                        PayWilling = ToGamePackageItems(sdkdata.pay_willing),
                        ActiveLevel = ToGamePackageItems(sdkdata.active_level),
                    };
                }
           );
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        GamePackageItem[] ToGamePackageItems(QuaveNor.Kuaishou.Dmp.Population.Paid.GameSelectTag.List.Item[] o)
        {
            // A null tag list stays null rather than becoming an empty array; an empty list maps
            // to an empty array.
            if (o == null) return null;
            // Each SDK tag keeps only its name and type code, in the original order.
            return o.Select(it => new GamePackageItem() { Name = it.name, TypeCode = it.type_code }).ToArray();
        }
        #endregion
    }
}
