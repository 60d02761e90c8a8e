/*
 * Saves, edits and deletes audience packages in the account's database. ListEvent inserts one row
 * per audience as a single batch, while EditEvent turns each audience into its own
 * UpdateIgnoreNull command keyed by Id and runs them together through Operation.ExecuteNonQuery.
 * Both go through CreateAudience, so insert and update write the same set of columns.
 * DeleteAudienceEvent passes null as its condition when given null or no ids.
 */
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, AudienceInfo[] datas)
        {
            // A null datas array throws in the foreach; an empty one still sends an empty insert.
            var lists = new List<Parameters>();
            foreach (var item in datas)
            {
                lists.Add(CreateAudience(item));
            }
            return HuiChuan.MaterialAudience.Insert(lists.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, AudienceInfo[] datas)
        {
            // n audiences give n update commands, sent in one call on the auth's database index,
            // and the method returns the count Operation.ExecuteNonQuery reports for them.
            var cs = new List<Command>();
            foreach (var item in datas)
            {
                // The update reuses the full insert row, Id column included, and targets its row
                // with HuiChuan.MaterialAudience.Id == item.Id.
                cs.Add(HuiChuan.MaterialAudience.UpdateIgnoreNull(CreateAudience(item), HuiChuan.MaterialAudience.Id == item.Id));
            }

            return Operation.ExecuteNonQuery(GetAuthDBIndex(auth), cs.ToArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters CreateAudience(AudienceInfo item)
        {
            // Every field is copied as the model holds it, list-like ones such as Tags,
            // LookAlikeAudienceVOList and ShareTargetAccountIdList included, leaving their column
            // form to ParameterArray.Add.
            var p = new ParameterArray()
            {
                {HuiChuan.MaterialAudience.Id,item.Id},
                {HuiChuan.MaterialAudience.Name,item.Name},
                {HuiChuan.MaterialAudience.PackageType,item.PackageType},
                {HuiChuan.MaterialAudience.PackageCustomType,item.PackageCustomType},
                {HuiChuan.MaterialAudience.PackageSource,item.PackageSource},
                {HuiChuan.MaterialAudience.GroupName,item.GroupName},
                {HuiChuan.MaterialAudience.CreateTime,item.CreateTime},
                {HuiChuan.MaterialAudience.ModifyTime,item.ModifyTime},
                {HuiChuan.MaterialAudience.ExpireTime,item.ExpireTime},
                {HuiChuan.MaterialAudience.PushTime,item.PushTime},
                {HuiChuan.MaterialAudience.PackageStatus,item.PackageStatus},
                {HuiChuan.MaterialAudience.PushStatus,item.PushStatus},
                {HuiChuan.MaterialAudience.UploadSize,item.UploadSize},
                {HuiChuan.MaterialAudience.AudienceSize,item.AudienceSize},
                {HuiChuan.MaterialAudience.CoverageSize,item.CoverageSize},
                {HuiChuan.MaterialAudience.Tags,item.Tags},
                {HuiChuan.MaterialAudience.WithCampaign,item.WithCampaign},
                {HuiChuan.MaterialAudience.LookAlikeAudienceVOList,item.LookAlikeAudienceVOList},
                {HuiChuan.MaterialAudience.CombinationAudienceVOList,item.CombinationAudienceVOList},
                {HuiChuan.MaterialAudience.CanPush,item.CanPush},
                {HuiChuan.MaterialAudience.CanLookAlike,item.CanLookAlike},
                {HuiChuan.MaterialAudience.CanCopy,item.CanCopy},
                {HuiChuan.MaterialAudience.CanDelete,item.CanDelete},
                {HuiChuan.MaterialAudience.CanCombine,item.CanCombine},
                {HuiChuan.MaterialAudience.WithSchedule,item.WithSchedule},
                {HuiChuan.MaterialAudience.ConfContent,item.ConfContent},
                {HuiChuan.MaterialAudience.TargetingAudienceVOList,item.TargetingAudienceVOList},
                {HuiChuan.MaterialAudience.ShareTargetAccountIdList,item.ShareTargetAccountIdList},
                {HuiChuan.MaterialAudience.CanShare,item.CanShare},
                {HuiChuan.MaterialAudience.HasDataReport,item.HasDataReport},
                {HuiChuan.MaterialAudience.IosCoverageSize,item.IosCoverageSize},
                {HuiChuan.MaterialAudience.AndroidCoverageSize,item.AndroidCoverageSize},
                {HuiChuan.MaterialAudience.Creator,item.Creator},
                {HuiChuan.MaterialAudience.CreatorRole,item.CreatorRole},
                {HuiChuan.MaterialAudience.ComputeErrorCause,item.ComputeErrorCause},
            };
            return p;
        }

        /// <summary>
        /// Removes audiences whose Id is in ids; with ids null or empty the condition handed to
        /// Delete is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteAudienceEvent(Auth auth, params long[] ids) => HuiChuan.MaterialAudience.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialAudience.Id == ids).ExecuteNonQuery(GetAuthDBIndex(auth));
    }
}
