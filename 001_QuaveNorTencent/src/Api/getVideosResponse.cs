/*
 * One page of getVideos results, with its paging details in page_info.
 */
using System.Collections.Generic;





namespace QuaveNor.Tencent.Api

{
public class getVideosResponse

{

    // 视频列表


    public List<getVideos> list { get; set; }

    // 分页信息


    public PageInfo page_info { get; set; }

}

}
