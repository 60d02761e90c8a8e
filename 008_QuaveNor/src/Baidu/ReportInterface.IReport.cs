namespace ReportInterface
{
    /// <summary>
    /// Written from its implementers: the Baidu report's name for QuaveNor.Interface.IReport, whose
    /// members QuaveNor.Report calls.
    /// </summary>
    public interface IReport : QuaveNor.Interface.IReport
    {
    }
}
