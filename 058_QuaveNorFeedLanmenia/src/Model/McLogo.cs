/*
 * Describes one logo record from JSON with its id, name, address and audit state. LogoId passes
 * through Int64Converter, and every field is nullable.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class McLogo
    {
        [JsonProperty(PropertyName = "logoId")]
        [ChineseModelProperty(Description = "logo id")]
        [JsonConverter(typeof(Int64Converter))]
        public long? LogoId { get; set; }
        [JsonProperty(PropertyName = "logoName")]
        [ChineseModelProperty(Description = "logo名")]
        public string LogoName { get; set; }
        /// <summary>
        /// Null when the key is absent; any other value is read into the EAuditStatus type.
        /// </summary>
        [JsonProperty(PropertyName = "auditState")]
        [ChineseModelProperty(Description = "审核状态")]
        public EAuditStatus? AuditState { get; set; }
        [JsonProperty(PropertyName = "logoUrl")]
        [ChineseModelProperty(Description = "logo地址")]
        public string LogoUrl { get; set; }
    }
}
