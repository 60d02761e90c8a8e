/*
 * Resets report-table update timestamps by report type, builds the parameter set for one basic
 * report row, and cleans strings by removing platform tokens or query strings. Every timestamp
 * reset goes through GetDbIndex, which derives the database index from the caller's Auth, and runs
 * only for platforms that ReportManager.IsSearch accepts. The constructor sets up shared instance
 * state: two per-platform concurrent caches, three column-pair arrays and the regex that
 * StripPlatformNoise relies on. The account parameter and update-command helpers both build their
 * values through BuildAccountParameters. A nested DelegateCache holds a static singleton, static
 * delegate slots and small conversion helpers.
 */
namespace Prilarix.BllSEM
{
  using global::Prilarix.Common;
  using global::Prilarix.Data.V3;
  using global::Prilarix.Data.V3.SEM;
  using global::QuaveNor;
  using global::QuaveNor.Model;
  using global::QuaveNor.Model;
  using System;
  using System.Collections.Concurrent;
  using System.Runtime.CompilerServices;
  using System.Text.RegularExpressions;
  using EPlatform = Prilarix.Common.EPlatform;

  public partial class DataMethods
  {
    /// <summary>
    /// Chooses which report tables get their update timestamp reset for one report type. Some types
    /// reset a single table, others reset a group. A report type with no case label falls through
    /// the switch and changes nothing, because there is no default branch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType)
    {
      // The guard runs before any table is touched, so a platform rejected by IsSearch resets
      // nothing for any report type.
      if (!ReportManager.IsSearch(auth.Plat))
        return;

      // GetDbIndex is called again for each reset rather than once before the switch. Every call
      // in one invocation gets the same Auth fields, so each table in a group is reset under the
      // same derived index.
      switch (rType)
      {
                   
        case EReportType.Account:
          ReportTables.AccountReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.Plan:
          ReportTables.PlanReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.Group:
          ReportTables.GroupReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.Idea:
          ReportTables.IdeaReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.Keyword:
          ReportTables.KeywordReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.Word:
          ReportTables.SearchwordReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        // Any one of the six conversion levels resets all six conversion tables, from account down
        // to search word. A reset for PlanConvert also resets the account, group, idea, keyword
        // and search-word conversion tables.
        case EReportType.AccountConvert:
        case EReportType.PlanConvert:
        case EReportType.GroupConvert:
        case EReportType.IdeaConvert:
        case EReportType.KeywordConvert:
        case EReportType.WordConvert:
          ReportTables.AccountReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.PlanReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.GroupReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.IdeaReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.KeywordReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.SearchwordReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        // The hourly plan conversion table is kept apart from the daily conversion group, so a
        // daily conversion reset never touches it and this case never touches the daily ones.
        case EReportType.HourPlanConvert:
          ReportTables.PlanReportConvertHour.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.PlanConvertRegion:
          ReportTables.PlanReportConvertCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        // KeywordHour and HourKeyword both end at KeywordReportHour, so either type resets the
        // same table.
        case EReportType.KeywordHour:
          ReportTables.KeywordReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        // A region report type resets both the city and the province table of its level, so both
        // stay on the same reset.
        case EReportType.AccountRegion:
          ReportTables.AccountReportCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.AccountReportProvRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.PlanRegion:
          ReportTables.PlanReportCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.PlanReportProvRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                   
        case EReportType.GroupRegion:
          ReportTables.GroupReportCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          ReportTables.GroupReportProvRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                    
        case EReportType.HourAccount:
          ReportTables.AccountReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                    
        case EReportType.HourPlan:
          ReportTables.PlanReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                     
        case EReportType.HourKeyword:
          ReportTables.KeywordReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                                     
        case EReportType.Ocpc:
          ReportTables.OcpcReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                                    
        case EReportType.Ocpcs:
          ReportTables.OcpcsReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
                    
        // Every region, area, custom, offline and creative variant listed here resets the single
        // TemplateReport table, whatever the entity level or conversion flag. To send a new
        // variant here, add it to this label list. A variant left out falls into no case.
        case EReportType.AccountRegionProv:
        case EReportType.AccountRegionCity:
        case EReportType.AccountRegionProvConvert:
        case EReportType.AccountRegionCityConvert:
        case EReportType.AccountArea:
        case EReportType.AccountAreaConvert:
        case EReportType.PlanRegionProv:
        case EReportType.PlanRegionCity:
        case EReportType.PlanRegionProvConvert:
        case EReportType.PlanRegionCityConvert:
        case EReportType.PlanArea:
        case EReportType.PlanAreaConvert:
        case EReportType.GroupRegionProv:
        case EReportType.GroupRegionCity:
        case EReportType.GroupRegionProvConvert:
        case EReportType.GroupRegionCityConvert:
        case EReportType.GroupArea:
        case EReportType.GroupAreaConvert:
        case EReportType.IdeaRegionProv:
        case EReportType.IdeaRegionCity:
        case EReportType.IdeaRegionProvConvert:
        case EReportType.IdeaRegionCityConvert:
        case EReportType.IdeaArea:
        case EReportType.IdeaAreaConvert:
        case EReportType.IdeaConvertRegionCity:
        case EReportType.IdeaConvertRegionProv:
        case EReportType.IdeaConvertArea:
        case EReportType.KeywordRegionProv:
        case EReportType.KeywordRegionCity:
        case EReportType.KeywordRegionProvConvert:
        case EReportType.KeywordRegionCityConvert:
        case EReportType.KeywordArea:
        case EReportType.KeywordAreaConvert:
        case EReportType.KeywordConvertRegionCity:
        case EReportType.KeywordConvertRegionProv:
        case EReportType.KeywordConvertArea:
        case EReportType.CreativeRegionProv:
        case EReportType.CreativeRegionCity:
        case EReportType.CreativeConvertRegionProv:
        case EReportType.CreativeConvertRegionCity:
        case EReportType.CreativeConvertArea:
        case EReportType.CreativeArea:
        case EReportType.HourCreativeRegionProv:
        case EReportType.HourCreativeRegionCity:
        case EReportType.AccountCustomConvertRegionProv:
        case EReportType.AccountCustomConvertRegionCity:
        case EReportType.AccountCustomRegionCity:
        case EReportType.AccountCustomRegionProv:
        case EReportType.AccountCustomConvertArea:
        case EReportType.AccountAreaOffline:
        case EReportType.AccountRegionCityConvertOffline:
        case EReportType.AccountRegionProvConvertOffline:
        case EReportType.AccountAreaConvertOffline:
        case EReportType.AccountRegionCityOffline:
        case EReportType.AccountRegionProvOffline:
        case EReportType.AccountCustomArea:
        case EReportType.AccountCustomRegionCityOffline:
        case EReportType.AccountCustomRegionProvOffline:
        case EReportType.AccountCustomAreaOffline:
        case EReportType.AccountCustomConvertRegionCityOffline:
        case EReportType.AccountCustomConvertRegionProvOffline:
        case EReportType.AccountCustomConvertAreaOffline:
          ReportTables.TemplateReport.ResetUpdateTimeStamp(GetDbIndex(auth));
          break;
      }
    }

