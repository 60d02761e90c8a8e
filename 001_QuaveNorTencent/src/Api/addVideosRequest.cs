/*
 * Carries a video upload for an account: the file, signature and description, plus an optional,
 * nullable creative template ID.
 */
namespace QuaveNor.Tencent.Api

{
public class addVideosRequest

{

    // 账户ID

  public long account_id { get; set; }

    // 视频文件


    public string video_file { get; set; }

    // 视频签名


    public string signature { get; set; }

    // 描述


    public string description { get; set; }

    // 创意模板ID，可选


    public long? adcreative_template_id { get; set; }

}

}
