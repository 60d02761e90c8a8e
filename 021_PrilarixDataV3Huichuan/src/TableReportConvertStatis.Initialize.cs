/*
 * Builds the columns of the conversion statistics report table by assigning each property the
 * value returned from base.Create, called with two short string keys and a DataType. The calls run
 * one after another in a single method and read nothing back, so the properties themselves are the
 * only state it sets. Columns come in families: a count per kind, then matching Cost, _cvr or _cpa
 * columns further down that reuse the same stem. Adding a column means a new property plus one
 * Create line, with the Double or Float choice kept consistent with its family.
 */
using System;
using System.Xml.Serialization;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	///	转化对象统计报表
	/// </summary>
	public partial class TableReportConvertStatis : Table
	{

		#region ====属性初始化函数====
		/// <summary>
		/// NoInlining keeps the JIT from inlining this method, so it always runs as its own call
		/// with its own stack frame, which stays visible in stack traces and profilers. It takes no
		/// arguments and returns nothing, and its whole effect is the assignments below, each of
		/// which is simply overwritten if the method runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Count columns such as impressions, clicks and conversions by kind use
			// DataType.Double. Spend, cost-per-conversion and rate columns use DataType.Float, so
			// keep that split when adding a column of either kind.
			Device = base.Create("WTe2Ur", "l1ge", DataType.Double);
			Display = base.Create("SLvyBm", "1_8z9", DataType.Double);
			Click = base.Create("EthasME", "1939", DataType.Double);
			// Cost sits among the count columns but is Float, like CTR, CPC and CPM after it, so a
			// column's type follows the kind of value it holds, not its position in the list.
			Cost = base.Create("ksNsKb", "1M8_z", DataType.Float);
			CTR = base.Create("rqbHda", "1xsjK", DataType.Float);
			CPC = base.Create("krvDYM", "y5vg7", DataType.Float);
			CPM = base.Create("J77mEa", "1fYt8", DataType.Float);
			// Conv, Dialogue, Guest and Fleave each get a Float column with a Cost suffix right
			// after this run, in the same order, so keep both runs aligned when adding a kind
			// here.
			Conv = base.Create("BNBhsV", "wWsw9p", DataType.Double);
			Dialogue = base.Create("H5OTOX", "1Nznor", DataType.Double);
			Guest = base.Create("azDH2T", "1DBL8z", DataType.Double);
			Fleave = base.Create("f9p9NZ", "6q7L7a", DataType.Double);
			ConvCost = base.Create("gxhkTr", "rPLph0", DataType.Float);
			DialogueCost = base.Create("HOrZyA", "11x9Wm", DataType.Float);
			GuestCost = base.Create("AS32Qq", "pde4Zu", DataType.Float);
			FleaveCost = base.Create("w6FgVR", "1z9dDu", DataType.Float);
			// ITR, CAR and WSR are Float, the same as CTR above.
			ITR = base.Create("cIF942", "6IYElV", DataType.Float);
			CAR = base.Create("YkVEQP", "1L8d7p", DataType.Float);
			WSR = base.Create("uVAx5g", "j99l7p", DataType.Float);
			// The counts from ClickWx through TConv3 form one Double run, and their cost columns
			// follow in the same order starting at ClickWxCost, so ClickWx pairs with ClickWxCost,
			// Submit with SubmitCost and so on.
			ClickWx = base.Create("VgQtNm", "1rQ65x", DataType.Double);
			ClickBtnWx = base.Create("T5PVS8", "kAzi6c", DataType.Double);
			CopyWx = base.Create("og5RTf", "bIIsW2", DataType.Double);
			OpenWx = base.Create("T60vXs", "7b9Z7x", DataType.Double);
			ScanWx = base.Create("YlFlqM", "zXOAkf", DataType.Double);
			Submit = base.Create("SidPrY", "tGdqFt", DataType.Double);
			Phone = base.Create("xc0JSW", "1eixWZ", DataType.Double);
			Download = base.Create("vB4cpI", "1XdA4i", DataType.Double);
			Register = base.Create("WbXyvO", "1gf9p0", DataType.Double);
			Login = base.Create("IMBdzm", "vlpkWh", DataType.Double);
			DialogueZx = base.Create("csL5Rc", "8twgid", DataType.Double);
			Cart = base.Create("t3nJ7H", "16Yelq", DataType.Double);
			Order = base.Create("ZOecIw", "1x59U", DataType.Double);
			Payment = base.Create("SdLNux", "uY3DIc", DataType.Double);
			Signup = base.Create("GH9fb6", "1eTIYr", DataType.Double);
			Activity = base.Create("TmOPSE", "1R_RiY", DataType.Double);
			TConv1 = base.Create("I12xxj", "1yuD7u", DataType.Double);
			TConv2 = base.Create("rZgH6D", "17QGa7", DataType.Double);
			TConv3 = base.Create("T8rIfd", "Kirejn", DataType.Double);
			// This Float run mirrors the Double run above one for one, adding the Cost suffix to
			// each stem from ClickWx to TConv3.
			ClickWxCost = base.Create("O8wkIN", "1t4Kpc", DataType.Float);
			ClickBtnWxCost = base.Create("cWOpFy", "IgaDTc", DataType.Float);
			CopyWxCost = base.Create("wOrfeW", "1yDrni", DataType.Float);
			OpenWxCost = base.Create("yhdZ56", "jYl6u4", DataType.Float);
			ScanWxCost = base.Create("lxVEp2", "1sJJiG", DataType.Float);
			SubmitCost = base.Create("ICVE7M", "16D8z_", DataType.Float);
			PhoneCost = base.Create("ySwAc8", "1wkyCp", DataType.Float);
			DownloadCost = base.Create("DzvzkJ", "Tts_Xs", DataType.Float);
			RegisterCost = base.Create("SteTIR", "15m97F", DataType.Float);
			LoginCost = base.Create("D6P0kH", "1Aqpu5", DataType.Float);
			DialogueZxCost = base.Create("uM5SHB", "hf_3VQ", DataType.Float);
			CartCost = base.Create("cW7sgw", "6pilTx", DataType.Float);
			OrderCost = base.Create("rdlQQR", "1PXtst", DataType.Float);
			PaymentCost = base.Create("Yqmnsw", "kOZo15", DataType.Float);
			SignupCost = base.Create("MYNVVC", "1DLYoW", DataType.Float);
			ActivityCost = base.Create("MSoFNV", "1dzfx5", DataType.Float);
			TConv1Cost = base.Create("grz18v", "A5A6pu", DataType.Float);
			TConv2Cost = base.Create("bdnRTX", "16_ERX", DataType.Float);
			TConv3Cost = base.Create("Bxpxhx", "2O_HaV", DataType.Float);
			// DeepConv and InvalidConv are both Double counts, but this method creates a Cost
			// column only for DeepConv.
			DeepConv = base.Create("BW1hlm", "1DLGP9", DataType.Double);
			InvalidConv = base.Create("u8J8ls", "HdiV0", DataType.Double);
			DeepConvCost = base.Create("w9XQ13", "1rk1JX", DataType.Float);
			// KfConv1 to KfConv6 are Double counts whose Float cost columns follow immediately in
			// the same numeric order.
			KfConv1 = base.Create("UtLFC2", "tmUOl9", DataType.Double);
			KfConv2 = base.Create("oYLOsM", "1eQ1tJ", DataType.Double);
			KfConv3 = base.Create("VCEItl", "1hPPIe", DataType.Double);
			KfConv4 = base.Create("VULMkq", "1f9Zok", DataType.Double);
			KfConv5 = base.Create("t0oBla", "N3IHI9", DataType.Double);
			KfConv6 = base.Create("u6jsk4", "tlseX9", DataType.Double);
			KfConv1Cost = base.Create("F0Cwd5", "nYJmHg", DataType.Float);
			KfConv2Cost = base.Create("oFUgfX", "f8Hi8x", DataType.Float);
			KfConv3Cost = base.Create("Y4tEZs", "9ml37r", DataType.Float);
			KfConv4Cost = base.Create("JB1uB2", "K3kikz", DataType.Float);
			KfConv5Cost = base.Create("aJuJq6", "CSrYJo", DataType.Float);
			KfConv6Cost = base.Create("yImVtX", "1BdZT2", DataType.Float);
			// DeepBindingConversion passes the same second argument as DeepConv, so the two calls
			// differ only in their first argument.
			DeepBindingConversion = base.Create("laQU9W", "1DLGP9", DataType.Double);
			BindingConversion = base.Create("C2m3Zs", "OFE3B", DataType.Double);
			// The _conversion counts run from DownloadCreate to Other. Each stem comes back below
			// as a Float _cvr and _cpa pair in the same order, starting at DownloadCreate_cvr, so
			// a new kind needs three lines, one in each place.
			DownloadCreate_conversion = base.Create("PUFfVI", "1WJAV9", DataType.Double);
			Downloaded_conversion = base.Create("daueOb", "1pKPkc", DataType.Double);
			Activate_conversion = base.Create("hGqTOx", "TKWwtq", DataType.Double);
			CompleteRegistrationApi_conversion = base.Create("CpqlG7", "1zK_NI", DataType.Double);
			AddToCartApi_conversion = base.Create("AF0RN4", "1Rpayx", DataType.Double);
			PurchaseApi_conversion = base.Create("vdYAZ4", "4Rv0Qe", DataType.Double);
			Retained_conversion = base.Create("enMoub", "18hqYA", DataType.Double);
			ViewContent_conversion = base.Create("hW8M2w", "1hUCj9", DataType.Double);
			Search_conversion = base.Create("XLGET1", "sXFgE", DataType.Double);
			FormSubmit_conversion = base.Create("x__GxN", "ldRyr3", DataType.Double);
			Phone_conversion = base.Create("hYDZnY", "1idWMq", DataType.Double);
			Download_conversion = base.Create("eGvpv6", "rQxvxI", DataType.Double);
			AddToCart_conversion = base.Create("wCU6x1", "1mG4j5", DataType.Double);
			AddToWishlist_conversion = base.Create("MfkO8_", "1BgvFt", DataType.Double);
			InitiateCheckout_conversion = base.Create("MOX1Ax", "14M3Tf", DataType.Double);
			Purchase_conversion = base.Create("DIkpbO", "1LAyel", DataType.Double);
			CompleteRegistration_conversion = base.Create("aQFyyf", "1B5ff9", DataType.Double);
			Consult_conversion = base.Create("kOytST", "18J7Qq", DataType.Double);
			Other_conversion = base.Create("plu_H9", "1dcN67", DataType.Double);
			// Scheme_schemeNum gets its rate pair as Scheme_cvr and Scheme_cpa. The two
			// AttachCreative counts get AttachCreative_phoneCtr and AttachCreative_formCtr at the
			// end instead.
			Scheme_schemeNum = base.Create("kiMuvc", "1DlQut", DataType.Double);
			AttachCreative_phoneClick = base.Create("Ioq4S1", "1CRrPu", DataType.Double);
			AttachCreative_formSubmit = base.Create("WmcBtZ", "1hPuPt", DataType.Double);
			// SevenDayConsume, SevenDayCostState, DayCostState and PaidState are created as Double
			// even where the name mentions cost or consume. AcceptAmount, Amount and PaidRate are
			// Float. The DataType argument sets the type, not the name.
			SevenDayConsume = base.Create("Yr_TI_", "wopfV9", DataType.Double);
			SevenDayConversion = base.Create("HMJv2J", "1DLx9j", DataType.Double);
			SevenDayCostState = base.Create("KYc1n5", "WKuyz", DataType.Double);
			SevenDayDeepConversion = base.Create("M_5qiU", "f5f4zg", DataType.Double);
			DayCostState = base.Create("VajItO", "1Wwsr4", DataType.Double);
			AcceptAmount = base.Create("PB5Sat", "Qsmln", DataType.Float);
			PaidState = base.Create("CO8z_L", "1PIt9Y", DataType.Double);
			Amount = base.Create("WtT9SG", "g95GyG", DataType.Float);
			PaidRate = base.Create("tbJAuJ", "gkarkg", DataType.Float);
			// The Video_ play counts and view time are Double. Their Float rate columns come at
			// the end of the method.
			Video_playNum = base.Create("ZkJ_2M", "1H7Inf", DataType.Double);
			Video_effectPlayNum = base.Create("F_RErh", "ZabGzY", DataType.Double);
			Video_p25PlayNum = base.Create("gucZqM", "yhih9w", DataType.Double);
			Video_p50PlayNum = base.Create("JqQXj6", "1OjfSZ", DataType.Double);
			Video_p75PlayNum = base.Create("uL8EOq", "beEoj6", DataType.Double);
			Video_p90PlayNum = base.Create("fJbO9e", "1twEhR", DataType.Double);
			Video_p100PlayNum = base.Create("XUo6Cp", "4GLnPg", DataType.Double);
			Video_viewTime = base.Create("TvMMnn", "1l5hh7", DataType.Double);
			// From here to the last line every column is Float. BindingCvr and BindingCpa share
			// their stem with BindingConversion, and the DeepBinding pair shares its stem with
			// DeepBindingConversion.
			BindingCvr = base.Create("g9Kbs9", "1hLir9", DataType.Float);
			BindingCpa = base.Create("P8j4nA", "hu088l", DataType.Float);
			DeepBindingCvr = base.Create("ztlFK5", "1nb5j_", DataType.Float);
			// DeepBindingCpa passes the same second argument as DeepConvCost.
			DeepBindingCpa = base.Create("1uXrGF", "1rk1JX", DataType.Float);
			DownloadCreate_cvr = base.Create("wWdPhA", "1NcZCF", DataType.Float);
			DownloadCreate_cpa = base.Create("TWkQwa", "5S5eHX", DataType.Float);
			Downloaded_cvr = base.Create("Wir6cQ", "_R0e5", DataType.Float);
			Downloaded_cpa = base.Create("k5N__o", "1v4DhP", DataType.Float);
			Activate_cvr = base.Create("xqeQXZ", "vxuVy", DataType.Float);
			Activate_cpa = base.Create("l_6Z_K", "1KgmoF", DataType.Float);
			CompleteRegistrationApi_cvr = base.Create("ARp_9u", "CCT55p", DataType.Float);
			CompleteRegistrationApi_cpa = base.Create("vRGruM", "6_Vpn2", DataType.Float);
			AddToCartApi_cvr = base.Create("iidxIE", "1Xk4_y", DataType.Float);
			AddToCartApi_cpa = base.Create("vAuXfx", "IIhUal", DataType.Float);
			PurchaseApi_cvr = base.Create("NetEYh", "1cua_L", DataType.Float);
			PurchaseApi_cpa = base.Create("RFMEbO", "1Q_,BR", DataType.Float);
			Retained_cvr = base.Create("vjQSPE", "Lq5fm", DataType.Float);
			Retained_cpa = base.Create("w5IByj", "1rUI5t", DataType.Float);
			ViewContent_cvr = base.Create("Eq7vhI", "19wZeK", DataType.Float);
			ViewContent_cpa = base.Create("J1CBgk", "_b0jz", DataType.Float);
			Search_cvr = base.Create("m1n6Bh", "16AWdJ", DataType.Float);
			Search_cpa = base.Create("IZbcVB", "_hcWa", DataType.Float);
			FormSubmit_cvr = base.Create("PIRLmU", "J33D8", DataType.Float);
			// FormSubmit_cpa reuses the second argument of SubmitCost. AddToCart_cpa, Purchase_cpa
			// and CompleteRegistration_cpa below do the same with CartCost, PaymentCost and
			// RegisterCost.
			FormSubmit_cpa = base.Create("kSSm5d", "16D8z_", DataType.Float);
			Phone_cvr = base.Create("fS35Lo", "1QTCN4", DataType.Float);
			Phone_cpa = base.Create("VcBM2s", "X_Ryh", DataType.Float);
			Download_cvr = base.Create("spФриVb", "QoFPT", DataType.Float);
			Download_cpa = base.Create("fu6Uvz", "1IdzUq", DataType.Float);
			AddToCart_cvr = base.Create("Ksp_HI", "1M7kyz", DataType.Float);
			AddToCart_cpa = base.Create("h7WE7n", "6pilTx", DataType.Float);
			AddToWishlist_cvr = base.Create("yUEK8w", "yr_aV", DataType.Float);
			AddToWishlist_cpa = base.Create("cJddUj", "1MG9aS", DataType.Float);
			InitiateCheckout_cvr = base.Create("LdKwTG", "1EnEKe", DataType.Float);
			InitiateCheckout_cpa = base.Create("Pw3PfA", "19uRTk", DataType.Float);
			Purchase_cvr = base.Create("S31HxX", "_cmzk", DataType.Float);
			Purchase_cpa = base.Create("wnjMsy", "kOZo15", DataType.Float);
			CompleteRegistration_cvr = base.Create("XY7pDi", "7Jj7l2", DataType.Float);
			CompleteRegistration_cpa = base.Create("G0EaKV", "15m97F", DataType.Float);
			Consult_cvr = base.Create("Pf22F2", "iuQvg", DataType.Float);
			Consult_cpa = base.Create("iFgnqY", "16event", DataType.Float);
			Other_cvr = base.Create("LpByn2", "1p_08i", DataType.Float);
			Other_cpa = base.Create("R1SdVs", "1H6d8c", DataType.Float);
			Scheme_cvr = base.Create("Qoyl9G", "_j1jl", DataType.Float);
			Scheme_cpa = base.Create("hnjsJj", "190Y_p", DataType.Float);
			// SevenDayCvr, SevenDayCpa, SevenDayDeepCvr and SevenDayDeepCpa share their stems with
			// the Double columns SevenDayConversion and SevenDayDeepConversion created earlier.
			SevenDayCvr = base.Create("bFIHxR", "l1uPsM", DataType.Float);
			SevenDayCpa = base.Create("kubvNW", "1SqzN_", DataType.Float);
			SevenDayDeepCvr = base.Create("kkYQQJ", "1YwH5G", DataType.Float);
			SevenDayDeepCpa = base.Create("Du9G3_", "Qdjih", DataType.Float);
			// The Video_ rate columns are Float, unlike the Double Video_ counts and view time
			// above.
			Video_effectPlayCvr = base.Create("qAx9GW", "z76WnR", DataType.Float);
			Video_effectPlayCpa = base.Create("Tid4WB", "13hcqE", DataType.Float);
			Video_finishPlayCvr = base.Create("ZNL80a", "tYvmth", DataType.Float);
			Video_finishPlayCpa = base.Create("Taa6xy", "bImpu", DataType.Float);
			Video_viewTimeCvr = base.Create("rZvW5W", "122C6V", DataType.Float);
			// The last two calls create the AttachCreative ctr columns as Float, next to the
			// Double AttachCreative counts created earlier. No work follows them in this method.
			AttachCreative_phoneCtr = base.Create("B7_rqQ", "Wpyg2G", DataType.Float);
			AttachCreative_formCtr = base.Create("xyhQGd", "wPbmIH", DataType.Float);
		}
		#endregion
	}
}
