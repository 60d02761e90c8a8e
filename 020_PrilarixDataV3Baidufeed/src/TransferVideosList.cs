/*
 * Describes the Baidu_TransferVideosList table, which has two columns: Id as the primary key and
 * VideoId. VideoId is declared as a String with no length argument, not as an Int32 like
 * Video.VideoId, so it holds text.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_TransferVideosList (采用百度转码功能将视频均匀转码为MP4视频统一使用百度视频中心的链接 视频列表)
    /// </summary> 
    [V3Table(Desc = "Baidu_TransferVideosList (采用百度转码功能将视频均匀转码为MP4视频统一使用百度视频中心的链接 视频列表)", Json = "{\"desc\":\"Baidu_TransferVideosList (采用百度转码功能将视频均匀转码为MP4视频统一使用百度视频中心的链接 视频列表)\",\"primary\":\"Id\",\"fields\":[{\"name\":\"Id\",\"desc\":\"视频ID\",\"type\":\"xInt8\"},{\"name\":\"VideoId\",\"desc\":\"备注\",\"type\":\"xText\"}]}")]
    public class TransferVideosList : Table
    {
        private readonly Column _id = new Column("Id", DataType.Int32, 8);
        private readonly Column _videoId = new Column("VideoId", DataType.String);

        public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get { return _id; } }
        public Column VideoId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _videoId; } }
    }
}
