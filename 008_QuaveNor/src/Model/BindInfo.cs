/*
 * Carries one Plan number for each entry in AudiencePackageAudience's BindInfo list.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 磁力引擎账号绑定信息（ES迁移使用）
    /// </summary>
    public class BindInfo
    {
        public long Plan { get; set; }
    }
}
