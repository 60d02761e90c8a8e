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
		DIGIT = DigitFilter,
		Number = DigitFilter,
		Digital = DigitFilter,
		Num = DigitFilter,
		Int = DigitFilter,
		Integer = DigitFilter,
		Decimal = DigitFilter,
		InputNumber = DigitFilter,
		SearchDigital = DigitFilter,
		数字 = DigitFilter,
		数值 = DigitFilter,
		数值条件 = DigitFilter,
		Enum = EnumFilter,
		// 033 FeedIdeaControl's style screens (Idea_VerPic/VerVideo/TopViewVerVideo): filter box and enum-value search
		// over choice lists, text and custom (free text) search over text columns, number search over figures.
		筛选框 = EnumFilter,
		枚举值筛选 = EnumFilter,
		文本筛选 = TextFilter,
		自定义 = TextFilter,
		数字筛选 = DigitFilter,
		ENUM = EnumFilter,
		Dropdown = EnumFilter,
		SearchDropDown = EnumFilter,
		枚举 = EnumFilter,
		枚举条件 = EnumFilter,
		下拉 = EnumFilter,
		// 036's screens give every choice-list search (pause, campaign type, bid type ...) this name.
		是否 = EnumFilter,
		List = EnumFilter,
		Select = EnumFilter,
		单选 = EnumFilter,
		ComboBoxFilter = EnumFilter,
		MultiSelect = EnumFilter,
		MultipleSelect = EnumFilter,
		Multiselect = EnumFilter,
		Text = TextFilter,
		TEXT = TextFilter,
		String = TextFilter,
		STRING = TextFilter,
		Txt = TextFilter,
		Input = TextFilter,
		SearchText = TextFilter,
		文本 = TextFilter,
		文字 = TextFilter,
		输入 = TextFilter,
		文本搜索 = TextFilter,
		text = TextFilter,
		input = TextFilter,
		Like = TextFilter,
		MSearchText = TextFilter,
		Date = DateFilter,
		日期 = DateFilter,
		// 028 KeywordControl/PlanControl searches: a chosen enum, a keyword text, a date range.
		SelectEnum = EnumFilter,
		// 033 ComponentLongLabelChainControl's other (numeric report) columns: the digit filter, as their grid column's.
		Default = DigitFilter,
		Keyword = TextFilter,
		InputDateRange = DateFilter,
		// 030 tab screens' searches: a number or money (Long, Number1, Money), a choice list (Gender,
		// Distinct), a text (FieldFilter, Normal, Include).
		Long = DigitFilter,
		Number1 = DigitFilter,
		Money = DigitFilter,
		Gender = EnumFilter,
		Distinct = EnumFilter,
		FieldFilter = TextFilter,
		Normal = TextFilter,
		Include = TextFilter,
		// 036 IdeaControl's search of its numeric (statistics) columns.
		OnlyValue = DigitFilter,
		// The Baidu SEM client's (028) screens and reports: text, choice-list and number searches.
		Char = TextFilter, TextInput = TextFilter, ExFilterText = TextFilter, normal = TextFilter, 文本不范围 = TextFilter, none_combobox = TextFilter,
		Enumeration = EnumFilter, Option = EnumFilter, EnumCheck = EnumFilter, ExFilterEnum = EnumFilter, multiple = EnumFilter, combobox = EnumFilter, 枚举筛选 = EnumFilter, 枚举数据不范围 = EnumFilter,
		INT = DigitFilter, InputDecimal = DigitFilter, Value = DigitFilter, NumberFilter = DigitFilter, versus_number = DigitFilter, ExFilterDigit = DigitFilter, 数值筛选 = DigitFilter, 数字范围 = DigitFilter,
		// 028's columns with no search of these kinds (GroupControl's button and tag columns) and its
		// region/audience columns' own search (PlanControl): numbered after the largest.
		None = 4,
		// 013 BaseReport screens' names: a choice list (LIST, selectItem, 枚举搜索), a number (NUMBER, 数字搜索),
		// a text search (输入搜索), and no search of its own (none).
		LIST = EnumFilter,
		selectItem = EnumFilter,
		枚举搜索 = EnumFilter,
		NUMBER = DigitFilter,
		数字搜索 = DigitFilter,
		输入搜索 = TextFilter,
		none = None,
		Custom = 5,
		// 033 report screens' names: a number (Condition, DoubleText, DigitRange, Double, EqGreatLess, 数字D, 数字框), a choice list
		// (ComBox, DropDownList, Enums, IdEnum, OnlyOne, 枚举D, 枚举类型, 筛选), a text search (ContainsText, Contians, TextBox, 同真D, 搜索词文本框).
		Condition = DigitFilter, DoubleText = DigitFilter, DigitRange = DigitFilter, Double = DigitFilter, EqGreatLess = DigitFilter, 数字D = DigitFilter, 数字框 = DigitFilter,
		ComBox = EnumFilter, DropDownList = EnumFilter, Enums = EnumFilter, IdEnum = EnumFilter, OnlyOne = EnumFilter, 枚举D = EnumFilter, 枚举类型 = EnumFilter, 筛选 = EnumFilter,
		ContainsText = TextFilter, Contians = TextFilter, TextBox = TextFilter, 同真D = TextFilter, 搜索词文本框 = TextFilter,
		// 030 KeywordControl's columns with no search of these kinds, as None.
		NotFilter = None,
		// 033 senior-creative and component screens' names: a number (Digits, Integral, MNumric, MSearchDigit, Numeric, number),
		// a choice list (Choice, Enum12, Level, MEnmu, MSearchEnum, Pause, SingleDrop, SingleEnum, combox), a text search
		// (ApproveResult, Error, Other and the text columns' MInputString, TextCustom, TextEx, TextList, string, 字符).
		Digits = DigitFilter, Integral = DigitFilter, MNumric = DigitFilter, MSearchDigit = DigitFilter, Numeric = DigitFilter, number = DigitFilter,
		Choice = EnumFilter, Enum12 = EnumFilter, Level = EnumFilter, MEnmu = EnumFilter, MSearchEnum = EnumFilter, Pause = EnumFilter, SingleDrop = EnumFilter, SingleEnum = EnumFilter, combox = EnumFilter,
		ApproveResult = TextFilter, Error = TextFilter, Other = TextFilter, MInputString = TextFilter, TextCustom = TextFilter, TextEx = TextFilter, TextList = TextFilter, @string = TextFilter, 字符 = TextFilter,
		// 033 GroupControl's name for the choice-list search (pause, delivery mode, objective type).
		Emun = EnumFilter,
		// 033 ProceduralIdeaControl's names: its count columns a number, its pause/status columns a choice list.
		digit = DigitFilter, enums = EnumFilter,
	}
}
