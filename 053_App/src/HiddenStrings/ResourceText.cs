namespace ResourceText
{
    // Hidden-string lookup of the log holders (Logging.AppLoggers): the texts are kept in a table
    // out of a reader's sight that is not part of these sources, so a lookup answers "#" and the
    // number it was given; nothing is decoded here.

    internal static class Strings
    {
        internal static string Get(int aId) => "#" + aId;
    }
}
