// Part of the stand-in for the maker's sign-in/report service client (see
// MNUJf7X1odPfJ3VdTr7/FT2xLeXwUMsOLIfRAta.cs): the holder of the two keys that the tracking calls
// (oJTgs8XLUPNvYUKP11y.TrackApi) store after a software query and sign their events with. Written
// from those calls; it only holds what it is given.
namespace J87s5bXFZOMAYKEgKoT
{
    internal static class uAgE7kXYs14XxcS8Gn9
    {
        internal static string w0kreacEgs;

        internal static string Bn7raAcmN8;
    }
}
