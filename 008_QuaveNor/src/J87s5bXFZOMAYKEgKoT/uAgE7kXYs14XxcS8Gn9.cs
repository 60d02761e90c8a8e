// Part of the stand-in for the maker's sign-in/report service client (see
// MNUJf7X1odPfJ3VdTr7/FT2xLeXwUMsOLIfRAta.cs): the holder of the two keys that the tracking calls
// (oJTgs8XLUPNvYUKP11y.TrackApi) store after a software query and sign their events with. Written
// from those calls (and QuaveNor.User's: the session a host hands over); it only holds what it is given.
namespace J87s5bXFZOMAYKEgKoT
{
    internal static class uAgE7kXYs14XxcS8Gn9
    {
        internal static string w0kreacEgs;

        internal static string Bn7raAcmN8;

        /// <summary>The session id and token a host hands over (QuaveNor.User.SetSessionId).</summary>
        internal static string SessionId;

        internal static string AccessToken;

        /// <summary>The computer key that a guest registration sends (QuaveNor.User.AutoLogon): the one the software query stored.</summary>
        internal static string zLhrPtvwAy()
        {
            return w0kreacEgs;
        }

        internal static void YVdrUFhmXl(string sessionId, string atoken)
        {
            SessionId = sessionId;
            AccessToken = atoken;
        }
    }
}
