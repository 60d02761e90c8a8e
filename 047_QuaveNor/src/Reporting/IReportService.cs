namespace Reporting
{
    /// <summary>
    ///     查询账户报表
    /// </summary>
    internal interface IReportService
    {
        /// <summary>
        ///     账户报告查询
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Model.AccountReport> Account(QuaveNor.Auth auth, QuaveNor.DownReport report);
    }
}
