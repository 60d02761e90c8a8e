/*
 * Describes one table as a Table subclass that holds forty-three Column objects, one per targeting
 * setting, each kept in a private readonly field and handed out unchanged by a matching read-only
 * property. No method here reads or writes rows. Callers take a Column from a property and use it
 * with whatever Table and Column support. Because the fields are readonly, after construction a
 * property always returns the same Column instance.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
	/// <summary>
	/// kuaishou_GroupTargets
	/// </summary>
	public class GroupTarget : Table
	{
		/// <summary>
		/// Each field backs exactly one property below and cannot be reassigned outside
		/// construction, so the field-to-property pairing is the only state this class declares
		/// beyond what Table keeps.
		/// </summary>
		private readonly Column _targetMd5;
		private readonly Column _region;
		private readonly Column _districtIds;
		private readonly Column _userType;
		/// <summary>
		/// Age limits are split into a minimum column and a maximum column, with _agesRange as a
		/// separate third column; nothing here ties the three together or checks that the minimum
		/// is below the maximum.
		/// </summary>
		private readonly Column _ageMin;
		private readonly Column _ageMax;
		private readonly Column _agesRange;
		private readonly Column _gender;
		private readonly Column _platformOs;
		/// <summary>
		/// Operating system version limits get one column per platform, alongside the single
		/// _platformOs column.
		/// </summary>
		private readonly Column _androidOsv;
		private readonly Column _iosOsv;
		private readonly Column _network;
		private readonly Column _deviceBrand;
		private readonly Column _devicePrice;
		private readonly Column _businessInterestType;
		private readonly Column _businessInterest;
		private readonly Column _fansStar;
		private readonly Column _interestVideo;
		private readonly Column _appInterest;
		private readonly Column _appInterestIds;
		private readonly Column _appIds;
		private readonly Column _appNames;
		private readonly Column _filterConvertedLevel;
		private readonly Column _population;
		private readonly Column _excludePopulation;
		/// <summary>
		/// The four _intelliExtend columns form a group: one open flag and three break settings
		/// covering age, gender and area.
		/// </summary>
		private readonly Column _intelliExtendIsOpen;
		private readonly Column _intelliExtendNoAgeBreak;
		private readonly Column _intelliExtendNoGenderBreak;
		private readonly Column _intelliExtendNoAreaBreak;
		private readonly Column _paidAudience;
		private readonly Column _behaviorInterest;
		private readonly Column _behavior;
		private readonly Column _interest;
		private readonly Column _keyword;
		private readonly Column _label;
		private readonly Column _timeType;
		private readonly Column _strengthType;
		private readonly Column _sceneType;
		/// <summary>
		/// _id and _name are plain Column fields like the rest, and this class declares no key or
		/// uniqueness rule for either.
		/// </summary>
		private readonly Column _id;
		private readonly Column _name;
		private readonly Column _media;
		private readonly Column _excludeMedia;
		private readonly Column _mediaSourceType;

		/// <summary>
		/// Every getter is marked NoInlining, so the JIT emits a real call for each property read
		/// instead of folding the field load into the caller; the value returned is still the
		/// Column reference held in the field.
		/// </summary>
		public Column TargetMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get => _targetMd5; }
		public Column Region { [MethodImpl(MethodImplOptions.NoInlining)] get => _region; }
		public Column DistrictIds { [MethodImpl(MethodImplOptions.NoInlining)] get => _districtIds; }
		public Column UserType { [MethodImpl(MethodImplOptions.NoInlining)] get => _userType; }
		/// <summary>
		/// Age_Min and Age_Max, like the IntelliExtend_ properties, carry an underscore in the
		/// property name while their fields drop it, so any lookup by property name has to use the
		/// underscored form.
		/// </summary>
		public Column Age_Min { [MethodImpl(MethodImplOptions.NoInlining)] get => _ageMin; }
		public Column Age_Max { [MethodImpl(MethodImplOptions.NoInlining)] get => _ageMax; }
		public Column AgesRange { [MethodImpl(MethodImplOptions.NoInlining)] get => _agesRange; }
		public Column Gender { [MethodImpl(MethodImplOptions.NoInlining)] get => _gender; }
		public Column PlatformOs { [MethodImpl(MethodImplOptions.NoInlining)] get => _platformOs; }
		public Column AndroidOsv { [MethodImpl(MethodImplOptions.NoInlining)] get => _androidOsv; }
		public Column IosOsv { [MethodImpl(MethodImplOptions.NoInlining)] get => _iosOsv; }
		public Column Network { [MethodImpl(MethodImplOptions.NoInlining)] get => _network; }
		public Column DeviceBrand { [MethodImpl(MethodImplOptions.NoInlining)] get => _deviceBrand; }
		public Column DevicePrice { [MethodImpl(MethodImplOptions.NoInlining)] get => _devicePrice; }
		public Column BusinessInterestType { [MethodImpl(MethodImplOptions.NoInlining)] get => _businessInterestType; }
		public Column BusinessInterest { [MethodImpl(MethodImplOptions.NoInlining)] get => _businessInterest; }
		public Column FansStar { [MethodImpl(MethodImplOptions.NoInlining)] get => _fansStar; }
		public Column InterestVideo { [MethodImpl(MethodImplOptions.NoInlining)] get => _interestVideo; }
		public Column AppInterest { [MethodImpl(MethodImplOptions.NoInlining)] get => _appInterest; }
		public Column AppInterestIds { [MethodImpl(MethodImplOptions.NoInlining)] get => _appInterestIds; }
		public Column AppIds { [MethodImpl(MethodImplOptions.NoInlining)] get => _appIds; }
		public Column AppNames { [MethodImpl(MethodImplOptions.NoInlining)] get => _appNames; }
		public Column FilterConvertedLevel { [MethodImpl(MethodImplOptions.NoInlining)] get => _filterConvertedLevel; }
		public Column Population { [MethodImpl(MethodImplOptions.NoInlining)] get => _population; }
		public Column ExcludePopulation { [MethodImpl(MethodImplOptions.NoInlining)] get => _excludePopulation; }
		public Column IntelliExtend_IsOpen { [MethodImpl(MethodImplOptions.NoInlining)] get => _intelliExtendIsOpen; }
		public Column IntelliExtend_NoAgeBreak { [MethodImpl(MethodImplOptions.NoInlining)] get => _intelliExtendNoAgeBreak; }
		public Column IntelliExtend_NoGenderBreak { [MethodImpl(MethodImplOptions.NoInlining)] get => _intelliExtendNoGenderBreak; }
		public Column IntelliExtend_NoAreaBreak { [MethodImpl(MethodImplOptions.NoInlining)] get => _intelliExtendNoAreaBreak; }
		public Column PaidAudience { [MethodImpl(MethodImplOptions.NoInlining)] get => _paidAudience; }
		public Column BehaviorInterest { [MethodImpl(MethodImplOptions.NoInlining)] get => _behaviorInterest; }
		public Column Behavior { [MethodImpl(MethodImplOptions.NoInlining)] get => _behavior; }
		public Column Interest { [MethodImpl(MethodImplOptions.NoInlining)] get => _interest; }
		public Column Keyword { [MethodImpl(MethodImplOptions.NoInlining)] get => _keyword; }
		public Column Label { [MethodImpl(MethodImplOptions.NoInlining)] get => _label; }
		public Column TimeType { [MethodImpl(MethodImplOptions.NoInlining)] get => _timeType; }
		public Column StrengthType { [MethodImpl(MethodImplOptions.NoInlining)] get => _strengthType; }
		public Column SceneType { [MethodImpl(MethodImplOptions.NoInlining)] get => _sceneType; }
		/// <summary>
		/// Id and Name return the same kind of Column as the targeting properties, with nothing
		/// here marking either one as special.
		/// </summary>
		public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get => _id; }
		public Column Name { [MethodImpl(MethodImplOptions.NoInlining)] get => _name; }
		public Column Media { [MethodImpl(MethodImplOptions.NoInlining)] get => _media; }
		public Column ExcludeMedia { [MethodImpl(MethodImplOptions.NoInlining)] get => _excludeMedia; }
		/// <summary>
		/// MediaSourceType is the last of the forty-three properties, each paired one-to-one with a
		/// field above.
		/// </summary>
		public Column MediaSourceType { [MethodImpl(MethodImplOptions.NoInlining)] get => _mediaSourceType; }

	}
}
