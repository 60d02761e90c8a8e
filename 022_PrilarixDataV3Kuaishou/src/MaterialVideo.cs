/*
 * Maps uploaded video material to Column handles for photo id, width and height, video and cover
 * URLs, a signature, upload time, name and tag, a status column, duration, source and video
 * format. Each column is a readonly field behind a getter-only property, and every getter carries
 * NoInlining so the JIT does not inline it.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialVideo : Table
    {
        public Column PhotoId { [MethodImpl(MethodImplOptions.NoInlining)] get => _photoId; }
        readonly Column _photoId;
        public Column Width { [MethodImpl(MethodImplOptions.NoInlining)] get => _width; }
        readonly Column _width;
        public Column Height { [MethodImpl(MethodImplOptions.NoInlining)] get => _height; }
        readonly Column _height;
        public Column Url { [MethodImpl(MethodImplOptions.NoInlining)] get => _url; }
        readonly Column _url;
        public Column CoverUrl { [MethodImpl(MethodImplOptions.NoInlining)] get => _coverUrl; }
        readonly Column _coverUrl;
        /// <summary>
        /// Signature is only exposed as a column, and nothing in this class checks or computes it.
        /// </summary>
        public Column Signature { [MethodImpl(MethodImplOptions.NoInlining)] get => _signature; }
        readonly Column _signature;
        public Column UploadTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _uploadTime; }
        readonly Column _uploadTime;
        public Column PhotoName { [MethodImpl(MethodImplOptions.NoInlining)] get => _photoName; }
        readonly Column _photoName;
        public Column PhotoTag { [MethodImpl(MethodImplOptions.NoInlining)] get => _photoTag; }
        readonly Column _photoTag;
        /// <summary>
        /// Status for a video lives in the NewStatus column. This class has no property named
        /// Status.
        /// </summary>
        public Column NewStatus { [MethodImpl(MethodImplOptions.NoInlining)] get => _newStatus; }
        readonly Column _newStatus;
        /// <summary>
        /// Duration and VideoFormat are plain columns, and no unit or format conversion happens
        /// here.
        /// </summary>
        public Column Duration { [MethodImpl(MethodImplOptions.NoInlining)] get => _duration; }
        readonly Column _duration;
        public Column Source { [MethodImpl(MethodImplOptions.NoInlining)] get => _source; }
        readonly Column _source;
        public Column VideoFormat { [MethodImpl(MethodImplOptions.NoInlining)] get => _videoFormat; }
        readonly Column _videoFormat;
    }
}
