/*
 * Defines the event data for an auto-match item delete notification, carrying a settable Cancel
 * flag.
 */
namespace Prilarix.Control
{
    public class AutoMatchItemDeleteEventArgs
    {
        public bool Cancel { get; set; }
    }
}
