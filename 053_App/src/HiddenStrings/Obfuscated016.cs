// Hidden-string lookups of 016's log holders (Logging.LoggerRegistry, Prilarix.Common.Collections.
// LogHolder): the texts are kept in a table out of a reader's sight that is not part of these
// sources, so each lookup answers "#" and the number it was given; nothing is decoded here.
namespace c1qkCyBpLERP6lRUI4
{
    internal static class x1oRMPNs2yuFAf2Ein
    {
        internal static string a8VnKiptpm(int aId) => "#" + aId;
    }
}

namespace EmMo5GwD4H0b7c8MSl
{
    internal static class MEvM0mVfEveoEjDxcu
    {
        internal static string b52g5lsUQm(int aId) => "#" + aId;
    }
}
