/*
 * Groups a type string with nine optional sub-spec objects, each defined as its own class in this
 * namespace, so one instance can describe a component as nested JSON. Every property is a plain
 * field-backed accessor with no validation, so nothing ties type to which spec is filled: any, all
 * or none of the nine can be non-null at once. Unset references stay null, and with
 * Newtonsoft.Json's default null handling they are written as JSON null rather than left out.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class component_spec_list
    {
        /// <summary>
        /// Free-form string. The class compares it to nothing and does not change behaviour based
        /// on it.
        /// </summary>
        private string _type;
        public string type
        {
            // Every accessor in these classes carries MethodImplOptions.NoInlining, so the JIT
            // keeps it as a real call instead of folding it into the caller. The stored value is
            // the same either way.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _type;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// Each property has the same name as its type, for example video_spec of type video_spec.
        /// C# accepts this.
        /// </summary>
        private video_spec _videoSpec;
        public video_spec video_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _videoSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _videoSpec = value;
            }
        }
        /// <summary>
        /// Holds a reference, not a copy. The setter stores the object it is passed, so later
        /// changes to that object show through this getter.
        /// </summary>
        private text_spec _textSpec;
        public text_spec text_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _textSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _textSpec = value;
            }
        }
        /// <summary>
        /// image_list_spec nests further, down to arrays of image_list and hot_area. A reader needs
        /// a null check at each level before reading image ids or urls.
        /// </summary>
        private image_list_spec _imageListSpec;
        public image_list_spec image_list_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _imageListSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _imageListSpec = value;
            }
        }
        /// <summary>
        /// button_spec, app_info_button_spec and fixed_button_spec are three separate shapes. Only
        /// the first has a url, and only the third has a desc.
        /// </summary>
        private button_spec _buttonSpec;
        public button_spec button_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _buttonSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _buttonSpec = value;
            }
        }
        private app_info_button_spec _appInfoButtonSpec;
        public app_info_button_spec app_info_button_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _appInfoButtonSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _appInfoButtonSpec = value;
            }
        }
        private fixed_button_spec _fixedButtonSpec;
        public fixed_button_spec fixed_button_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _fixedButtonSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _fixedButtonSpec = value;
            }
        }
        /// <summary>
        /// game_demo_spec keeps wait_time as a string, so no numeric range is enforced on it.
        /// </summary>
        private game_demo_spec _gameDemoSpec;
        public game_demo_spec game_demo_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _gameDemoSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _gameDemoSpec = value;
            }
        }
        private link_spec _linkSpec;
        public link_spec link_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _linkSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _linkSpec = value;
            }
        }
        /// <summary>
        /// Last of the nine spec slots. Like the others, it defaults to null until set.
        /// </summary>
        private layer_card_spec _layerCardSpec;
        public layer_card_spec layer_card_spec
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _layerCardSpec;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _layerCardSpec = value;
            }
        }
    }
}
