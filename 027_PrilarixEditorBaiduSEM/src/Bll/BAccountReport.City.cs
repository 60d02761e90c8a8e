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
            // The account/province statistics sets: the columns AccountProvStaticItem reads, on the table
            // RegionReport_AccountProvStatic selects.
            var a = Sem.AccountReportConvertProvRegionStatis;
            foreach (var pair in CityColumnSets.Display(new Column[] {
                a.Device, a.AccountId, Sem.Account.AccountName, a.Activity, a.ActivityCost, a.CAR, a.CPC, a.CPM, a.CTR,
                a.Cart, a.CartCost, a.Click, a.ClickBtnWx, a.ClickBtnWxCost, a.ClickWx, a.ClickWxCost, a.Conv,
                a.ConvCost, a.CopyWx, a.CopyWxCost, a.Cost, a.DeepConv, a.DeepConvCost, a.Dialogue, a.DialogueCost,
                a.DialogueZx, a.DialogueZxCost, a.Display, a.Download, a.DownloadCost, a.Fleave, a.FleaveCost, a.Guest,
                a.GuestCost, a.ITR, a.InvalidConv, a.KfConv1, a.KfConv1Cost, a.KfConv2, a.KfConv2Cost, a.KfConv3,
                a.KfConv3Cost, a.KfConv4, a.KfConv4Cost, a.KfConv5, a.KfConv5Cost, a.KfConv6, a.KfConv6Cost, a.Login,
                a.LoginCost, a.OcpcAppConversionsDetail99, a.OcpcConversionsDetail1, a.OcpcConversionsDetail10,
                a.OcpcConversionsDetail12, a.OcpcConversionsDetail14, a.OcpcConversionsDetail15,
                a.OcpcConversionsDetail16, a.OcpcConversionsDetail17, a.OcpcConversionsDetail17Cost,
                a.OcpcConversionsDetail18, a.OcpcConversionsDetail19, a.OcpcConversionsDetail19Cost,
                a.OcpcConversionsDetail2, a.OcpcConversionsDetail20, a.OcpcConversionsDetail25,
                a.OcpcConversionsDetail26, a.OcpcConversionsDetail27, a.OcpcConversionsDetail28,
                a.OcpcConversionsDetail3, a.OcpcConversionsDetail30, a.OcpcConversionsDetail31,
                a.OcpcConversionsDetail32, a.OcpcConversionsDetail33, a.OcpcConversionsDetail34,
                a.OcpcConversionsDetail35, a.OcpcConversionsDetail36, a.OcpcConversionsDetail3Cost,
                a.OcpcConversionsDetail4, a.OcpcConversionsDetail40, a.OcpcConversionsDetail41,
                a.OcpcConversionsDetail42, a.OcpcConversionsDetail43, a.OcpcConversionsDetail46,
                a.OcpcConversionsDetail49, a.OcpcConversionsDetail5, a.OcpcConversionsDetail50,
                a.OcpcConversionsDetail51, a.OcpcConversionsDetail52, a.OcpcConversionsDetail57,
                a.OcpcConversionsDetail6, a.OcpcConversionsDetail61, a.OcpcConversionsDetail67,
                a.OcpcConversionsDetail68, a.OcpcConversionsDetail7, a.OcpcConversionsDetail78,
                a.OcpcConversionsDetail8, a.OcpcConversionsDetail9, a.OcpcLandingPageConversionsDetail99, a.OpenWx,
                a.OpenWxCost, a.Order, a.OrderCost, a.Payment, a.PaymentCost, a.Phone, a.PhoneCost, a.Register,
                a.RegisterCost, a.ScanWx, a.ScanWxCost, a.Signup, a.SignupCost, a.Submit, a.SubmitCost, a.TConv1,
                a.TConv1Cost, a.TConv2, a.TConv2Cost, a.TConv3, a.TConv3Cost, a.WSR }))
                DisplayProvStaticColumn[pair.Key] = pair.Value;
            foreach (var pair in CityColumnSets.Summary(DisplayProvStaticColumn, a.Cost))
                ProvStaticSummaryColumn[pair.Key] = pair.Value;
        }
    }
}
