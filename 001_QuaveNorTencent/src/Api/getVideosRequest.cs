/*
 * Query for an account's videos: a video ID, optional filters, and a nullable page size and page
 * number that can be left out.
 */
using System.Collections.Generic;





namespace QuaveNor.Tencent.Api

{
public class getVideosRequest

{

    // 视频ID

  public long video_id { get; set; }

    // 账户ID

  public long account_id { get; set; }

    // 过滤参数，可选

  public List<Filtering> filtering { get; set; }

    // 每页数量，选填

  public long? page_size { get; set; }

    // 第几页，选填

  public long? page { get; set; }

}

}
