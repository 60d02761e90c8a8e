namespace QuaveNor.Tencent
{
    /// <summary>
    /// The video fields that MarketingAssetsService asks for (sent by name).
    /// </summary>
    public enum videosFields
    {
        video_id,
        create_time,
        source_width,
        source_height,
        duration,
        name,
        file,
        signature,
        account_id,
        file_format,
        file_size,
        url,
        width,
        height,
        cover_image_url,
        cover_width,
        cover_height,
        audit_reason,
        audit_status,
        last_modified_time,
        video_source,
        description,
        adcreative_template_id
    }

    /// <summary>
    /// The image fields that MarketingAssetsService asks for (sent by name).
    /// </summary>
    public enum imagesFields
    {
        image_id,
        account_id,
        create_time,
        width,
        height,
        signature,
        file,
        audit_reason,
        official_image_id,
        audit_status,
        used_by_marketing_assets,
        source,
        last_modified_time,
        official_image_url,
        user_type,
        url,
        file_size,
        file_type,
        description
    }
}
