/*
 * Describes one stored video as listed in getVideosResponse: its size and dimensions, video and
 * audio encoding details, system status, preview and key-frame image URLs, timestamps, source and
 * product links. Measurements use the units stated in the field comments: pixels for width and
 * height, bits per second for bit rates, hertz for audio sample rate and milliseconds for
 * durations.
 */
namespace QuaveNor.Tencent.Api

{
/// <summary>
/// Every numeric field is non-nullable, so a value that is never set reads as 0 or 0.0 rather than
/// absent, while unset strings stay null.
/// </summary>
public class getVideos

{

    // 视频ID


    public long video_id { get; set; }

    // 视频宽，单位px


    public long width { get; set; }

    // 视频高，单位px


    public long height { get; set; }

    // 视频帧数


    public long video_frames { get; set; }

    // 视频帧率


    public float video_fps { get; set; }

    // 视频格式


    public string video_codec { get; set; }

    // 视频码率，单位bps


    public long video_bit_rate { get; set; }

    // 音频编码


    public string audio_codec { get; set; }

    // 音频码率，单位bps


    public long audio_bit_rate { get; set; }

    // 文件大小


    public long file_size { get; set; }

    // 类型


    public string type { get; set; }

    // 签名


    public string signature { get; set; }

    // 系统状态


    public string system_status { get; set; }

    // 描述


    public string description { get; set; }

    // 视频预览URL


    public string preview_url { get; set; }

    // 关键帧图片URL


    public string key_frame_image_url { get; set; }

    // 创建时间


    public long created_time { get; set; }

    // 最近修改时间


    public long last_modified_time { get; set; }

    // 视频转码签名


    public string video_profile_name { get; set; }

    // 音频采样率，单位HZ


    public long audio_sample_rate { get; set; }

    // 最大视频关键帧间隔


    public long max_keyframe_interval { get; set; }

    // 最小视频关键帧间隔


    public long min_keyframe_interval { get; set; }

    // 像素长宽比


    public string sample_aspect_ratio { get; set; }

    // 音频转码签名


    public string audio_profile_name { get; set; }

    // 扫描类型


    public string scan_type { get; set; }

    // 图片素材的时长，单位ms


    public long image_duration_millisecond { get; set; }

    // 音频素材的时长，单位ms


    public long audio_duration_millisecond { get; set; }

    // 素材的来源


    public string source_type { get; set; }

    // 商品库ID


    public string product_catalog_id { get; set; }

    // 商品外部ID


    public string product_outer_id { get; set; }

    // 视频第三方媒资ID


    public string source_reference_id { get; set; }

}

}
