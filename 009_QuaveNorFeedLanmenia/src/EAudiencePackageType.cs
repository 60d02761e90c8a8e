/*
 * Package kinds numbered 1 to 4, then 6; no member takes 5.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EAudiencePackageType
	{
		PhoneNumberFile = 1,
		AdAudience,
		IndustryIntention,
		CombinatorialOperation,
		SimilarityExtension = 6
	}
}
