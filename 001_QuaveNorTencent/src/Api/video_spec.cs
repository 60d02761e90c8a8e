/*
 * Wraps a single video_id string, stored and returned unchanged, so a component refers to a video
 * by its identifier and carries no video data.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class video_spec
    {
        private string _videoId;
        public string video_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _videoId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _videoId = value;
            }
        }
    }
}
