using log4net;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
    }
}
