namespace Prilarix.ExControl
{
	/// <summary>
	/// Names the kind of filter editor to use: digit, enum, text or date.
	/// </summary>
	public enum FilterEnum
	{
		DigitFilter,
        EnumFilter,
        TextFilter,
        DateFilter,
	}
}
