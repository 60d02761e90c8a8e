/*
 * Holds one string, text, behind a field-backed get/set property. With default Newtonsoft.Json
 * settings it serializes as a single JSON member named text.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class app_info_button_spec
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
    }
}
