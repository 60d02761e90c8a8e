/*
 * Wraps Admin.TagValueItem operations, each keyed by an Admin.ETagGroupKey. The company helpers
 * fix that key to Company. The add helper flattens a map of platforms to account ids into
 * account-type tag values before posting them.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 标签值项处理类
    /// </summary>
    public class TagValueItem
    {
        /// <summary>
        /// 获取标签值项
        /// </summary>
        /// <param name="tagGroupKey">标签组键名</param>
        public static Result<List<TagValueType>> GetTagValueItem(Admin.ETagGroupKey tagGroupKey)
        {
            // Each page request sends a plain GetSearch with the Simple model and no filter other
            // than the group key.
            return Paging.PageCollector.FetchAllPages<TagValueType>((page, pageSize) =>
            {
                return Admin.TagValueItem.Get(tagGroupKey, new GetSearch()
                {
                    Page = page,
                    PageSize = pageSize,
                    Model = BrilaViaModel.Simple
                });
            }, 100);
        }

        /// <summary>
        /// 添加标签值项
        /// </summary>
        /// <param name="tagGroupKey">标签组键名</param>
        /// <param name="models">标签值集合</param>
        public static Result AddTagValueItem(Admin.ETagGroupKey tagGroupKey, TagValueType[] models)
        {
            return Admin.TagValueItem.Post(tagGroupKey, models);
        }
        /// <summary>
        /// 删除标签值项
        /// </summary>
        /// <param name="tagGroupKey">标签组键名</param>
        /// <param name="model">删除模型</param>
        public static Result DeleteTagValueItem(Admin.ETagGroupKey tagGroupKey, Admin.TagValueItem.DeleteModel model)
        {
            return Admin.TagValueItem.Delete(tagGroupKey, model);
        }

        /// <summary>
        /// 获取公司标签值
        /// </summary>
        public static Result<List<TagValueType>> GetCompanyValue()
        {
            return GetTagValueItem(Admin.ETagGroupKey.Company);
        }


        public static Result AddCompanyValue(long companyId , Dictionary<EPlatform , List<long>> accDic)
        {
            List<TagValueType> addModels = new List<TagValueType>();
            // This loop flattens the map. For example, {P1: [5, 7], P2: [9]} gives three items,
            // each with TagId = companyId, PlatformId = the platform's int value, and both
            // AccountKey and TagValue set to the id string, such as "5". A null accDic throws
            // NullReferenceException here.
            foreach(var pitem in accDic)
            {
                foreach(var accountId in pitem.Value)
                {
                    addModels.Add(new TagValueType()
                    {
                        AccountKey = accountId.ToString(),
                        PlatformId = (int)pitem.Key,
                        TagId = companyId,
                        TagType = ETagType.Account,
                        TagValue = accountId.ToString()
                    });
                }
            }

            // If the map is empty or every list in it is empty, success is returned without
            // sending a request.
            if (addModels.Count <= 0) 
                return new Result() { Status = ResutStatus.Success };

            return AddTagValueItem(Admin.ETagGroupKey.Company , addModels.ToArray());
        }

        public static Result DeleteCompanyValue(long companyId , List<long> accountId)
        {
            // There is no empty check here, so an empty list still sends a delete with no values.
            // A null accountId makes Select throw ArgumentNullException.
            return DeleteTagValueItem(Admin.ETagGroupKey.Company, new Admin.TagValueItem.DeleteModel()
            {
                TagId = companyId,
                TagType = ETagType.Account,
                TagValues = accountId.Select(c => c.ToString()).ToArray()
            });
        }
    }
}
