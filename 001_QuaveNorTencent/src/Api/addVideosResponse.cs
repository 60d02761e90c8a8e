/*
 * Result of adding a video, holding only the new video's ID.
 */
namespace QuaveNor.Tencent.Api

{
public class addVideosResponse

{

    // 视频ID


    public long video_id { get; set; }

}

}
