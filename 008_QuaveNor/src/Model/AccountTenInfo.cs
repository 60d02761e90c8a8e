using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 腾讯账户信息
    /// </summary>
    public class AccountTenInfo
    {
        /// <summary>
        /// 平台id
        /// </summary>
        public int? PlatId { get; set; }

        /// <summary>
        /// 账户id
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 注册公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 账户状态 1广告账户生效 2媒体账户审核通过 12账户未激活标志
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        ///  账户余额
        /// </summary>
        public double? Balance { get; set; } = default;

        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 预算方式
        /// </summary>
        public string BudgetMode { get; set; }

        #region 认证相关属性
        /// <summary>
        /// 账户状态原因
        /// </summary>
        public string RejectMessage { get; set; }

        /// <summary>
        /// 个体推广者营业执照号
        /// </summary>
        public string CorporationLicence { get; set; }

        /// <summary>
        /// 认证上传者上传成功图片ID
        /// 个体户营业执照上传成功后返回的图片id,企业认证的营业执照扫描件图片id
        /// </summary>
        public string CertificationImageId { get; set; }

        /// <summary>
        /// 认证上传者上传的图片
        /// 个体户营业执照上传成功后返回,营业执照扫描件图片地址url
        /// </summary>
        public string CertificationImage { get; set; }

        /// <summary>
        /// 法定代表of身份证/个体推广者身份证号
        /// </summary>
        public string IdentityNumber { get; set; }

        /// <summary>
        /// 所选资质类型 1表示：自然人 ，2表示：个体户资质（不包含个人代）， 3表示：营业执照。
        /// </summary>
        public IndividualQualificationType IndividualQualification { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string CorporateImageName { get; set; }

        /// <summary>
        /// 企业LOGO图片地址/url
        /// </summary>
        public string CorporateImageLogo { get; set; }

        /// <summary>
        /// 系统一级行业Id
        /// </summary>
        public long? SystemIndustryId { get; set; }

        /// <summary>
        /// 自定义行业
        /// </summary>
        public string CustomizedIndustry { get; set; }

        /// <summary>
        /// 网站地址
        /// </summary>
        public string Website { get; set; }

        /// <summary>
        /// 网站备案信息
        /// 如果是企业账户，且存在非about的落地页域，则该字段必填
        /// </summary>
        public List<WebsitesType> Websites { get; set; }

        /// <summary>
        /// 行业资质上传者上传成功的图片ID
        /// 按行业需要上传的资质证明材料，如行业白名单，强制上传。该字段用于获取材料ID
        /// </summary>
        public List<string> IndustryQualificationImageIdList { get; set; }

        /// <summary>
        /// 行业资质上传者上传的图片
        /// 按行业需要上传的资质证明材料，如行业白名单，强制上传。该字段用于获取材料地址
        /// </summary>
        public List<string> IndustryQualificationImage { get; set; }

        /// <summary>
        /// 广告资质上传者上传成功的图片ID
        /// 按广告类型(见广告形式 ad_piece_specs) 需要上传的资质证明（如淘宝客创意需要），该字段用于获取材料ID
        /// </summary>
        public List<string> AdQualificationImageIdList { get; set; }

        /// <summary>
        /// 广告资质上传者上传的图片
        /// 按广告类型(见广告形式 ad_piece_specs) 需要上传的资质证明（如淘宝客创意需要），该字段用于获取材料地址
        /// </summary>
        public List<string> AdQualificationImage { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson { get; set; }

        /// <summary>
        /// 联系人邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 座机
        /// </summary>
        public string ContactPersonTelephone { get; set; }

        /// <summary>
        /// 11位数,使用该手机短信验证
        /// </summary>
        public string ContactPersonMobile { get; set; }

        /// <summary>
        /// 微信MP推广小程序
        /// </summary>
        public MPGetInfoType WechatSpec { get; set; } = default;

        #endregion
    }
}
