/*
 * Changes a video's description, found by its account ID and video ID.
 */
namespace QuaveNor.Tencent.Api

{
public class updateVideosRequest

{

    // 账户ID

  public long account_id { get; set; }

    // 视频ID


    public long video_id { get; set; }

    // 视频描述


    public string description { get; set; }

}

}
