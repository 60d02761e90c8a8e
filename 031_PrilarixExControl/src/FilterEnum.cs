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
		// The names the clients' screens (013/028/030/033/036/039/065 MSearchColumnType calls) give these kinds.
		Digit = DigitFilter,
		Number = DigitFilter,
		Digital = DigitFilter,
		数字 = DigitFilter,
		数值 = DigitFilter,
		Enum = EnumFilter,
		枚举 = EnumFilter,
		Text = TextFilter,
		String = TextFilter,
		文本 = TextFilter,
		文字 = TextFilter,
		Date = DateFilter,
		日期 = DateFilter,
	}
}
