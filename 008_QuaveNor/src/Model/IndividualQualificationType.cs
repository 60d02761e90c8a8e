namespace QuaveNor.Model
{
    /// <summary>
    /// IndividualQualificationType
    /// </summary>
    public class IndividualQualificationType
    {
        /// <summary>
        /// 身份证前图id
        /// <para>必填，通过UploadImage获取</para>
        /// </summary>
        public string IdentificationFrontImageId { get; set; }
        /// <summary>
        /// 身份证后图id
        /// <para>必填，通过UploadImage获取</para>
        /// </summary>
        public string IdentificationBackImageId { get; set; }
    }
}