    /// <summary>
    /// Builds the parameter set for one row of a report table from a BasicReport. Calendar parts
    /// and the base metrics are added for every platform. Baidu adds the extra conversion and
    /// consultation counters plus three cost-per-conversion values. Every Add passes false as its
    /// third argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ParameterArray tableReportEventParamters(TableReport table, EPlatform plat, BasicReport data)
    {
      // The stored date string is split once into year, month, day and week, so all four date
      // columns come from one parse.
      MDate date = Tools.GetDate(data.Date);
      ParameterArray parameters = new ParameterArray();
      parameters.Add(table.Year, date.Year, false);
      parameters.Add(table.Month, date.Month, false);
      parameters.Add(table.Day, date.Day, false);
      parameters.Add(table.Week, date.Week, false);
      parameters.Add(table.Device, data.Device, false);
      parameters.Add(table.Display, data.Display, false);
      parameters.Add(table.Click, data.Click, false);
      parameters.Add(table.Cost, data.Cost, false);
      // CTR is scaled to a percentage before the division. For Click 5 and Display 200, the
      // numerator is 500 and the denominator is 200.
      parameters.Add(table.CTR, CalHelper.GetExcept( (data.Click * 100), data.Display, 4), false);
      // CPC divides cost by clicks with the same precision argument of 4 as the other derived
      // ratios.
      parameters.Add(table.CPC, CalHelper.GetExcept( data.Cost, data.Click, 4), false);
      // CPM is cost per thousand displays. For Cost 12 and Display 3000, the numerator is 12000
      // and the denominator is 3000.
      parameters.Add(table.CPM, CalHelper.GetExcept( data.Cost * 1000, data.Display, 4), false);
      // Only Baidu gets the extra columns. For any other platform the set stops after CPM, so
      // those columns get no value from this method.
      if (plat == EPlatform.Baidu)
      {
        parameters.Add(table.OcpcConversionsDetail1, data.OcpcConversionsDetail1, false);
        parameters.Add(table.OcpcConversionsDetail19, data.OcpcConversionsDetail19, false);
        parameters.Add(table.OcpcConversionsDetail17, data.OcpcConversionsDetail17, false);
        parameters.Add(table.OcpcConversionsDetail18, data.OcpcConversionsDetail18, false);
        parameters.Add(table.OcpcConversionsDetail43, data.OcpcConversionsDetail43, false);
        parameters.Add(table.OcpcConversionsDetail51, data.OcpcConversionsDetail51, false);
        parameters.Add(table.OcpcConversionsDetail5, data.OcpcConversionsDetail5, false);
        parameters.Add(table.OcpcConversionsDetail16, data.OcpcConversionsDetail16, false);
        parameters.Add(table.OcpcConversionsDetail3, data.OcpcConversionsDetail3, false);
        parameters.Add(table.OcpcConversionsDetail2, data.OcpcConversionsDetail2, false);
        parameters.Add(table.OcpcConversionsDetail30, data.OcpcConversionsDetail30, false);
        parameters.Add(table.OcpcConversionsDetail35, data.OcpcConversionsDetail35, false);
        parameters.Add(table.OcpcConversionsDetail32, data.OcpcConversionsDetail32, false);
        parameters.Add(table.OcpcConversionsDetail7, data.OcpcConversionsDetail7, false);
        parameters.Add(table.OcpcConversionsDetail10, data.OcpcConversionsDetail10, false);
        parameters.Add(table.OcpcConversionsDetail20, data.OcpcConversionsDetail20, false);
        parameters.Add(table.OcpcConversionsDetail6, data.OcpcConversionsDetail6, false);
        parameters.Add(table.OcpcConversionsDetail50, data.OcpcConversionsDetail50, false);
        parameters.Add(table.OcpcConversionsDetail41, data.OcpcConversionsDetail41, false);
        parameters.Add(table.OcpcConversionsDetail42, data.OcpcConversionsDetail42, false);
        parameters.Add(table.OcpcConversionsDetail8, data.OcpcConversionsDetail8, false);
        parameters.Add(table.OcpcConversionsDetail31, data.OcpcConversionsDetail31, false);
        parameters.Add(table.OcpcConversionsDetail33, data.OcpcConversionsDetail33, false);
        parameters.Add(table.OcpcConversionsDetail12, data.OcpcConversionsDetail12, false);
        parameters.Add(table.OcpcConversionsDetail34, data.OcpcConversionsDetail34, false);
        parameters.Add(table.OcpcConversionsDetail36, data.OcpcConversionsDetail36, false);
        parameters.Add(table.OcpcConversionsDetail40, data.OcpcConversionsDetail40, false);
        parameters.Add(table.OcpcConversionsDetail15, data.OcpcConversionsDetail15, false);
        parameters.Add(table.OcpcConversionsDetail9, data.OcpcConversionsDetail9, false);
        parameters.Add(table.OcpcConversionsDetail14, data.OcpcConversionsDetail14, false);
        parameters.Add(table.OcpcConversionsDetail27, data.OcpcConversionsDetail27, false);
        parameters.Add(table.OcpcLandingPageConversionsDetail99, data.OcpcLandingPageConversionsDetail99, false);
        parameters.Add(table.OcpcConversionsDetail4, data.OcpcConversionsDetail4, false);
        parameters.Add(table.OcpcConversionsDetail25, data.OcpcConversionsDetail25, false);
        parameters.Add(table.OcpcConversionsDetail26, data.OcpcConversionsDetail26, false);
        parameters.Add(table.OcpcConversionsDetail52, data.OcpcConversionsDetail52, false);
        parameters.Add(table.OcpcConversionsDetail28, data.OcpcConversionsDetail28, false);
        parameters.Add(table.OcpcConversionsDetail49, data.OcpcConversionsDetail49, false);
        parameters.Add(table.OcpcAppConversionsDetail99, data.OcpcAppConversionsDetail99, false);
        parameters.Add(table.BzTelClicks, data.BzTelClicks, false);
        parameters.Add(table.BzMsgClicks, data.BzMsgClicks, false);
        parameters.Add(table.BzFormSubmits, data.BzFormSubmits, false);
        parameters.Add(table.BzValidConsultNum, data.BzValidConsultNum, false);
        parameters.Add(table.BzHighqualityNum, data.BzHighqualityNum, false);
        parameters.Add(table.ZxServiceOnlineNum, data.ZxServiceOnlineNum, false);
        parameters.Add(table.ZxValidConsultNum, data.ZxValidConsultNum, false);
        parameters.Add(table.ZxHighqualityNum, data.ZxHighqualityNum, false);
        parameters.Add(table.ZxPhoneNum, data.ZxPhoneNum, false);
        parameters.Add(table.ZxSiteClicks, data.ZxSiteClicks, false);
        parameters.Add(table.ZxArticleClicks, data.ZxArticleClicks, false);
        parameters.Add(table.OcpcConversionsDetail57, data.OcpcConversionsDetail57, false);
        parameters.Add(table.OcpcConversionsDetail61, data.OcpcConversionsDetail61, false);
        parameters.Add(table.OcpcConversionsDetail67, data.OcpcConversionsDetail67, false);
        parameters.Add(table.OcpcConversionsDetail68, data.OcpcConversionsDetail68, false);
        parameters.Add(table.OcpcConversionsDetail78, data.OcpcConversionsDetail78, false);
        parameters.Add(table.OcpcConversionsDetail46, data.OcpcConversionsDetail46, false);
        // The three cost-per-conversion columns divide total cost by the matching conversion
        // count. They cover only details 19, 17 and 3, not every detail counter added above.
        parameters.Add(table.OcpcConversionsDetail19Cost, CalHelper.GetExcept( data.Cost, data.OcpcConversionsDetail19, 4), false);
        parameters.Add(table.OcpcConversionsDetail17Cost, CalHelper.GetExcept( data.Cost, data.OcpcConversionsDetail17, 4), false);
        parameters.Add(table.OcpcConversionsDetail3Cost, CalHelper.GetExcept( data.Cost, data.OcpcConversionsDetail3, 4), false);
      }
      // The caller receives the array unwrapped and decides how to turn it into a command.
      return parameters;
    }

