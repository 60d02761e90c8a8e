/*
 * Turns the batch-add plan types and landing-page types into the Chinese labels shown in the UI,
 * with one ToDesc overload for each enum. Any value without its own case, including an undefined
 * value cast to the enum, yields an empty string rather than throwing.
 */
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
{
    /// <summary>
    /// 批量传统随心推 扩展类
    /// </summary>
    public static class Extensions
    {
        public static string ToDesc(this EBatchAddPlanType data)
        {
            switch (data)
            {
                case EBatchAddPlanType.SalesClues:
                    return "有效线索量";
                case EBatchAddPlanType.IOS:
                    return "IOS激活量";
                case EBatchAddPlanType.Android:
                    return "Android激活量";
                // Unlisted plan types fall through to an empty label, just as in the landing-page
                // overload below.
                default:
                    return "";
            }
        }

        public static string ToDesc(this EBatchAddLandingPageType data)
        {
            switch (data)
            {
                case EBatchAddLandingPageType.Url:
                    return "落地页URL";
                case EBatchAddLandingPageType.LandingPage:
                    return "落地页";
                default:
                    return "";
            }
        }
    }
}
