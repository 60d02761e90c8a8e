/*
 * Lists six exclusion dimensions with Chinese labels, numbered 0 to 5: same campaign, same
 * account, same business manager, same company entity, same app and same product.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EExludedD
    {
        [AttachBinderData("同计划广告")]
        EXCLUDED_DIMENSION_CAMPAIGN,

        [AttachBinderData("同账号广告")]
        EXCLUDED_DIMENSION_UID,

        [AttachBinderData("同商务管家广告")]
        EXCLUDED_DIMENSION_BUSINESS_MANAGER,

        [AttachBinderData("同主体广告")]
        EXCLUDED_DIMENSION_COMPANY_ACCOUNT,

        [AttachBinderData("同应用")]
        EXCLUDED_DIMENSION_APP,

        [AttachBinderData("同商品")]
        EXCLUDED_DIMENSION_PRODUCT,
      
    }
}
