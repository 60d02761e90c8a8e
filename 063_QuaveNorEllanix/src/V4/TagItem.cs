using System.Collections.Generic;
using static QuaveNor.Ellanix.V4.Admin;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 标签子项
    /// 仅提供1案件性质
    /// 如需修改其他三类标签，前往Jw.SDK.V3
    /// </summary>
    public class TagItem
    {
        #region 案种
        /// <summary>
        /// 标签字典
        /// 返回自定义类的列表
        /// </summary>
        /// <returns></returns>
        public static Result<TagType> GetCompany(long tagId)
        {
            // Every method here fixes the group to ETagGroupKey.Company, so this wrapper reaches
            // no other tag group.
            return Admin.TagItem.Get(ETagGroupKey.Company, tagId);
        }
        /// <summary>
        /// 标签字典
        /// 返回自定义类的列表
        /// </summary>
        /// <returns></returns>
        public static Result<List<TagType>> GetCompanys()
        {
            // Without a tagId, the call returns the whole Company group as a list.
            return Admin.TagItem.Get(ETagGroupKey.Company);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="tagId"></param>
        /// <returns></returns>
        public static Result DeleteCompany(long tagId)
        {
            return Admin.TagItem.Delete(ETagGroupKey.Company, tagId);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        public static Result EditCompany(Admin.TagItem.PatchModel model)
        {
            // The group key is supplied here, so the model only has to carry the fields of the
            // item being changed.
            return Admin.TagItem.Patch(ETagGroupKey.Company, model);
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Result<Admin.TagItem.PostData> AddCompany(Admin.TagItem.PostModel model)
        {
            return Admin.TagItem.Post(ETagGroupKey.Company, model);
        }
        #endregion
    }
}
