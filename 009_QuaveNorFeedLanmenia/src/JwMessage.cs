// JwMessage.EApiMessage: the message texts Idea.cs compares and swaps when a creative's pause is refused.
// Written from that caller; the platform's own wording is not in the tree, so each text is the member's
// name (a platform message then passes through unchanged).
namespace QuaveNor.Feed.Lanmenia
{
    internal static class JwMessage
    {
        internal static class EApiMessage
        {
            internal const string EMaterialCreative_PausedTransIllegal_Tip = nameof(EMaterialCreative_PausedTransIllegal_Tip);
            internal const string EMaterialCreative_PausedIllegal_OperTip = nameof(EMaterialCreative_PausedIllegal_OperTip);
        }
    }
}
