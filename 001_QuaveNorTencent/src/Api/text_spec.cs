/*
 * Holds a plain text string and a rich_text string side by side. The two are independent, and
 * either or both may be set.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class text_spec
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
        /// rich_text is an ordinary string. Any markup in it is stored and returned without parsing
        /// or escaping by this class.
        /// </summary>
        private string _richText;
        public string rich_text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _richText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _richText = value;
            }
        }
    }
}
