using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Level at which cost is set: advertiser, campaign or ad group, with UNKNOWN as 0.
	/// </summary>
	public enum ECostLevelType
	{
		UNKNOWN,
		ADVERTISER,
		CAMPAIGN,
		ADGROUP
	}
}
