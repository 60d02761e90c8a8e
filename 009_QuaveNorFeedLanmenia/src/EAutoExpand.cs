/*
 * Expansion choices whose combined values sum their parts, e.g. RegionAndAge = 1+4 = 5.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EAutoExpand
	{
		Region = 1,
		Gender,
		RegionAndGender,
		Age,
		RegionAndAge,
		GenderAndAge,
		RegionAndGenderAndAge
	}
}
