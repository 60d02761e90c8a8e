/*
 * Lists qualification kinds numbered from UNKNOWN at 0 up to AD_QUALIFICATION_WECHAT at 5.
 */
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 资质类型
    /// </summary>
    public enum EQualificationType
    {
        UNKNOWN,
        INDUSTRY_QUALIFICATION,
        AD_QUALIFICATION,
        ADDITIONAL_INDUSTRY_QUALIFICATION,
        INDUSTRY_QUALIFICATION_WECHAT,
        AD_QUALIFICATION_WECHAT
    }
}
