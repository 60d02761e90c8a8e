/*
 * Describes the Baidu_Video table, with one row per video keyed by VideoId. Each row holds media
 * properties (codecs, rates, dimensions, duration), addresses, MD5 values and several status
 * codes. The fields are declared in the same order as the JSON, which lists AddTime first and
 * places the primary key VideoId in the middle, so column order is not key-first. As in the other
 * tables, each Column is built once in a readonly field and returned by a getter marked
 * NoInlining.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_Video (百度视频)
    /// </summary> 
    [V3Table(Desc = "Baidu_Video (百度视频)", Json = "{\"desc\":\"Baidu_Video (百度视频)\",\"primary\":\"VideoId\",\"fields\":[{\"name\":\"AddTime\",\"desc\":\"添加时间\",\"type\":\"xDateTime\"},{\"name\":\"AudioRate\",\"desc\":\"音频比特率\",\"type\":\"xInt\"},{\"name\":\"AuditContent\",\"desc\":\"视频的审核内容\",\"type\":\"xText\"},{\"name\":\"BitRate\",\"desc\":\"视频码率\",\"type\":\"xInt\"},{\"name\":\"Capacity\",\"desc\":\"视频大小\",\"type\":\"xName\"},{\"name\":\"Content\",\"desc\":\"视频的描述\",\"type\":\"xText\"},{\"name\":\"Duration\",\"desc\":\"视频的时长（单位：ms）\",\"type\":\"xInt\"},{\"name\":\"Format\",\"desc\":\"视频的格式（mp4、flv、rmvb、asf、flash、avi、wmv、f4v、mpg、ts）\",\"type\":\"xName64\"},{\"name\":\"FrameRate\",\"desc\":\"视频帧率\",\"type\":\"xInt\"},{\"name\":\"Height\",\"desc\":\"视频高度\",\"type\":\"xInt\"},{\"name\":\"ModTime\",\"desc\":\"视频修改时间\",\"type\":\"xDateTime\"},{\"name\":\"Source\",\"desc\":\"视频来源（内链地址）\",\"type\":\"xUrl\"},{\"name\":\"Thumbnail\",\"desc\":\"视频的封面图\",\"type\":\"xUrl\"},{\"name\":\"Uploaded\",\"desc\":\"视频是否已经上传成功（1成功，-1失败）\",\"type\":\"xStatus\"},{\"name\":\"Url\",\"desc\":\"视频播放地址\",\"type\":\"xUrl\"},{\"name\":\"UserId\",\"desc\":\"创建视频的百度账号用户ID\",\"type\":\"xInt\"},{\"name\":\"VideoCodec\",\"desc\":\"视频编码格式\",\"type\":\"xName64\"},{\"name\":\"VideoContentMd5\",\"desc\":\"视频MD5\",\"type\":\"xMd5\"},{\"name\":\"VideoId\",\"desc\":\"视频ID\",\"type\":\"xInt8\"},{\"name\":\"VideoMd5\",\"desc\":\"视频文件的md5（第一次修改创建至今不修改）\",\"type\":\"xMd5\"},{\"name\":\"VideoName\",\"desc\":\"视频的名称\",\"type\":\"xName256\"},{\"name\":\"VideoRate\",\"desc\":\"视频平均码率\",\"type\":\"xInt\"},{\"name\":\"Width\",\"desc\":\"视频宽度\",\"type\":\"xInt\"},{\"name\":\"UploadStatus\",\"desc\":\"审核状态（0审核中，1审核通过，-1审核未通过）\",\"type\":\"xStatus\"},{\"name\":\"AudioCodec\",\"desc\":\"音频编码格式\",\"type\":\"xName64\"},{\"name\":\"PreviewUrl\",\"desc\":\"推广预览地址\",\"type\":\"xUrl\"},{\"name\":\"DeliverStatus\",\"desc\":\"投放状态（1投放成功，0投放中，-1投放未通过)\",\"type\":\"xStatus\"},{\"name\":\"Istranscode\",\"desc\":\"是否是转码视频（0非转码视频，1转码视频)\",\"type\":\"xIslosed\"},{\"name\":\"FromUserId\",\"desc\":\"上传视频的百度账号用户ID 0表示服务生成的  其他的表示用户生成的\",\"type\":\"xInt\"},{\"name\":\"VideoFormat\",\"desc\":\"视频格式 source 源文件， mp4 mp4格式\",\"type\":\"xName64\"}]}")]
    public class Video : Table
    {
        // AddTime and ModTime are the only DateTime columns; Duration is an integer instead.
        private readonly Column _addTime = new Column("AddTime", DataType.Datetime);
        private readonly Column _audioRate = new Column("AudioRate", DataType.Int32);
        // AuditContent and Content are tagged xText in the JSON and get no length argument here.
        private readonly Column _auditContent = new Column("AuditContent", DataType.String);
        private readonly Column _bitRate = new Column("BitRate", DataType.Int32);
        // Capacity is text, as in TransferVideos, so a size has to be parsed before it can be
        // summed or compared as a number.
        private readonly Column _capacity = new Column("Capacity", DataType.String);
        private readonly Column _content = new Column("Content", DataType.String);
        // Duration is an Int32 count of milliseconds per the JSON; a 90-second video stores 90000.
        private readonly Column _duration = new Column("Duration", DataType.Int32);
        // Format is limited to length 64 and, per the JSON, holds names such as mp4, flv or ts.
        private readonly Column _format = new Column("Format", DataType.String, 64);
        private readonly Column _frameRate = new Column("FrameRate", DataType.Int32);
        private readonly Column _height = new Column("Height", DataType.Int32);
        private readonly Column _modTime = new Column("ModTime", DataType.Datetime);
        private readonly Column _source = new Column("Source", DataType.String);
        private readonly Column _thumbnail = new Column("Thumbnail", DataType.String);
        // Uploaded is a status string of length 8, not an integer; per the JSON, 1 means success
        // and -1 failure, so it holds "1" or "-1" as text.
        private readonly Column _uploaded = new Column("Uploaded", DataType.String, 8);
        private readonly Column _url = new Column("Url", DataType.String);
        private readonly Column _userId = new Column("UserId", DataType.Int32);
        private readonly Column _videoCodec = new Column("VideoCodec", DataType.String, 64);
        // VideoContentMd5 and VideoMd5 are separate MD5 columns; per the JSON, VideoMd5 stays as
        // first recorded at creation.
        private readonly Column _videoContentMd5 = new Column("VideoContentMd5", DataType.String);
        // VideoId is the primary key and uses the same Int32-with-8 shape as the Id columns of the
        // transfer tables.
        private readonly Column _videoId = new Column("VideoId", DataType.Int32, 8);
        private readonly Column _videoMd5 = new Column("VideoMd5", DataType.String);
        private readonly Column _videoName = new Column("VideoName", DataType.String, 256);
        private readonly Column _videoRate = new Column("VideoRate", DataType.Int32);
        private readonly Column _width = new Column("Width", DataType.Int32);
        // UploadStatus is the review state as text: per the JSON, 0 means under review, 1 approved
        // and -1 rejected.
        private readonly Column _uploadStatus = new Column("UploadStatus", DataType.String, 8);
        private readonly Column _audioCodec = new Column("AudioCodec", DataType.String, 64);
        private readonly Column _previewUrl = new Column("PreviewUrl", DataType.String);
        // DeliverStatus per the JSON: 1 means delivered, 0 in progress and -1 rejected; like the
        // other status strings, it fits in length 8.
        private readonly Column _deliverStatus = new Column("DeliverStatus", DataType.String, 8);
        // Istranscode is tagged xIslosed but is declared like the status columns, as a String of
        // length 8; per the JSON, 0 means not transcoded and 1 transcoded.
        private readonly Column _istranscode = new Column("Istranscode", DataType.String, 8);
        // FromUserId is separate from UserId; per the JSON, 0 means the service generated the
        // video and any other value is the uploading account's id.
        private readonly Column _fromUserId = new Column("FromUserId", DataType.Int32);
        // VideoFormat holds either source or mp4 per the JSON, and is a different column from
        // Format.
        private readonly Column _videoFormat = new Column("VideoFormat", DataType.String, 64);

        // Each getter returns its readonly field, so the same Column object is handed out for the
        // life of the Video instance.
        public Column AddTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _addTime; } }
        public Column AudioRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return _audioRate; } }
        public Column AuditContent { [MethodImpl(MethodImplOptions.NoInlining)] get { return _auditContent; } }
        public Column BitRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return _bitRate; } }
        public Column Capacity { [MethodImpl(MethodImplOptions.NoInlining)] get { return _capacity; } }
        public Column Content { [MethodImpl(MethodImplOptions.NoInlining)] get { return _content; } }
        public Column Duration { [MethodImpl(MethodImplOptions.NoInlining)] get { return _duration; } }
        public Column Format { [MethodImpl(MethodImplOptions.NoInlining)] get { return _format; } }
        public Column FrameRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return _frameRate; } }
        public Column Height { [MethodImpl(MethodImplOptions.NoInlining)] get { return _height; } }
        public Column ModTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _modTime; } }
        public Column Source { [MethodImpl(MethodImplOptions.NoInlining)] get { return _source; } }
        public Column Thumbnail { [MethodImpl(MethodImplOptions.NoInlining)] get { return _thumbnail; } }
        public Column Uploaded { [MethodImpl(MethodImplOptions.NoInlining)] get { return _uploaded; } }
        public Column Url { [MethodImpl(MethodImplOptions.NoInlining)] get { return _url; } }
        public Column UserId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _userId; } }
        public Column VideoCodec { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoCodec; } }
        public Column VideoContentMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoContentMd5; } }
        public Column VideoId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoId; } }
        public Column VideoMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoMd5; } }
        public Column VideoName { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoName; } }
        public Column VideoRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoRate; } }
        public Column Width { [MethodImpl(MethodImplOptions.NoInlining)] get { return _width; } }
        public Column UploadStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return _uploadStatus; } }
        public Column AudioCodec { [MethodImpl(MethodImplOptions.NoInlining)] get { return _audioCodec; } }
        public Column PreviewUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return _previewUrl; } }
        public Column DeliverStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return _deliverStatus; } }
        public Column Istranscode { [MethodImpl(MethodImplOptions.NoInlining)] get { return _istranscode; } }
        public Column FromUserId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _fromUserId; } }
        public Column VideoFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoFormat; } }
    }
}
