/*
 * Pairs a text string with a url string, the same two members as button_spec but as a separate
 * type. Where a property is typed as one of these classes, the other cannot stand in for it.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class link_spec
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
        /// Stored as given. The setter runs no URL format check.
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
