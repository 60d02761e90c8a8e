/*
 * Names the columns of an audience-package table: the package and account ids, the MD5 of the
 * audience upload result file, name and description, delivery range, landing page type, and a flag
 * for filtering out audiences already covered. Each column is a getter that is not inlined and
 * returns a readonly field, so callers always get the same Column instance from a given object.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// MaterialAudiencePackage表对象
	/// </summary>
	public class MaterialAudiencePackage : Table
	{
		private readonly Column _audiencePackageId;
		/// <summary>
		/// AccountId records the account that owns each audience package, separate from the
		/// package's own id.
		/// </summary>
		private readonly Column _accountId;
		/// <summary>
		/// TargetMd5 is the hash of the upload result file rather than of the package itself, so it
		/// changes when a different audience file is uploaded.
		/// </summary>
		private readonly Column _targetMd5;
		private readonly Column _name;
		private readonly Column _description;
		private readonly Column _deliveryRange;
		private readonly Column _landingType;
		/// <summary>
		/// HideIfExists is the filter flag for audiences that are already covered.
		/// </summary>
		private readonly Column _hideIfExists;

		/// <summary>
		///人群包ID 
		/// </summary>
		public Column AudiencePackageId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _audiencePackageId; }
		}

		/// <summary>
		///账户ID 
		/// </summary>
		public Column AccountId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _accountId; }
		}

		/// <summary>
		///人群上传结果文件的MD5 
		/// </summary>
		public Column TargetMd5 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _targetMd5; }
		}

		/// <summary>
		///人群包名 
		/// </summary>
		public Column Name {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _name; }
		}

		/// <summary>
		///人群包描述 
		/// </summary>
		public Column Description {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _description; }
		}

		/// <summary>
		///使用范围 
		/// </summary>
		public Column DeliveryRange {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _deliveryRange; }
		}

		/// <summary>
		///营销页类型 
		/// </summary>
		public Column LandingType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _landingType; }
		}

		/// <summary>
		///过滤已覆盖的人群 
		/// </summary>
		public Column HideIfExists {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _hideIfExists; }
		}

	}
}
