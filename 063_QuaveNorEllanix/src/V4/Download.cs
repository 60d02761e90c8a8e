/*
 * Downloads tag groups, tags and tag relations for accounts and organizations, and hands each
 * batch to static delegates that other code attaches. DownloadTag first fires the delete delegate,
 * then sets up three child progresses under the given group; each child fetches account data, then
 * organization data, and stops with an error state and a log entry at the first result that is not
 * OK. Tag trees are flattened and groups expanded before they are passed on, with type 0 for
 * account data and 1 for organization data. Relations from both sources are merged, passed on in
 * one call, then grouped per account for AccountAddTagEvent. Subscribers need to be attached
 * before DownloadTag is called, because the delete delegate fires at once and the other delegates
 * are read when each step runs.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Ellanix.V4
{
    using EResultStatus = QuaveNor.Ellanix.V4.ResutStatus;
    public class Download
    {
        /// <summary>
        /// Receives a flattened tag batch and its source type, 0 or 1 as passed by DownloadTag; its
        /// return value becomes the result of TagList.
        /// </summary>
        public static Func<TagType[], int, int> TagListEvent;
        /// <summary>
        /// Follows the same pattern as TagListEvent for tag groups and is reached through
        /// TagGroupList.
        /// </summary>
        public static Func<TagGroupType[], int, int> TagGroupListEvent;
        /// <summary>
        /// Called once per account id with every tag id related to that account.
        /// </summary>
        public static Action<long, List<long>> AccountAddTagEvent;
        /// <summary>
        /// Receives the merged account and organization relations in a single call.
        /// </summary>
        public static Func<TagValueType[], int> TagValueListEvent;
        public static Action TagDeleteDataEvent;
        /// <summary>
        /// 下载标签
        /// </summary>
        public static void DownloadTag(ProgressGroup progressGroup)
        {
            // Stored tag data is cleared before the steps are wired up, so it is already gone even
            // if a later fetch fails.
            DelTagGroup();
            #region 进度组
            Progress downTagGroup = new Progress("下载标签分组", null);
            Progress downTag = new Progress("下载标签", null);
            Progress downTagValue = new Progress("下载标签关系", null);
            progressGroup.SetChild(downTagGroup, downTag, downTagValue);
            progressGroup.SetStartRunFunction((parent) =>
            {
                //异步执行
                downTagGroup.RunAsync();
                downTag.RunAsync();
                downTagValue.RunAsync();
            });
            #endregion

            progressGroup.StartLog("Tag", "TagValue");

            //获取标签分组
            downTagGroup.StartRunFunction = (progress, parent) =>
            {
                int total = 0;
                //账户标签
                Result<List<TagGroupType>> tagAccount = TagGroup.GetTagGroups(EGroupType.Account, EGroupType.Supplies, EGroupType.Material, EGroupType.Personnel);
                if (tagAccount.Status != EResultStatus.OK)
                {
                    // A missing Header logs code "0" and a null message instead of throwing.
                    progress.WriteLog((tagAccount.Header?.Code ?? 0).ToString(), tagAccount.Header?.Msg);
                    return ProgressState.error;
                }
                if (tagAccount.Data != null)
                {
                    // total counts only the top-level groups of this call, before they are
                    // expanded.
                    total += tagAccount.Data.Count;
                    List<TagGroupType> tagGroupTypes = new List<TagGroupType>();
                    foreach (TagGroupType item in tagAccount.Data)
                    {
                        tagGroupTypes.AddRange(ErgodicTagGroupTypes(item));
                    }
                    TagGroupList(tagGroupTypes.ToArray(), 0);
                }
                //机构标签
                Result<List<TagGroupType>> tagGroup = TagGroup.GetOrgTagGroups();
                if (tagGroup.Status != EResultStatus.OK)
                {
                    progress.WriteLog((tagGroup.Header?.Code ?? 0).ToString(), tagGroup.Header?.Msg);
                    // If the organization fetch fails, the account groups already handed to the
                    // delegate stay delivered.
                    return ProgressState.error;
                }
                if (tagGroup.Data != null)
                {
                    List<TagGroupType> tagGroupTypes = new List<TagGroupType>();
                    foreach (TagGroupType item in tagGroup.Data)
                    {
                        tagGroupTypes.AddRange(ErgodicTagGroupTypes(item));
                    }
                    TagGroupList(tagGroupTypes.ToArray(), 1);
                }
                //加载所有标签分组
                progress.SetText("正在加载所有标签分组");
                progress.SetValue(total);
                return ProgressState.success;
            };

            //获取标签
            downTag.StartRunFunction = (progress, parent) =>
            {
                int total = 0;
                //账户标签
                Result<List<TagType>> tagAccount = Tag.GetTags(true);
                if (tagAccount.Status != EResultStatus.OK)
                {
                    progress.SetText("未知");
                    // This branch reads Header with a null check, like the group and relation
                    // steps.
                    progress.WriteLog(new string[] { "未知", string.Empty, string.Empty, (tagAccount.Header?.Code ?? 0).ToString(), tagAccount.Header?.Msg });
                    return ProgressState.error;
                }
                // ErgodicTags flattens each tree so that every tag appears in the array before its
                // own children.
                TagList(ErgodicTags(tagAccount.Data.ToArray()).ToArray(), 0);
                //机构标签
                Result<List<TagType>> tag = Tag.GetOrgTags(true);
                if (tag.Status != EResultStatus.OK)
                {
                    progress.SetText("未知");
                    progress.WriteLog(new string[] { "未知", string.Empty, string.Empty, (tag.Header?.Code ?? 0).ToString(), tag.Header?.Msg });
                    return ProgressState.error;
                }
                TagList(ErgodicTags(tag.Data.ToArray()).ToArray(), 1);
                //加载所有标签
                total += tagAccount.Data.Count() + tag.Data.Count();
                progress.SetText("正在加载所有标签");
                progress.SetValue(total);
                return ProgressState.success;
            };

            //获取标签值
            downTagValue.StartRunFunction = (progress, parent) =>
            {
                List<TagValueType> allTagValueTypes = new List<TagValueType>();
                //账户标签值
                Result<List<TagValueType>> tagValueAccount = TagValue.GetTagValue();
                if (tagValueAccount.Status != EResultStatus.OK)
                {
                    progress.WriteLog((tagValueAccount.Header?.Code ?? 0).ToString(), tagValueAccount.Header?.Msg);
                    return ProgressState.error;
                }
                // Account relations come first in the merged list, followed by organization
                // relations.
                allTagValueTypes.AddRange(tagValueAccount.Data);
                //机构标签值
                Result<List<TagValueType>> tagValueOrg = TagValue.GetOrgTagValue();
                if (tagValueOrg.Status != EResultStatus.OK)
                {
                    progress.WriteLog((tagValueOrg.Header?.Code ?? 0).ToString(), tagValueOrg.Header?.Msg);
                    return ProgressState.error;
                }
                allTagValueTypes.AddRange(tagValueOrg.Data);
                //加载标签关系
                TagValueList(allTagValueTypes.ToArray());
                //用户关联标签
                Dictionary<long, List<long>> account = new Dictionary<long, List<long>>();
                // Only account-type relations are kept here; their TagValue holds the account id
                // as text, converted with ToLong(0).
                foreach (TagValueType c in allTagValueTypes.FindAll(c => c.TagType == ETagType.Account))
                {
                    // For example, relations (TagValue "5", TagId 10) and (TagValue "5", TagId 11)
                    // produce a single key 5 with the list [10, 11].
                    if (account.ContainsKey(c.TagValue.ToLong(0)))
                    {
                        account[c.TagValue.ToLong(0)].Add(c.TagId);
                    }
                    else
                    {
                        account.Add(c.TagValue.ToLong(0), new List<long>() { c.TagId });
                    }
                }
                foreach (var item in account)
                {
                    // If there is no subscriber, nothing happens; otherwise each account gets
                    // exactly one call.
                    AccountAddTagEvent?.Invoke(item.Key, item.Value);
                }
                //加载标签关系
                progress.SetText("正在加载标签关系");
                // The progress value is the combined relation count from both sources.
                progress.SetValue(allTagValueTypes.Count());
                return ProgressState.success;
            };
        }

        /// <summary>
        /// 标签
        /// </summary>
        public static int TagList(TagType[] datas, int _Type)
        {
            // Null or empty input returns 0 without invoking the delegate, and a missing
            // subscriber also gives 0.
            if (datas == null || datas.Length == 0) return 0;
            return TagListEvent?.Invoke(datas, _Type) ?? 0;
        }

        /// <summary>
        /// 标签分组
        /// </summary>
        public static int TagGroupList(TagGroupType[] datas, int _Type)
        {
            if (datas == null || datas.Length == 0) return 0;
            return TagGroupListEvent?.Invoke(datas, _Type) ?? 0;
        }

        /// <summary>
        /// 删除标签分组数据
        /// </summary>
        public static void DelTagGroup()
        {
            TagDeleteDataEvent?.Invoke();
        }

        /// <summary>
        /// 标签值
        /// </summary>
        public static int TagValueList(params TagValueType[] datas)
        {
            // Because the parameter is params, callers can pass single values or an array.
            if (datas == null || datas.Length == 0) return 0;
            return TagValueListEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// 遍历子标签
        /// </summary>
        public static List<TagType> ErgodicTags(TagType[] datas)
        {
            // Depth-first pre-order: a tag, then its whole subtree, then the next sibling; for
            // example, [A with child B, where B has child C, then D] becomes A, B, C, D.
            List<TagType> tagTypes = new List<TagType>();
            foreach (TagType item in datas)
            {
                tagTypes.Add(item);
                tagTypes.AddRange(ErgodicTags(item.Children));
            }
            return tagTypes;
        }

        /// <summary>
        /// 标签分组
        /// </summary>
        public static TagGroupType[] ErgodicTagGroupTypes(TagGroupType data)
        {
            // Returns one copy of data for each entry in GroupTypes, and every copy has the same
            // id, name, GroupTypes list and CTime; when GroupTypes is null the result is an empty
            // array, so the caller adds nothing.
            return data.GroupTypes?.Select(c => new TagGroupType()
            {
                TagGroupId = data.TagGroupId,
                TagGroupName = data.TagGroupName,
                GroupTypes = data.GroupTypes,
                CTime = data.CTime
            })?.ToArray() ?? new TagGroupType[0];
        }
    }
}
