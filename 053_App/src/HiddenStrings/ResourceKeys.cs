// Hidden-string lookups of the resource classes of 053 (App.Resources*, Localization, QuaveNor.Properties,
// the obfuscated-name folders): each accessor there asks one of these for the name of its resource entry.
// The program keeps those names in a table out of a reader's sight; the table is not part of these
// sources, so each lookup answers "#" and the number it was given; nothing is decoded here.

internal static class ResourceKeyProvider
{
    internal static string GetKey(int aId) => "#" + aId;

    internal static class KeyTable
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string jcA3KCC55vk(int aId) => GetKey(aId);
    }
}

internal static class StringResolver
{
    internal static string GetString(int aId) => "#" + aId;

    internal static string P3Q28KA7scq(int aId) => GetString(aId);
}

namespace Lookup
{
    internal static class ResourceKeyProvider
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string GetString(int aId) => GetKey(aId);
    }
}

namespace ResourceIds
{
    internal static class IdConverter
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string Resolve(int aId) => GetKey(aId);

        internal static string iZ3h5YqUORG(int aId) => GetKey(aId);

        internal static string Convert(int aId) => GetKey(aId);
    }
}

namespace ResourceData
{
    internal static class BlobIndex
    {
        internal static string Decode(int aId) => "#" + aId;
    }
}

namespace ResourceKeyTable
{
    internal static class KeyTable
    {
        internal static string OOrivrTI0b3(int aId) => "#" + aId;
    }
}

namespace ResourceKeys
{
    internal static class KeyTable
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string Get(int aId) => GetKey(aId);

        internal static string Decode(int aId) => GetKey(aId);

        internal static string Lookup(int aId) => GetKey(aId);

        internal static string GHPY7u5jVTi(int aId) => GetKey(aId);

        internal static string x9BqrtoIBv2(int aId) => GetKey(aId);

        internal static string yFDGQpE1RvI(int aId) => GetKey(aId);
    }

    internal static class KeyMap
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string nC18NYGeWuj(int aId) => GetKey(aId);
    }

    internal static class KeyMapper
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string YprYuTnY0IZ(int aId) => GetKey(aId);
    }

    internal static class KeyStore
    {
        internal static string GetKey(int aId) => "#" + aId;
    }

    internal static class KeyDecoder
    {
        internal static string Decode(int aId) => "#" + aId;
    }

    internal static class StringDecoder
    {
        internal static string Decode(int aId) => "#" + aId;
    }

    internal static class TextSource
    {
        internal static string Decode(int aId) => "#" + aId;

        internal static string GetKey(int aId) => Decode(aId);

        internal static string GetText(int aId) => Decode(aId);

        internal static string tEeFEcnrEYd(int aId) => Decode(aId);
    }

    internal static class ResourceKeys
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string Lookup(int aId) => GetKey(aId);
    }

    internal static class VYu4v2DfqCqUiDmweI
    {
        internal static string H1JfYykalvJ(int aId) => "#" + aId;
    }
}

namespace KeyTables
{
    internal static class EncodedTable
    {
        internal static string Decode(int aId) => "#" + aId;

        internal static string D0h14bKQ9VM(int aId) => Decode(aId);
    }
}

namespace BlobStore
{
    internal static class StringLookup
    {
        internal static string Decode(int aId) => "#" + aId;
    }
}

namespace YGMOdFY9wa1HCLlXoK
{
    internal static class xAOU05TopqRLgbMUDM
    {
        internal static string GCOHgdvUebr(int aId) => "#" + aId;
    }
}

namespace uBWigRuBTyGv3D00LB
{
    internal static class i3YMAYJG9r9fD2H9MX
    {
        internal static string m3rt5wNHPKb(int aId) => "#" + aId;
    }
}

namespace LEErt3PZP9VbJCfLqC
{
    internal static class xBFKZR8qoo5NM9OB0Z
    {
        internal static string jVlIDdbTh10(int aId) => "#" + aId;
    }
}

namespace iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC
{
    // The same lookup as LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z, as VicEbeuI0v8vAqdFD4.QualifiedKeys.cs names it
    // from inside its own namespace.
    internal static class xBFKZR8qoo5NM9OB0Z
    {
        internal static string jVlIDdbTh10(int aId) => global::LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(aId);
    }
}

namespace wMOFqeK0KhAobouu4x.ResourceData
{
    internal static class KeyTable
    {
        internal static string Decode(int aId) => "#" + aId;
    }
}

namespace QuaveNor
{
    internal static class StringDecryptor
    {
        internal static string Decrypt(int aId) => "#" + aId;
    }
}
