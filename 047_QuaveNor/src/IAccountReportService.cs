using QuaveNor;
using QuaveNor.Model;

/// <summary>
/// Account report lookup: each call sends one DownReport and gets back an array of AccountReport
/// rows.
/// </summary>
internal interface IAccountReportService
{
	ReturnArray<AccountReport> Account(Auth p0, DownReport p1);
}
