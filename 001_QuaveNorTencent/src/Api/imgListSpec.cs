/*
 * Defines three nested shapes. image_list_spec holds an image_list array and its own image_id;
 * each image_list holds an image_id and a hot_area array; each hot_area holds a url. References
 * point only downward, with no back links, so a reader walks from the spec to the image entries
 * and then to their hot areas.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class image_list_spec
    {
        /// <summary>
        /// The setter keeps the array reference it is given, so changes made to that array after
        /// assignment show through this property. Null and an empty array are both allowed and stay
        /// distinct.
        /// </summary>
        private image_list[] _imageList;
        public image_list[] image_list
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
        /// <summary>
        /// This id sits beside the array, so an instance can carry an image id here and also in
        /// each image_list entry. The class does not relate the two.
        /// </summary>
        private string _imageId;
        public string image_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _imageId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _imageId = value;
            }
        }
    }

    public class image_list
    {
        private string _imageId;
        public string image_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _imageId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _imageId = value;
            }
        }
        /// <summary>
        /// Same reference rule as above. Null means no hot areas were set, while an empty array
        /// means the list was set but is empty.
        /// </summary>
        private hot_area[] _hotArea;
        public hot_area[] hot_area
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _hotArea;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _hotArea = value;
            }
        }
    }

    public class hot_area
    {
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
