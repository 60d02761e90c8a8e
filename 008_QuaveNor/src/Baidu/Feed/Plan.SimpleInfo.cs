// 013 DownloadPlanSelector's form of the account's plan list: SimpleList's plans handed out, with the
// call's state as the editors' Result states it (the platform number is the caller's; the feed's plans
// are Baidu feed plans whatever it says).
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public partial class Plan
    {
        public static Prilarix.Data.ResultModel<PlanSimpleInfo[]> SimpleInfo(int platform, long accountId, out PlanSimpleInfo[] infos)
        {
            var list = SimpleList(accountId);
            infos = list.Datas;
            return new Prilarix.Data.ResultModel<PlanSimpleInfo[]> { status = list.Status == EStatus.Success ? Prilarix.Data.Status.success : Prilarix.Data.Status.fail };
        }
    }
}
