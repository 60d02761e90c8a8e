/*
 * Exposes the report table's fields column61 through column119 as named properties, each a getter
 * returning its numbered backing field and a private setter writing that same field. Outside
 * callers can read a column by name but cannot replace it, and only code inside this class can
 * assign one. Every property passes straight through, so assigning the property and assigning the
 * field have the same effect. The property name is the only thing that ties a column to its
 * meaning.
 */
namespace Prilarix.Data.V3.Huichuan
{
public partial class TableReportConvertStatis : Table
{
	/// <summary>
	/// Numbering starts at 61 and rises by one per property in declaration order. Moving or
	/// inserting a line changes which numbered field a name reads unless the field number is edited
	/// with it. BindingCpa, at 61, has no Cvr partner ahead of it.
	/// </summary>
	public Column BindingCpa { get { return column61; } private set { column61 = value; } }
	/// <summary>
	/// From here through Scheme_cpa the properties come in Cvr/Cpa pairs on consecutive fields,
	/// with the Cvr name on the even number and the Cpa name on the next odd one. For example,
	/// DeepBindingCvr reads 62 and DeepBindingCpa reads 63, DownloadCreate_cvr reads 64 and
	/// DownloadCreate_cpa reads 65, and Scheme_cvr reads 102 and Scheme_cpa reads 103.
	/// </summary>
	public Column DeepBindingCvr { get { return column62; } private set { column62 = value; } }
	public Column DeepBindingCpa { get { return column63; } private set { column63 = value; } }
	public Column DownloadCreate_cvr { get { return column64; } private set { column64 = value; } }
	public Column DownloadCreate_cpa { get { return column65; } private set { column65 = value; } }
	public Column Downloaded_cvr { get { return column66; } private set { column66 = value; } }
	public Column Downloaded_cpa { get { return column67; } private set { column67 = value; } }
	public Column Activate_cvr { get { return column68; } private set { column68 = value; } }
	public Column Activate_cpa { get { return column69; } private set { column69 = value; } }
	public Column CompleteRegistrationApi_cvr { get { return column70; } private set { column70 = value; } }
	public Column CompleteRegistrationApi_cpa { get { return column71; } private set { column71 = value; } }
	public Column AddToCartApi_cvr { get { return column72; } private set { column72 = value; } }
	public Column AddToCartApi_cpa { get { return column73; } private set { column73 = value; } }
	public Column PurchaseApi_cvr { get { return column74; } private set { column74 = value; } }
	public Column PurchaseApi_cpa { get { return column75; } private set { column75 = value; } }
	public Column Retained_cvr { get { return column76; } private set { column76 = value; } }
	public Column Retained_cpa { get { return column77; } private set { column77 = value; } }
	public Column ViewContent_cvr { get { return column78; } private set { column78 = value; } }
	public Column ViewContent_cpa { get { return column79; } private set { column79 = value; } }
	public Column Search_cvr { get { return column80; } private set { column80 = value; } }
	public Column Search_cpa { get { return column81; } private set { column81 = value; } }
	public Column FormSubmit_cvr { get { return column82; } private set { column82 = value; } }
	public Column FormSubmit_cpa { get { return column83; } private set { column83 = value; } }
	public Column Phone_cvr { get { return column84; } private set { column84 = value; } }
	public Column Phone_cpa { get { return column85; } private set { column85 = value; } }
	public Column Download_cvr { get { return column86; } private set { column86 = value; } }
	public Column Download_cpa { get { return column87; } private set { column87 = value; } }
	public Column AddToCart_cvr { get { return column88; } private set { column88 = value; } }
	public Column AddToCart_cpa { get { return column89; } private set { column89 = value; } }
	public Column AddToWishlist_cvr { get { return column90; } private set { column90 = value; } }
	public Column AddToWishlist_cpa { get { return column91; } private set { column91 = value; } }
	public Column InitiateCheckout_cvr { get { return column92; } private set { column92 = value; } }
	public Column InitiateCheckout_cpa { get { return column93; } private set { column93 = value; } }
	public Column Purchase_cvr { get { return column94; } private set { column94 = value; } }
	public Column Purchase_cpa { get { return column95; } private set { column95 = value; } }
	public Column CompleteRegistration_cvr { get { return column96; } private set { column96 = value; } }
	public Column CompleteRegistration_cpa { get { return column97; } private set { column97 = value; } }
	public Column Consult_cvr { get { return column98; } private set { column98 = value; } }
	public Column Consult_cpa { get { return column99; } private set { column99 = value; } }
	public Column Other_cvr { get { return column100; } private set { column100 = value; } }
	public Column Other_cpa { get { return column101; } private set { column101 = value; } }
	public Column Scheme_cvr { get { return column102; } private set { column102 = value; } }
	public Column Scheme_cpa { get { return column103; } private set { column103 = value; } }
	/// <summary>
	/// The SevenDay and Video_ pairs keep the same even/odd layout, with Cvr on the even field and
	/// Cpa on the next, ending with Video_finishPlayCpa at 111.
	/// </summary>
	public Column SevenDayCvr { get { return column104; } private set { column104 = value; } }
	public Column SevenDayCpa { get { return column105; } private set { column105 = value; } }
	public Column SevenDayDeepCvr { get { return column106; } private set { column106 = value; } }
	public Column SevenDayDeepCpa { get { return column107; } private set { column107 = value; } }
	public Column Video_effectPlayCvr { get { return column108; } private set { column108 = value; } }
	public Column Video_effectPlayCpa { get { return column109; } private set { column109 = value; } }
	public Column Video_finishPlayCvr { get { return column110; } private set { column110 = value; } }
	public Column Video_finishPlayCpa { get { return column111; } private set { column111 = value; } }
	/// <summary>
	/// Video_viewTimeCvr, at 112, has no Cpa partner, so the even/odd pairing stops here. Each
	/// following property simply takes the next number, so the two AttachCreative_ names read 113
	/// and 114.
	/// </summary>
	public Column Video_viewTimeCvr { get { return column112; } private set { column112 = value; } }
	public Column AttachCreative_phoneCtr { get { return column113; } private set { column113 = value; } }
	public Column AttachCreative_formCtr { get { return column114; } private set { column114 = value; } }
	/// <summary>
	/// These three read 115, 116 and 117 in declaration order.
	/// </summary>
	public Column DeepConv { get { return column115; } private set { column115 = value; } }
	public Column InvalidConv { get { return column116; } private set { column116 = value; } }
	public Column DeepConvCost { get { return column117; } private set { column117 = value; } }
	/// <summary>
	/// KfConv1 and KfConv2 read 118 and 119, the highest field numbers mapped to names here.
	/// </summary>
	public Column KfConv1 { get { return column118; } private set { column118 = value; } }
	public Column KfConv2 { get { return column119; } private set { column119 = value; } }}
}
