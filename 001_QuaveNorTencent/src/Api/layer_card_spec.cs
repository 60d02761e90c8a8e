/*
 * Holds three strings for a layer card: text, description and image_list.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class layer_card_spec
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
        /// description is a separate member from text. Neither is derived from the other.
        /// </summary>
        private string _description;
        public string description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _description;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _description = value;
            }
        }
        /// <summary>
        /// Unlike image_list_spec.image_list, which is an array of objects, this image_list is a
        /// single string. With default Newtonsoft.Json settings it serializes as a JSON string, so
        /// JSON that carries an array under this key cannot be read into it.
        /// </summary>
        private string _imageList;
        public string image_list
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _imageList;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _imageList = value;
            }
        }
    }
}
