/*
 * Maps two feed enums, plan status and objective type, to fixed Chinese display labels through
 * extension methods named ToDesc. Each method switches on the value and returns the label for its
 * known members. Any value without a case falls back to the enum's own ToString, so a newly added
 * or undefined numeric value still yields text.
 */
namespace QuaveNor.Baidu.Feed;

using System.Runtime.CompilerServices;

public static class BaiduFeedEnumExtensions
{

    /// <summary>
    /// NoInlining keeps this conversion as a separate call frame rather than merging it into
    /// callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EPlanStatus data)
    {
        string result;
        switch (data)
        {
            case EPlanStatus.Enable:
                result = ("正常");
                break;
            case EPlanStatus.PauseSchedule:
                result = ("计划暂停(时间)");
                break;
            case EPlanStatus.Pause:
                result = ("计划暂停");
                break;
            case EPlanStatus.PlanOutOfBudget:
                result = ("计划超预算");
                break;
            case EPlanStatus.WaitActivation:
                result = ("待激活");
                break;
            case EPlanStatus.AccountOutOfBudget:
                result = ("账户超预算");
                break;
            case EPlanStatus.BalanceInsuff:
                result = ("账户资金不足");
                break;
            case EPlanStatus.Ban:
                result = ("账户被封");
                break;
            case EPlanStatus.AppOffLine:
                result = ("推广的应用下架");
                break;
            // Unlisted members and raw numeric values cast to the enum return their name or number
            // instead of throwing.
            default:
                result = (data.ToString());
                break;
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EObjectiveType data)
    {
        string result;
        switch (data)
        {
            case EObjectiveType.Net:
                result = ("关联网页");
                break;
            case EObjectiveType.IOSApp:
                result = ("关联IOS应用");
                break;
            case EObjectiveType.AndroidApp:
                result = ("关联安卓应用");
                break;
            default:
                result = (data.ToString());
                break;
        }
        return result;
    }
}
