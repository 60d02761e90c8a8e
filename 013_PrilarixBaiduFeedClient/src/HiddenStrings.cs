// Hidden-string lookup and log holder of the Baidu feed client (013), written from their callers:
// the texts are kept in a table out of a reader's sight that is not part of these sources, so a
// lookup answers "#" and the number it was given; nothing is decoded here.
namespace lNINIlSmf7LG63EwkN
{
    internal static class vXBmJkfBkuGwkcIqAj
    {
        internal static string m2PHFy83bwN(int aId) => "#" + aId;
    }
}

namespace LGefk00oePKIQpS1qI
{
    internal static class srB1oQ7aPUEwbBhKCp
    {
        /// <summary>The client's error log (log4net), as the callers use it.</summary>
        internal static readonly log4net.ILog sd7UqScDbS = log4net.LogManager.GetLogger(typeof(srB1oQ7aPUEwbBhKCp));
    }
}

namespace ClientHelpers
{
    /// <summary>The lookup ClientHelper calls (Get); like the one above it answers "#" and the number.</summary>
    internal static class StringDecryptor
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>The lookup IdeaContent calls (Get) for its property names; like the ones above it answers "#" and the number.</summary>
    internal static class ProtectedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    /// <summary>The lookup ModuleProceduralIdea calls (Get); like the ones above it answers "#" and the number.</summary>
    internal static class ResourceStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>The lookup MyClipboard and CopyManager call (Get); like the ones above it answers "#" and the number.</summary>
    internal static class LanguageHelper
    {
        internal static string Get(int aId) => "#" + aId;
    }
}
