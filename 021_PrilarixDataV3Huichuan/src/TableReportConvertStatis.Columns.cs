/*
 * Declares one part of a partial class derived from Table: the set of Column-typed properties it
 * exposes, one per metric or dimension named below. Each property has a public getter and a
 * private setter, so outside code can only read a column, and only code inside this class,
 * including its other partial declarations, can assign one. No property here has an initializer or
 * is assigned in this part, so each holds its type's default value until other code in the class
 * sets it.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public partial class TableReportConvertStatis : Table
    {
        /// <summary>
        /// Device is the first of the columns and the only one whose name reads as neither an
        /// amount nor a conversion; the class declares it no differently from the metrics that
        /// follow.
        /// </summary>
        public Column Device { get; private set; }

        public Column Display { get; private set; }

        public Column Click { get; private set; }

        public Column Cost { get; private set; }

        public Column CTR { get; private set; }

        public Column CPC { get; private set; }

        public Column CPM { get; private set; }

        public Column Conv { get; private set; }

        public Column Dialogue { get; private set; }

        public Column Guest { get; private set; }

        public Column Fleave { get; private set; }

        public Column ConvCost { get; private set; }

        public Column DialogueCost { get; private set; }

        public Column GuestCost { get; private set; }

        public Column FleaveCost { get; private set; }

        public Column ITR { get; private set; }

        public Column CAR { get; private set; }

        public Column WSR { get; private set; }

        public Column DeepBindingConversion { get; private set; }

        public Column BindingConversion { get; private set; }

        /// <summary>
        /// The properties ending in _conversion keep their mixed underscore naming exactly as
        /// declared; because these names are public members, renaming any of them breaks every
        /// caller that reads it.
        /// </summary>
        public Column DownloadCreate_conversion { get; private set; }

        public Column Downloaded_conversion { get; private set; }

        public Column Activate_conversion { get; private set; }

        public Column CompleteRegistrationApi_conversion { get; private set; }

        public Column AddToCartApi_conversion { get; private set; }

        public Column PurchaseApi_conversion { get; private set; }

        public Column Retained_conversion { get; private set; }

        public Column ViewContent_conversion { get; private set; }

        public Column Search_conversion { get; private set; }

        public Column FormSubmit_conversion { get; private set; }

        public Column Phone_conversion { get; private set; }

        public Column Download_conversion { get; private set; }

        public Column AddToCart_conversion { get; private set; }

        public Column AddToWishlist_conversion { get; private set; }

        public Column InitiateCheckout_conversion { get; private set; }

        public Column Purchase_conversion { get; private set; }

        public Column CompleteRegistration_conversion { get; private set; }

        public Column Consult_conversion { get; private set; }

        public Column Other_conversion { get; private set; }

        /// <summary>
        /// Names with a prefix before an underscore, such as Scheme_ and AttachCreative_, are still
        /// ordinary flat properties of this class, not nested objects.
        /// </summary>
        public Column Scheme_schemeNum { get; private set; }

        public Column AttachCreative_phoneClick { get; private set; }

        public Column AttachCreative_formSubmit { get; private set; }

        public Column SevenDayConsume { get; private set; }

        public Column SevenDayConversion { get; private set; }

        public Column SevenDayCostState { get; private set; }

        public Column SevenDayDeepConversion { get; private set; }

        public Column DayCostState { get; private set; }

        public Column AcceptAmount { get; private set; }

        public Column PaidState { get; private set; }

        public Column Amount { get; private set; }

        public Column PaidRate { get; private set; }

        /// <summary>
        /// The Video_ properties are separate Column members. Adding a new one here also needs
        /// matching assignment code elsewhere in the class, since the private setter blocks outside
        /// code from setting it.
        /// </summary>
        public Column Video_playNum { get; private set; }

        public Column Video_effectPlayNum { get; private set; }

        public Column Video_p25PlayNum { get; private set; }

        public Column Video_p50PlayNum { get; private set; }

        public Column Video_p75PlayNum { get; private set; }

        public Column Video_p90PlayNum { get; private set; }

        public Column Video_p100PlayNum { get; private set; }

        public Column Video_viewTime { get; private set; }

        /// <summary>
        /// BindingCvr is a separate property from BindingConversion. Both are independent Column
        /// members with their own private setters.
        /// </summary>
        public Column BindingCvr { get; private set; }
    }
}
