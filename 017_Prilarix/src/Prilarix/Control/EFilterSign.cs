using Prilarix.Common;

namespace Prilarix.Control;

/// <summary>
/// Each AttachBinderData label is the Chinese display text for that operator in bound lists.
/// </summary>
public enum EFilterSign
{
	/// <summary>
	/// Custom is -1 and None is 0, so default(EFilterSign) means no setting.
	/// </summary>
	[AttachBinderData("自定义")]
	Custom = -1,
	[AttachBinderData("无设置")]
	None = 0,
	[AttachBinderData("等于")]
	Equal = 1,
	[AttachBinderData("包含")]
	Contain = 2,
	[AttachBinderData("不包含")]
	NotContain = 3,
	[AttachBinderData("匹配")]
	Like = 4,
	[AttachBinderData("不匹配")]
	NotLike = 5,
	[AttachBinderData("大于")]
	Greater = 6,
	[AttachBinderData("小于")]
	Lesser = 7,
	[AttachBinderData("大于等于")]
	GreaterEqual = 8,
	[AttachBinderData("小于等于")]
	LesserEqual = 9,
	/// <summary>
	/// BetweenAnd takes a range, while IsNull and NotNull need no operand value.
	/// </summary>
	[AttachBinderData("区间范围")]
	BetweenAnd = 10,
	[AttachBinderData("不等于")]
	UnEqual = 11,
	[AttachBinderData("为空")]
	IsNull = 12,
	[AttachBinderData("不为空")]
	NotNull = 13,
	[AttachBinderData("以...开始")]
	StartsWith = 14,
	[AttachBinderData("以...结尾")]
	EndsWith = 15,

	// Signs that the ExControl filters (031) use and no member above stands for; numbered after the
	// last member, as the code shows no values for them.
	[AttachBinderData("包含在")]
	包含在 = 16,
	[AttachBinderData("不包含在")]
	不包含在 = 17,
	[AttachBinderData("开头不是")]
	不开始 = 18,
	[AttachBinderData("不以...结尾")]
	不结尾 = 19,
	[AttachBinderData("等于")]
	等于_0 = 20,
	[AttachBinderData("不等于")]
	不等于_0 = 21,
	[AttachBinderData("左包含")]
	左匹配 = 22,
	[AttachBinderData("右包含")]
	右匹配 = 23,
	// 030's crown screens name these signs so: not containing, matching (a pattern), not matching, not beginning with.
	[AttachBinderData("不包含")]
	NotContains = NotContain,
	[AttachBinderData("不包含")]
	NoContain = NotContain,
	[AttachBinderData("匹配")]
	Regex = Like,
	[AttachBinderData("不匹配")]
	NoRegex = NotLike,
	[AttachBinderData("开头不是")]
	NotBeginWith = 不开始,

