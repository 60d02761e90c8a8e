/*
 * Exposes audience-package operations for the HuiChuan platform as static methods: each one looks
 * up an Auth for the account, then runs an instance Logic method on the shared impl object. The
 * Logic methods call the feed gateway's Audience endpoints and turn the reply's data into this
 * library's models through BasicApi's Result and ResultArray helpers. Add, update, delete and push
 * go through OperManager.BatchOper, tagged with the audience-package material type and an
 * operation type. The list and crowd queries call their Logic methods directly. Static events pass
 * listed packages, deletions and targeting relations to outside subscribers, and ListAudience
 * raises the list event itself when it returns packages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using static QuaveNor.Ali.Feed.Audience;
using EPushStatus = QuaveNor.Toutiao.EPushStatus;
using RecommendedCrowdVO = QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// The public static methods are the entry points; the internal Logic methods take an Auth that
    /// is already resolved, so other code holding an Auth can call them without a new lookup.
    /// </summary>
    public class Audience : BasicApi
    {
        /// <summary>
        /// Every static entry point routes its call through this one instance, so all accounts use
        /// the same object and tell themselves apart only by the Auth they pass.
        /// </summary>
        private static Audience impl = new Audience();

        // The audience calls go to the feed gateway's Audience (QuaveNor.Ali.Feed), which answers its
        // own Result<T>; it converts to Return<T>, and these hand such calls on to BasicApi's.

        private Return Result<T2>(Auth auth, Func<global::QuaveNor.Ali.Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            // The gateway call sits inside a lambda, so it does not run here but only when the
            // BasicApi helper invokes it.
            return Result<T2>(auth, () => (Return<T2>)funcApi(), action);
        }

        /// <summary>
        /// In this variant funcConver maps the gateway data to a single model object of type T1, as
        /// the upload, add and update calls need.
        /// </summary>
        private Return<T1> Result<T2, T1>(Auth auth, Func<global::QuaveNor.Ali.Result<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            return Result<T2, T1>(auth, () => (Return<T2>)funcApi(), funcConver);
        }

        /// <summary>
        /// In this variant funcConver maps the data to an array of T1, for replies that hold lists
        /// or several ids.
        /// </summary>
        private ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<global::QuaveNor.Ali.Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            return ResultArray<T2, T1>(auth, () => (Return<T2>)funcApi(), funcConver);
        }


        /// <summary>
        /// 人群包列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="packgeIds"></param>
        /// <returns></returns>
        public static ReturnArray<AudienceInfo> ListAudience(long accountId, params long[] packgeIds)
        {
            // Every public entry point looks up Auth for EPlatform.HuiChuan, so the account id is
            // the only input that changes between calls.
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            var retRes = impl.ListAudienceLogic(auth, packgeIds);
            // ListEvent subscribers hear only about results that hold packages; a failed or empty
            // query raises nothing, and the same retRes is returned either way.
            if (retRes.Datas != null && retRes.Datas.Length > 0)
                List(auth, retRes.Datas);
            return retRes;
        }


        /// <summary>
        /// 上传号码文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="codeType"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Return<UploadFile> UploadNumberFile(long accountId, ECodeType codeType, string filePath)
        {
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            // The file is passed as a path, and the Logic method sends the code type to the
            // gateway as its integer value.
            return impl.UploadNumberFileLogic(auth, codeType, filePath);
        }


        /// <summary>
        /// 上传关键词文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Return<UploadFile> UploadKeywordsFile(long accountId, string filePath)
        {
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            return impl.UploadKeywordsFileLogic(auth, filePath);
        }


        /// <summary>
        /// 创建人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<AudienceInfo> AddPackage(long accountId, PackageEdit[] datas)
        {
            // BatchOper receives the whole edit array and calls this lambda with an Auth and an
            // array of edits; the lambda sends only packageEdits[0] and wraps that single Return
            // in a ReturnArray.
            var retRes = OperManager.BatchOper(EPlatform.HuiChuan, accountId, datas,
                (auth, packageEdits) =>
                {
                    return new ReturnArray<AudienceInfo>(impl.AddPackageLogic(auth, packageEdits[0]));
                }, EMaterialType.AudiencePackage, EOperationType.Add);
            return retRes;
        }

        /// <summary>
        /// 修改人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<AudienceInfo> UpdatePackage(long accountId, PackageEdit[] datas)
        {
            // Same shape as AddPackage but tagged EOperationType.Update; on success the
            // AudienceInfo is the package as read back by UpdatePackageLogic.
            var retRes = OperManager.BatchOper(EPlatform.HuiChuan, accountId, datas,
                (auth, packageEdits) =>
                {
                    return new ReturnArray<AudienceInfo>(impl.UpdatePackageLogic(auth, packageEdits[0]));
                }, EMaterialType.AudiencePackage, EOperationType.Update);
            return retRes;
        }

        /// <summary>
        /// 删除人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="packageIds"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> DeletePackage(long accountId, params long[] packageIds)
        {
            // DeletePackageLogic already takes (Auth, long[]), so it is passed straight to
            // BatchOper as the batch delegate.
            var retRes = OperManager.BatchOper(EPlatform.HuiChuan, accountId, packageIds,
                impl.DeletePackageLogic, EMaterialType.AudiencePackage, EOperationType.Delete);
            return retRes;
        }

        /// <summary>
        /// 推送人群定向
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="packgeIds"></param>
        /// <returns></returns>
        public static ReturnArray<AudienceInfo> PushPackage(long accountId, params long[] packgeIds)
        {
            // PushPackageLogic matches the (Auth, long[]) delegate shape in the same way, and each
            // id comes back with a push status, not the package's full data.
            var retRes = OperManager.BatchOper(EPlatform.HuiChuan, accountId, packgeIds,
                impl.PushPackageLogic, EMaterialType.AudiencePackage, EOperationType.Push);
            return retRes;
        }


        /// <summary>
        /// 平台推荐人群分组列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<RecommendedCrowdGroupLevel1VO> ListSelectionRecommendedCrowdGroup(long accountId)
        {
            // Unlike ListAudience, none of the crowd queries raise an event; the Logic result is
            // returned as it is.
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            var retRes = impl.GetSelectionRecommendedCrowdGroupListLogic(auth);
            return retRes;
        }


        /// <summary>
        /// 平台推荐人群分组详情
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static ReturnArray<RecommendedCrowdVO> ListSelectionRecommendedCrowd(long accountId, long groupId)
        {
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            // The group id is passed through unchanged to the gateway's selection crowd list call.
            var retRes = impl.GetSelectionRecommendedCrowdListLogic(auth, groupId);
            return retRes;
        }

        /// <summary>
        /// 专属人群分组列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<DedicatedRecommendedCrowdGroupVO> ListDedicatedRecommendedCrowdGroup(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            // Dedicated groups come back as DedicatedRecommendedCrowdGroupVO, a different type
            // from the selection groups' RecommendedCrowdGroupLevel1VO.
            var retRes = impl.GetDedicatedRecommendedCrowdGroupListLogic(auth);
            return retRes;
        }

        /// <summary>
        /// 专属人群分组详情
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static ReturnArray<RecommendedCrowdVO> ListDedicatedRecommendedCrowd(long accountId, long groupId)
        {
            var auth = Auth.GetAuth(EPlatform.HuiChuan, accountId);
            // Uses the dedicated crowd endpoint, but the result shares RecommendedCrowdVO with the
            // selection crowd details.
            var retRes = impl.GetDedicatedRecommendedCrowdListLogic(auth, groupId);
            return retRes;
        }

        #region Logic

        /// <summary>
        /// 获取人群包列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="packgeIds"></param>
        /// <returns></returns>
        internal ReturnArray<AudienceInfo> ListAudienceLogic(Auth auth, params long[] packgeIds)
        {
            // The gateway call is chosen inside the lambda, so the choice between the two
            // endpoints is made only when the helper runs it.
            var retRes = ResultArray(auth, () =>
            {
                Return<AudienceData> terjre = null;
                // A null or empty packgeIds fetches every package of the account; otherwise only
                // the given ids are asked for.
                if (packgeIds != null && packgeIds.Length > 0)
                    terjre = GetPackageByPackageId.Post(auth, packgeIds);
                else
                    terjre = GetAllPackage.Post(auth);
                return terjre;
            }, data => data?.audienceVOList?.SuperTo());
            return retRes;
        }

        /// <summary>
        /// 上传号码文件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="codeType"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal Return<UploadFile> UploadNumberFileLogic(Auth auth, ECodeType codeType, string filePath)
        {
            // A null reply or a null uploadFile gives null data; otherwise uploadFile is mapped to
            // UploadFile by SuperTo.
            var retRes = Result(auth, () => QuaveNor.Ali.Feed.Audience.UploadNumberFile.Post(auth, (int)codeType, filePath),
                            data => data?.uploadFile?.SuperTo());
            return retRes;
        }

        /// <summary>
        /// 上传关键词文件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal Return<UploadFile> UploadKeywordsFileLogic(Auth auth, string filePath)
        {
            // Same conversion as the number upload, but this call takes no code type.
            var retRes = Result(auth, () => QuaveNor.Ali.Feed.Audience.UploadKeywordsFile.Post(auth, filePath),
                            data => data?.uploadFile?.SuperTo());
            return retRes;
        }

        /// <summary>
        /// 创建人群包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="edit"></param>
        /// <returns></returns>
        internal Return<AudienceInfo> AddPackageLogic(Auth auth, PackageEdit edit)
        {
            // Only the new audiencePackageId is copied back and every other AudienceInfo field
            // keeps its default, so a caller who needs the full package must list it by that id.
            var retValue = Result(auth, () => QuaveNor.Ali.Feed.Audience.AddPackage.Post(auth, edit.SuperTo()),
                            data => data == null ? null : new AudienceInfo() { Id = data.audiencePackageId });
            return retValue;
        }


        /// <summary>
        /// 修改人群包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="edit"></param>
        /// <returns></returns>
        internal Return<AudienceInfo> UpdatePackageLogic(Auth auth, PackageEdit edit)
        {
            var retValue = Result(auth, () => QuaveNor.Ali.Feed.Audience.UpdatePackage.Post(auth, edit.SuperTo()),
                            data =>
                            {
                                // A null reply or a false status gives null data instead of a
                                // half-filled AudienceInfo.
                                if (data == null)
                                    return null;
                                if (data.status == false)
                                    return null;
                                // PackageId must have a value here, because .Value on an empty
                                // nullable throws. Only status is read from the update reply, so
                                // the package is fetched again to return its current fields.
                                // Calling ListAudienceLogic and not ListAudience means ListEvent
                                // is not raised for this read.
                                var tmpList = ListAudienceLogic(auth, edit.PackageId.Value);
                                if (tmpList.Datas != null && tmpList.Datas.Length > 0)
                                    return tmpList.Datas[0];
                                // If the read finds nothing, the result is a bare AudienceInfo
                                // that carries only the edited id.
                                return new AudienceInfo { Id = edit.PackageId };
                            });
            return retValue;
        }


        /// <summary>
        /// 删除人群包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="packageIds"></param>
        /// <returns></returns>
        internal ReturnArray<DeleteReturnItem> DeletePackageLogic(Auth auth, long[] packageIds)
        {
            // The reply's content is not read beyond its null check: any non-null data gives one
            // DeleteReturnItem per requested id, in request order. For example, ids {5, 9} give
            // items with Id 5 and Id 9.
            var retRes = ResultArray(auth, () => QuaveNor.Ali.Feed.Audience.DeletePackage.Post(auth, packageIds),
                            data => data == null ? null : packageIds.Select(tt => new DeleteReturnItem { Id = tt }).ToArray());
            return retRes;
        }

        /// <summary>
        /// 推送人群定向
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<AudienceInfo> PushPackageLogic(Auth auth, params long[] datas)
        {
            // datas is the id array handed in by BatchOper, and the result keeps its order and
            // length.
            var retRes = ResultArray(auth, () => QuaveNor.Ali.Feed.Audience.PushPackage.Post(auth, datas),
                            data =>
                            {
                                // A successful push does not mean the platform has applied it:
                                // every id is marked Pushing (1), to be confirmed later. Any other
                                // reply, including no data, marks every id PushFailed (3), so each
                                // requested id always gets one entry.
                                if (data != null && data.status == true)
                                    return datas.Select(tt => new AudienceInfo { Id = tt, PushStatus = (int)EPushStatus.Pushing }).ToArray();
                                return datas.Select(tt => new AudienceInfo { Id = tt, PushStatus = (int)EPushStatus.PushFailed }).ToArray();
                            });
            return retRes;
        }

        /// <summary>
        /// 查询平台推荐人群分组LEVEL1列表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<RecommendedCrowdGroupLevel1VO> GetSelectionRecommendedCrowdGroupListLogic(Auth auth)
        {
            // A null reply or a null selectionGroupList gives null Datas; otherwise the list is
            // mapped element by element by SuperTo.
            var retRes = ResultArray(auth, () => GetSelectionRecommendedCrowdGroupList.Post(auth),
                            data => data?.selectionGroupList?.SuperTo());
            return retRes;
        }

        /// <summary>
        /// 查询平台推荐人群分组详情
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        internal ReturnArray<RecommendedCrowdVO> GetSelectionRecommendedCrowdListLogic(Auth auth, long groupId)
        {
            // Both detail queries read crowdList from their reply, which is why selection and
            // dedicated crowds map to the same RecommendedCrowdVO model.
            var retRes = ResultArray(auth, () => GetSelectionRecommendedCrowdList.Post(auth, groupId),
                            data => data?.crowdList?.SuperTo());
            return retRes;
        }

        /// <summary>
        /// 查询专属人群分组LEVEL1列表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<DedicatedRecommendedCrowdGroupVO> GetDedicatedRecommendedCrowdGroupListLogic(Auth auth)
        {
            // Reads dedicatedGroupList; as with the other queries, a missing list gives null
            // Datas, not an empty array.
            var retRes = ResultArray(auth, () => GetDedicatedRecommendedCrowdGroupList.Post(auth),
                            data => data?.dedicatedGroupList?.SuperTo());
            return retRes;
        }

        /// <summary>
        /// 查询专属人群分组详情
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        internal ReturnArray<RecommendedCrowdVO> GetDedicatedRecommendedCrowdListLogic(Auth auth, long groupId)
        {
            // Same mapping as the selection details, only against the dedicated endpoint.
            var retRes = ResultArray(auth, () => GetDedicatedRecommendedCrowdList.Post(auth, groupId),
                            data => data?.crowdList?.SuperTo());
            return retRes;
        }

        #endregion Logic


        #region Event


        /// <summary>
        /// 列表事件
        /// </summary>
        public static event DataRoutedEventHandler<AudienceInfo> ListEvent;


        /// <summary>
        /// 删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;


        /// <summary>
        /// 获取定向关系事件
        /// </summary>
        public static event Func<Auth, long[], Dictionary<long, List<long>>> GetTargetingRelationEvent;

        /// <summary>
        /// ListEvent 
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int List(Auth auth, params AudienceInfo[] datas)
        {
            // Null or empty input returns 0 without calling any handler; otherwise the result is
            // the handler's return value, or 0 when nobody subscribes. With several handlers, the
            // last one's value is returned.
            if (datas == null || datas.Length == 0)
                return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// DeleteEvent 
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is filtered out: an empty id array is still passed to DeleteEvent, while
            // List also skips empty input.
            if (datas == null)
                return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// GetTargetingRelationEvent 
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static Dictionary<long, List<long>> GetTargetingRelation(Auth auth, params long[] datas)
        {
            // Null input, no subscriber or a handler that returns null all give a new empty
            // dictionary, so this method never returns null.
            if (datas == null)
                return new Dictionary<long, List<long>>();
            return GetTargetingRelationEvent?.Invoke(auth, datas) ?? new Dictionary<long, List<long>>();
        }
        #endregion Event
    }
}
