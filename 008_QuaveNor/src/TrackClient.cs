using QuaveNor.Ellanix;

namespace QuaveNor
{
    /// <summary>
    /// The client that Track sends through: the account server's tracking service
    /// (061 QuaveNor.Ellanix.TrackService) under the names Track calls.
    /// </summary>
    internal class TrackClient : TrackService
    {
        internal void SendEvent(Track.SoftEvent data)
        {
            eventsend(data);
        }

        internal Result SendPulse()
        {
            return pulse();
        }

        internal Result<Track.SoftwareInfo> RegisterSoft(Track.Software data)
        {
            return RequestSoftwareInfo(data);
        }
    }

    /// <summary>
    /// The computer and system keys that the tracking service handed back (RequestSoftwareInfo
    /// keeps them in EllanixConfig).
    /// </summary>
    internal class TrackKeys
    {
        internal static readonly TrackKeys Current = new TrackKeys();

        internal string GetComKey()
        {
            return EllanixConfig.ComputerKey;
        }

        internal string GetOsKey()
        {
            return EllanixConfig.OsKey;
        }
    }
}
