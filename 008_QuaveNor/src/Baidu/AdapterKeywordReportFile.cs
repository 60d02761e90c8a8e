using System;
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Baidu.Feed;

namespace QuaveNor.Baidu
{
    public class AdapterKeywordReportFile : BasicAdapterFileBaidu<KeywordReportIndex>, IKeywordReportAdapter
    {
        #region constructor
        /// <summary>
        /// The constructor only forwards the field array and the index. No column is converted
        /// here, so any conversion work, and whatever the helpers do with a malformed field,
        /// happens only when the property is read.
        /// </summary>
        public AdapterKeywordReportFile(string[] values, KeywordReportIndex index) : base(values, index) { }        
        #endregion

        #region property
        /// <summary>
        /// The plan, group and keyword identifiers are read with ToLong, while Display, Click and
        /// the detail columns are read with ToInt.
        /// </summary>
        public long PlanId => ToLong(Index.SplitPlanId);

        public long GroupId => ToLong(Index.SplitGroupId);

        public long KeywordId => ToLong(Index.SplitKeywordId);

        /// <summary>
        /// Keyword text goes through ToValueOriginal, the same helper the other report adapters use
        /// for free-text columns such as idea titles.
        /// </summary>
        public string Keyword => ToValueOriginal(Index.SplitKeyword);
        
        public DateTime Date => ToDateTime(Index.SplitDate);

        public int Display => ToInt(Index.SplitDisplay);

        public int Click => ToInt(Index.SplitClick);

        /// <summary>
        /// Cost and AvgRank are the only columns in this adapter read as double.
        /// </summary>
        public double Cost => ToDouble(Index.SplitCost);

        public double AvgRank => ToDouble(Index.SplitAvgRank);

        /// <summary>
        /// Device is the one property not read from the row. It stays 0 until assigned, and ToModel
        /// copies whatever it holds at the time of the call, so callers set it before converting.
        /// </summary>
        public int Device { [MethodImpl(MethodImplOptions.AggressiveInlining)] get; [MethodImpl(MethodImplOptions.AggressiveInlining)] set; }

        /// <summary>
        /// The OcpcConversionsDetail properties are listed in no numeric order. Each reads the
        /// Index entry with the matching suffix, so the order here and in ToModel carries no
        /// meaning. Adding a column takes an Index entry, a property here and an assignment in
        /// ToModel.
        /// </summary>
        public int OcpcConversionsDetail1 => ToInt(Index.SplitOcpcConversionsDetail1);

        public int OcpcConversionsDetail19 => ToInt(Index.SplitOcpcConversionsDetail19);

        public int OcpcConversionsDetail17 => ToInt(Index.SplitOcpcConversionsDetail17);

        public int OcpcConversionsDetail18 => ToInt(Index.SplitOcpcConversionsDetail18);

        public int OcpcConversionsDetail43 => ToInt(Index.SplitOcpcConversionsDetail43);

        public int OcpcConversionsDetail51 => ToInt(Index.SplitOcpcConversionsDetail51);

        public int OcpcConversionsDetail5 => ToInt(Index.SplitOcpcConversionsDetail5);

        public int OcpcConversionsDetail16 => ToInt(Index.SplitOcpcConversionsDetail16);

        public int OcpcConversionsDetail3 => ToInt(Index.SplitOcpcConversionsDetail3);

        public int OcpcConversionsDetail2 => ToInt(Index.SplitOcpcConversionsDetail2);

        public int OcpcConversionsDetail30 => ToInt(Index.SplitOcpcConversionsDetail30);

        public int OcpcConversionsDetail35 => ToInt(Index.SplitOcpcConversionsDetail35);

        public int OcpcConversionsDetail32 => ToInt(Index.SplitOcpcConversionsDetail32);

        public int OcpcConversionsDetail7 => ToInt(Index.SplitOcpcConversionsDetail7);

        public int OcpcConversionsDetail10 => ToInt(Index.SplitOcpcConversionsDetail10);

        public int OcpcConversionsDetail20 => ToInt(Index.SplitOcpcConversionsDetail20);

        public int OcpcConversionsDetail6 => ToInt(Index.SplitOcpcConversionsDetail6);

        public int OcpcConversionsDetail50 => ToInt(Index.SplitOcpcConversionsDetail50);