    /// <summary>
    /// Maps an Auth to a database index using its user id, group id, account id and the platform
    /// enum cast to int. Every timestamp reset in this class goes through here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private DBIndex GetDbIndex(Auth o)
    {
      return ReportTables.GetDBIndex(o.UserId, o.GroupId, (int)o.Plat, o.AccountId);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string StripPlatformNoise(EPlatform o, string r)
    {
      // Velsalix removes both tokens and then every match of stripPattern. Baidu removes only the
      // uaid token, and Baidu_ZM removes its own prefix.
      if (o == EPlatform.Velsalix)
      {
        // These are plain substring replacements. Each occurrence of the exact token is removed
        // wherever it appears, including inside a longer comma-separated list.
        r = r.Replace("lm2:pcid", "");
        r = r.Replace("lm2:uaid", "");
        // The regex removes an optional leading comma, a run of CJK ideographs, a colon and the
        // word characters after it. Removing the comma along with each match keeps the
        // neighbouring entries separated by single commas.
        r = stripPattern.Replace(r, "");
      }
      if (o == EPlatform.Baidu)
        r = r.Replace("lm2:uaid", "");
      if (o == EPlatform.Baidu_ZM)
        r = r.Replace("zmb:uaid", "");
      // These two removals run for every platform, after any platform-specific step. They match
      // only the exact comma-joined sequences, so the same names in another order or on their own
      // are left in place.
      r = r.Replace("visit:avgLandingSearch7,visit:avgLandingLike7,visit:staySubscribe7", "");
      return r.Replace("runtime:screenDepth,lm2:week_report7", "");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string StripQueryString( string o)
    {
      // A null or empty input returns null, so an empty string comes back as null and not as an
      // empty string.
      if (string.IsNullOrEmpty(o))
        return null;
      // Only the first '?' counts. For "/a/b?x=1?y" the cut is at index 4 and the result is
      // "/a/b".
      int num = o.IndexOf('?');
      if (num == -1)
        return o;
      // A '?' at index 0 gives an empty string, not null, unlike the empty-input case above.
      return o.Substring(0, num);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataMethods()
    {
      // Both caches are keyed by platform and are concurrent dictionaries, so several callers can
      // share one DataMethods instance and fill them at the same time.
      accountRegionCache = new ConcurrentDictionary<EPlatform, ConcurrentDictionary<long,string>>();
      RegionTargetJson = new ConcurrentDictionary<EPlatform, string>();
      
      // Pairs SearchwordList columns with ConvertReport columns. The pairs cover device, day,
      // keyword id, idea id and search word.
      accountColumnPairs = new ColumnPair[]
        {
                    new ColumnPair(ReportTables.SearchwordList.Device, ReportTables.ConvertReport.Device), 
                    new ColumnPair(ReportTables.SearchwordList.Day, ReportTables.ConvertReport.Day),
                    new ColumnPair(ReportTables.SearchwordList.KeywordId, ReportTables.ConvertReport.KeywordId), 
                    new ColumnPair(ReportTables.SearchwordList.IdeaId, ReportTables.ConvertReport.IdeaId), 
                    new ColumnPair(ReportTables.SearchwordList.Searchword, ReportTables.ConvertReport.Searchword) 
        };
      
      // Holds the same five SearchwordList columns in the same order as the array above, paired
      // here with ConvertCustomReport.
      convertCustomReportColumns = new ColumnPair[]
        {
                    new ColumnPair(ReportTables.SearchwordList.Device, ReportTables.ConvertCustomReport.Device),
                    new ColumnPair(ReportTables.SearchwordList.Day, ReportTables.ConvertCustomReport.Day), 
                    new ColumnPair(ReportTables.SearchwordList.KeywordId, ReportTables.ConvertCustomReport.KeywordId),
                    new ColumnPair(ReportTables.SearchwordList.IdeaId, ReportTables.ConvertCustomReport.IdeaId),
                    new ColumnPair(ReportTables.SearchwordList.Searchword, ReportTables.ConvertCustomReport.Searchword) 
        };
      
      // A third copy of the five pairings in the same order, paired with LandingPageReport. If one
      // array changes, keep all three in step.
      landingPageColumnPairs = new ColumnPair[]
        {
                  new ColumnPair(ReportTables.SearchwordList.Device, ReportTables.LandingPageReport.Device),
                  new ColumnPair(ReportTables.SearchwordList.Day, ReportTables.LandingPageReport.Day),
                  new ColumnPair(ReportTables.SearchwordList.KeywordId, ReportTables.LandingPageReport.KeywordId),
                  new ColumnPair(ReportTables.SearchwordList.IdeaId, ReportTables.LandingPageReport.IdeaId), 
                  new ColumnPair(ReportTables.SearchwordList.Searchword, ReportTables.LandingPageReport.Searchword) 
        };
      
      stripPattern = new Regex("(,?[\u4E00-\u9FA5]+:\\w+)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameters CreateAccountParameters(AccountInfo o)
    {
      // Returns the same parameters that BuildAccountParameters produces, with nothing added.
      return this.BuildAccountParameters(o);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    private Command CreateAccountUpdateCommand(AccountInfo o)
    {
      // Builds the same account parameters and turns them into an UpdateIgnoreNull command on the
      // Account table, passing null as the second argument.
      return ReportTables.Account.UpdateIgnoreNull(this.BuildAccountParameters(o), null);
    }

    [Serializable]
    private sealed partial class DelegateCache
    {
      /// <summary>
      /// Set once in the static constructor, so every user of the nested class shares one
      /// DelegateCache object.
      /// </summary>
      public static readonly DelegateCache Instance;
      public static Func<int, string> CachedIntToString;
      public static Predicate<RegionItem> CachedHasRegionCode;
      public static Func<RegionItem, int> CachedRegionCode;
      public static Func<int, string> CachedIntToStringB;
      public static Func<int, string> CachedIntToStringC;
      public static Func<long, Value> LongToValueCache1;
      public static Func<long, Value> LongToValueCache2;
      public static Func<long, Value> LongToValueCache3;
      public static Func<long, Value> LongToValueCache4;
      public static Func<long, Value> LongToValueCache5;
      public static Func<long, Value> LongToValueCache6;
      public static Func<long, Value> LongToValueCache7;
      public static Func<long, Value> LongToValueCache8;
      public static Func<long, Value> LongToValueCache9;
      public static Func<long, Value> LongToValueCache10;
      public static Func<long, Value> LongToValueCache11;
      public static Func<long, Value> LongToValueCache12;
      public static Func<long, Value> LongToValueCache13;
      public static Func<long, Value> LongToValueCache14;
      public static Func<DataReaderItem, ImageMd5Info> ImageMd5InfoCache;
      public static Func<object, string> ObjectToStringCache;
      public static Func<object, long> ObjectToLongCache;
      public static Func<long, Value> LongToValueCache15;
      public static Func<long, Value> LongToValueCache16;
      public static Func<ParameterArray, Parameters> ParametersCache1;
      public static Func<ParameterArray, Parameters> ParametersCache2;
      public static Func<long, Value> LongToValueCache17;
      public static Func<long, Value> LongToValueCache18;
      public static Func<long, Value> LongToValueCache19;
      public static Func<long, Value> LongToValueCache20;
      public static Func<long, Value> LongToValueCache21;
      public static Func<long, Value> LongToValueCache22;
      public static Func<long, Value> LongToValueCache23;
      public static Func<long, Value> LongToValueCache24;
      public static Func<long, Value> LongToValueCache25;
      public static Func<long, Value> LongToValueCache26;
      public static Func<long, Value> LongToValueCache27;
      public static Func<int, Value> IntToValueCache;
      public static Func<SearchwordReport, Value> SearchwordValueCache1;
      public static Func<SearchwordReport, Value> SearchwordValueCache2;
      public static Func<SearchwordReport, Value> SearchwordValueCache3;
      public static Func<EReportType, int> ReportTypeToIntCache1;
      public static Func<EReportType, int> ReportTypeToIntCache2;

      /// <summary>
      /// The static constructor runs before the first use of the type, so Instance is never read
      /// before it is assigned.
      /// </summary>
      static DelegateCache()
      {
        Instance = new DelegateCache();
      }

      /// <summary>
      /// The three int-to-string helpers have the same body, and each uses int.ToString() with the
      /// current culture's number format.
      /// </summary>
      internal string IntToString(int o)
      {
        return o.ToString();
      }

      /// <summary>
      /// Treats a null item and an item whose Code is 0 the same way, as having no region code.
      /// </summary>
      internal bool HasRegionCode(RegionItem o)
      {
        return o != null && o.Code != 0;
      }

      /// <summary>
      /// Unlike HasRegionCode, this does not check for null. It expects items already filtered, for
      /// example by HasRegionCode.
      /// </summary>
      internal int GetRegionCode(RegionItem r)
      {
        return r.Code;
      }

      internal string ConvertIntToString(int o)
      {
        return o.ToString();
      }

      internal string FormatIntValue(int o)
      {
        return o.ToString();
      }

      /// <summary>
      /// The seven LongToValue helpers have the same body and each wraps the long in a new Value.
      /// </summary>
      internal Value LongToValueA(long o)
      {
        return new Value(o);
      }

      internal Value LongToValueB(long o)
      {
        return new Value(o);
      }

      internal Value LongToValueC(long o)
      {
        return new Value(o);
      }

      internal Value LongToValueD(long o)
      {
        return new Value(o);
      }

      internal Value LongToValueE(long o)
      {
        return new Value(o);
      }

      internal Value LongToValueF(long o)
      {
        return new Value(o);
      }

      internal Value LongToValueG(long o)
      {
        return new Value(o);
      }
    }
  }
}
