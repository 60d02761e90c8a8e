/*
 * Starts the SDK in a fixed order: Auth.Verify, then BaiduTokenManager.InitTokenListing, then
 * AdClient.Register with the product number (199 by default) and version, whose result is
 * returned.
 */
using Newtonsoft.Json;

namespace QuaveNor
{
    public static class SdkManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Initialize(int _product = 199,string _pversion="1.0.0.0")
        {
            QuaveNor.Auth.Verify();
            BaiduTokenManager.InitTokenListing();
            return QuaveNor.AdClientNew.AdClient.Register(_product, _pversion);
        }
    }
}