        public int OcpcConversionsDetail41 => ToInt(Index.SplitOcpcConversionsDetail41);

        public int OcpcConversionsDetail42 => ToInt(Index.SplitOcpcConversionsDetail42);

        public int OcpcConversionsDetail8 => ToInt(Index.SplitOcpcConversionsDetail8);

        public int OcpcConversionsDetail31 => ToInt(Index.SplitOcpcConversionsDetail31);

        public int OcpcConversionsDetail33 => ToInt(Index.SplitOcpcConversionsDetail33);

        public int OcpcConversionsDetail12 => ToInt(Index.SplitOcpcConversionsDetail12);

        public int OcpcConversionsDetail34 => ToInt(Index.SplitOcpcConversionsDetail34);

        public int OcpcConversionsDetail36 => ToInt(Index.SplitOcpcConversionsDetail36);

        public int OcpcConversionsDetail40 => ToInt(Index.SplitOcpcConversionsDetail40);

        public int OcpcConversionsDetail15 => ToInt(Index.SplitOcpcConversionsDetail15);

        public int OcpcConversionsDetail9 => ToInt(Index.SplitOcpcConversionsDetail9);

        public int OcpcConversionsDetail14 => ToInt(Index.SplitOcpcConversionsDetail14);

        public int OcpcConversionsDetail27 => ToInt(Index.SplitOcpcConversionsDetail27);

        /// <summary>
        /// Suffix 99 appears twice, here and in OcpcAppConversionsDetail99 below. The two
        /// properties read separate Index entries and fill separate model properties.
        /// </summary>
        public int OcpcLandingPageConversionsDetail99 => ToInt(Index.SplitOcpcLandingPageConversionsDetail99);

        public int OcpcConversionsDetail4 => ToInt(Index.SplitOcpcConversionsDetail4);

        public int OcpcConversionsDetail25 => ToInt(Index.SplitOcpcConversionsDetail25);

        public int OcpcConversionsDetail26 => ToInt(Index.SplitOcpcConversionsDetail26);

        public int OcpcConversionsDetail52 => ToInt(Index.SplitOcpcConversionsDetail52);

        public int OcpcConversionsDetail28 => ToInt(Index.SplitOcpcConversionsDetail28);

        public int OcpcConversionsDetail49 => ToInt(Index.SplitOcpcConversionsDetail49);

        public int OcpcAppConversionsDetail99 => ToInt(Index.SplitOcpcAppConversionsDetail99);

        /// <summary>
        /// The Bz and Zx columns end the row map. Like the detail columns, each is read with ToInt
        /// and copied one to one in ToModel.
        /// </summary>
        public int BzTelClicks => ToInt(Index.SplitBzTelClicks);

        public int BzMsgClicks => ToInt(Index.SplitBzMsgClicks);

        public int BzFormSubmits => ToInt(Index.SplitBzFormSubmits);

        public int BzValidConsultNum => ToInt(Index.SplitBzValidConsultNum);

        public int BzHighqualityNum => ToInt(Index.SplitBzHighqualityNum);

        public int ZxServiceOnlineNum => ToInt(Index.SplitZxServiceOnlineNum);

        public int ZxValidConsultNum => ToInt(Index.SplitZxValidConsultNum);

        public int ZxHighqualityNum => ToInt(Index.SplitZxHighqualityNum);

        public int ZxPhoneNum => ToInt(Index.SplitZxPhoneNum);

        public int ZxSiteClicks => ToInt(Index.SplitZxSiteClicks);

        public int ZxArticleClicks => ToInt(Index.SplitZxArticleClicks);
        #endregion

        #region public
        /// <summary>
        /// AggressiveInlining is only a hint to the JIT. Each call still runs every property
        /// getter, converting each column once.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public KeywordReport ToModel()
        {
            // Assignments follow the property order above, and each adapter property lands in the
            // same-named KeywordReport property.
            return new KeywordReport()
            {
                Device = Device,
                PlanId = PlanId,
                GroupId = GroupId,
                KeywordId = KeywordId,
                Keyword = Keyword,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                AvgRank = AvgRank,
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
                ZxArticleClicks = ZxArticleClicks
            };
        }
        #endregion
    }
}
