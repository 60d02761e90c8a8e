/*
 * Static entry points forward to one shared Audience instance. Each resolves an Auth for the
 * account on the same fixed platform value, then calls an instance method that posts through the
 * QuaveNor.Ali.Feed.Audience client classes. The instance methods hand a request delegate and a
 * mapper to the inherited Result or ResultArray helpers, and the mapper turns the raw payload into
 * model types. Add, update, delete and push go through OperManager.BatchOper with a lambda per
 * call. Listing also raises ListEvent so subscribers see the fetched packages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ali.Feed.Audience;

namespace QuaveNor.Feed.Lanmenia
{
   public partial class Audience : BasicApi 
    {
        /// <summary>
        /// Receiver for every static wrapper and for the Result/ResultArray helpers they reach
        /// through this; it is set once in the static constructor before any static member runs.
        /// </summary>
        private static Audience instance;

        /// <summary>
        /// NoInlining keeps each of these methods as its own frame in stack traces rather than
        /// folded into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Audience()
        {
            instance = new Audience();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AudienceInfo> ListAudience(long accountId, params long[] packgeIds)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);
            // A null or empty packgeIds fetches every package of the account; see GetPackages for
            // the branch.
            var returnValue = instance.GetPackages(auth, packgeIds);
            // ListEvent is raised only when packages actually came back, and the handler's int
            // result is discarded; the caller gets the fetch result unchanged.
            if (returnValue.Datas != null && returnValue.Datas.Length != 0)
            {
                List(auth, returnValue.Datas);
            }
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<UploadFile> UploadNumberFile(long accountId, ECodeType codeType, string filePath)
        {
            // The ECodeType value is passed through unchanged; the cast to int happens in
            // PostNumberFile.
            return instance.PostNumberFile(Auth.GetAuth(EPlatform.Huichuan, accountId), codeType, filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<UploadFile> UploadKeywordsFile(long accountId, string filePath)
        {
            return instance.PostKeywordsFile(Auth.GetAuth(EPlatform.Huichuan, accountId), filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AudienceInfo> AddPackage(long accountId, PackageEdit[] datas)
        {
            // The lambda's first argument is passed on where an Auth is expected, and only
            // edits[0] is posted, so any further elements of that array are not sent; the single
            // Return is wrapped into a ReturnArray to match BatchOper's result type.
            return OperManager.BatchOper(EPlatform.Huichuan, accountId,datas,
                (item, edits) => new ReturnArray<AudienceInfo>(instance.PostAddPackage(item, edits[0])), 
                EMaterialType.AudiencePackage,EOperationType.Add);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AudienceInfo> UpdatePackage(long accountId, PackageEdit[] datas)
        {
            // Same pattern as AddPackage: only edits[0] is posted, and its Return is wrapped into
            // a ReturnArray.
            return OperManager.BatchOper(EPlatform.Huichuan, accountId, datas,
                (item, edits) => new ReturnArray<AudienceInfo>(instance.PostUpdatePackage(item, edits[0])),
                EMaterialType.AudiencePackage, EOperationType.Update);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeletePackage(long accountId,params long[] packageIds)
        {
            // Unlike add and update, the whole id array given to the lambda goes to
            // PostDeletePackage as one request.
            return OperManager.BatchOper(EPlatform.Huichuan, accountId, packageIds,
                (item, edits) => instance.PostDeletePackage(item,edits),
                EMaterialType.AudiencePackage, EOperationType.Delete);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AudienceInfo> PushPackage(long accountId, params long[] packgeIds)
        {
            // As with delete, the whole id array in the lambda goes to PostPushPackage in one
            // request.
            return OperManager.BatchOper(EPlatform.Huichuan, accountId, packgeIds,
                (item, edits) => instance.PostPushPackage(item, edits),
                EMaterialType.AudiencePackage, EOperationType.PublishAudience);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<RecommendedCrowdGroupLevel1VO> ListSelectionRecommendedCrowdGroup(long accountId)
        {
            return instance.GetSelectionRecommendedCrowdGroups(Auth.GetAuth(EPlatform.Huichuan, accountId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<Model.RecommendedCrowdVO> ListSelectionRecommendedCrowd(long accountId,long groupId)
        {
            return instance.GetSelectionRecommendedCrowds(Auth.GetAuth(EPlatform.Huichuan, accountId),groupId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<Model.DedicatedRecommendedCrowdGroupVO> ListDedicatedRecommendedCrowdGroup(long accountId)
        {
            return instance.GetDedicatedRecommendedCrowdGroups(Auth.GetAuth(EPlatform.Huichuan, accountId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<Model.RecommendedCrowdVO> ListDedicatedRecommendedCrowd(long accountId, long groupId)
        {
            return instance.GetDedicatedRecommendedCrowds(Auth.GetAuth(EPlatform.Huichuan, accountId), groupId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AudienceInfo> GetPackages(Auth auth, params long[] packgeIds)
        {
            // The first delegate performs the request and the second maps the raw AudienceData;
            // returning null from the mapper covers both a missing payload and a missing
            // audienceVOList.
            var returnValue = this.ResultArray<AudienceData, AudienceInfo>(auth, () =>
            {
                Return<AudienceData> result;
               
                // No ids means the all-packages endpoint; otherwise only the listed ids are
                // requested, e.g. GetPackages(auth, 7) asks for package 7 alone.
                if (packgeIds == null || packgeIds.Length == 0)
                   result =  GetAllPackage.Post(auth);
                else
                    result = GetPackageByPackageId.Post(auth, packgeIds);
                return result;
            }, data =>
            {               
                if (data == null || data.audienceVOList == null) return null;
                return data.audienceVOList.SuperTo();
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<UploadFile> PostNumberFile(Auth auth, ECodeType codeType, string filePath)
        {
            var returnValue = this.Result<UploadNumberFile.Data ,UploadFile>(auth, () =>
            {
                // The enum is cast to int because the client method takes the code type as a
                // number.
                Return<UploadNumberFile.Data> result = QuaveNor.Ali.Feed.Audience.UploadNumberFile.Post(auth,(int)codeType,filePath);
                return result;
            }, data =>
            {
                // A null payload or null uploadFile maps to null instead of throwing.
                if (data == null || data.uploadFile == null) return null;
                return data.uploadFile.SuperTo();
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<UploadFile> PostKeywordsFile(Auth auth,string filePath)
        {
            var returnValue = this.Result<UploadKeywordsFile.Data, UploadFile>(auth, () =>
            {
                Return<UploadKeywordsFile.Data> result = QuaveNor.Ali.Feed.Audience.UploadKeywordsFile.Post(auth,  filePath);
                return result;
            }, data =>
            {
                if (data == null || data.uploadFile == null) return null;
                return data.uploadFile.SuperTo();
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudienceInfo> PostAddPackage(Auth auth, PackageEdit edit)
        {
            var returnValue = this.Result<AddPackage.Data, AudienceInfo>(auth, () =>
            {
                Return<AddPackage.Data> result = QuaveNor.Ali.Feed.Audience.AddPackage.Post(auth, edit.SuperTo());
                return result;
            }, data =>
            {
                // Only the new package id is filled in; every other AudienceInfo field keeps its
                // default, so callers needing full details must list the package again.
                if (data == null) return null;
                return new AudienceInfo
                {
                    Id = data.audiencePackageId
                };
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudienceInfo> PostUpdatePackage(Auth auth, PackageEdit edit)
        {
            var returnValue = this.Result<UpdatePackage.Data, AudienceInfo>(auth, () =>
            {
                Return<UpdatePackage.Data> result = QuaveNor.Ali.Feed.Audience.UpdatePackage.Post(auth, edit.SuperTo());
                return result;
            }, data =>
            {
                // A false status is treated like a missing payload and maps to null, so no
                // re-fetch happens.
                if (data == null || !data.status) return null;
                // PackageId is nullable and .Value throws when it is unset, so a successful update
                // needs an id. The package is re-read through the instance GetPackages, which does
                // not raise ListEvent.
                var returnValue2 = this.GetPackages(auth, edit.PackageId.Value);
                if (returnValue2.Datas != null && returnValue2.Datas.Length != 0)
                {
                    // Only the first returned item is used; the request asked for a single id.
                    return returnValue2.Datas[0];
                }
                // If the re-read returns nothing, the result still carries the updated id so the
                // caller can tell which package it was.
                return new AudienceInfo
                {
                    Id = edit.PackageId
                };
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> PostDeletePackage(Auth auth, long[] datas)
        {
            var returnValue = this.ResultArray<DeletePackage.Data, DeleteReturnItem>(auth
                , () =>
                {
                    Return<DeletePackage.Data> result = QuaveNor.Ali.Feed.Audience.DeletePackage.Post(auth,datas);
                    return result;
                }, data =>
                {
                    // Results come from the requested ids, not from the response: any non-null
                    // payload yields one item per id. For example, ids [5, 9] give two
                    // DeleteReturnItem objects with Id 5 and 9.
                    if (data == null) return null;
                    return datas.Select(m => new DeleteReturnItem
                    {
                        Id = m

                    }).ToArray();
                });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AudienceInfo> PostPushPackage(Auth auth, params long[] datas)
        {
            var returnValue = this.ResultArray<PushPackage.Data, AudienceInfo>(auth
                , () =>
                {
                    Return<PushPackage.Data> result = QuaveNor.Ali.Feed.Audience.PushPackage.Post(auth,datas);
                    return result;
                }, data =>
                {
                    // Every requested id gets PushStatus 0 when the payload reports status true.
                    if (data != null && data.status)
                    {
                        return datas.Select(m => new AudienceInfo
                        {
                            Id = m,
                            PushStatus = 0

                        }).ToArray();
                    }
                    // Otherwise, including a null payload, every id gets PushStatus 2; e.g. ids
                    // [3, 4] with a false status give two items, both with PushStatus 2.
                    return datas.Select(m => new AudienceInfo
                    {
                        Id = m,
                        PushStatus = 2

                    }).ToArray();
                });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<RecommendedCrowdGroupLevel1VO> GetSelectionRecommendedCrowdGroups(Auth auth)
        {
            // The four recommended-crowd lookups share one shape: a null payload or null list maps
            // to null; otherwise the list is converted with SuperTo.
            var returnValue = this.ResultArray<GetSelectionRecommendedCrowdGroupList.Data, RecommendedCrowdGroupLevel1VO>(auth, () =>
            {
                Return<GetSelectionRecommendedCrowdGroupList.Data> result 
                = GetSelectionRecommendedCrowdGroupList.Post(auth);

                return result;
            }, data =>
            {
                if (data == null || data.selectionGroupList == null) return null;
                return data.selectionGroupList.SuperTo();
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<Model.RecommendedCrowdVO> GetSelectionRecommendedCrowds(Auth auth, long groupId)
        {
            // groupId is forwarded to the client as given and picks the group whose crowds are
            // returned.
            var returnValue = this.ResultArray<GetSelectionRecommendedCrowdList.Data, Model.RecommendedCrowdVO>(auth, () =>
            {
                Return<GetSelectionRecommendedCrowdList.Data> result
                    =  GetSelectionRecommendedCrowdList.Post(auth,groupId);

                return result;
            }, data =>
            {
                if (data == null || data.crowdList == null) return null;
                return data.crowdList.SuperTo();
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<Model.DedicatedRecommendedCrowdGroupVO> GetDedicatedRecommendedCrowdGroups(Auth auth)
        {
            // Dedicated groups map to their own model type,
            // Model.DedicatedRecommendedCrowdGroupVO, unlike the selection groups, which map to
            // RecommendedCrowdGroupLevel1VO.
            var returnValue = this.ResultArray<GetDedicatedRecommendedCrowdGroupList.Data, Model.DedicatedRecommendedCrowdGroupVO>(auth, () =>
            {
                Return<GetDedicatedRecommendedCrowdGroupList.Data> result
                    =  GetDedicatedRecommendedCrowdGroupList.Post(auth);

                return result;
            }, data =>
            {
                if (data == null || data.dedicatedGroupList == null) return null;
                return data.dedicatedGroupList.SuperTo();
            });
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<Model.RecommendedCrowdVO> GetDedicatedRecommendedCrowds(Auth auth, long groupId)
        {
            // This mirrors the selection crowd lookup but calls the dedicated-list client; both
            // map crowdList to Model.RecommendedCrowdVO, so callers can treat the two results
            // alike.
            var returnValue = this.ResultArray<GetDedicatedRecommendedCrowdList.Data, Model.RecommendedCrowdVO>(auth, () =>
            {
                Return<GetDedicatedRecommendedCrowdList.Data> result
                    =  GetDedicatedRecommendedCrowdList.Post(auth,groupId);

                return result;
            }, data =>
            {
                if (data == null || data.crowdList == null) return null;
                return data.crowdList.SuperTo();
            });
            return returnValue;
        }
    }
}
