/*
 * Collects five string settings for a game demo component: game_url, cover_image_id, button_text,
 * button_desc and wait_time. Each is a field-backed property with no parsing or checks, so values
 * pass through to serialization exactly as set.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class game_demo_spec
    {
        /// <summary>
        /// Stored as given. Nothing here checks that the value is a well-formed URL.
        /// </summary>
        private string _gameUrl;
        public string game_url
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _gameUrl;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _gameUrl = value;
            }
        }
        /// <summary>
        /// Holds only an identifier string. The class carries no image bytes.
        /// </summary>
        private string _coverImageId;
        public string cover_image_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _coverImageId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _coverImageId = value;
            }
        }
        /// <summary>
        /// button_text and button_desc hold the same kind of text and desc pair found on
        /// fixed_button_spec. Here they sit as flat members instead of inside a nested object.
        /// </summary>
        private string _buttonText;
        public string button_text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _buttonText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _buttonText = value;
            }
        }
        private string _buttonDesc;
        public string button_desc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _buttonDesc;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _buttonDesc = value;
            }
        }
        /// <summary>
        /// Kept as a string, not a number, so "5" and "five" are stored alike. Any unit or range
        /// has to be enforced by whatever reads the value.
        /// </summary>
        private string _waitTime;
        public string wait_time
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _waitTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _waitTime = value;
            }
        }
    }
}
