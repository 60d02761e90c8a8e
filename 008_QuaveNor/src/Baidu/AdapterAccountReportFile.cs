/*
 * Turns one split row of a daily account report into an AccountReport. Each metric property looks
 * up its column position in the AccountReportIndex and parses that cell with the base class
 * helpers every time it is read, so nothing is cached and the row array and index must stay paired
 * for the object's lifetime. Plat, Device and AccountName are not columns here and must be
 * assigned by the caller. ToModel then reads every property once and snapshots the values into a
 * new model object.
 */
using System;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
  /// <summary>
  /// Besides the row-parsing base class it implements ISetDevice and the ISDKModel contract that
  /// exposes ToModel.
  /// </summary>
  public class AdapterAccountReportFile : BasicAdapterFileBaidu<AccountReportIndex>, ISetDevice, global::QuaveNor.Interface.ISDKModel<AccountReport>
  {
    /// <summary>
    /// Hands the raw values and the column map to the base class and parses nothing. A malformed
    /// cell therefore only shows up when its property is read, typically inside ToModel.
    /// </summary>
    public AdapterAccountReportFile(string[] values, AccountReportIndex index)
      : base(values, index) { }

    /// <summary>
    /// Unlike Plat and Device, the account id comes from the row itself and is parsed as a 64-bit
    /// number through AccountIdIdx.
    /// </summary>
    public long AccountId
    {
      get { return ToLong(Index.AccountIdIdx); }
    }
    /// <summary>
    /// Plain backing field. The name has no entry in the column map and stays null until a caller
    /// sets it.
    /// </summary>
    string _AccountName;
    public string AccountName
    {
      get { return _AccountName; }
      set { _AccountName = value; }
    }
    /// <summary>
    /// Parsed from the Date column on each read, so repeated reads repeat the conversion.
    /// </summary>
    public DateTime Date
    {
      get { return ToDateTime(Index.Date); }
    }
    /// <summary>
    /// The model calls this value Display, while the column map calls the same cell Show.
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
    /// Device and Plat are not parsed from the row. If no caller fills them in, ToModel copies 0
    /// for both.
    /// </summary>
    public int Device { get; set; }
    public int Plat { get; set; }

    /// <summary>
    /// Every conversion counter below reads the map entry of the same name and parses it as an
    /// integer. Their order follows no numbering, so a new counter needs three matching pieces: an
    /// index entry, a property here and a line in ToModel.
    /// </summary>
    public int OcpcConversionsDetail1
    {
      get { return ToInt(Index.OcpcConversionsDetail1); }
    }
    public int OcpcConversionsDetail19
    {
      get { return ToInt(Index.OcpcConversionsDetail19); }
    }
    public int OcpcConversionsDetail17
    {
      get { return ToInt(Index.OcpcConversionsDetail17); }
    }
    public int OcpcConversionsDetail18
    {
      get { return ToInt(Index.OcpcConversionsDetail18); }
    }
    public int OcpcConversionsDetail43
    {
      get { return ToInt(Index.OcpcConversionsDetail43); }
    }
    public int OcpcConversionsDetail51
    {
      get { return ToInt(Index.OcpcConversionsDetail51); }
    }
    public int OcpcConversionsDetail5
    {
      get { return ToInt(Index.OcpcConversionsDetail5); }
    }
    public int OcpcConversionsDetail16
    {
      get { return ToInt(Index.OcpcConversionsDetail16); }
    }
    public int OcpcConversionsDetail3
    {
      get { return ToInt(Index.OcpcConversionsDetail3); }
    }
    public int OcpcConversionsDetail2
    {
      get { return ToInt(Index.OcpcConversionsDetail2); }
    }
    public int OcpcConversionsDetail30
    {
      get { return ToInt(Index.OcpcConversionsDetail30); }
    }
    public int OcpcConversionsDetail35
    {
      get { return ToInt(Index.OcpcConversionsDetail35); }
    }
    public int OcpcConversionsDetail32
    {
      get { return ToInt(Index.OcpcConversionsDetail32); }
    }
    public int OcpcConversionsDetail7
    {
      get { return ToInt(Index.OcpcConversionsDetail7); }
    }
    public int OcpcConversionsDetail10
    {
      get { return ToInt(Index.OcpcConversionsDetail10); }
    }
    public int OcpcConversionsDetail20
    {
      get { return ToInt(Index.OcpcConversionsDetail20); }
    }
    public int OcpcConversionsDetail6
    {
      get { return ToInt(Index.OcpcConversionsDetail6); }
    }
    public int OcpcConversionsDetail50
    {
      get { return ToInt(Index.OcpcConversionsDetail50); }
    }
    public int OcpcConversionsDetail41
    {
      get { return ToInt(Index.OcpcConversionsDetail41); }
    }
    public int OcpcConversionsDetail42
    {
      get { return ToInt(Index.OcpcConversionsDetail42); }
    }
    public int OcpcConversionsDetail8
    {
      get { return ToInt(Index.OcpcConversionsDetail8); }
    }
    public int OcpcConversionsDetail31
    {
      get { return ToInt(Index.OcpcConversionsDetail31); }
    }
    public int OcpcConversionsDetail33
    {
      get { return ToInt(Index.OcpcConversionsDetail33); }
    }
    public int OcpcConversionsDetail12
    {
      get { return ToInt(Index.OcpcConversionsDetail12); }
    }
    public int OcpcConversionsDetail34
    {
      get { return ToInt(Index.OcpcConversionsDetail34); }
    }
    public int OcpcConversionsDetail36
    {
      get { return ToInt(Index.OcpcConversionsDetail36); }
    }
    public int OcpcConversionsDetail40
    {
      get { return ToInt(Index.OcpcConversionsDetail40); }
    }
    public int OcpcConversionsDetail15
    {
      get { return ToInt(Index.OcpcConversionsDetail15); }
    }
    public int OcpcConversionsDetail9
    {
      get { return ToInt(Index.OcpcConversionsDetail9); }
    }
    public int OcpcConversionsDetail14
    {
      get { return ToInt(Index.OcpcConversionsDetail14); }
    }
    public int OcpcConversionsDetail27
    {
      get { return ToInt(Index.OcpcConversionsDetail27); }
    }
    /// <summary>
    /// The detail-99 counter exists in a landing-page form here and an app form further down. Both
    /// are parsed like the numbered ones.
    /// </summary>
    public int OcpcLandingPageConversionsDetail99
    {
      get { return ToInt(Index.OcpcLandingPageConversionsDetail99); }
    }
    /// <summary>
    /// Counters 4, 25, 26, 52, 28 and 49 continue the unordered numbered set.
    /// </summary>
    public int OcpcConversionsDetail4
    {
      get { return ToInt(Index.OcpcConversionsDetail4); }
    }
    public int OcpcConversionsDetail25
    {
      get { return ToInt(Index.OcpcConversionsDetail25); }
    }
    public int OcpcConversionsDetail26
    {
      get { return ToInt(Index.OcpcConversionsDetail26); }
    }
    public int OcpcConversionsDetail52
    {
      get { return ToInt(Index.OcpcConversionsDetail52); }
    }
    public int OcpcConversionsDetail28
    {
      get { return ToInt(Index.OcpcConversionsDetail28); }
    }
    public int OcpcConversionsDetail49
    {
      get { return ToInt(Index.OcpcConversionsDetail49); }
    }
    public int OcpcAppConversionsDetail99
    {
      get { return ToInt(Index.OcpcAppConversionsDetail99); }
    }
    /// <summary>
    /// The Bz counters read their own columns in the same way as the conversion counters.
    /// </summary>
    public int BzTelClicks
    {
      get { return ToInt(Index.BzTelClicks); }
    }
    public int BzMsgClicks
    {
      get { return ToInt(Index.BzMsgClicks); }
    }
    public int BzFormSubmits
    {
      get { return ToInt(Index.BzFormSubmits); }
    }
    public int BzValidConsultNum
    {
      get { return ToInt(Index.BzValidConsultNum); }
    }
    public int BzHighqualityNum
    {
      get { return ToInt(Index.BzHighqualityNum); }
    }
    /// <summary>
    /// The Zx counters follow the same pattern and are the last columns copied into the model.
    /// </summary>
    public int ZxServiceOnlineNum
    {
      get { return ToInt(Index.ZxServiceOnlineNum); }
    }
    public int ZxValidConsultNum
    {
      get { return ToInt(Index.ZxValidConsultNum); }
    }
    public int ZxHighqualityNum
    {
      get { return ToInt(Index.ZxHighqualityNum); }
    }
    public int ZxPhoneNum
    {
      get { return ToInt(Index.ZxPhoneNum); }
    }
    public int ZxSiteClicks
    {
      get { return ToInt(Index.ZxSiteClicks); }
    }
    public int ZxArticleClicks
    {
      get { return ToInt(Index.ZxArticleClicks); }
    }

    /// <summary>
    /// Builds a new AccountReport by reading each property once, so every column is parsed at this
    /// moment. Plat and Device are copied as they stand and must be set beforehand. The names on
    /// both sides match one to one, which keeps this list in step with the getters above.
    /// </summary>
    public AccountReport ToModel()
    {
      return new AccountReport
      {
        Plat = Plat,
        Device = Device,
        AccountId = AccountId,
        Date = Date,
        Display = Display,
        Click = Click,
        Cost = Cost,
        OcpcConversionsDetail1 = OcpcConversionsDetail1,
        OcpcConversionsDetail19 = OcpcConversionsDetail19,
        OcpcConversionsDetail17 = OcpcConversionsDetail17,
        OcpcConversionsDetail18 = OcpcConversionsDetail18,
        OcpcConversionsDetail43 = OcpcConversionsDetail43,
        OcpcConversionsDetail51 = OcpcConversionsDetail51,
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
        OcpcConversionsDetail50 = OcpcConversionsDetail50,
        OcpcConversionsDetail41 = OcpcConversionsDetail41,
        OcpcConversionsDetail42 = OcpcConversionsDetail42,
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
        OcpcConversionsDetail52 = OcpcConversionsDetail52,
        OcpcConversionsDetail28 = OcpcConversionsDetail28,
        OcpcConversionsDetail49 = OcpcConversionsDetail49,
        OcpcAppConversionsDetail99 = OcpcAppConversionsDetail99,
        BzTelClicks = BzTelClicks,
        BzMsgClicks = BzMsgClicks,
        BzFormSubmits = BzFormSubmits,
        BzValidConsultNum = BzValidConsultNum,
        BzHighqualityNum = BzHighqualityNum,
        ZxServiceOnlineNum = ZxServiceOnlineNum,
        ZxValidConsultNum = ZxValidConsultNum,
        ZxHighqualityNum = ZxHighqualityNum,
        ZxPhoneNum = ZxPhoneNum,
        ZxSiteClicks = ZxSiteClicks,
        ZxArticleClicks = ZxArticleClicks,
      };
    }
  }
}
