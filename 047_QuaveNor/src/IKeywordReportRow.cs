/// <summary>
/// Keyword report row whose ids are read-only properties or methods; SetAccountId is its one member
/// that writes, changing AccountId.
/// </summary>
internal interface IKeywordReportRow
{
	long AccountId { get; }

	void SetAccountId(long p0);

	System.DateTime ReportDate();

	long PlanId { get; }

	long GroupId { get; }

	long KeywordId { get; }

	long IdeaId { get; }

	string ItemName();

	int Device { get; }

	long ExtraId01();

	long ExtraId02();

	long ExtraId03();

	long ExtraId04();

	long ExtraId05();

	long ExtraId06();
}
