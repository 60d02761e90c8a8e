/*
 * Declares the audience table as a subclass of Table that holds 35 Column objects, one per field,
 * and exposes each one through a get-only property. No property does any work beyond returning its
 * field, so every read gives back the same Column reference. The class keeps no shared mutable
 * state and needs no particular order of calls.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Anything beyond holding the columns comes from the Table base class, since this class
    /// neither overrides nor adds any methods.
    /// </summary>
    public   class MaterialAudience: Table
    {
    		/// <summary>
    		/// Every field is readonly, so it can be set only by an initializer or a constructor;
    		/// once the object is built, each Column reference stays fixed for its lifetime.
    		/// </summary>
    		private readonly Column _id;
		private readonly Column _name;
		private readonly Column _packageType;
		private readonly Column _packageCustomType;
		private readonly Column _packageSource;
		private readonly Column _groupName;
		private readonly Column _createTime;
		private readonly Column _modifyTime;
		private readonly Column _expireTime;
		private readonly Column _pushTime;
		private readonly Column _packageStatus;
		private readonly Column _pushStatus;
		private readonly Column _uploadSize;
		private readonly Column _audienceSize;
		private readonly Column _coverageSize;
		private readonly Column _tags;
		private readonly Column _withCampaign;
		private readonly Column _lookAlikeAudienceVOList;
		private readonly Column _combinationAudienceVOList;
		private readonly Column _canPush;
		private readonly Column _canLookAlike;
		private readonly Column _canCopy;
		private readonly Column _canDelete;
		private readonly Column _canCombine;
		private readonly Column _withSchedule;
		private readonly Column _confContent;
		private readonly Column _targetingAudienceVOList;
		private readonly Column _shareTargetAccountIdList;
		private readonly Column _canShare;
		private readonly Column _hasDataReport;
		private readonly Column _iosCoverageSize;
		private readonly Column _androidCoverageSize;
		private readonly Column _creator;
		private readonly Column _creatorRole;
		private readonly Column _computeErrorCause;
		/// <summary>
		/// Each getter returns its field directly, with no null check and no lazy creation, so
		/// callers see exactly what the field held after construction.
		/// </summary>
		public Column Id
				{
			get
						{
							return this._id;
				}
		}
		public Column Name
				{
			get
						{
							return this._name;
				}
		}
		public Column PackageType
				{
			get
						{
							return this._packageType;
				}
		}
		public Column PackageCustomType
				{
			get
						{
							return this._packageCustomType;
				}
		}
		public Column PackageSource
				{
			get
						{
							return this._packageSource;
				}
		}
		public Column GroupName
				{
			get
						{
							return this._groupName;
				}
		}
		public Column CreateTime
				{
			get
						{
							return this._createTime;
				}
		}
		public Column ModifyTime
				{
			get
						{
							return this._modifyTime;
				}
		}
		public Column ExpireTime
				{
			get
						{
							return this._expireTime;
				}
		}
		public Column PushTime
				{
			get
						{
							return this._pushTime;
				}
		}
		public Column PackageStatus
				{
			get
						{
							return this._packageStatus;
				}
		}
		public Column PushStatus
				{
			get
						{
							return this._pushStatus;
				}
		}
		public Column UploadSize
				{
			get
						{
							return this._uploadSize;
				}
		}
		public Column AudienceSize
				{
			get
						{
							return this._audienceSize;
				}
		}
		public Column CoverageSize
				{
			get
						{
							return this._coverageSize;
				}
		}
		public Column Tags
				{
			get
						{
							return this._tags;
				}
		}
		public Column WithCampaign
				{
			get
						{
							return this._withCampaign;
				}
		}
		/// <summary>
		/// Each column whose name ends in VOList or IdList is still a single Column like the rest,
		/// and this class gives it no special handling.
		/// </summary>
		public Column LookAlikeAudienceVOList
				{
			get
						{
							return this._lookAlikeAudienceVOList;
				}
		}
		public Column CombinationAudienceVOList
				{
			get
						{
							return this._combinationAudienceVOList;
				}
		}
		/// <summary>
		/// The Can-prefixed columns, along with WithCampaign, WithSchedule and HasDataReport, are
		/// declared the same way as every other column here; the class attaches no type or default
		/// value to any of them.
		/// </summary>
		public Column CanPush
				{
			get
						{
							return this._canPush;
				}
		}
		public Column CanLookAlike
				{
			get
						{
							return this._canLookAlike;
				}
		}
		public Column CanCopy
				{
			get
						{
							return this._canCopy;
				}
		}
		public Column CanDelete
				{
			get
						{
							return this._canDelete;
				}
		}
		public Column CanCombine
				{
			get
						{
							return this._canCombine;
				}
		}
		public Column WithSchedule
				{
			get
						{
							return this._withSchedule;
				}
		}
		public Column ConfContent
				{
			get
						{
							return this._confContent;
				}
		}
		public Column TargetingAudienceVOList
				{
			get
						{
							return this._targetingAudienceVOList;
				}
		}
		public Column ShareTargetAccountIdList
				{
			get
						{
							return this._shareTargetAccountIdList;
				}
		}
		public Column CanShare
				{
			get
						{
							return this._canShare;
				}
		}
		public Column HasDataReport
				{
			get
						{
							return this._hasDataReport;
				}
		}
		/// <summary>
		/// IosCoverageSize and AndroidCoverageSize are separate columns beside CoverageSize;
		/// nothing in this class derives one from the others or checks them against each other.
		/// </summary>
		public Column IosCoverageSize
				{
			get
						{
							return this._iosCoverageSize;
				}
		}
		public Column AndroidCoverageSize
				{
			get
						{
							return this._androidCoverageSize;
				}
		}
		public Column Creator
				{
			get
						{
							return this._creator;
				}
		}
		public Column CreatorRole
				{
			get
						{
							return this._creatorRole;
				}
		}
		/// <summary>
		/// Adding a column takes a new readonly field and a matching getter like this one; the
		/// field order above and the property order here line up one to one.
		/// </summary>
		public Column ComputeErrorCause
				{
			get
						{
							return this._computeErrorCause;
				}
		}
    }
}
