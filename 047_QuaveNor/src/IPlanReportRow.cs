/// <summary>
/// Read-only contract for a report row that carries both PlanId and GroupId, plus Device, GroupName
/// and ReportDate. It matches IPlanCostReportRow member for member, with GroupId and GroupName in
/// place of PlanName. Cost is again the only double and a property, declared between Metric02 and
/// Metric03, while Metric01 through Metric52 are int methods.
/// </summary>
internal interface IPlanReportRow
{
	int Device { get; }

	long PlanId { get; }

	long GroupId { get; }

	string GroupName { get; }

	System.DateTime ReportDate();

	int Metric01();

	int Metric02();

	double Cost { get; }

	int Metric03();

	int Metric04();

	int Metric05();

	int Metric06();

	int Metric07();

	int Metric08();

	int Metric09();

	int Metric10();

	int Metric11();

	int Metric12();

	int Metric13();

	int Metric14();

	int Metric15();

	int Metric16();

	int Metric17();

	int Metric18();

	int Metric19();

	int Metric20();

	int Metric21();

	int Metric22();

	int Metric23();

	int Metric24();

	int Metric25();

	int Metric26();

	int Metric27();

	int Metric28();

	int Metric29();

	int Metric30();

	int Metric31();

	int Metric32();

	int Metric33();

	int Metric34();

	int Metric35();

	int Metric36();

	int Metric37();

	int Metric38();

	int Metric39();

	int Metric40();

	int Metric41();

	int Metric42();

	int Metric43();

	int Metric44();

	int Metric45();

	int Metric46();

	int Metric47();

	int Metric48();

	int Metric49();

	int Metric50();

	int Metric51();

	int Metric52();
}
