/*
 * Adapts one split row of a plan report into a PlanReport. Identity, date, traffic and bidding
 * fields are parsed from the row through the PlanReportIndex positions on every read. The OCPC
 * conversion counters, by contrast, are plain settable properties that the row never fills. A
 * caller therefore has to assign those counters before ToModel copies everything into a new model
 * object.
 */
using System;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
  public class AdapterPlanReportFile : BasicAdapterFileBaidu<PlanReportIndex>, ITotAble, global::QuaveNor.Interface.ISDKModel<PlanReport>
  {
    /// <summary>
    /// Stores only the row and the column map. All parsing is deferred to the getters, so a bad
    /// cell surfaces only when its property is read.
    /// </summary>
    public AdapterPlanReportFile(string[] values, PlanReportIndex index)
      : base(values, index) { }

    public long AccountId
    {
      get { return ToLong(Index.AccountId); }
    }
    /// <summary>
    /// Text columns use two helpers: TotValue for AccountName, biddingType and bidPriceType, and
    /// ToValueOriginal for PlanName. Each field keeps the helper it uses now.
    /// </summary>
    public string AccountName
    {
      get { return TotValue(Index.AccountName); }
    }
    public long PlanId
    {
      get { return ToLong(Index.PlanId); }
    }
    public string PlanName
    {
      get { return ToValueOriginal(Index.PlanName); }
    }
    public DateTime Date
    {
      get { return ToDateTime(Index.Date); }
    }
    /// <summary>
    /// Display reads the cell the map names Show.
    /// </summary>
    public int Display
    {
      get { return ToInt(Index.Show); }
    }
    public int Click
    {
      get { return ToInt(Index.Click); }
    }
    public double Cost
    {
      get { return ToDouble(Index.Cost); }
    }

    
    /// <summary>
    /// The lower-case members keep the casing of the PlanReport properties they are copied into, as
    /// ToModel shows, so renaming one side means renaming the other.
    /// </summary>
    public double pctr
    {
      get { return ToDouble(Index.PCtr); }
    }
    public string biddingType
    {
      get { return TotValue(Index.BiddingType); }
    }
    public double bidPrice
    {
      get { return ToDouble(Index.BidPrice); }
    }
    public string bidPriceType
    {
      get { return TotValue(Index.BidPriceType); }
    }
    /// <summary>
    /// cpm, cpc and ctr are taken from their own columns as given and are not derived from Cost,
    /// Click and Display.
    /// </summary>
    public double cpm
    {
      get { return ToDouble(Index.CPM); }
    }
    public double cpc
    {
      get { return ToDouble(Index.CPC); }
    }
    public double ctr
    {
      get { return ToDouble(Index.CTR); }
    }
    /// <summary>
    /// Counts such as negativeWords and targetingCount are parsed as integers, while price-like
    /// values such as regionBid are parsed as doubles.
    /// </summary>
    public int negativeWords
    {
      get { return ToInt(Index.NegativeWords); }
    }
    public int targetingCount
    {
      get { return ToInt(Index.TargetingCount); }
    }
    public double regionBid
    {
      get { return ToDouble(Index.RegionBid); }
    }

    /// <summary>
    /// From here on the counters are auto-properties, not columns. They default to 0 and keep
    /// whatever a caller assigns, unlike the account adapter, which parses its counters from the
    /// row.
    /// </summary>
    public int OcpcTargetConvertCnt { get; set; }
    public int OcpcConversions2 { get; set; }
    public int OcpcConversions1 { get; set; }
    public int OcpcConversionsDetail1 { get; set; }
    public int OcpcConversionsDetail19 { get; set; }
    public int OcpcConversionsDetail17 { get; set; }
    public int OcpcConversionsDetail18 { get; set; }
    public int OcpcConversionsDetail5 { get; set; }
    public int OcpcConversionsDetail16 { get; set; }
    public int OcpcConversionsDetail3 { get; set; }
    public int OcpcConversionsDetail2 { get; set; }
    public int OcpcConversionsDetail30 { get; set; }
    public int OcpcConversionsDetail35 { get; set; }
    public int OcpcConversionsDetail32 { get; set; }
    public int OcpcConversionsDetail7 { get; set; }
    public int OcpcConversionsDetail10 { get; set; }
    public int OcpcConversionsDetail20 { get; set; }
    public int OcpcConversionsDetail6 { get; set; }
    public int OcpcConversionsDetail8 { get; set; }
    public int OcpcConversionsDetail31 { get; set; }
    public int OcpcConversionsDetail33 { get; set; }
    public int OcpcConversionsDetail12 { get; set; }
    public int OcpcConversionsDetail34 { get; set; }
    public int OcpcConversionsDetail36 { get; set; }
    public int OcpcConversionsDetail40 { get; set; }
    public int OcpcConversionsDetail15 { get; set; }
    public int OcpcConversionsDetail9 { get; set; }
    public int OcpcConversionsDetail14 { get; set; }
    public int OcpcConversionsDetail27 { get; set; }
    /// <summary>
    /// The landing-page and app detail-99 counters are set by the caller like the rest.
    /// </summary>
    public int OcpcLandingPageConversionsDetail99 { get; set; }
    public int OcpcConversionsDetail4 { get; set; }
    public int OcpcConversionsDetail25 { get; set; }
    public int OcpcConversionsDetail26 { get; set; }
    public int OcpcConversionsDetail28 { get; set; }
    public int OcpcAppConversionsDetail99 { get; set; }

    /// <summary>
    /// Reads each parsed getter once and copies the caller-set counters as they stand, so the
    /// counters must be set first. Afterwards the resulting PlanReport holds its own values and no
    /// longer needs this adapter.
    /// </summary>
    public PlanReport ToModel()
    {
      return new PlanReport
      {
        AccountId = AccountId,
        AccountName = AccountName,
        PlanId = PlanId,
        PlanName = PlanName,
        Date = Date,
        Display = Display,
        Click = Click,
        Cost = Cost,
        pctr =  pctr,
        biddingType = biddingType,
        bidPrice = bidPrice,
        bidPriceType = bidPriceType,
        cpm = cpm,
        cpc = cpc,
        ctr = ctr,
        negativeWords = negativeWords,
        targetingCount = targetingCount,
        regionBid = regionBid,
        OcpcTargetConvertCnt = OcpcTargetConvertCnt,
        OcpcConversions2 = OcpcConversions2,
        OcpcConversions1 = OcpcConversions1,
        OcpcConversionsDetail1 = OcpcConversionsDetail1,
        OcpcConversionsDetail19 = OcpcConversionsDetail19,
        OcpcConversionsDetail17 = OcpcConversionsDetail17,
        OcpcConversionsDetail18 = OcpcConversionsDetail18,
        OcpcConversionsDetail5 = OcpcConversionsDetail5,
        OcpcConversionsDetail16 = OcpcConversionsDetail16,
        OcpcConversionsDetail3 = OcpcConversionsDetail3,
        OcpcConversionsDetail2 = OcpcConversionsDetail2,
        OcpcConversionsDetail30 = OcpcConversionsDetail30,
        OcpcConversionsDetail35 = OcpcConversionsDetail35,
        OcpcConversionsDetail32 = OcpcConversionsDetail32,
        OcpcConversionsDetail7 = OcpcConversionsDetail7,
        OcpcConversionsDetail10 = OcpcConversionsDetail10,
        OcpcConversionsDetail20 = OcpcConversionsDetail20,
        OcpcConversionsDetail6 = OcpcConversionsDetail6,
        OcpcConversionsDetail8 = OcpcConversionsDetail8,
        OcpcConversionsDetail31 = OcpcConversionsDetail31,
        OcpcConversionsDetail33 = OcpcConversionsDetail33,
        OcpcConversionsDetail12 = OcpcConversionsDetail12,
        OcpcConversionsDetail34 = OcpcConversionsDetail34,
        OcpcConversionsDetail36 = OcpcConversionsDetail36,
        OcpcConversionsDetail40 = OcpcConversionsDetail40,
        OcpcConversionsDetail15 = OcpcConversionsDetail15,
        OcpcConversionsDetail9 = OcpcConversionsDetail9,
        OcpcConversionsDetail14 = OcpcConversionsDetail14,
        OcpcConversionsDetail27 = OcpcConversionsDetail27,
        OcpcLandingPageConversionsDetail99 = OcpcLandingPageConversionsDetail99,
        OcpcConversionsDetail4 = OcpcConversionsDetail4,
        OcpcConversionsDetail25 = OcpcConversionsDetail25,
        OcpcConversionsDetail26 = OcpcConversionsDetail26,
        OcpcConversionsDetail28 = OcpcConversionsDetail28,
        OcpcAppConversionsDetail99 = OcpcAppConversionsDetail99,
      };
    }
  }
}