	// Other names the ExControl filters (031) use for the members above.
	[AttachBinderData("等于")]
	等于 = Equal,
	[AttachBinderData("不等于")]
	不等于 = UnEqual,
	[AttachBinderData("大于")]
	大于 = Greater,
	[AttachBinderData("小于")]
	小于 = Lesser,
	[AttachBinderData("大于等于")]
	大于等于 = GreaterEqual,
	[AttachBinderData("小于等于")]
	小于等于 = LesserEqual,
	[AttachBinderData("区间范围")]
	介于 = BetweenAnd,
	[AttachBinderData("匹配")]
	模糊匹配 = Like,
	[AttachBinderData("不匹配")]
	反模糊 = NotLike,
	[AttachBinderData("以...开始")]
	开始 = StartsWith,
	[AttachBinderData("以...结尾")]
	结尾 = EndsWith,
	[AttachBinderData("不等于")]
	NoEqual = UnEqual,
	[AttachBinderData("不等于")]
	NotEqual = UnEqual,
	[AttachBinderData("不匹配")]
	NoLike = NotLike,
	[AttachBinderData("以...开始")]
	BeginLike = StartsWith,
	[AttachBinderData("开头不是")]
	NoBeginLike = 不开始,
	[AttachBinderData("左包含")]
	LeftLike = 左匹配,
	[AttachBinderData("右包含")]
	RightLike = 右匹配,
	// 033 ComponentShortChainControl's names for the empty tests.
	[AttachBinderData("为空")]
	等于空 = IsNull,
	[AttachBinderData("不为空")]
	不等于空 = NotNull,
	// 033 ComponentLongChainControl's names: the signs its text filter rewrites (its comments: 不等于, 不包含) and those it
	// rewrites them to.
	[AttachBinderData("不等于")]
	NOTIS = UnEqual,
	[AttachBinderData("不包含")]
	ISNOTCONTAIN = NotContain,
	[AttachBinderData("等于")]
	EQUAL = Equal,
	[AttachBinderData("不等于")]
	NOTEQUAL = UnEqual,
	[AttachBinderData("大于")]
	GreaterThan = Greater,
	[AttachBinderData("小于")]
	SmallerThan = Lesser,
	[AttachBinderData("小于等于")]
	SmallerEqual = LesserEqual,
	[AttachBinderData("小于")]
	LessThan = Lesser,
	[AttachBinderData("大于等于")]
	GreaterThanOrEqual = GreaterEqual,
	[AttachBinderData("小于等于")]
	LessThanOrEqual = LesserEqual,
	[AttachBinderData("区间范围")]
	Between = BetweenAnd,
	[AttachBinderData("不为空")]
	IsNotNull = NotNull,
	// 030 IdeaControl's status filter: the same sign as IsNotNull.
	[AttachBinderData("不为空")]
	IsNoNull = NotNull,
	[AttachBinderData("为空")]
	Empty = IsNull,
	[AttachBinderData("包含在")]
	Including = 包含在,
	[AttachBinderData("不包含在")]
	NotIncluding = 不包含在,
	[AttachBinderData("以...开始")]
	BeginWith = StartsWith,
	[AttachBinderData("以...结尾")]
	EndWith = EndsWith,
	// 028 KeywordControl/OcpcControl filters (is, equal, not equal, is empty).
	[AttachBinderData("等于")]
	Is = Equal,
	[AttachBinderData("等于")]
	equal = Equal,
	[AttachBinderData("不等于")]
	notEqual = UnEqual,
	[AttachBinderData("为空")]
	IsEmpty = IsNull,
	// Names the SEM editors' filters (027, 029 FilterWhereManager) use: 包含/不包含 share the equal case
	// (the value is one of the list: 包含在), 包含字符/不包含字符 match text anywhere (Contain), 左包含/右包含
	// are the left and right matches.
	[AttachBinderData("包含在")]
	包含 = 包含在,
	[AttachBinderData("不包含在")]
	不包含 = 不包含在,
	[AttachBinderData("包含")]
	包含字符 = Contain,
	[AttachBinderData("不包含")]
	不包含字符 = NotContain,
	[AttachBinderData("左包含")]
	左包含 = 左匹配,
	[AttachBinderData("右包含")]
	右包含 = 右匹配,
	// Names the feed clients' filters (012, 064 FilterWhereManager) use. 精确匹配 and 未匹配 sit in the
	// same switch as 等于 and 不等于, so they take numbers of their own (the code shows none); the
	// others are the members above under 064's names (In/NotIn: the value is one of the list).
	[AttachBinderData("精确匹配")]
	精确匹配 = 150,
	[AttachBinderData("未匹配")]
	未匹配 = 151,
	[AttachBinderData("包含在")]
	In = 包含在,
	[AttachBinderData("不包含在")]
	NotIn = 不包含在,
	[AttachBinderData("大于等于")]
	DLargeEqual = GreaterEqual,
	[AttachBinderData("小于等于")]
	DSmallEqual = LesserEqual,
	[AttachBinderData("以...开始")]
	StartWith = StartsWith,
	// 036 FilterHelper's names for the members above.
	[AttachBinderData("大于")]
	GreatThan = Greater,
	[AttachBinderData("大于等于")]
	GreatThanOrEqua = GreaterEqual,
	[AttachBinderData("包含")]
	Contains = Contain,
	// 030 tab screens' names for the members above; Include, Exclude and LessMore stand in the same
	// switches as Contain, NotContain and BetweenAnd there, so they take numbers of their own (a choice) (text include/exclude as Contain/NotContain, in/not in
	// a list as 包含在/不包含在, a range as BetweenAnd).
	[AttachBinderData("不等于")]
	Inequal = UnEqual,
	[AttachBinderData("不等于")]
	NotEquals = UnEqual,
	[AttachBinderData("包含")]
	Include = 152,
	[AttachBinderData("包含")]
	NoCaseInclude = Contain,
	[AttachBinderData("包含")]
	必须包含 = Contain,
	[AttachBinderData("不包含")]
	NotInclude = NotContain,
	[AttachBinderData("不包含")]
	NotNoCaseInclude = NotContain,
	[AttachBinderData("不包含")]
	Exclude = 154,
	[AttachBinderData("不包含")]
	not_include = NotContain,
	[AttachBinderData("大于等于")]
	MoreEqual = GreaterEqual,
	[AttachBinderData("小于")]
	Less = Lesser,
	[AttachBinderData("小于等于")]
	LessEqual = LesserEqual,
	[AttachBinderData("小于等于")]
	Lessequal = LesserEqual,
	[AttachBinderData("大于")]
	NotLessEqual = Greater,
	[AttachBinderData("区间范围")]
	LessMore = 153,
	[AttachBinderData("区间范围")]
	IsBetween = BetweenAnd,
	[AttachBinderData("匹配")]
	IsLike = Like,
	[AttachBinderData("不匹配")]
	IsNotLike = NotLike,
	[AttachBinderData("不匹配")]
	不匹配 = NotLike,
	// 030 GroupControl's filter switches list @in beside 包含 (= 包含在), so @in has its own number (after the largest).
	[AttachBinderData("包含在")]
	@in = 168,
	[AttachBinderData("不包含在")]
	IsNotIn = 不包含在,
	[AttachBinderData("不包含在")]
	no_in = 不包含在,
	[AttachBinderData("为空")]
	Null = IsNull,
	[AttachBinderData("为空")]
	空白 = IsNull,
	[AttachBinderData("不为空")]
	NoNull = NotNull,
	[AttachBinderData("不为空")]
	非空 = NotNull,
	[AttachBinderData("不为空")]
	IsNotEmpty = NotNull,
	// 030 AccountControl's true/false filter on a bool column: numbered after the largest (a choice).
	[AttachBinderData("是")]
	True = 155,
	[AttachBinderData("否")]
	False = 156,
	// The Baidu SEM client's (028) filter screens' names for the members above.
	[AttachBinderData("以...开始")] Begin = StartsWith,
	[AttachBinderData("以...结尾")] End = EndsWith,
	[AttachBinderData("包含在")] ContainsAny = 包含在,
	[AttachBinderData("不包含在")] DoesNotContainAny = 不包含在,
	[AttachBinderData("不包含")] DoesNotContain = NotContain,
	[AttachBinderData("不包含")] DoNotContain = NotContain,
	[AttachBinderData("不等于")] DoNotEqual = UnEqual,
	[AttachBinderData("等于")] EQ = Equal,
	[AttachBinderData("不等于")] NotEQ = UnEqual,
	[AttachBinderData("等于")] EqualTo = Equal,
	[AttachBinderData("不等于")] NotEqualTo = UnEqual,
	[AttachBinderData("等于")] Equals = Equal,
	[AttachBinderData("不等于")] NoEquals = UnEqual,
	[AttachBinderData("大于等于")] GreaterThanEqual = GreaterEqual,
	[AttachBinderData("大于等于")] GreaterThanOrEqualTo = GreaterEqual,
	[AttachBinderData("小于等于")] LessEquals = LesserEqual,
	[AttachBinderData("小于等于")] LessThanEqual = LesserEqual,
	[AttachBinderData("小于等于")] LessThanOrEqualTo = LesserEqual,
	[AttachBinderData("大于")] More = Greater,
	[AttachBinderData("大于等于")] MoreEquals = GreaterEqual,
	[AttachBinderData("为空")] Is_Null = IsNull,
	[AttachBinderData("不为空")] Is_Not_Null = NotNull,
	[AttachBinderData("不为空")] NoEmpty = NotNull,
	[AttachBinderData("为空")] empty = IsNull,
	[AttachBinderData("不为空")] notEmpty = NotNull,
	[AttachBinderData("为空")] cEmpty = IsNull,
	[AttachBinderData("不为空")] cNotEmpty = NotNull,
	[AttachBinderData("不等于")] NotIs = UnEqual,
	[AttachBinderData("左包含")] Left = 左匹配,
	[AttachBinderData("右包含")] Right = 右匹配,
	[AttachBinderData("左包含")] likeLeft = 左匹配,
	[AttachBinderData("右包含")] likeRight = 右匹配,
	[AttachBinderData("匹配")] StrLike = Like,
	[AttachBinderData("不匹配")] StrNotLike = NotLike,
	[AttachBinderData("不等于")] StrNotEqual = UnEqual,
	[AttachBinderData("不包含在")] MultiNotEqual = 不包含在,
	[AttachBinderData("区间范围")] InRange = BetweenAnd,
	[AttachBinderData("区间范围")] NumRange = BetweenAnd,
	[AttachBinderData("区间范围")] between = BetweenAnd,
	[AttachBinderData("区间范围")] cBetween = BetweenAnd,
	[AttachBinderData("精确匹配")] StrictMatch = 精确匹配,
	[AttachBinderData("未匹配")] NotStrictMatch = 未匹配,
	[AttachBinderData("包含")] Exist = Contain,
	[AttachBinderData("不包含")] NotExist = NotContain,
	[AttachBinderData("等于")] cEq = Equal,
	[AttachBinderData("不等于")] cNotEq = UnEqual,
	[AttachBinderData("大于")] cGt = Greater,
	[AttachBinderData("大于等于")] cGtEq = GreaterEqual,
	[AttachBinderData("小于")] cLt = Lesser,
	[AttachBinderData("小于等于")] cLtEq = LesserEqual,
	[AttachBinderData("包含")] contain = Contain,
	[AttachBinderData("不包含")] notContain = NotContain,
	[AttachBinderData("包含")] include = Include,
	[AttachBinderData("不包含")] exclude = Exclude,
	[AttachBinderData("大于")] gt = Greater,
	[AttachBinderData("大于等于")] gtAndEq = GreaterEqual,
	[AttachBinderData("小于")] lt = Lesser,
	[AttachBinderData("小于等于")] ltAndEq = LesserEqual,
	[AttachBinderData("以...开始")] 开头是 = StartsWith,
	[AttachBinderData("以...结尾")] 结尾是 = EndsWith,
	// 028's signs that no member above stands for (date ranges, grouped and either-or terms, the
	// account filters' own kinds): numbered after the largest (a choice).
	Continue = 157,
	NotPlural = 158,
	SpecialDateRang = 159,
	ThisDateRang = 160,
	TimeRange = 161,
	或者 = 162,
	不等于_组 = 163,
	组合包含 = 164,
	组合不包含 = 165,
	NotExclude = 166,
	IsNot = 167,
	// 030 KeywordControl's filters: the style filter lists NotUse and IncludeRange beside Equal (the value
	// is one of the list) and NotIncludeRange beside NotEqual; its check filter turns IsCheck/NotCheck into
	// EqualLike/NotLike. NotUse, IsCheck and NotCheck are numbered after the largest, leaving room for the other screens' additions (a choice).
	[AttachBinderData("包含在")] IncludeRange = 包含在,
	[AttachBinderData("不包含在")] NotIncludeRange = 不包含在,
	[AttachBinderData("匹配")] EqualLike = Like,
	NotUse = 175,
	IsCheck = 176,
	NotCheck = 177,
	// 033 ComponentFormControl's text filters (not containing several values, and the or-empty forms): numbered after the largest (a choice).
	NotContainsMulit = 187,
	NotContainsOrNull = 188,
	NotContainsMulitOrNull = 189,
	// 033 ComponentStructDescriptionControl's saved-search rewrite: no setting (None), and a not-like-any sign
	// that no member above stands for (numbered after the largest, a choice).
	[AttachBinderData("无设置")] NoFilter = None,
	NotLikeOr = 169,
	// 033 ComponentLongText's time-column signs (start/end time set, start time from, end time up to): numbered
	// after the largest (a choice).
	StartTimeNotNull = 170,
	EndTimeNotNull = 171,
	StartTimeIge = 172,
	EndTimeIle = 173,
	// 033 ComponentSinglePic's text filters (includes or empty, not includes or not empty): numbered after the
	// largest (a choice).
	IncludeAndNull = 178,
	NotIncludeOrNotNull = 179,
	// 033 ComponentHighLights' date filters (equal/not equal, and their empty-date rewrites): numbered after the
	// largest (a choice).
	AgeEqual = 180,
	AgeUnEqual = 181,
	AgeEqualNull = 182,
	AgeUnEqualNull = 183,
	// 033 ComponentShortText's date filters (empty/not empty date, and the not-empty sign they become): numbered
	// after the largest (a choice).
	EmptyDate = 184,
	NotEmptyDate = 185,
	NotEmpty = 186,
	// 033 ComponentShortlabelchain's names for the same two date filters (it turns them into IsNull/IsNotNull).
	IsRangeDateYestoday = EmptyDate,
	IsRangeDateNo = NotEmptyDate,
	// 013 GroupControl's filters: matching a pattern and not matching one (Regex, NoRegex).
	[AttachBinderData("匹配")]
	正则匹配 = Regex,
	[AttachBinderData("不匹配")]
	不正则匹配 = NoRegex,
	// 033 ComponentGoodsCardControl's month filters on a date column (numbered after the largest, a choice) and its
	// name for the not-equal sign.
	MonthEqual = 190,
	MonthNotEquals = 191,
	[AttachBinderData("不等于")] EqualNot = UnEqual,
	// 033 ComponentSearchThreePicControl's names for the empty and not-empty signs.
	[AttachBinderData("为空")] 为空 = IsNull,
	[AttachBinderData("不为空")] 不为空 = NotNull,
	// 033 ComponentHotGuideControl's names for the same signs on its text columns.
	[AttachBinderData("为空")] MustNoText = IsNull,
	[AttachBinderData("不为空")] MustText = NotNull,
	// 033 ComponentAndroidAppDetailControl's text filters: includes / not includes the default (empty) value, numbered
	// after the largest (a choice), which it rewrites to Include / NoInclude of an empty string (NoInclude: Include's opposite, Exclude).
	IncludeDefault = 192,
	NoIncludeDefault = 193,
	[AttachBinderData("不包含")] NoInclude = Exclude,
	// 033 KeywordControl's saved-search signs: the range (区间范围); multi-select and filter-unknown, which it rewrites
	// to equal / not equal an empty text, numbered after the largest (a choice).
	[AttachBinderData("区间范围")] 范围 = BetweenAnd,
	多选 = 194,
	过滤未知 = 195,
	// 033 GroupControl's region filter: matching any of the regions (模糊并地域) and its opposite, numbered after the largest (a choice).
	ApproAndIn = 196,
	ApproAndNotIn = 197,
	// 013 VideoControl's tag filter: not containing (its comment: 不含), not beginning with, not ending with.
	[AttachBinderData("不包含")] Not = NotContain,
	[AttachBinderData("开头不是")] NotStartsWith = 不开始,
	[AttachBinderData("不以...结尾")] NotEndsWith = 不结尾,
	// 033 ComponentGoodsHologramControl's empty-text search: not null, and the not-equal it rewrites that to.
	[AttachBinderData("不为空")] Not_Null = NotNull,
	[AttachBinderData("不等于")] Not_Equal = UnEqual,
	// 013 ArticleControl's tag filter (the same test as ImageControl's Equal and NotContain).
	[AttachBinderData("等于")] EqualsNumber = Equal,
	[AttachBinderData("不包含")] NoContains = NotContain,
	// 033 ComponentIosAppControl's int-column signs and ComponentIosAppDetailControl's enum/bitmap signs that its advanced
	// search rewrites: no value shown, numbered after the largest (a choice).
	等于数字 = 198,
	不等于数字 = 199,
	EnumEmpty = 200,
	EnumEqual = 201,
	BitmapEmpty = 202,
	BitmapIn = 203,
	// 033 ReportHourControl's names for the contains, equal, starts-with and ends-with signs.
	[AttachBinderData("包含")] IsContain = Contain,
	[AttachBinderData("等于")] IsEqual = Equal,
	[AttachBinderData("以...开始")] IsStartWith = StartsWith,
	[AttachBinderData("以...结尾")] IsEndWith = EndsWith
}
