using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Bid modes CPC, CPA, CPM, oCPC and oCPM, each labelled with its short form through
	/// AttachBinderData.
	/// </summary>
	public enum EBid_mode
	{
		[AttachBinderData("CPC")]
		BID_MODE_CPC,
		[AttachBinderData("CPA")]
		BID_MODE_CPA,
		[AttachBinderData("CPM")]
		BID_MODE_CPM,
		[AttachBinderData("oCPC")]
		BID_MODE_OCPC,
		[AttachBinderData("oCPM")]
		BID_MODE_OCPM
	}
}
