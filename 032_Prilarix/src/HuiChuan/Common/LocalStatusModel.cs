/*
 * Carries one column's status: a numeric error code and its message.
 */
namespace Prilarix.HuiChuan.Common
{
    public class LocalStatusModel
    {
        public string ColumnName;

        public long ErrorCode;
        public string Message;
    }
}
