// The hidden-string lookup and the log that 008's Ellanix Download (the data-link report steps)
// calls, written from that caller: TextResource answers "#" and the number, as the project's
// other hidden-string lookups; nothing is decoded here.
namespace QuaveNor.Ellanix
{
    internal static class TextResource
    {
        internal static string Get(int aId) => "#" + aId;
    }

    /// <summary>
    /// The error log of the data-link report download: QuaveNor's LogHelper.
    /// </summary>
    internal static class LogHandle
    {
        internal static void Error(string message)
        {
            LogHelper.Error(message);
        }
    }
}
