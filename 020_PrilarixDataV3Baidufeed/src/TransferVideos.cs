/*
 * Describes the Baidu_TransferVideos table, which holds one row per video keyed by Id. Each row
 * stores the video's URL, size, format, dimensions, bit and frame rates, and transcoding status,
 * type and MD5. Columns are built once per instance as readonly fields and exposed through
 * getters. Lengths follow the JSON type tags: xName16 fields get length 16, while the xUrl, xName
 * and xMd5 fields are declared as String with no length argument.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_TransferVideos (采用百度转码功能将视频均匀转码为MP4视频统一使用百度视频中心的链接)
    /// </summary> 
    [V3Table(Desc = "Baidu_TransferVideos (采用百度转码功能将视频均匀转码为MP4视频统一使用百度视频中心的链接)", Json = "{\"desc\":\"Baidu_TransferVideos (采用百度转码功能将视频均匀转码为MP4视频统一使用百度视频中心的链接)\",\"primary\":\"Id\",\"fields\":[{\"name\":\"Id\",\"desc\":\"视频ID\",\"type\":\"xInt8\"},{\"name\":\"Url\",\"desc\":\"视频地址\",\"type\":\"xUrl\"},{\"name\":\"Capacity\",\"desc\":\"视频大小\",\"type\":\"xName\"},{\"name\":\"Format\",\"desc\":\"视频格式\",\"type\":\"xName16\"},{\"name\":\"Width\",\"desc\":\"视频宽度\",\"type\":\"xInt\"},{\"name\":\"Height\",\"desc\":\"视频高度\",\"type\":\"xInt\"},{\"name\":\"BitRate\",\"desc\":\"视频比特率\",\"type\":\"xInt\"},{\"name\":\"FrameRate\",\"desc\":\"帧率\",\"type\":\"xInt\"},{\"name\":\"TransferStatus\",\"desc\":\"转码状态\",\"type\":\"xName16\"},{\"name\":\"TransferMd5\",\"desc\":\"转码东西\",\"type\":\"xMd5\"},{\"name\":\"TranscodeType\",\"desc\":\"转码类型\",\"type\":\"xName16\"}]}")]
    public class TransferVideos : Table
    {
        /// <summary>
        /// Id is declared as Int32 with 8 as the third argument, the shape used for the xInt8 tag;
        /// Id in TransferVideosList and VideoId in Video use the same form.
        /// </summary>
        private readonly Column _id = new Column("Id", DataType.Int32, 8);
        private readonly Column _url = new Column("Url", DataType.String);
        /// <summary>
        /// Capacity is a string, not a number, so a size must be parsed before any arithmetic or
        /// numeric comparison.
        /// </summary>
        private readonly Column _capacity = new Column("Capacity", DataType.String);
        private readonly Column _format = new Column("Format", DataType.String, 16);
        private readonly Column _width = new Column("Width", DataType.Int32);
        private readonly Column _height = new Column("Height", DataType.Int32);
        private readonly Column _bitRate = new Column("BitRate", DataType.Int32);
        private readonly Column _frameRate = new Column("FrameRate", DataType.Int32);
        /// <summary>
        /// TransferStatus and TranscodeType are short text codes limited to length 16, not
        /// integers.
        /// </summary>
        private readonly Column _transferStatus = new Column("TransferStatus", DataType.String, 16);
        /// <summary>
        /// TransferMd5 has no length argument, unlike the length-16 fields beside it.
        /// </summary>
        private readonly Column _transferMd5 = new Column("TransferMd5", DataType.String);
        private readonly Column _transcodeType = new Column("TranscodeType", DataType.String, 16);

        public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get { return _id; } }
        public Column Url { [MethodImpl(MethodImplOptions.NoInlining)] get { return _url; } }
        public Column Capacity { [MethodImpl(MethodImplOptions.NoInlining)] get { return _capacity; } }
        public Column Format { [MethodImpl(MethodImplOptions.NoInlining)] get { return _format; } }
        public Column Width { [MethodImpl(MethodImplOptions.NoInlining)] get { return _width; } }
        public Column Height { [MethodImpl(MethodImplOptions.NoInlining)] get { return _height; } }
        public Column BitRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return _bitRate; } }
        public Column FrameRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return _frameRate; } }
        public Column TransferStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return _transferStatus; } }
        public Column TransferMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _transferMd5; } }
        public Column TranscodeType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _transcodeType; } }
    }
}
