/*
 * Declares the state of a Table subclass: a private date value, an update key string that
 * subclasses can reach, a string-to-string name dictionary, and a long run of private Column
 * fields that ends with forty numbered extra columns. Construction hands the name, title and
 * database keys unchanged to the Table base constructor, then creates the empty name dictionary.
 * The protected parameterless constructor chains into the public one, so both paths allocate the
 * dictionary. Neither constructor assigns MDate, UpdateKey or any Column field, so each keeps its
 * default value until something sets it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class TableReportStatis : Table
    {
        /// <summary>
        /// Private, and left at its type's default value by both constructors.
        /// </summary>
        private MDateInfo MDate;
        /// <summary>
        /// Protected rather than private, so subclasses can read and replace it. Neither
        /// constructor assigns it, so it begins as null.
        /// </summary>
        protected string UpdateKey;
        /// <summary>
        /// Readonly, so the reference can only be set in a constructor or initializer; the public
        /// constructor creates it empty. The contents can still change. The default string comparer
        /// makes keys ordinal and case-sensitive, and calling Add with an existing key throws.
        /// </summary>
        private readonly Dictionary<string, string> _nameMap;

        /// <summary>
        /// Each Column field below is private and left at Column's default value by the
        /// constructors, so code must assign a field before reading it.
        /// </summary>
        private Column MdateColumn;
        private Column AccountNameColumn;
        private Column AccountidColumn;
        private Column CampaignnameColumn;
        private Column CampaignidColumn;
        private Column SiteColumn;
        private Column AdstyleColumn;
        private Column PositionColumn;
        private Column CreativeidColumn;
        private Column CreativenameColumn;
        private Column OstypeColumn;
        private Column ButtontextColumn;
        private Column NewCampaignCostColumn;
        private Column NewPreviewPvColumn;
        private Column NewPreviewClickColumn;
        private Column NewPreviewClickRateColumn;
        private Column NewPreviewCpmColumn;
        private Column NewPreviewCpcColumn;
        private Column NewPreviewUvColumn;
        private Column NewPreviewUvRateColumn;
        private Column NewPreviewClickDownloadColumn;
        private Column FormSubmitionColumn;
        private Column NewPreviewLeadsColumn;
        private Column FormCollectPriceColumn;
        private Column PageClickColumn;
        private Column PagePvColumn;
        private Column PageUvColumn;
        private Column PageCollectPriceColumn;
        private Column ConvertClickConsumptionColumn;
        private Column H5ClickConsumptionColumn;
        private Column ThreeSecondPlayCostColumn;
        private Column SixSecondPlayCostColumn;
        private Column PhonecallsColumn;
        private Column PhonecallConnectionsColumn;
        private Column PhonecallPriceColumn;
        private Column MiniTurnReserveCostColumn;
        private Column MiniGameAddictionRatioColumn;
        private Column NewCampaignShowColumn;
        private Column NewCampaignClickColumn;
        private Column NewCampaignCtrColumn;
        private Column NewCampaignCpmColumn;
        private Column FullCampaignClickColumn;
        private Column NewCampaignCpcColumn;
        private Column NewCampaignConvertColumn;
        private Column NewCampaignConvertRateColumn;
        private Column NewCampaignConvertCostColumn;
        private Column NewCampaignConvertDepthColumn;
        private Column NewCampaignPayOrderCountColumn;
        private Column NewCampaignEcpmColumn;
        private Column ProductCountColumn;
        private Column ProductDisplayColumn;
        private Column ProductClickColumn;
        private Column ProductCtrColumn;
        private Column ProductCpmColumn;
        private Column ProductCpcColumn;
        private Column ProductAddCartColumn;
        private Column ProductAddCartCostColumn;
        private Column ProductPayOrderCountColumn;
        private Column ProductPayOrderUserCountColumn;
        private Column ProductPayOrderAmountColumn;
        private Column ProductPayOrderCostColumn;
        private Column ProductRoasColumn;
        private Column EcomOrderCountColumn;
        private Column EcomOrderAmountColumn;
        private Column EcomOrderCostColumn;
        private Column EcomGmvRoiColumn;
        /// <summary>
        /// The same pattern continues here. Some names differ from earlier ones only by letter
        /// case, such as CampaignNameColumn beside CampaignnameColumn; C# treats these as separate
        /// fields.
        /// </summary>
        private Column LaunchDateColumn;
        private Column CampaignNameColumn;
        private Column ProjectIdColumn;
        private Column ProjectNameColumn;
        private Column MarketingGoalColumn;
        private Column TaskNameColumn;
        private Column CampaignCreateTimeColumn;
        private Column AdidColumn;
        private Column AdNameColumn;
        private Column AdCreateTimeColumn;
        private Column PromotedObjectTypeColumn;
        private Column LearningPhaseColumn;
        private Column ActionCategoryColumn;
        private Column CtrColumn;
        private Column CpmColumn;
        private Column ConvertCostColumn;
        private Column EcpmColumn;
        private Column CpcColumn;
        private Column AddCartCostColumn;
        private Column PayOrderCostColumn;
        private Column CostColumn;
        private Column ClickDownloadColumn;
        private Column CampaignShowColumn;
        private Column CampaignClickColumn;
        private Column CampaignCtrColumn;
        private Column CampaignCpmColumn;
        /// <summary>
        /// This field is separate from FullCampaignClickColumn: the suffix creates no link, so
        /// assigning one leaves the other unchanged.
        /// </summary>
        private Column FullCampaignClickColumn2;
        private Column CampaignCpcColumn;
        private Column ConvertCountColumn;
        private Column TotalConvertRateColumn;
        private Column ConvertDepthColumn;
        private Column PayOrderCountColumn;
        private Column ShowColumn;
        private Column ClickColumn;
        private Column ConvertRateColumn;
        private Column PreviewPvColumn;
        private Column PreviewClickColumn;
        private Column PreviewClickRateColumn;
        private Column PreviewCpmColumn;
        private Column PreviewCpcColumn;
        private Column PreviewUvColumn;
        private Column PreviewUvRateColumn;
        /// <summary>
        /// This field is independent of FormSubmitionColumn in the same way, despite the shared
        /// stem.
        /// </summary>
        private Column FormSubmitionColumn2;
        private Column ThreeSecondPlayColumn;
        private Column ThreeSecondPlayRateColumn;
        private Column NewCampaignThreeSecondPlayColumn;
        /// <summary>
        /// Named without the Column suffix, but it has the same type and access as its neighbours.
        /// </summary>
        private Column Order;
        private Column PayUserOrderRateColumn;
        /// <summary>
        /// ExtraColumn01 to ExtraColumn40 are forty fields of the same type. Two-digit numbering
        /// keeps them in order when the names are sorted as text, so 09 comes before 10.
        /// </summary>
        private Column ExtraColumn01;
        private Column ExtraColumn02;
        private Column ExtraColumn03;
        private Column ExtraColumn04;
        private Column ExtraColumn05;
        private Column ExtraColumn06;
        private Column ExtraColumn07;
        private Column ExtraColumn08;
        private Column ExtraColumn09;
        private Column ExtraColumn10;
        private Column ExtraColumn11;
        private Column ExtraColumn12;
        private Column ExtraColumn13;
        private Column ExtraColumn14;
        private Column ExtraColumn15;
        private Column ExtraColumn16;
        private Column ExtraColumn17;
        private Column ExtraColumn18;
        private Column ExtraColumn19;
        private Column ExtraColumn20;
        private Column ExtraColumn21;
        private Column ExtraColumn22;
        private Column ExtraColumn23;
        private Column ExtraColumn24;
        private Column ExtraColumn25;
        private Column ExtraColumn26;
        private Column ExtraColumn27;
        private Column ExtraColumn28;
        private Column ExtraColumn29;
        private Column ExtraColumn30;
        private Column ExtraColumn31;
        private Column ExtraColumn32;
        private Column ExtraColumn33;
        private Column ExtraColumn34;
        private Column ExtraColumn35;
        private Column ExtraColumn36;
        private Column ExtraColumn37;
        private Column ExtraColumn38;
        private Column ExtraColumn39;
        private Column ExtraColumn40;


        /// <summary>
        /// Protected, so only this class and subclasses can call it. It passes a null name and an
        /// empty title. Because no DBKey arguments follow, the params array reaching the base is
        /// empty rather than null. The chained body still runs, so _nameMap is created here too.
        /// </summary>
        protected TableReportStatis() : this(null, string.Empty) { }
        /// <summary>
        /// NoInlining tells the runtime never to inline this constructor into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableReportStatis(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // Runs only after Table's constructor has returned, so _nameMap is still null while
            // the base constructor executes.
            _nameMap = new Dictionary<string, string>();
        }
    }
}
