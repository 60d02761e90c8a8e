namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The columns of a fast-add import file that 013 ExportHelper.FastAddImport reads into a row
    /// beside the row's own fields (the ids, the statuses and the search settings of the file),
    /// written from that reader: one property each, of the type it reads.
    /// </summary>
    public partial class MFastAdd
    {
        public string userid { get; set; }
        public string operation { get; set; }
        public string errorfield { get; set; }
        public string referstatus { get; set; }
        public string optstatus { get; set; }
        public string plansstatus { get; set; }
        public string referresults { get; set; }
        public long PlanId { get; set; }
        public string bidctlstreategy { get; set; }
        public string regioncode { get; set; }
        public string regionname { get; set; }
        public string regionexcodes { get; set; }
        public string regionexnames { get; set; }
        public string ageuserregioncode { get; set; }
        public string ageuserregionname { get; set; }
        public string ageuserregionexcodes { get; set; }
        public string ageuserregionexnames { get; set; }
        public string ipregion { get; set; }
        public string ipname { get; set; }
        public string ipexregion { get; set; }
        public string ipexname { get; set; }
        public string devicetarget { get; set; }
        public string osversion { get; set; }
        public string browser { get; set; }
        public string languagetarget { get; set; }
        public string agetarget { get; set; }
        public string calltarget { get; set; }
        public int dailytopshowprice { get; set; }
        public double pricecorrection { get; set; }
        public double smartbidcap { get; set; }
        public int dayshowlimit { get; set; }
        public int dayconvcnt { get; set; }
        public int smartbidstrategy { get; set; }
        public string copyname { get; set; }
        public int cookielimit { get; set; }
        public int smallpkgbidswitch { get; set; }
        public string feedbidconfig { get; set; }
        public int feedsmallpkgbidswitch { get; set; }
        public int feedbidconfig2 { get; set; }
        public int platformtype { get; set; }
        public string languages { get; set; }
        public int impratio { get; set; }
        public string ecom_title { get; set; }
        public string ecom_url { get; set; }
        public string ecom_label { get; set; }
        public string ecom_mcbanner { get; set; }
        public string ecom_appurl { get; set; }
        public double maxprice { get; set; }
        public double maxmobileprice { get; set; }
        public int onlymobprice { get; set; }
        public string planstatus { get; set; }
        public string groupstatus { get; set; }
        public string refuseinfo { get; set; }
        public string idstatus { get; set; }
        public string wordstatus { get; set; }
        public string softstatus { get; set; }
        public string imgstatus { get; set; }
        public int showmannum { get; set; }
        public int showmanperiod { get; set; }
        public int avgmincomeval { get; set; }
        public int avgmincomeperiod { get; set; }

        /// <summary>否定关键词 (ExportHelper.FastImport drops rows with neither keywords nor these)</summary>
        public string NegaKeywords { get; set; }
    }
}
