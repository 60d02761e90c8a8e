/*
 * Wraps one advertiser record from AccountService and exposes its fields under model property
 * names, converting a few on read; ToModel then copies them all into an AccountTenInfo. Most
 * getters read Value on every call. PlatId and Balance are the only settable properties and do not
 * come from the record, so callers set them before ToModel, as Account.Info does with Balance.
 * ToModel copies the current values, so later changes to the adapter do not reach a model that has
 * already been built.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using QuaveNor.Tencent.Api;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// The generic argument is the advertiser record type, and the getters below read it through
    /// Value.
    /// </summary>
    public class AdapterAccount : BasicAdapterTencent<AccountService.AccountAdvertiser_getType>, global::QuaveNor.Interface.ISDKModel<AccountTenInfo>
    {
        /// <summary>
        /// The constructor passes the record to the base class, and the getters read it from there
        /// through Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterAccount(AccountService.AccountAdvertiser_getType value) : base(value)
        {
        }

        #region 属性
        /// <summary>
        /// Not taken from the record. It stays 0 unless set before ToModel.
        /// </summary>
        public int PlatId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Holds currency units. The caller is expected to have divided the raw balance by 100
        /// already.
        /// </summary>
        public double Balance { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        #endregion

        public long AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.account_id; } }
        /// <summary>
        /// Returns corporation_name, the same field as Company, so the two always match.
        /// </summary>
        public string AccountName { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.corporation_name; } }
        /// <summary>
        /// daily_budget is stored in hundredths, so 5000 reads as 50.0. This is the inverse of the
        /// multiplication by 100 in Account.Edit.
        /// </summary>
        public double Budget { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.daily_budget / 100d; } }
        /// <summary>
        /// Always 0, whatever the record holds.
        /// </summary>
        public int Status { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public string RejectMessage { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.reject_message; } }
        public string Company { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.corporation_name; } }
        public string CorporationLicence { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.corporation_licence; } }
        public string CertificationImageId { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.certification_image_id; } }
        public string CertificationImage { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.certification_image; } }
        public string IdentityNumber { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.identity_number; } }
        /// <summary>
        /// Converted by a base helper on every read, so each access builds a new value from the
        /// record.
        /// </summary>
        public IndividualQualificationType IndividualQualification { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToIndividualQualificationType(Value.individual_qualification); } }
        public string CorporateImageName { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.corporate_image_name; } }
        public string CorporateImageLogo { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.corporate_image_logo; } }
        public long SystemIndustryId { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.system_industry_id; } }
        public string CustomizedIndustry { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.customized_industry; } }
        public string Website { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.website; } }
        /// <summary>
        /// Converted on each read, like IndividualQualification.
        /// </summary>
        public List<WebsitesType> Websites { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToWebsitesType(Value.websites); } }
        /// <summary>
        /// These list getters return the record's own list references, so the model built by
        /// ToModel shares them with Value.
        /// </summary>
        public List<string> IndustryQualificationImageIdList { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.industry_qualification_image_id_list; } }
        public List<string> IndustryQualificationImage { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.industry_qualification_image; } }
        public List<string> AdQualificationImageIdList { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.ad_qualification_image_id_list; } }
        public List<string> AdQualificationImage { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.ad_qualification_image; } }
        public string ContactPerson { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.contact_person; } }
        /// <summary>
        /// Email reads contact_person_email, not a field named email.
        /// </summary>
        public string Email { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.contact_person_email; } }
        public string ContactPersonTelephone { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.contact_person_telephone; } }
        public string ContactPersonMobile { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.contact_person_mobile; } }
        /// <summary>
        /// Converted on each read from wechat_spec.
        /// </summary>
        public MPGetInfoType WechatSpec { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToMPGetInfoType(Value.wechat_spec); } }

        #region 转换方法
        /// <summary>
        /// Reads each getter once, so the three conversion helpers run here and the values are
        /// copied as they stand at this moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountTenInfo ToModel()
        {
            return new AccountTenInfo
            {
                PlatId = this.PlatId,
                Balance = this.Balance,
                AccountId = this.AccountId,
                AccountName = this.AccountName,
                Budget = this.Budget,
                Status = this.Status,
                RejectMessage = this.RejectMessage,
                Company = this.Company,
                CorporationLicence = this.CorporationLicence,
                CertificationImageId = this.CertificationImageId,
                CertificationImage = this.CertificationImage,
                IdentityNumber = this.IdentityNumber,
                IndividualQualification = this.IndividualQualification,
                CorporateImageName = this.CorporateImageName,
                CorporateImageLogo = this.CorporateImageLogo,
                SystemIndustryId = this.SystemIndustryId,
                CustomizedIndustry = this.CustomizedIndustry,
                Website = this.Website,
                Websites = this.Websites,
                IndustryQualificationImageIdList = this.IndustryQualificationImageIdList,
                IndustryQualificationImage = this.IndustryQualificationImage,
                AdQualificationImageIdList = this.AdQualificationImageIdList,
                AdQualificationImage = this.AdQualificationImage,
                ContactPerson = this.ContactPerson,
                Email = this.Email,
                ContactPersonTelephone = this.ContactPersonTelephone,
                ContactPersonMobile = this.ContactPersonMobile,
                WechatSpec = this.WechatSpec
            };
        }
        #endregion
    }
}
