namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Location targeting kinds, point of interest or cross-city; UNKNOWN is 0.
	/// </summary>
	public enum ELBS_Type
	{
		UNKNOWN,
		POI,
		CROSS_CITY
	}
}
