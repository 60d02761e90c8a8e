/*
 * Holds a text string and a desc string as plain get/set properties. Unlike button_spec, it has no
 * url member.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class fixed_button_spec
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
        /// desc accepts any string, including null or empty. With Newtonsoft.Json's default null
        /// handling, an unset value is written as desc: null rather than omitted from the output.
        /// </summary>
        private string _desc;
        public string desc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _desc;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _desc = value;
            }
        }
    }
}
