/*
 * Wraps the Kuaishou audience-package operations (upload, edit, list, delete, push) and the game
 * behaviour tag lookup. Each static entry point looks up an Auth for the account and forwards it
 * to one shared instance built by the static constructor. Each instance method builds a request
 * for API.DmpService inside the funcApi callback, passing the head value it receives from Result
 * or Results, and turns the response into model objects in funcConver. Add, Edit, List and Delete
 * also write to DataManager storage when auth.DataType is not None. Push and the game tag lookup
 * only return what they receive.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;

namespace QuaveNor.Kuaishou
{
    public partial class Dmp : BasicApiKuaishou
    {
        /// <summary>
        /// Shared instance that every static method delegates to, so all static calls go through
        /// the same DmpService object.
        /// </summary>
        static Dmp ins = null;
        /// <summary>
        /// Service client created per instance in the constructor and used by every instance method
        /// below.
        /// </summary>
        API.DmpService api = null;
        #region 静态方法

        /// <summary>
        /// 上传人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<Model.DmpInfo> Add(long accountId, Model.DmpEdit data)
        {
            // The Auth comes from the Kuaishou platform and the account id. It is handed on
            // unchanged, and the instance method reads both the advertiser id and the DataType
            // flag from it.
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, 0);
            return ins.Add(auth, data);
        }
        /// <summary>
        /// 获取人群包列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页显示条数</param>
        /// <returns></returns>
        public static ReturnArray<Model.DmpInfo> List(long accountId, int page, int pageSize = 200)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, 0);
            // Unlike the instance overload, page has no default here and must always be given.
            // pageSize still defaults to 200.
            return ins.List(auth, page, pageSize);
        }
        /// <summary>
        /// 推送人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<Model.DmpPushInfo> Push(long accountId, Model.DmpPush data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, 0);
            return ins.Push(auth, data);
        }
        /// <summary>
        /// 删除人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<SDK.Model.DeleteReturnItem> Delete(long accountId, long data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, 0);
            return ins.Delete(auth, data);
        }

        /// <summary>
        /// 快手游戏行为标签
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<Model.DmpGamePackageInfo> ListGamePackage(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, 0);
            return ins.ListGamePackage(auth);
        }
        #endregion
        #region 静态构造
        static Dmp()
        {
            // The static constructor runs before the first static member is used, so ins is
            // already set when any wrapper above runs.
            ins = new Dmp();
        }
        #endregion
        #region 构造
        public Dmp()
        {
            // Each Dmp gets its own DmpService, so an instance made with new Dmp() does not share
            // the client held by ins.
            api = new API.DmpService();
        }

        #endregion

        #region 实例方法

        /// <summary>上传人群包</summary>
        /// <param name="auth"></param>
        /// <param name="edata"></param>
        /// <returns></returns>
        internal Return<Model.DmpInfo> Add(Auth auth, Model.DmpEdit edata)
        {
            // The advertiser id sent to uploadPopulation comes from auth.AccountId, not from
            // edata. Only Type, OrientationName and File are taken from the edit model.
            var r = Result(auth: auth, funcApi: (head) =>
            {
                return api.uploadPopulation(head, new API.DmpService.uploadPopulationRequest
                {
                    advertiser_id = auth.AccountId,
                    type = edata.Type,
                    orientation_name = edata.OrientationName,
                    file = edata.File
                });
            }, funcConver: data =>
            {
                // A null response gives null Data, which also skips the storage step below.
                if (data == null)
                    return null;
                return new Model.DmpInfo
                {
                    OrientationId = data.orientation_id,
                    OrientationName = data.orientation_name,
                    PopulationType = data.population_type,
                    RecordSize = data.record_size,
                    MatchSize = data.match_size,
                    CoverNum = data.cover_num,
                    Status = data.status,
                    CreateTime = data.create_time
                };
            });
            // The single new package is wrapped in a one-element array because the storage method
            // takes arrays. Nothing is stored when DataType is None or the conversion produced
            // nothing.
            if (auth.DataType != EDataType.None && r.Data != null)
                DataManager.Methods.DmpInfo_AddArray(auth, new Model.DmpInfo[] { r.Data });
            return r;
        }

        /// <summary>修改人群包</summary>
        /// <param name="auth"></param>
        /// <param name="edata"></param>
        /// <returns></returns>
        internal Return<Model.DmpInfo> Edit(Auth auth, Model.DmpEdit edata)
        {
            // Edit targets an existing package through OrientationId and OperationType instead of
            // a name. Its response mapping is identical to Add's.
            var r = Result(auth: auth, funcApi: (head) =>
            {
                return api.updatePopulation(head, new API.DmpService.updatePopulationRequest
                {
                    advertiser_id = auth.AccountId,
                    type = edata.Type,
                    operation_type = edata.OperationType,
                    orientation_id = edata.OrientationId,
                    file = edata.File
                });
            }, funcConver: data =>
            {
                if (data == null)
                    return null;
                return new Model.DmpInfo
                {
                    OrientationId = data.orientation_id,
                    OrientationName = data.orientation_name,
                    PopulationType = data.population_type,
                    RecordSize = data.record_size,
                    MatchSize = data.match_size,
                    CoverNum = data.cover_num,
                    Status = data.status,
                    CreateTime = data.create_time
                };
            });
            // Stores the result through DmpInfo_UpdateArray rather than DmpInfo_AddArray, under
            // the same two conditions as Add.
            if (auth.DataType != EDataType.None && r.Data != null)
                DataManager.Methods.DmpInfo_UpdateArray(auth, new Model.DmpInfo[] { r.Data });
            return r;
        }

        /// <summary>获取人群包列表</summary>
        /// <param name="auth"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        internal ReturnArray<Model.DmpInfo> List(Auth auth, int page = 1, int pageSize = 200)
        {
            // Fetches exactly one page per call, so the caller must step through page values to
            // read a whole list.
            var r = Results(auth: auth, funcApi: (head) =>
            {
                return api.populationList(head, new API.DmpService.populationListRequest
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize,
                });
            }, funcConver: data =>
            {
                // Either a missing response or a missing details array gives null Datas, not an
                // empty array.
                if (data == null || data.details == null)
                    return null;
                // List items also carry ThirdPlatformCode and ThirdPlatformName, which the Add and
                // Edit mappings leave unset.
                return data.details.Select(a => new Model.DmpInfo
                {
                    OrientationId = a.orientation_id,
                    OrientationName = a.orientation_name,
                    PopulationType = a.population_type,
                    RecordSize = a.record_size,
                    MatchSize = a.match_size,
                    CoverNum = a.cover_num,
                    Status = a.status,
                    CreateTime = a.create_time,
                    ThirdPlatformCode = a.third_platform_code,
                    ThirdPlatformName = a.third_platform_name
                }).ToArray();
            });
            // The Length check means an empty page writes nothing. Otherwise every item on the
            // page is passed to DmpInfo_AddArray; for example, page 2 with pageSize 200 stores up
            // to 200 packages.
            if (auth.DataType != EDataType.None && r.Datas != null && r.Datas.Length > 0)
                DataManager.Methods.DmpInfo_AddArray(auth, r.Datas);
            return r;
        }

        /// <summary>删除人群包</summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal Return<SDK.Model.DeleteReturnItem> Delete(Auth auth, long ddata)
        {
            // Only the presence of a response is checked. The returned DeleteReturnItem carries
            // the id that was requested, not a value read from the response.
            var r = Result(auth: auth, funcApi: (head) =>
            {
                return api.deletePopulation(head, new API.DmpService.deletePopulationRequest
                {
                    advertiser_id = auth.AccountId,
                    orientation_id = ddata,
                });
            }, funcConver: data =>
            {
                if (data == null)
                    return null;
                return new SDK.Model.DeleteReturnItem
                {
                    id = ddata,
                };
            });
            // Unlike Add and Edit, this storage step tests only DataType and not r.Data. It calls
            // DmpKsInfo_DeleteArray with the single requested id.
            if (auth.DataType != EDataType.None)
                DataManager.Methods.DmpKsInfo_DeleteArray(auth, new long[] { ddata });
            return r;
        }

        /// <summary>推送人群包</summary>
        /// <param name="auth"></param>
        /// <param name="edata"></param>
        /// <returns></returns>
        internal Return<Model.DmpPushInfo> Push(Auth auth, Model.DmpPush edata)
        {

            // Sends the package identified by OrientationId to the accounts in DestAccountIds. It
            // reports the success and fail values as received and writes nothing to storage.
            return Result(auth: auth, funcApi: (head) =>
            {
                return api.pushPopulation(head, new API.DmpService.pushPopulationRequest
                {
                    advertiser_id = auth.AccountId,
                    dest_account_ids = edata.DestAccountIds,
                    orientation_id = edata.OrientationId
                });
            }, funcConver: data =>
            {
                if (data == null)
                    return null;
                return new Model.DmpPushInfo
                {
                    Success = data.success,
                    Fail = data.fail
                };
            });
        }

        /// <summary>快手游戏行为标签</summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<Model.DmpGamePackageInfo> ListGamePackage(Auth auth)
        {
            // The request sends only the head value, with no advertiser id. The five tag groups in
            // the response are each converted separately by _to.
            return Results(auth: auth, funcApi: (head) =>
            {
                return api.gameSelectTypeList(head);
            }, funcConver: data =>
            {
                if (data == null)
                    return null;
                return new Model.DmpGamePackageInfo
                {
                    GameCategory = _to(data.game_category),
                    GameTheme = _to(data.game_theme),
                    ArtStyle = _to(data.art_style),
                    PayWilling = _to(data.pay_willing),
                    ActiveLevel = _to(data.active_level)
                };
            });
        }
        /// <summary>
        /// Keeps null as null. Otherwise each tag maps to its name and type code in the original
        /// order, so an empty array stays empty.
        /// </summary>
        Model.GamePackageItem[] _to(API.DmpService.gameSelectTypeInfo[] data)
        {
            if (data == null)
                return null;
            return data.Select(a => new Model.GamePackageItem
            {
                Name = a.name,
                TypeCode = a.type_code
            }).ToArray();
        }
        #endregion
    }
}
