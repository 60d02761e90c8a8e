/*
 * Enumerates the field names of an industry URL record; members take implicit values from 0 in
 * declaration order.
 */
namespace QuaveNor.Baidu.Api;

public enum IndustryUrlTypeField
{
    index,
    urlInfoId,
    campaignId,
    campaignName,
    adgroupId,
    adgroupName,
    maxPrice,
    urlId,
    url,
    Price,
    urlStatus,
    isDelete,
    addTime,
    deleteTime,
    modTime,
    targetUrl,
    mobileTargetUrl,
    submitStatus,
    reasonId,
    userId,
    reasonText
}
