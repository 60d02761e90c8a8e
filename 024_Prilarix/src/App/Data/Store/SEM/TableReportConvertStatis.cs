/*
 * Defines the column set of the TableReportConvertStatis table, a Table subclass.
 * InitializeAttribute sets one property per column by calling Create with two strings fetched from
 * StringLookup by integer key, plus a DataType. From TopPageViews onward, every call also passes
 * SemanticModel.Baidu as a fourth argument. The method runs straight through with no branches, so
 * each call assigns every column once, in the written order. The columns come in families that
 * repeat a fixed shape: a String column followed by Decimal companions such as Cost, CVR, Amount
 * or ROI. The Ct-prefixed families mirror the Ocpc families number for number.
 */
using Prilarix.Common;

// 百度统计数据
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.SEM
{
    using StringLookup = StringResources.ResourceStrings;
    using SemanticModel = Prilarix.Data.V3.Sem;

    public partial class TableReportConvertStatis : Table
    {
        /// <summary>
        /// NoInlining tells the JIT compiler never to inline this method into a caller, so it
        /// always runs as its own stack frame. An exception from any StringLookup.Get or Create
        /// call below therefore shows up in a stack trace under InitializeAttribute. The method is
        /// protected, so only this class and classes derived from it can call it. Nothing here
        /// checks whether it has already run. A second call simply replaces every property with the
        /// result of a fresh Create call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitializeAttribute()
        {
            // This first block calls Create with three arguments only, so these columns carry no
            // SemanticModel value from this method. In each call, the first and second keys are
            // passed to StringLookup.Get separately and resolve to two independent strings. To
            // change a column's text, change the resource entry behind its key, or point the call
            // at a different key. Device, Display and Click are declared DataType.String, so
            // Create is told to treat their values as text, not as numbers.
            Device = Create(StringLookup.Get(5878), StringLookup.Get(5894), DataType.String);
            Display = Create(StringLookup.Get(5974), StringLookup.Get(9592), DataType.String);
            Click = Create(StringLookup.Get(1304), StringLookup.Get(9600), DataType.String);
            // Cost, CTR, CPC and CPM switch to DataType.Decimal. In the whole block, the DataType
            // argument is the only type information Create receives. A column given the wrong
            // DataType here is created with that type; no other line corrects it. When adding a
            // sibling, copy the DataType of a similar column: plain names are String throughout
            // this method, while cost and ratio names are Decimal.
            Cost = Create(StringLookup.Get(6012), StringLookup.Get(6024), DataType.Decimal);
            CTR = Create(StringLookup.Get(1340), StringLookup.Get(6032), DataType.Decimal);
            CPC = Create(StringLookup.Get(6042), StringLookup.Get(6052), DataType.Decimal);
            CPM = Create(StringLookup.Get(6068), StringLookup.Get(6078), DataType.Decimal);
            // Conv, Dialogue, Guest and Fleave are String columns. Each has a Decimal cost
            // companion, ConvCost through FleaveCost, created right after them in the same order.
            // Keeping the two runs in matching order makes the pairing easy to check by eye. A new
            // member of this group needs an entry in both runs.
            Conv = Create(StringLookup.Get(28680), StringLookup.Get(28692), DataType.String);
            Dialogue = Create(StringLookup.Get(28616), StringLookup.Get(28710), DataType.String);
            Guest = Create(StringLookup.Get(28646), StringLookup.Get(28726), DataType.String);
            Fleave = Create(StringLookup.Get(28738), StringLookup.Get(28754), DataType.String);
            // These four cost columns follow the order of the four String columns just above, and
            // each is DataType.Decimal. For example, Conv pairs with ConvCost and Fleave pairs
            // with FleaveCost. Every key in this run is different from the keys used by its String
            // partner, so each column's text is set independently.
            ConvCost = Create(StringLookup.Get(29606), StringLookup.Get(29626), DataType.Decimal);
            DialogueCost = Create(StringLookup.Get(29642), StringLookup.Get(29670), DataType.Decimal);
            GuestCost = Create(StringLookup.Get(29690), StringLookup.Get(29712), DataType.Decimal);
            FleaveCost = Create(StringLookup.Get(29728), StringLookup.Get(29752), DataType.Decimal);
            // ITR, CAR and WSR are Decimal columns that stand alone. None has a String partner or
            // a Cost companion in this method. They still use the three-argument Create overload,
            // like everything before TopPageViews.
            ITR = Create(StringLookup.Get(28636), StringLookup.Get(29768), DataType.Decimal);
            CAR = Create(StringLookup.Get(28660), StringLookup.Get(29778), DataType.Decimal);
            WSR = Create(StringLookup.Get(28670), StringLookup.Get(29788), DataType.Decimal);
            // This run of String columns, from ClickWx down to TConv3, is matched one for one by
            // the Decimal cost run that starts at ClickWxCost. The order is the same in both runs.
            // For example, ClickWx pairs with ClickWxCost, Submit pairs with SubmitCost, and
            // TConv3 pairs with TConv3Cost. A column inserted into one run at a given position
            // should be inserted into the other run at the same position.
            ClickWx = Create(StringLookup.Get(28840), StringLookup.Get(28858), DataType.String);
            ClickBtnWx = Create(StringLookup.Get(28876), StringLookup.Get(28900), DataType.String);
            CopyWx = Create(StringLookup.Get(28920), StringLookup.Get(28936), DataType.String);
            OpenWx = Create(StringLookup.Get(28954), StringLookup.Get(28970), DataType.String);
            ScanWx = Create(StringLookup.Get(28990), StringLookup.Get(29006), DataType.String);
            // Submit, Phone, Download, Register and Login continue the same String run. Each has a
            // Cost counterpart in the matching position further down.
            Submit = Create(StringLookup.Get(29014), StringLookup.Get(29030), DataType.String);
            Phone = Create(StringLookup.Get(29042), StringLookup.Get(29056), DataType.String);
            Download = Create(StringLookup.Get(29068), StringLookup.Get(29088), DataType.String);
            Register = Create(StringLookup.Get(29096), StringLookup.Get(29116), DataType.String);
            Login = Create(StringLookup.Get(29124), StringLookup.Get(29138), DataType.String);
            // DialogueZx, Cart, Order, Payment, Signup and Activity are the remaining named
            // members of the String run. Their Cost counterparts keep this exact order.
            DialogueZx = Create(StringLookup.Get(29146), StringLookup.Get(29170), DataType.String);
            Cart = Create(StringLookup.Get(29178), StringLookup.Get(29190), DataType.String);
            Order = Create(StringLookup.Get(29204), StringLookup.Get(29220), DataType.String);
            Payment = Create(StringLookup.Get(29228), StringLookup.Get(29246), DataType.String);
            Signup = Create(StringLookup.Get(29254), StringLookup.Get(29270), DataType.String);
            Activity = Create(StringLookup.Get(29278), StringLookup.Get(29298), DataType.String);
            // TConv1, TConv2 and TConv3 close the String run with a numbered set. Their costs,
            // TConv1Cost to TConv3Cost, likewise close the Decimal run.
            TConv1 = Create(StringLookup.Get(29306), StringLookup.Get(29322), DataType.String);
            TConv2 = Create(StringLookup.Get(29338), StringLookup.Get(29354), DataType.String);
            TConv3 = Create(StringLookup.Get(29370), StringLookup.Get(29386), DataType.String);
            // The Decimal cost run begins here and mirrors the String run above entry by entry.
            // ClickWxCost comes first because ClickWx was first, and the run ends with TConv3Cost.
            ClickWxCost = Create(StringLookup.Get(29798), StringLookup.Get(29824), DataType.Decimal);
            ClickBtnWxCost = Create(StringLookup.Get(29846), StringLookup.Get(29878), DataType.Decimal);
            CopyWxCost = Create(StringLookup.Get(29902), StringLookup.Get(29926), DataType.Decimal);
            OpenWxCost = Create(StringLookup.Get(29948), StringLookup.Get(29972), DataType.Decimal);
            ScanWxCost = Create(StringLookup.Get(29996), StringLookup.Get(30020), DataType.Decimal);
            // SubmitCost through LoginCost keep the same relative order as Submit through Login.
            // This keeps the two runs aligned position for position.
            SubmitCost = Create(StringLookup.Get(30032), StringLookup.Get(30056), DataType.Decimal);
            PhoneCost = Create(StringLookup.Get(30072), StringLookup.Get(30094), DataType.Decimal);
            DownloadCost = Create(StringLookup.Get(30110), StringLookup.Get(30138), DataType.Decimal);
            RegisterCost = Create(StringLookup.Get(30150), StringLookup.Get(30178), DataType.Decimal);
            LoginCost = Create(StringLookup.Get(30190), StringLookup.Get(30212), DataType.Decimal);
            DialogueZxCost = Create(StringLookup.Get(30224), StringLookup.Get(30256), DataType.Decimal);
            // CartCost, OrderCost, PaymentCost, SignupCost and ActivityCost follow DialogueZxCost,
            // matching the String run's order.
            CartCost = Create(StringLookup.Get(30268), StringLookup.Get(30288), DataType.Decimal);
            OrderCost = Create(StringLookup.Get(30306), StringLookup.Get(30328), DataType.Decimal);
            PaymentCost = Create(StringLookup.Get(30340), StringLookup.Get(30366), DataType.Decimal);
            SignupCost = Create(StringLookup.Get(30378), StringLookup.Get(30402), DataType.Decimal);
            ActivityCost = Create(StringLookup.Get(30414), StringLookup.Get(30442), DataType.Decimal);
            // TConv1Cost to TConv3Cost end the mirrored cost run. The String and cost runs now
            // have the same members in the same order.
            TConv1Cost = Create(StringLookup.Get(30454), StringLookup.Get(30478), DataType.Decimal);
            TConv2Cost = Create(StringLookup.Get(30498), StringLookup.Get(30522), DataType.Decimal);
            TConv3Cost = Create(StringLookup.Get(30542), StringLookup.Get(30566), DataType.Decimal);
            // DeepConv and InvalidConv are both String columns, but only DeepConv gets a cost
            // companion, DeepConvCost, just below. Code that expects a Cost column for every
            // String column in this area will not find one for InvalidConv.
            DeepConv = Create(StringLookup.Get(28766), StringLookup.Get(28786), DataType.String);
            InvalidConv = Create(StringLookup.Get(28800), StringLookup.Get(28826), DataType.String);
            // DeepConvCost is Decimal, like the other cost columns in this method, and it is
            // created only after both DeepConv and InvalidConv.
            DeepConvCost = Create(StringLookup.Get(30586), StringLookup.Get(30614), DataType.Decimal);
            // KfConv1 to KfConv6 are String columns created in number order. The six Decimal cost
            // columns that follow keep the same order: KfConv1 pairs with KfConv1Cost and KfConv6
            // pairs with KfConv6Cost.
            KfConv1 = Create(StringLookup.Get(29402), StringLookup.Get(29420), DataType.String);
            KfConv2 = Create(StringLookup.Get(29436), StringLookup.Get(29454), DataType.String);
            KfConv3 = Create(StringLookup.Get(29470), StringLookup.Get(29488), DataType.String);
            KfConv4 = Create(StringLookup.Get(29504), StringLookup.Get(29522), DataType.String);
            KfConv5 = Create(StringLookup.Get(29538), StringLookup.Get(29556), DataType.String);
            KfConv6 = Create(StringLookup.Get(29572), StringLookup.Get(29590), DataType.String);
            // This is the cost half of the KfConv group, each column Decimal. It is the last group
            // built with the three-argument form of Create.
            KfConv1Cost = Create(StringLookup.Get(30630), StringLookup.Get(30656), DataType.Decimal);
            KfConv2Cost = Create(StringLookup.Get(30676), StringLookup.Get(30702), DataType.Decimal);
            KfConv3Cost = Create(StringLookup.Get(30722), StringLookup.Get(30748), DataType.Decimal);
            KfConv4Cost = Create(StringLookup.Get(30768), StringLookup.Get(30794), DataType.Decimal);
            KfConv5Cost = Create(StringLookup.Get(30814), StringLookup.Get(30840), DataType.Decimal);
            KfConv6Cost = Create(StringLookup.Get(30860), StringLookup.Get(30886), DataType.Decimal);
            // From TopPageViews to the end of the method, every Create call passes
            // SemanticModel.Baidu as a fourth argument. Every column from here on is therefore
            // tagged with that value, while all earlier columns are not. A new column added below
            // this point should pass it too, to match its neighbours. TopPageViews, TopPClicks and
            // TopPay are String columns.
            TopPageViews = Create(StringLookup.Get(30906), StringLookup.Get(30934), DataType.String, SemanticModel.Baidu);
            TopPClicks = Create(StringLookup.Get(30948), StringLookup.Get(30972), DataType.String, SemanticModel.Baidu);
            TopPay = Create(StringLookup.Get(30986), StringLookup.Get(31002), DataType.String, SemanticModel.Baidu);
            // TopPvWinA and TopPvWinP are Decimal and have no String partner or Cost companion,
            // like ITR, CAR and WSR earlier.
            TopPvWinA = Create(StringLookup.Get(31016), StringLookup.Get(31038), DataType.Decimal, SemanticModel.Baidu);
            TopPvWinP = Create(StringLookup.Get(31056), StringLookup.Get(31078), DataType.Decimal, SemanticModel.Baidu);
            // Each Ocpc detail number from here gets three consecutive columns: the String count
            // column, then a Decimal Cost column, then a Decimal CVR column.
            // OcpcConversionsDetail1, OcpcConversionsDetail1Cost and OcpcConversionsDetail1CVR
            // show the shape. The numbers in the names are not in ascending order; the list runs
            // 1, 19, 17, 18, 43, 51 and so on. The Ct-prefixed block further down repeats exactly
            // this order.
            OcpcConversionsDetail1 = Create(StringLookup.Get(6094), StringLookup.Get(6142), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail1Cost = Create(StringLookup.Get(31104), StringLookup.Get(31160), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail1CVR = Create(StringLookup.Get(31180), StringLookup.Get(31234), DataType.Decimal, SemanticModel.Baidu);
            // Detail19 repeats the triplet shape: String, then Cost as Decimal, then CVR as
            // Decimal. Every following detail number in this run keeps the same three-step order
            // until Detail14 adds extra columns.
            OcpcConversionsDetail19 = Create(StringLookup.Get(6160), StringLookup.Get(6210), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail19Cost = Create(StringLookup.Get(31256), StringLookup.Get(31314), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail19CVR = Create(StringLookup.Get(31332), StringLookup.Get(31388), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail17 = Create(StringLookup.Get(6226), StringLookup.Get(6276), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail17Cost = Create(StringLookup.Get(31408), StringLookup.Get(31466), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail17CVR = Create(StringLookup.Get(31484), StringLookup.Get(31540), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail18 = Create(StringLookup.Get(6292), StringLookup.Get(6342), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail18Cost = Create(StringLookup.Get(31560), StringLookup.Get(31618), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail18CVR = Create(StringLookup.Get(31632), StringLookup.Get(31688), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail43 = Create(StringLookup.Get(6354), StringLookup.Get(6404), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail43Cost = Create(StringLookup.Get(31704), StringLookup.Get(31762), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail43CVR = Create(StringLookup.Get(31780), StringLookup.Get(31836), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail51 = Create(StringLookup.Get(6420), StringLookup.Get(6470), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail51Cost = Create(StringLookup.Get(31856), StringLookup.Get(31914), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail51CVR = Create(StringLookup.Get(31932), StringLookup.Get(31988), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail5 = Create(StringLookup.Get(6486), StringLookup.Get(6534), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail5Cost = Create(StringLookup.Get(32008), StringLookup.Get(32064), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail5CVR = Create(StringLookup.Get(32084), StringLookup.Get(32138), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail16 = Create(StringLookup.Get(6552), StringLookup.Get(6602), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail16Cost = Create(StringLookup.Get(32160), StringLookup.Get(32218), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail16CVR = Create(StringLookup.Get(32242), StringLookup.Get(32298), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail3 = Create(StringLookup.Get(6624), StringLookup.Get(6672), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail3Cost = Create(StringLookup.Get(32324), StringLookup.Get(32380), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail3CVR = Create(StringLookup.Get(32400), StringLookup.Get(32454), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail2 = Create(StringLookup.Get(6690), StringLookup.Get(6738), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail2Cost = Create(StringLookup.Get(32476), StringLookup.Get(32532), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail2CVR = Create(StringLookup.Get(32552), StringLookup.Get(32606), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail30 = Create(StringLookup.Get(6756), StringLookup.Get(6806), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail30Cost = Create(StringLookup.Get(32628), StringLookup.Get(32686), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail30CVR = Create(StringLookup.Get(32702), StringLookup.Get(32758), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail35 = Create(StringLookup.Get(6820), StringLookup.Get(6870), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail35Cost = Create(StringLookup.Get(32776), StringLookup.Get(29878), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail35CVR = Create(StringLookup.Get(32834), StringLookup.Get(32890), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail32 = Create(StringLookup.Get(6892), StringLookup.Get(32916), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail32Cost = Create(StringLookup.Get(32938), StringLookup.Get(32996), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail32CVR = Create(StringLookup.Get(33020), StringLookup.Get(33076), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail7 = Create(StringLookup.Get(6950), StringLookup.Get(6998), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail7Cost = Create(StringLookup.Get(33102), StringLookup.Get(33158), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail7CVR = Create(StringLookup.Get(33178), StringLookup.Get(33232), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail10 = Create(StringLookup.Get(7016), StringLookup.Get(33254), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail10Cost = Create(StringLookup.Get(33272), StringLookup.Get(33330), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail10CVR = Create(StringLookup.Get(33350), StringLookup.Get(33406), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail20 = Create(StringLookup.Get(7080), StringLookup.Get(7130), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail20Cost = Create(StringLookup.Get(33428), StringLookup.Get(33486), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail20CVR = Create(StringLookup.Get(33506), StringLookup.Get(33562), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail6 = Create(StringLookup.Get(7148), StringLookup.Get(7196), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail6Cost = Create(StringLookup.Get(33584), StringLookup.Get(33640), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail6CVR = Create(StringLookup.Get(33666), StringLookup.Get(33720), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail50 = Create(StringLookup.Get(7220), StringLookup.Get(7270), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail50Cost = Create(StringLookup.Get(33748), StringLookup.Get(33806), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail50CVR = Create(StringLookup.Get(33818), StringLookup.Get(33874), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail41 = Create(StringLookup.Get(7280), StringLookup.Get(7330), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail41Cost = Create(StringLookup.Get(33888), StringLookup.Get(33946), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail41CVR = Create(StringLookup.Get(33958), StringLookup.Get(34014), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail42 = Create(StringLookup.Get(7340), StringLookup.Get(7390), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail42Cost = Create(StringLookup.Get(34028), StringLookup.Get(34086), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail42CVR = Create(StringLookup.Get(34098), StringLookup.Get(34154), DataType.Decimal, SemanticModel.Baidu);
            // Detail89 appears between Detail42 and Detail8. Its CtOCPC mirror sits in the same
            // position, between CtOCPCConversionsDetail42 and CtOCPCConversionsDetail8.
            OcpcConversionsDetail89 = Create(StringLookup.Get(34168), StringLookup.Get(34218), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail89Cost = Create(StringLookup.Get(34228), StringLookup.Get(34286), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail89CVR = Create(StringLookup.Get(34298), StringLookup.Get(34354), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail8 = Create(StringLookup.Get(7400), StringLookup.Get(7448), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail8Cost = Create(StringLookup.Get(34368), StringLookup.Get(34424), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail8CVR = Create(StringLookup.Get(34448), StringLookup.Get(34502), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail31 = Create(StringLookup.Get(7470), StringLookup.Get(7520), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail31Cost = Create(StringLookup.Get(34528), StringLookup.Get(34586), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail31CVR = Create(StringLookup.Get(34606), StringLookup.Get(34662), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail33 = Create(StringLookup.Get(7538), StringLookup.Get(7588), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail33Cost = Create(StringLookup.Get(34684), StringLookup.Get(34742), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail33CVR = Create(StringLookup.Get(34762), StringLookup.Get(34818), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail12 = Create(StringLookup.Get(7606), StringLookup.Get(7656), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail12Cost = Create(StringLookup.Get(34840), StringLookup.Get(34898), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail12CVR = Create(StringLookup.Get(34918), StringLookup.Get(34974), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail34 = Create(StringLookup.Get(7674), StringLookup.Get(7724), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail34Cost = Create(StringLookup.Get(34996), StringLookup.Get(35054), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail34CVR = Create(StringLookup.Get(35074), StringLookup.Get(35130), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail36 = Create(StringLookup.Get(7742), StringLookup.Get(7792), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail36Cost = Create(StringLookup.Get(35152), StringLookup.Get(35210), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail36CVR = Create(StringLookup.Get(35230), StringLookup.Get(35286), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail40 = Create(StringLookup.Get(7810), StringLookup.Get(7860), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail40Cost = Create(StringLookup.Get(35308), StringLookup.Get(35366), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail40CVR = Create(StringLookup.Get(35386), StringLookup.Get(35442), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail57 = Create(StringLookup.Get(35464), StringLookup.Get(35514), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail57Cost = Create(StringLookup.Get(35528), StringLookup.Get(35586), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail57CVR = Create(StringLookup.Get(35602), StringLookup.Get(35658), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail68 = Create(StringLookup.Get(35676), StringLookup.Get(35726), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail68Cost = Create(StringLookup.Get(35744), StringLookup.Get(35802), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail68CVR = Create(StringLookup.Get(35822), StringLookup.Get(35878), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail67 = Create(StringLookup.Get(35900), StringLookup.Get(35950), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail67Cost = Create(StringLookup.Get(35972), StringLookup.Get(36030), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail67CVR = Create(StringLookup.Get(36054), StringLookup.Get(36110), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail79 = Create(StringLookup.Get(36136), StringLookup.Get(36186), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail79Cost = Create(StringLookup.Get(36204), StringLookup.Get(36262), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail79CVR = Create(StringLookup.Get(36282), StringLookup.Get(36338), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail61 = Create(StringLookup.Get(36360), StringLookup.Get(36410), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail61Cost = Create(StringLookup.Get(36424), StringLookup.Get(36482), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail61CVR = Create(StringLookup.Get(36498), StringLookup.Get(36554), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail15 = Create(StringLookup.Get(7878), StringLookup.Get(7928), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail15Cost = Create(StringLookup.Get(36572), StringLookup.Get(36630), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail15CVR = Create(StringLookup.Get(36656), StringLookup.Get(36712), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail46 = Create(StringLookup.Get(36740), StringLookup.Get(36790), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail46Cost = Create(StringLookup.Get(36806), StringLookup.Get(30288), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail46CVR = Create(StringLookup.Get(36864), StringLookup.Get(36920), DataType.Decimal, SemanticModel.Baidu);
            // Detail9 keeps the plain triplet shape and comes directly before Detail14, the first
            // detail number in this run that breaks that shape.
            OcpcConversionsDetail9 = Create(StringLookup.Get(7952), StringLookup.Get(8000), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail9Cost = Create(StringLookup.Get(36940), StringLookup.Get(36996), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail9CVR = Create(StringLookup.Get(37012), StringLookup.Get(37066), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail14 = Create(StringLookup.Get(8014), StringLookup.Get(8064), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail14Cost = Create(StringLookup.Get(37084), StringLookup.Get(37142), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail14CVR = Create(StringLookup.Get(37162), StringLookup.Get(37218), DataType.Decimal, SemanticModel.Baidu);
            // Detail14 gets two more Decimal columns after its CVR: an Amount column and an
            // AmountROI column. In this run, only Detail14 and Detail90 carry Amount and
            // AmountROI. Their CtOCPC mirrors carry the same two columns.
            OcpcConversionsDetail14Amount = Create(StringLookup.Get(37240), StringLookup.Get(37302), DataType.Decimal, SemanticModel.Baidu);
            // AmountROI comes directly after Amount here and again for Detail90, so the
            // Amount-then-AmountROI order is the same in both places.
            OcpcConversionsDetail14AmountROI = Create(StringLookup.Get(37322), StringLookup.Get(37390), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail27 = Create(StringLookup.Get(8082), StringLookup.Get(8132), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail27Cost = Create(StringLookup.Get(37412), StringLookup.Get(37470), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail27CVR = Create(StringLookup.Get(37492), StringLookup.Get(37548), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail78 = Create(StringLookup.Get(37572), StringLookup.Get(37622), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail78Cost = Create(StringLookup.Get(37640), StringLookup.Get(37698), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail78CVR = Create(StringLookup.Get(37718), StringLookup.Get(37774), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail56 = Create(StringLookup.Get(37796), StringLookup.Get(37846), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail56Cost = Create(StringLookup.Get(37856), StringLookup.Get(37914), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail56CVR = Create(StringLookup.Get(37926), StringLookup.Get(37982), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail90 = Create(StringLookup.Get(37996), StringLookup.Get(38046), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail90Cost = Create(StringLookup.Get(38064), StringLookup.Get(38122), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail90CVR = Create(StringLookup.Get(38142), StringLookup.Get(38198), DataType.Decimal, SemanticModel.Baidu);
            // Detail90 is the second detail number with the Amount and AmountROI extension. Its
            // five columns are the count, Cost, CVR, Amount and AmountROI, in that order.
            OcpcConversionsDetail90Amount = Create(StringLookup.Get(38220), StringLookup.Get(38282), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail90AmountROI = Create(StringLookup.Get(38302), StringLookup.Get(38370), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail92 = Create(StringLookup.Get(38392), StringLookup.Get(38442), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail92Cost = Create(StringLookup.Get(38456), StringLookup.Get(38514), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail92CVR = Create(StringLookup.Get(38530), StringLookup.Get(38586), DataType.Decimal, SemanticModel.Baidu);
            // OcpcLandingPageConversionsDetail99 ends the first Ocpc run with the usual triplet
            // under a different prefix. Its CtOCPCLandingPageConversionsDetail99 mirror likewise
            // ends the first CtOCPC run.
            OcpcLandingPageConversionsDetail99 = Create(StringLookup.Get(8152), StringLookup.Get(8224), DataType.String, SemanticModel.Baidu);
            OcpcLandingPageConversionsDetail99Cost = Create(StringLookup.Get(38604), StringLookup.Get(38684), DataType.Decimal, SemanticModel.Baidu);
            OcpcLandingPageConversionsDetail99CVR = Create(StringLookup.Get(38712), StringLookup.Get(38790), DataType.Decimal, SemanticModel.Baidu);
            // The CtOCPC block gives each Ocpc detail number from the run above one String column,
            // in the same order, starting with 1, 19, 17 and 18. There are no Cost or CVR columns
            // here. For example, CtOCPCConversionsDetail1 mirrors OcpcConversionsDetail1, and
            // CtOCPCConversionsDetail92 mirrors OcpcConversionsDetail92. Adding a detail number to
            // the Ocpc run and here, at the same position, keeps the two lists parallel.
            CtOCPCConversionsDetail1 = Create(StringLookup.Get(38820), StringLookup.Get(38872), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail19 = Create(StringLookup.Get(38902), StringLookup.Get(38956), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail17 = Create(StringLookup.Get(38984), StringLookup.Get(39038), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail18 = Create(StringLookup.Get(39066), StringLookup.Get(39120), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail43 = Create(StringLookup.Get(39144), StringLookup.Get(39198), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail51 = Create(StringLookup.Get(39226), StringLookup.Get(39280), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail5 = Create(StringLookup.Get(39308), StringLookup.Get(39360), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail16 = Create(StringLookup.Get(39390), StringLookup.Get(39444), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail3 = Create(StringLookup.Get(39478), StringLookup.Get(39530), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail2 = Create(StringLookup.Get(39560), StringLookup.Get(39612), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail30 = Create(StringLookup.Get(39642), StringLookup.Get(39696), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail35 = Create(StringLookup.Get(39722), StringLookup.Get(39776), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail32 = Create(StringLookup.Get(39810), StringLookup.Get(39864), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail7 = Create(StringLookup.Get(39898), StringLookup.Get(39950), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail10 = Create(StringLookup.Get(39980), StringLookup.Get(40034), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail20 = Create(StringLookup.Get(40064), StringLookup.Get(40118), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail6 = Create(StringLookup.Get(40148), StringLookup.Get(40200), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail50 = Create(StringLookup.Get(40236), StringLookup.Get(40290), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail41 = Create(StringLookup.Get(40312), StringLookup.Get(40366), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail42 = Create(StringLookup.Get(40388), StringLookup.Get(40442), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail89 = Create(StringLookup.Get(40464), StringLookup.Get(40518), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail8 = Create(StringLookup.Get(40540), StringLookup.Get(40592), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail31 = Create(StringLookup.Get(40626), StringLookup.Get(40680), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail33 = Create(StringLookup.Get(40710), StringLookup.Get(40764), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail12 = Create(StringLookup.Get(40794), StringLookup.Get(40848), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail34 = Create(StringLookup.Get(40878), StringLookup.Get(40932), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail36 = Create(StringLookup.Get(40962), StringLookup.Get(41016), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail40 = Create(StringLookup.Get(41046), StringLookup.Get(41100), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail57 = Create(StringLookup.Get(41130), StringLookup.Get(41184), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail68 = Create(StringLookup.Get(41210), StringLookup.Get(41264), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail67 = Create(StringLookup.Get(41294), StringLookup.Get(41348), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail79 = Create(StringLookup.Get(41382), StringLookup.Get(41436), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail61 = Create(StringLookup.Get(41466), StringLookup.Get(41520), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail15 = Create(StringLookup.Get(41546), StringLookup.Get(41600), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail46 = Create(StringLookup.Get(41636), StringLookup.Get(41690), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail9 = Create(StringLookup.Get(41718), StringLookup.Get(41770), DataType.String, SemanticModel.Baidu);
            // CtOCPCConversionsDetail14 is followed by its own Amount and AmountROI Decimal
            // columns, copying the extension given to OcpcConversionsDetail14.
            CtOCPCConversionsDetail14 = Create(StringLookup.Get(41796), StringLookup.Get(41850), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail14Amount = Create(StringLookup.Get(41880), StringLookup.Get(41946), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail14AmountROI = Create(StringLookup.Get(41978), StringLookup.Get(42050), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail27 = Create(StringLookup.Get(42084), StringLookup.Get(42138), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail78 = Create(StringLookup.Get(42170), StringLookup.Get(42224), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail56 = Create(StringLookup.Get(42254), StringLookup.Get(42308), DataType.String, SemanticModel.Baidu);
            // Detail90 repeats the Amount and AmountROI extension in this block too. So within
            // each prefix, 14 and 90 are the only detail numbers with extra columns.
            CtOCPCConversionsDetail90 = Create(StringLookup.Get(42330), StringLookup.Get(42384), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail90Amount = Create(StringLookup.Get(42414), StringLookup.Get(42480), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail90AmountROI = Create(StringLookup.Get(42512), StringLookup.Get(42584), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail92 = Create(StringLookup.Get(42618), StringLookup.Get(42672), DataType.String, SemanticModel.Baidu);
            // This mirrors OcpcLandingPageConversionsDetail99 and closes the first CtOCPC run. As
            // with the other CtOCPC entries, it has no Cost or CVR companion.
            CtOCPCLandingPageConversionsDetail99 = Create(StringLookup.Get(42698), StringLookup.Get(42774), DataType.String, SemanticModel.Baidu);
            // A second Ocpc run starts here with detail numbers 4, 25, 26, 52, 28, 49 and 71, each
            // using the count, Cost and CVR triplet shape. This run is followed by a second CtOCPC
            // run that mirrors it in the same order.
            OcpcConversionsDetail4 = Create(StringLookup.Get(8248), StringLookup.Get(8296), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail4Cost = Create(StringLookup.Get(42810), StringLookup.Get(42866), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail4CVR = Create(StringLookup.Get(42878), StringLookup.Get(42932), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail25 = Create(StringLookup.Get(8306), StringLookup.Get(8356), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail25Cost = Create(StringLookup.Get(42946), StringLookup.Get(30178), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail25CVR = Create(StringLookup.Get(43004), StringLookup.Get(43060), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26 = Create(StringLookup.Get(8366), StringLookup.Get(8416), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail26Cost = Create(StringLookup.Get(43074), StringLookup.Get(43132), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26CVR = Create(StringLookup.Get(43144), StringLookup.Get(43200), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail52 = Create(StringLookup.Get(8426), StringLookup.Get(8476), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail52Cost = Create(StringLookup.Get(43214), StringLookup.Get(43272), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail52CVR = Create(StringLookup.Get(43288), StringLookup.Get(43344), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail28 = Create(StringLookup.Get(8490), StringLookup.Get(8540), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail28Cost = Create(StringLookup.Get(43362), StringLookup.Get(43420), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail28CVR = Create(StringLookup.Get(43436), StringLookup.Get(43492), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail49 = Create(StringLookup.Get(8554), StringLookup.Get(8604), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail49Cost = Create(StringLookup.Get(43510), StringLookup.Get(43568), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail49CVR = Create(StringLookup.Get(43590), StringLookup.Get(43646), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail71 = Create(StringLookup.Get(43670), StringLookup.Get(43720), DataType.String, SemanticModel.Baidu);
            OcpcConversionsDetail71Cost = Create(StringLookup.Get(43734), StringLookup.Get(43792), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail71CVR = Create(StringLookup.Get(43808), StringLookup.Get(43864), DataType.Decimal, SemanticModel.Baidu);
            // Detail26 gets ten more Decimal columns. Five window columns come first: One, Three,
            // Seven, Fourteen and Thirty. Then come five ROI columns in the same order. The
            // Detail26 count column itself is String while all ten extras are Decimal. The CtOCPC
            // mirror repeats the same ten suffixes in the same order.
            OcpcConversionsDetail26One = Create(StringLookup.Get(43882), StringLookup.Get(43938), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26Three = Create(StringLookup.Get(43958), StringLookup.Get(44018), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26Seven = Create(StringLookup.Get(44040), StringLookup.Get(44100), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26Fourteen = Create(StringLookup.Get(44122), StringLookup.Get(44188), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26Thirty = Create(StringLookup.Get(44212), StringLookup.Get(44274), DataType.Decimal, SemanticModel.Baidu);
            // The ROI columns follow the window order exactly. OneROI lines up with One, and
            // ThirtyROI lines up with Thirty.
            OcpcConversionsDetail26OneROI = Create(StringLookup.Get(44298), StringLookup.Get(44360), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26ThreeROI = Create(StringLookup.Get(44382), StringLookup.Get(44448), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26SevenROI = Create(StringLookup.Get(44472), StringLookup.Get(44538), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26FourteenROI = Create(StringLookup.Get(44562), StringLookup.Get(44634), DataType.Decimal, SemanticModel.Baidu);
            OcpcConversionsDetail26ThirtyROI = Create(StringLookup.Get(44660), StringLookup.Get(44728), DataType.Decimal, SemanticModel.Baidu);
            // OcpcAppConversionsDetail99 ends the second Ocpc run with a triplet under the OcpcApp
            // prefix, just as the LandingPage entry ended the first run.
            OcpcAppConversionsDetail99 = Create(StringLookup.Get(8624), StringLookup.Get(8680), DataType.String, SemanticModel.Baidu);
            OcpcAppConversionsDetail99Cost = Create(StringLookup.Get(44754), StringLookup.Get(44818), DataType.Decimal, SemanticModel.Baidu);
            OcpcAppConversionsDetail99CVR = Create(StringLookup.Get(44846), StringLookup.Get(44908), DataType.Decimal, SemanticModel.Baidu);
            // The second CtOCPC run mirrors the second Ocpc run: 4, 25, 26, 52, 28, 49 and 71, one
            // String column each, without Cost or CVR.
            CtOCPCConversionsDetail4 = Create(StringLookup.Get(44938), StringLookup.Get(44990), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail25 = Create(StringLookup.Get(45012), StringLookup.Get(45066), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail26 = Create(StringLookup.Get(45088), StringLookup.Get(45142), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail52 = Create(StringLookup.Get(45164), StringLookup.Get(45218), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail28 = Create(StringLookup.Get(45244), StringLookup.Get(45298), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail49 = Create(StringLookup.Get(45324), StringLookup.Get(45378), DataType.String, SemanticModel.Baidu);
            CtOCPCConversionsDetail71 = Create(StringLookup.Get(45410), StringLookup.Get(45464), DataType.String, SemanticModel.Baidu);
            // The ten Detail26 window and ROI columns are mirrored here, all Decimal, with One
            // through Thirty and then OneROI through ThirtyROI in the Ocpc order.
            CtOCPCConversionsDetail26One = Create(StringLookup.Get(45490), StringLookup.Get(45550), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26Three = Create(StringLookup.Get(45582), StringLookup.Get(45646), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26Seven = Create(StringLookup.Get(45680), StringLookup.Get(45744), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26Fourteen = Create(StringLookup.Get(45778), StringLookup.Get(45848), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26Thirty = Create(StringLookup.Get(45884), StringLookup.Get(45950), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26OneROI = Create(StringLookup.Get(45986), StringLookup.Get(46052), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26ThreeROI = Create(StringLookup.Get(46086), StringLookup.Get(46156), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26SevenROI = Create(StringLookup.Get(46192), StringLookup.Get(46262), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26FourteenROI = Create(StringLookup.Get(46298), StringLookup.Get(46374), DataType.Decimal, SemanticModel.Baidu);
            CtOCPCConversionsDetail26ThirtyROI = Create(StringLookup.Get(46412), StringLookup.Get(46484), DataType.Decimal, SemanticModel.Baidu);
            // CtOCPCAppConversionsDetail99 is the last assignment and mirrors
            // OcpcAppConversionsDetail99. After this line, every property named in the method has
            // been set by Create.
            CtOCPCAppConversionsDetail99 = Create(StringLookup.Get(46522), StringLookup.Get(46582), DataType.String, SemanticModel.Baidu);
        }
    }
}
