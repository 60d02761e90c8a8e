using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BAccountReport
    {
        /// <summary>
        /// The account/city statistics sets: the columns AccountCityStaticItem reads, on the table
        /// RegionReport_AccountCityStatic selects, keyed by their lower-case names as the screen looks them up.
        /// </summary>
        static BAccountReport()
        {
            var s = Sem.AccountReportConvertCityRegionStatis;
            foreach (var pair in CityColumnSets.Display(new Column[] {
                s.Device, s.City, s.Prov, s.AccountId, Sem.Account.AccountName,
                s.Activity, s.ActivityCost, s.CAR, s.CPC, s.CPM, s.CTR, s.Cart, s.CartCost, s.Click, s.ClickBtnWx,
                s.ClickBtnWxCost, s.ClickWx, s.ClickWxCost, s.Conv, s.ConvCost, s.CopyWx, s.CopyWxCost, s.Cost, s.DeepConv,
                s.DeepConvCost, s.Dialogue, s.DialogueCost, s.DialogueZx, s.DialogueZxCost, s.Display, s.Download,
                s.DownloadCost, s.Fleave, s.FleaveCost, s.Guest, s.GuestCost, s.ITR, s.InvalidConv, s.KfConv1, s.KfConv1Cost,
                s.KfConv2, s.KfConv2Cost, s.KfConv3, s.KfConv3Cost, s.KfConv4, s.KfConv4Cost, s.KfConv5, s.KfConv5Cost,
                s.KfConv6, s.KfConv6Cost, s.Login, s.LoginCost, s.OcpcAppConversionsDetail99, s.OcpcConversionsDetail1,
                s.OcpcConversionsDetail10, s.OcpcConversionsDetail12, s.OcpcConversionsDetail14, s.OcpcConversionsDetail15,
                s.OcpcConversionsDetail16, s.OcpcConversionsDetail17, s.OcpcConversionsDetail17Cost,
                s.OcpcConversionsDetail18, s.OcpcConversionsDetail19, s.OcpcConversionsDetail19Cost,
                s.OcpcConversionsDetail2, s.OcpcConversionsDetail20, s.OcpcConversionsDetail25, s.OcpcConversionsDetail26,
                s.OcpcConversionsDetail27, s.OcpcConversionsDetail28, s.OcpcConversionsDetail3, s.OcpcConversionsDetail30,
                s.OcpcConversionsDetail31, s.OcpcConversionsDetail32, s.OcpcConversionsDetail33, s.OcpcConversionsDetail34,
                s.OcpcConversionsDetail35, s.OcpcConversionsDetail36, s.OcpcConversionsDetail3Cost, s.OcpcConversionsDetail4,
                s.OcpcConversionsDetail40, s.OcpcConversionsDetail41, s.OcpcConversionsDetail42, s.OcpcConversionsDetail43,
                s.OcpcConversionsDetail46, s.OcpcConversionsDetail49, s.OcpcConversionsDetail5, s.OcpcConversionsDetail50,
                s.OcpcConversionsDetail51, s.OcpcConversionsDetail52, s.OcpcConversionsDetail57, s.OcpcConversionsDetail6,
                s.OcpcConversionsDetail61, s.OcpcConversionsDetail67, s.OcpcConversionsDetail68, s.OcpcConversionsDetail7,
                s.OcpcConversionsDetail78, s.OcpcConversionsDetail8, s.OcpcConversionsDetail9,
                s.OcpcLandingPageConversionsDetail99, s.OpenWx, s.OpenWxCost, s.Order, s.OrderCost, s.Payment, s.PaymentCost,
                s.Phone, s.PhoneCost, s.Register, s.RegisterCost, s.ScanWx, s.ScanWxCost, s.Signup, s.SignupCost, s.Submit,
                s.SubmitCost, s.TConv1, s.TConv1Cost, s.TConv2, s.TConv2Cost, s.TConv3, s.TConv3Cost, s.WSR }))
                DisplayCityStaticColumn[pair.Key] = pair.Value;
            foreach (var pair in CityColumnSets.Summary(DisplayCityStaticColumn, s.Cost))
                CityStaticSummaryColumn[pair.Key] = pair.Value;
        }
    }
}
