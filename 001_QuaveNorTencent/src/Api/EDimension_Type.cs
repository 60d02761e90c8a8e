namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Audience dimensions: age, gender, education, resident area, business interest and
	/// relationship status; UNKNOWN is 0.
	/// </summary>
	public enum EDimension_Type
	{
		UNKNOWN,
		AGE,
		GENDER,
		EDUCATION,
		RESIDENT_AREA_CODE,
		USER_BUSINESS_INTEREST,
		RELATIONSHIP_STATUS
	}
}
