using System;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary> Written from its callers (029 BKeyword.UrlEdit): the item is disposed when it can be, and let go. </summary>
    public static class DisposableUtility
    {
        public static void Dispose<T>(ref T aItem) where T : class
        {
            (aItem as IDisposable)?.Dispose();
            aItem = null;
        }
    }
}
