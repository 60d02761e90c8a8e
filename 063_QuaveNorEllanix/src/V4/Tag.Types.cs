/*
 * Data shapes for tags and tag groups: a tag, its group, a tag value tied to a platform id and
 * account key, and payloads for editing or returning selected tags. Three request models derive
 * from GetSearch, and two of them have params constructors that flatten an array into one
 * delimited string. TagType nests through Children, so one instance can carry a whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix.V4
{
    public class TagEditType
    {
        public ELabelGroup eLabelGroup { get; set; }
        public TagGroupType groupType { get; set; }
        public TagType tagType { get; set; }
    }

    public class TagRetrunSelectData
    {
        public ETagAddType eTagAddType { get; set; }
        public List<TagData> tagDatas { get; set; }
    }

    public class TagData
    {
        public long ParentId { get; set; }
        public string TagName { get; set; }
        public long TagId { get; set; }
        public long TagGroupId { get; set; }
        public string TagColor { get; set; }
    }

    [Serializable]
    public class TagValueType
    {
        public long TagGroupId { get; set; }
        public long TagId { get; set; }
        public ETagType TagType { get; set; }
        public string TagName { get; set; }
        public int PlatformId { get; set; }
        public string AccountKey { get; set; }
        public string TagValue { get; set; }
    }

    [Serializable]
    public class GetTagValubrilaViaModel : GetSearch
    {
        public string TagGroupIds { get; set; }

        /// <summary>
        /// Leaves TagGroupIds null, the same result as calling the params constructor with no ids.
        /// </summary>
        public GetTagValubrilaViaModel()
        {

        }

        /// <summary>
        /// A null or empty array leaves TagGroupIds null; otherwise the ids are joined with the
        /// separator returned by CqypUEw7eV(898), so ids 3 and 7 become "3", that separator, then
        /// "7".
        /// </summary>
        public GetTagValubrilaViaModel(params long[] tagGroupIds)
        {
            if (tagGroupIds != null && tagGroupIds.Length > 0)
            {
                this.TagGroupIds = string.Join(JBwGUQ9lwJXdx9I7IE.JHOdMumIVcp15Fqxcg.CqypUEw7eV(898), tagGroupIds);
            }
        }
    }

    [Serializable]
    public class TagGroupType
    {
        public long TagGroupId { get; set; }
        public string TagGroupName { get; set; }
        public MGroupType[] GroupTypes { get; set; }
        public DateTime CTime { get; set; }
    }

    [Serializable]
    public class MGroupType
    {
        public EGroupType GroupType { get; set; }
        public string TypeName { get; set; }
    }

    [Serializable]
    public class GetTagTypbrilaViaModel : GetSearch
    {
        public string Types { get; set; }
        public GetTagTypbrilaViaModel()
        {

        }
        /// <summary>
        /// Each enum is cast to int before joining, so Types holds the underlying numbers rather
        /// than the names; the separator comes from the same call as in GetTagValubrilaViaModel,
        /// and null or empty input leaves Types null.
        /// </summary>
        public GetTagTypbrilaViaModel(params EGroupType[] types)
        {
            if (types != null && types.Length > 0)
            {
                this.Types = string.Join(JBwGUQ9lwJXdx9I7IE.JHOdMumIVcp15Fqxcg.CqypUEw7eV(898), types.Select(c => (int)c));
            }
        }
    }

    [Serializable]
    public class TagType
    {
        public long TagId { get; set; }
        public string TagName { get; set; }
        public string SearchKey { get; set; }
        public long ParentId { get; set; }
        public long TagGroupId { get; set; }
        public string TagColor { get; set; }
        /// <summary>
        /// Nested TagType nodes of the same shape, so the tree can go to any depth.
        /// </summary>
        public TagType[] Children { get; set; }
    }

    /// <summary>
    /// 获取标签TagGetLabelsASY传参
    /// </summary>
    [Serializable]
    public class GetTagSearchModel : GetSearch
    {
        /// <summary>
        /// 所属组ID（为null时获取所有标签）
        /// </summary>
        public long? TagGroupId { get; set; }

        /// <summary>
        /// 获取父类下子类（true:递归获取父下所有子类；false：只显示当前父类）
        /// </summary>
        public bool? FetchChild { get; set; }
    }
}
