/*
 * Declares plain data carriers nested in AccService: request and response classes whose public
 * properties each read or write a single backing field, with no validation, conversion or side
 * effects. AccInfoTxFullRequest and AccInfoHcFullRequest both extend AccInfoTxResponse and add
 * snake_case properties. AccInfoHcResponse holds account and balance values under PascalCase
 * names. MReportAccountBaiduRequest only contributes private fields in this file. Nothing here
 * calls anything else, so these objects can be filled in any order, and a property reads back
 * exactly what was last assigned or the field's default.
 */
#pragma warning disable CS1591

using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix
{
	public partial class AccService : ServiceBase
	{
		public partial class AccInfoTxFullRequest : AccInfoTxResponse
		{
			/// <summary>
			/// Pass-through to industryQualificationImage; reading it before any assignment gives
			/// the field's default, null for a string.
			/// </summary>
			public string industry_qualification_image
			{
				// NoInlining keeps the JIT from folding the accessor into its callers, so every
				// read or write stays a real method call; it has no effect on the value stored or
				// returned.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return industryQualificationImage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					industryQualificationImage = value;
				}
			}

			/// <summary>
			/// Held as one string, not a parsed collection; whatever separator or encoding the list
			/// uses is left entirely to the code that fills and reads it.
			/// </summary>
			public string ad_qualification_image_id_list
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return adQualificationImageIdList;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					adQualificationImageIdList = value;
				}
			}

			/// <summary>
			/// The image and its id list are independent strings; setting one neither fills nor
			/// clears the other.
			/// </summary>
			public string ad_qualification_image
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return adQualificationImage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					adQualificationImage = value;
				}
			}

			/// <summary>
			/// The contact name and its email are stored separately, with no format check on the
			/// email value.
			/// </summary>
			public string contact_person
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPerson;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPerson = value;
				}
			}

			/// <summary>
			/// Any string is accepted, including one that is not a valid address; validation, if
			/// needed, must happen before assignment.
			/// </summary>
			public string contact_person_email
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPersonEmail;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPersonEmail = value;
				}
			}

			public string contact_person_telephone
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bankAccount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bankAccount = value;
				}
			}

			public string contact_person_mobile
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return bankName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					bankName = value;
				}
			}

			public string wechat_account_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPhone;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPhone = value;
				}
			}

			public string wechat_account_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactEmail;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactEmail = value;
				}
			}

			public string wechat_system_status
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return address;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					address = value;
				}
			}

			public long wechat_system_industry_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return auditTime;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					auditTime = value;
				}
			}

			public string wechat_industry_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return province;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					province = value;
				}
			}

			public string wechat_contact_person
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return city;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					city = value;
				}
			}

			public string wechat_contact_person_telephone
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return district;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					district = value;
				}
			}

			public string wechat_business_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return postalCode;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					postalCode = value;
				}
			}

			public string wechat_business_content
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return fax;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					fax = value;
				}
			}

			public string wechat_reject_message
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return remarks;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					remarks = value;
				}
			}
		}

		/// <summary>
		/// Serializers that honour this attribute work on fields rather than properties, so the
		/// private field names and types define the stored form; renaming a field such as status4
		/// changes that form even though the public property name stays the same.
		/// </summary>
		[Serializable]
		public class AccInfoHcResponse
		{
			/// <summary>
			/// A long that defaults to 0 when unset, so a zero id cannot be told apart from one
			/// that was never assigned.
			/// </summary>
			private long accountId;

			private string accountName;

			/// <summary>
			/// Decimal keeps base-10 values exact: 0.1m plus 0.2m is exactly 0.3m, where the same
			/// sum in double would not be.
			/// </summary>
			private decimal balance;

			/// <summary>
			/// Nullable so that null can mean no status was provided, which stays distinct from a
			/// status of 0.
			/// </summary>
			private int? status4;

			/// <summary>
			/// Defaults to default(DateTime) with DateTimeKind.Unspecified; the kind is whatever
			/// the assigned value carries, and nothing here converts it to local or UTC time.
			/// </summary>
			private DateTime updatedAt;

			/// <summary>
			/// Stored independently of balance; nothing here keeps availableBalance at or below
			/// balance, so callers must not assume that relation holds.
			/// </summary>
			private decimal availableBalance;

			public long AccountId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return accountId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					accountId = value;
				}
			}

			public string AccountName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return accountName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					accountName = value;
				}
			}

			public decimal Balance
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return balance;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					balance = value;
				}
			}

			/// <summary>
			/// Lower-case name backed by status4; a value of null passes through unchanged in both
			/// directions.
			/// </summary>
			public int? status
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return status4;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					status4 = value;
				}
			}

			public DateTime UpdatedAt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return updatedAt;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					updatedAt = value;
				}
			}

			public decimal AvailableBalance
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return availableBalance;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					availableBalance = value;
				}
			}
		}

		/// <summary>
		/// Empty subclass, so it has exactly the members and behaviour of AccInfos and differs only
		/// in type identity, which lets callers or overloads tell the two apart.
		/// </summary>
		public class GetInfobelnoDexRequest : AccInfos
		{
		}

		/// <summary>
		/// Full account record that extends AccInfoTxResponse with its own private fields, each
		/// exposed one-to-one through a snake_case property of the matching name and type.
		/// </summary>
		[Serializable]
		public class AccInfoHcFullRequest : AccInfoTxResponse
		{
			/// <summary>
			/// Backing store for reject_message; like every string field here, it is null until
			/// assigned.
			/// </summary>
			private string rejectMessage;

			/// <summary>
			/// Licence, certification and identity values are plain strings, so any number format
			/// or leading zeros are kept exactly as set.
			/// </summary>
			private string corporationLicence;

			private string certificationImageId;

			private string certificationImage;

			private string identityNumber;

			private string identificationFrontImageId;

			private string identificationBackImageId;

			private string corporateImageName;

			private string corporateImageLogo;

			/// <summary>
			/// A long that defaults to 0, so an unset industry id reads back as 0 rather than as a
			/// missing value.
			/// </summary>
			private long systemIndustryId;

			private string customizedIndustry;

			/// <summary>
			/// website2 and websites2 back the website and websites properties; the trailing digit
			/// keeps the field names distinct from the property names, and the two values are not
			/// linked.
			/// </summary>
			private string website2;

			private string websites2;

			/// <summary>
			/// The id-list fields below hold whole lists as single strings, not split into
			/// elements.
			/// </summary>
			private string industryQualificationImageIdList;

			private string industryQualificationImage;

			private string adQualificationImageIdList;

			private string adQualificationImage;

			private string contactPerson;

			private string contactPersonEmail;

			private string contactPersonTelephone;

			private string contactPersonMobile;

			private string wechatAccountId;

			private string wechatAccountName;

			private string wechatSystemStatus;

			/// <summary>
			/// Same default-to-0 behaviour as systemIndustryId, but this field is kept separately
			/// from it, so the two ids can differ.
			/// </summary>
			private long wechatSystemIndustryId;

			private string wechatIndustryName;

			private string wechatContactPerson;

			private string wechatContactPersonTelephone;

			private string wechatBusinessType;

			private string wechatBusinessContent;

			private string wechatRejectMessage;

			/// <summary>
			/// Pass-through to rejectMessage with no trimming or null check.
			/// </summary>
			public string reject_message
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return rejectMessage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					rejectMessage = value;
				}
			}

			public string corporation_licence
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return corporationLicence;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					corporationLicence = value;
				}
			}

			public string certification_image_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return certificationImageId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					certificationImageId = value;
				}
			}

			public string certification_image
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return certificationImage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					certificationImage = value;
				}
			}

			public string identity_number
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return identityNumber;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					identityNumber = value;
				}
			}

			public string identification_front_image_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return identificationFrontImageId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					identificationFrontImageId = value;
				}
			}

			public string identification_back_image_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return identificationBackImageId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					identificationBackImageId = value;
				}
			}

			public string corporate_image_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return corporateImageName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					corporateImageName = value;
				}
			}

			public string corporate_image_logo
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return corporateImageLogo;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					corporateImageLogo = value;
				}
			}

			/// <summary>
			/// Exposes systemIndustryId; assigning 0 is indistinguishable from never assigning it.
			/// </summary>
			public long system_industry_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return systemIndustryId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					systemIndustryId = value;
				}
			}

			public string customized_industry
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return customizedIndustry;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					customizedIndustry = value;
				}
			}

			/// <summary>
			/// Singular website and plural websites are separate strings; setting one leaves the
			/// other unchanged.
			/// </summary>
			public string website
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return website2;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					website2 = value;
				}
			}

			/// <summary>
			/// The plural value is stored as one string, and no splitting into individual sites
			/// happens here.
			/// </summary>
			public string websites
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return websites2;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					websites2 = value;
				}
			}

			public string industry_qualification_image_id_list
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return industryQualificationImageIdList;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					industryQualificationImageIdList = value;
				}
			}

			public string industry_qualification_image
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return industryQualificationImage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					industryQualificationImage = value;
				}
			}

			public string ad_qualification_image_id_list
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return adQualificationImageIdList;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					adQualificationImageIdList = value;
				}
			}

			public string ad_qualification_image
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return adQualificationImage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					adQualificationImage = value;
				}
			}

			public string contact_person
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPerson;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPerson = value;
				}
			}

			public string contact_person_email
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPersonEmail;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPersonEmail = value;
				}
			}

			public string contact_person_telephone
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPersonTelephone;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPersonTelephone = value;
				}
			}

			public string contact_person_mobile
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return contactPersonMobile;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					contactPersonMobile = value;
				}
			}

			public string wechat_account_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatAccountId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatAccountId = value;
				}
			}

			public string wechat_account_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatAccountName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatAccountName = value;
				}
			}

			public string wechat_system_status
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatSystemStatus;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatSystemStatus = value;
				}
			}

			/// <summary>
			/// Exposes wechatSystemIndustryId; like system_industry_id it reads 0 when unset, and
			/// the two are independent.
			/// </summary>
			public long wechat_system_industry_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatSystemIndustryId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatSystemIndustryId = value;
				}
			}

			public string wechat_industry_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatIndustryName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatIndustryName = value;
				}
			}

			public string wechat_contact_person
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatContactPerson;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatContactPerson = value;
				}
			}

			public string wechat_contact_person_telephone
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatContactPersonTelephone;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatContactPersonTelephone = value;
				}
			}

			public string wechat_business_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatBusinessType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatBusinessType = value;
				}
			}

			public string wechat_business_content
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatBusinessContent;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatBusinessContent = value;
				}
			}

			/// <summary>
			/// Last property of the class; it stores the WeChat-side rejection text separately from
			/// reject_message, so clearing one does not affect the other.
			/// </summary>
			public string wechat_reject_message
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return wechatRejectMessage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					wechatRejectMessage = value;
				}
			}
		}

		[Serializable]
		public partial class MReportAccountBaiduRequest
		{
			/// <summary>
			/// In this part of the partial class the report request holds only private fields,
			/// which start as 0, the enum's zero value and default(DateTime) until something
			/// assigns them.
			/// </summary>
			private long accountId;

			/// <summary>
			/// An enum field starts at its zero value, whether or not EReportDeviceType names a
			/// member for 0.
			/// </summary>
			private EReportDeviceType deviceType;

			/// <summary>
			/// Nothing in this class checks that beginDate is on or before endDate, so an inverted
			/// range is stored as given.
			/// </summary>
			private DateTime beginDate;

			private DateTime endDate;
		}
	}
}

#pragma warning restore CS1591
