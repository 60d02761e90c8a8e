/*
 * Pairs a display string with a url string as plain settable properties. A serializer using
 * default Newtonsoft.Json naming writes them as members named text and url.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class button_spec
    {
        private string _text;
        public string text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _text;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _text = value;
            }
        }
        /// <summary>
        /// The setter runs no format check. It stores any string, including null or empty, and the
        /// getter returns it unchanged.
        /// </summary>
        private string _url;
        public string url
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _url;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _url = value;
            }
        }
    }
}
