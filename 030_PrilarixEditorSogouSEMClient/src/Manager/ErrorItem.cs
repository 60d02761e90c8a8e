/*
 * Pairs a numeric identifier with error text in a plain settable record.
 */
namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public class ErrorItem
    {
        public long ID { get; set; }
        public string ErrorInfo { get; set; }
    }
}
