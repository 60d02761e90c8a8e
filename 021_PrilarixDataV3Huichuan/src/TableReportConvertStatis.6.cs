namespace Prilarix.Data.V3.Huichuan
{
public partial class TableReportConvertStatis : Table
{
	/// <summary>
	/// Each property exposes one column of the table through a backing field. The private setter
	/// means only code inside this partial class can assign a column, so callers get stable column
	/// references they can read and query but cannot replace.
	/// </summary>
	public Column BindingCpa { get { return xx8jKH4JS6; } private set { xx8jKH4JS6 = value; } }
	public Column DeepBindingCvr { get { return jpdjqphhfI; } private set { jpdjqphhfI = value; } }
	public Column DeepBindingCpa { get { return rXwjj8mG6Y; } private set { rXwjj8mG6Y = value; } }
	/// <summary>
	/// Most event kinds come as a pair: the _cvr column holds the conversion rate and the _cpa
	/// column the cost per conversion for the same event. When adding an event, add both columns so
	/// the pattern stays complete.
	/// </summary>
	public Column DownloadCreate_cvr { get { return sLejX64JtC; } private set { sLejX64JtC = value; } }
	public Column DownloadCreate_cpa { get { return V2gju50iVQ; } private set { V2gju50iVQ = value; } }
	public Column Downloaded_cvr { get { return RYKjMN0gDZ; } private set { RYKjMN0gDZ = value; } }
	public Column Downloaded_cpa { get { return ekyjB42oKb; } private set { ekyjB42oKb = value; } }
	public Column Activate_cvr { get { return sWsjTap4Ke; } private set { sWsjTap4Ke = value; } }
	public Column Activate_cpa { get { return NeqjJDRFlV; } private set { NeqjJDRFlV = value; } }
	/// <summary>
	/// The Api-suffixed events are separate columns from the plain ones further down
	/// (CompleteRegistration, AddToCart, Purchase). They are kept apart and not merged, so queries
	/// must choose the one they need.
	/// </summary>
	public Column CompleteRegistrationApi_cvr { get { return skKjlgRLec; } private set { skKjlgRLec = value; } }
	public Column CompleteRegistrationApi_cpa { get { return C8jj6DjjSt; } private set { C8jj6DjjSt = value; } }
	public Column AddToCartApi_cvr { get { return iAHjRb3nXR; } private set { iAHjRb3nXR = value; } }
	public Column AddToCartApi_cpa { get { return AErjrgaxgp; } private set { AErjrgaxgp = value; } }
	public Column PurchaseApi_cvr { get { return JhijwVEKOI; } private set { JhijwVEKOI = value; } }
	public Column PurchaseApi_cpa { get { return bKpjnhcQNR; } private set { bKpjnhcQNR = value; } }
	public Column Retained_cvr { get { return e19jPRgVsE; } private set { e19jPRgVsE = value; } }
	public Column Retained_cpa { get { return fayjdvnidQ; } private set { fayjdvnidQ = value; } }
	public Column ViewContent_cvr { get { return VGsjCJOybv; } private set { VGsjCJOybv = value; } }
	public Column ViewContent_cpa { get { return t5LjgqBfHJ; } private set { t5LjgqBfHJ = value; } }
	public Column Search_cvr { get { return RM5jFkLvaA; } private set { RM5jFkLvaA = value; } }
	public Column Search_cpa { get { return E2njtWuNV2; } private set { E2njtWuNV2 = value; } }
	public Column FormSubmit_cvr { get { return tVrjI4lmNf; } private set { tVrjI4lmNf = value; } }
	public Column FormSubmit_cpa { get { return wmuj8Ofq5t; } private set { wmuj8Ofq5t = value; } }
	public Column Phone_cvr { get { return FBoj3ADUtS; } private set { FBoj3ADUtS = value; } }
	public Column Phone_cpa { get { return lUOjDKcrx9; } private set { lUOjDKcrx9 = value; } }
	public Column Download_cvr { get { return TLUjhHRclV; } private set { TLUjhHRclV = value; } }
	public Column Download_cpa { get { return c3Rjp7pl6e; } private set { c3Rjp7pl6e = value; } }
	public Column AddToCart_cvr { get { return AsZjvcfj0X; } private set { AsZjvcfj0X = value; } }
	public Column AddToCart_cpa { get { return roojc1CJjb; } private set { roojc1CJjb = value; } }
	public Column AddToWishlist_cvr { get { return FqsjkDcq27; } private set { FqsjkDcq27 = value; } }
	public Column AddToWishlist_cpa { get { return P0Hj1HGyRr; } private set { P0Hj1HGyRr = value; } }
	public Column InitiateCheckout_cvr { get { return CYHjNRF4pe; } private set { CYHjNRF4pe = value; } }
	public Column InitiateCheckout_cpa { get { return jMejbKUidp; } private set { jMejbKUidp = value; } }
	public Column Purchase_cvr { get { return amaj5LWAwp; } private set { amaj5LWAwp = value; } }
	public Column Purchase_cpa { get { return Vr3j9BV78e; } private set { Vr3j9BV78e = value; } }
	public Column CompleteRegistration_cvr { get { return j1mjSWVXrr; } private set { j1mjSWVXrr = value; } }
	public Column CompleteRegistration_cpa { get { return LlgjZl87im; } private set { LlgjZl87im = value; } }
	public Column Consult_cvr { get { return zlyjQACUy3; } private set { zlyjQACUy3 = value; } }
	public Column Consult_cpa { get { return QiojapoEOL; } private set { QiojapoEOL = value; } }
	public Column Other_cvr { get { return oldjUPr1Nf; } private set { oldjUPr1Nf = value; } }
	public Column Other_cpa { get { return CZajL9RV2f; } private set { CZajL9RV2f = value; } }
	public Column Scheme_cvr { get { return VEkjoOMRV2; } private set { VEkjoOMRV2 = value; } }
	public Column Scheme_cpa { get { return XL8j0H8HYg; } private set { XL8j0H8HYg = value; } }
	/// <summary>
	/// The seven-day columns use a different casing style (Cvr and Cpa with no underscore). Code
	/// that builds column names from the _cvr and _cpa pattern will not find them.
	/// </summary>
	public Column SevenDayCvr { get { return zl8jYRTqn0; } private set { zl8jYRTqn0 = value; } }
	public Column SevenDayCpa { get { return IKqjVgtqhY; } private set { IKqjVgtqhY = value; } }
	public Column SevenDayDeepCvr { get { return YwBjmBkpCr; } private set { YwBjmBkpCr = value; } }
	public Column SevenDayDeepCpa { get { return IFkj2Ud6W3; } private set { IFkj2Ud6W3 = value; } }
	public Column Video_effectPlayCvr { get { return UEij4pgVLQ; } private set { UEij4pgVLQ = value; } }
	public Column Video_effectPlayCpa { get { return U0VjE013Ss; } private set { U0VjE013Ss = value; } }
	public Column Video_finishPlayCvr { get { return ouDjzFEaYf; } private set { ouDjzFEaYf = value; } }
	public Column Video_finishPlayCpa { get { return WxYXxduDWQ; } private set { WxYXxduDWQ = value; } }
	/// <summary>
	/// Video view time has only a rate column and no cost column, unlike the other video metrics.
	/// </summary>
	public Column Video_viewTimeCvr { get { return vP2XsRV7PL; } private set { vP2XsRV7PL = value; } }
	/// <summary>
	/// These two are click-through rates, not conversion rates, despite being grouped with the
	/// conversion columns.
	/// </summary>
	public Column AttachCreative_phoneCtr { get { return v6ZXfDaWuW; } private set { v6ZXfDaWuW = value; } }
	public Column AttachCreative_formCtr { get { return q4UXOErp6U; } private set { q4UXOErp6U = value; } }
	/// <summary>
	/// From here on the columns hold conversion counts and costs, not rates. DeepConvCost goes with
	/// DeepConv, and InvalidConv sits between them in declaration order.
	/// </summary>
	public Column DeepConv { get { return KlRXHBgFZU; } private set { KlRXHBgFZU = value; } }
	public Column InvalidConv { get { return lqHXWZa12P; } private set { lqHXWZa12P = value; } }
	public Column DeepConvCost { get { return ORxXeYbCBc; } private set { ORxXeYbCBc = value; } }
	public Column KfConv1 { get { return SVkXy3HYJ1; } private set { SVkXy3HYJ1 = value; } }
	public Column KfConv2 { get { return PmiX7Rh5c6; } private set { PmiX7Rh5c6 = value; } }}
}
