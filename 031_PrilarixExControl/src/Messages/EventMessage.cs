namespace Prilarix.ExControl.Messages
{
    /// <summary>
    /// One message queued for EventMessageAnalyze; Stop asks the message being handled to end.
    /// </summary>
    internal class EventMessage
    {
        internal bool Stop;
    }
}
