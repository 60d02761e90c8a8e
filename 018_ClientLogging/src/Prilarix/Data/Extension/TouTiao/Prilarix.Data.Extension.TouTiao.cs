/*
 * Describes the Group_Audience table as a Table subclass made of 44 column properties plus an
 * index list that is always empty. Each property carries a ColumnAttribute giving a column name,
 * an EType, two -1 values, two booleans and the single tag "6.Based". Its getter builds a matching
 * ColumnItem on first read and keeps it in a private field. The ColumnItem is built from the
 * inherited this.table, two values returned by ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh, the
 * same EType as the attribute, and a one-key DBKey array. The only shared state is this.table and
 * those per-column caches, and the getters can be read in any order.
 */
using Prilarix.Common;
using log4net;
using System;
using System.Data.SQLite;
using System.Runtime.Caching;

namespace Prilarix.Data.Extension.TouTiao
{
	/// <summary>
	/// Group_Audience adds no constructor and no state besides the column caches. Each backing
	/// field sits directly above the attribute and property it serves, and every getter reads
	/// this.table, which comes from Table and not from this class.
	/// </summary>
	public class Group_Audience : Table
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining this override, so it always runs as a separate
		/// call. Every column getter below carries the same attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TableIndex[] GetTableIndex()
		{
			// Builds a new zero-length array on each call, so the table declares no indexes.
			// Callers get an empty array rather than null, and changes to one result cannot leak
			// into the next call.
			return new TableIndex[]
			{
				
			};
		}
		/// <summary>
		/// Cache for the GroupId column. It stays null until the first read of GroupId and is never
		/// reset in this class.
		/// </summary>
		private ColumnItem groupId;
		/// <summary>
		/// GroupId and ArrIndex are the only two columns that pass true, true for the attribute's
		/// boolean arguments. Every later column passes false, false.
		/// </summary>
		[ColumnAttribute("groupId", EType.Int64, -1, -1, true, true, new string[]
		{
			"6.Based"
		})]
		public ColumnItem GroupId
		{
			// A getter with no setter, so the cached ColumnItem can only be created here and
			// cannot be replaced from outside.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The ?? returns the cached instance when one exists. Otherwise the assignment
				// stores a new ColumnItem and hands back that same object. On a fresh instance the
				// first read builds one, the second read returns it unchanged, and the two
				// ResourceText calls are not repeated.
				return this.groupId ?? (this.groupId = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(13300), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(13318), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ArrIndex, the second column whose attribute booleans are both true. Its
		/// attribute name starts with a capital letter, unlike every other column name in this
		/// class.
		/// </summary>
		private ColumnItem arrIndex;
		/// <summary>
		/// Declared as EType.Int32, the same type the getter passes to ColumnItem. If one of the
		/// two changes without the other, they disagree.
		/// </summary>
		[ColumnAttribute("ArrIndex", EType.Int32, -1, -1, true, true, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ArrIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Only seven columns use Int32: ArrIndex, adTag, appCategory, appIds,
				// filterAwemeAbnormalActive, filterOwnAwemeFans and autoExtendEnabled.
				return this.arrIndex ?? (this.arrIndex = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19544), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19564), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for District, which is built on first read like every other column.
		/// </summary>
		private ColumnItem district;
		/// <summary>
		/// The only column typed EType.String. Every other attribute here uses Int16, Int32 or
		/// Int64.
		/// </summary>
		[ColumnAttribute("district", EType.String, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem District
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Passes EType.String to match the attribute above. The DBKey array holds the same
				// single key that every column in this class uses.
				return this.district ?? (this.district = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17690), EType.String, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19576), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for City, which is typed Int64 even though the District column beside it is a
		/// String.
		/// </summary>
		private ColumnItem city;
		[ColumnAttribute("city", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem City
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A new DBKey array is created for each column on its first build, but its one
				// element is always KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8.
				return this.city ?? (this.city = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17722), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19584), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for BusinessIds. Despite the plural name, the column has a single EType of Int64.
		/// </summary>
		private ColumnItem businessIds;
		[ColumnAttribute("businessIds", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem BusinessIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The first ResourceText argument differs from column to column. None of the 44
				// getters repeats another getter's first argument.
				return this.businessIds ?? (this.businessIds = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17740), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17766), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for LocationType, the first Int16 column in declaration order.
		/// </summary>
		private ColumnItem locationType;
		[ColumnAttribute("locationType", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem LocationType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// this.table is read only when the column is first built. If that field is
				// reassigned later, this cached ColumnItem keeps the value it was given.
				return this.locationType ?? (this.locationType = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17782), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19612), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for Gender, which, like Age, is stored as Int16.
		/// </summary>
		private ColumnItem gender;
		[ColumnAttribute("gender", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem Gender
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the same ColumnItem on every read once built, so callers can compare it
				// by reference against earlier reads.
				return this.gender ?? (this.gender = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14212), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14228), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for Age. It is null until the getter first runs.
		/// </summary>
		private ColumnItem age;
		[ColumnAttribute("age", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem Age
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Follows the same pattern as Gender: Int16 in both the attribute and the
				// ColumnItem, and the same single DBKey.
				return this.age ?? (this.age = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14158), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14168), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for RetargetingTagsInclude, which is paired by name with RetargetingTagsExclude
		/// below. Both are Int64.
		/// </summary>
		private ColumnItem retargetingTagsInclude;
		[ColumnAttribute("retargetingTagsInclude", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem RetargetingTagsInclude
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The two ResourceText calls happen only on the first read. Later reads return the
				// cached object without calling ResourceText again.
				return this.retargetingTagsInclude ?? (this.retargetingTagsInclude = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17408), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17456), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for RetargetingTagsExclude. It has its own ResourceText arguments, separate from
		/// the Include column.
		/// </summary>
		private ColumnItem retargetingTagsExclude;
		[ColumnAttribute("retargetingTagsExclude", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem RetargetingTagsExclude
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Mirrors RetargetingTagsInclude in type and key. Only the two ResourceText
				// arguments differ.
				return this.retargetingTagsExclude ?? (this.retargetingTagsExclude = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17474), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17522), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for InterestActionMode, an Int16 column.
		/// </summary>
		private ColumnItem interestActionMode;
		[ColumnAttribute("interestActionMode", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem InterestActionMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// If the ColumnItem constructor throws, nothing is assigned, the field stays null,
				// and the next read tries to build it again.
				return this.interestActionMode ?? (this.interestActionMode = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18254), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19624), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ActionScene, which is built lazily like the rest.
		/// </summary>
		private ColumnItem actionScene;
		[ColumnAttribute("actionScene", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ActionScene
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int16 in both places. Changing it in only one of them would leave the attribute
				// and the ColumnItem out of step.
				return this.actionScene ?? (this.actionScene = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18310), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18336), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ActionDays. It is stored as Int16, so the column's declared type is 16-bit.
		/// </summary>
		private ColumnItem actionDays;
		[ColumnAttribute("actionDays", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ActionDays
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Only the first read of this property calls the ColumnItem constructor. Every
				// later read is a field check and a return.
				return this.actionDays ?? (this.actionDays = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18348), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19636), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ActionCategories, one of the Int64 columns.
		/// </summary>
		private ColumnItem actionCategories;
		[ColumnAttribute("actionCategories", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ActionCategories
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Each column's ColumnItem is built separately from the others. Reading
				// ActionCategories does not create any other column.
				return this.actionCategories ?? (this.actionCategories = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18384), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19656), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ActionWords, an Int64 column.
		/// </summary>
		private ColumnItem actionWords;
		[ColumnAttribute("actionWords", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ActionWords
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same construction shape as the column above. Only the name, the ResourceText
				// arguments and the EType vary between getters.
				return this.actionWords ?? (this.actionWords = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18432), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18458), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for InterestCategories, an Int64 column.
		/// </summary>
		private ColumnItem interestCategories;
		[ColumnAttribute("interestCategories", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem InterestCategories
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Built on first read and returned as the same instance afterwards.
				return this.interestCategories ?? (this.interestCategories = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18472), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19670), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for InterestWords.
		/// </summary>
		private ColumnItem interestWords;
		[ColumnAttribute("interestWords", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem InterestWords
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The fourth argument, 17880, is also used by InterestTags. It is the only fourth
				// argument that two getters share, while their first arguments differ (18512 here,
				// 17852 there).
				return this.interestWords ?? (this.interestWords = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18512), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17880), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AdTag, one of the seven Int32 columns.
		/// </summary>
		private ColumnItem adTag;
		[ColumnAttribute("adTag", EType.Int32, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AdTag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The attribute and the ColumnItem both say Int32, and the key is the same single
				// DBKey used everywhere here.
				return this.adTag ?? (this.adTag = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17826), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19684), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for InterestTags.
		/// </summary>
		private ColumnItem interestTags;
		[ColumnAttribute("interestTags", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem InterestTags
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Shares the fourth ResourceText argument 17880 with InterestWords. Because the
				// first arguments differ, the two columns are still built from different first
				// values.
				return this.interestTags ?? (this.interestTags = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17852), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17880), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AppBehaviorTarget, an Int16 column.
		/// </summary>
		private ColumnItem appBehaviorTarget;
		[ColumnAttribute("appBehaviorTarget", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AppBehaviorTarget
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same lazy pattern: build once, store, then return the stored instance.
				return this.appBehaviorTarget ?? (this.appBehaviorTarget = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(16262), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(16300), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AppCategory, typed Int32.
		/// </summary>
		private ColumnItem appCategory;
		[ColumnAttribute("appCategory", EType.Int32, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AppCategory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The Int32 type here must match the attribute for the two descriptions of this
				// column to agree.
				return this.appCategory ?? (this.appCategory = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(16318), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19700), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AppIds, which is Int32 despite its plural name.
		/// </summary>
		private ColumnItem appIds;
		[ColumnAttribute("appIds", EType.Int32, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AppIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// This ColumnItem is created only on first access. Until then, nothing for this
				// column exists beyond the attribute metadata.
				return this.appIds ?? (this.appIds = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14392), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19726), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AwemeFanBehaviors, the first of a group of Aweme-named columns declared
		/// together.
		/// </summary>
		private ColumnItem awemeFanBehaviors;
		[ColumnAttribute("awemeFanBehaviors", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AwemeFanBehaviors
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int16 in both places, with the same single DBKey.
				return this.awemeFanBehaviors ?? (this.awemeFanBehaviors = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18940), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19754), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AwemeFanCategories, an Int64 column.
		/// </summary>
		private ColumnItem awemeFanCategories;
		[ColumnAttribute("awemeFanCategories", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AwemeFanCategories
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Its ResourceText arguments are unique to this column, so it does not share a
				// first value with its neighbours.
				return this.awemeFanCategories ?? (this.awemeFanCategories = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18884), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19782), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AwemeFanAccounts, an Int64 column.
		/// </summary>
		private ColumnItem awemeFanAccounts;
		[ColumnAttribute("awemeFanAccounts", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AwemeFanAccounts
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reads this.table at build time, like every other column getter.
				return this.awemeFanAccounts ?? (this.awemeFanAccounts = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18834), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19806), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AwemeFansNumbers, an Int64 column.
		/// </summary>
		private ColumnItem awemeFansNumbers;
		[ColumnAttribute("awemeFansNumbers", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AwemeFansNumbers
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same lazy build and cache. The first read creates the ColumnItem and the rest
				// reuse it.
				return this.awemeFansNumbers ?? (this.awemeFansNumbers = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18580), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18616), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for FilterAwemeAbnormalActive, typed Int32.
		/// </summary>
		private ColumnItem filterAwemeAbnormalActive;
		[ColumnAttribute("filterAwemeAbnormalActive", EType.Int32, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem FilterAwemeAbnormalActive
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int32 here matches the attribute above.
				return this.filterAwemeAbnormalActive ?? (this.filterAwemeAbnormalActive = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18636), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18690), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for FilterAwemeFansCount, typed Int64, unlike the two Int32 Filter columns on
		/// either side of it.
		/// </summary>
		private ColumnItem filterAwemeFansCount;
		[ColumnAttribute("filterAwemeFansCount", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem FilterAwemeFansCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The Int64 here must stay equal to the attribute's type. The neighbouring Filter
				// columns use Int32.
				return this.filterAwemeFansCount ?? (this.filterAwemeFansCount = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18708), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18752), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for FilterOwnAwemeFans, typed Int32.
		/// </summary>
		private ColumnItem filterOwnAwemeFans;
		[ColumnAttribute("filterOwnAwemeFans", EType.Int32, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem FilterOwnAwemeFans
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Built on first read and returned unchanged afterwards.
				return this.filterOwnAwemeFans ?? (this.filterOwnAwemeFans = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18772), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19826), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for SuperiorPopularityType, an Int16 column.
		/// </summary>
		private ColumnItem superiorPopularityType;
		[ColumnAttribute("superiorPopularityType", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem SuperiorPopularityType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same pattern, and the key is the same DBKey as every other column.
				return this.superiorPopularityType ?? (this.superiorPopularityType = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17894), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19844), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for FlowPackage, which is paired by name with ExcludeFlowPackage. Both are Int64.
		/// </summary>
		private ColumnItem flowPackage;
		[ColumnAttribute("flowPackage", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem FlowPackage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Uses its own ResourceText arguments, separate from ExcludeFlowPackage.
				return this.flowPackage ?? (this.flowPackage = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17956), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19856), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ExcludeFlowPackage.
		/// </summary>
		private ColumnItem excludeFlowPackage;
		[ColumnAttribute("excludeFlowPackage", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ExcludeFlowPackage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Mirrors FlowPackage in type and key. Only the name and the ResourceText
				// arguments differ.
				return this.excludeFlowPackage ?? (this.excludeFlowPackage = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18004), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19868), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for Platform, an Int16 column.
		/// </summary>
		private ColumnItem platform;
		[ColumnAttribute("platform", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem Platform
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Passes 5526 as its fourth ResourceText argument. That value is passed straight
				// through, with no check in this class.
				return this.platform ?? (this.platform = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(16242), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(5526), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AndroidOsv, an Int16 column that sits beside IosOsv.
		/// </summary>
		private ColumnItem androidOsv;
		[ColumnAttribute("androidOsv", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AndroidOsv
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int16 in both the attribute and the ColumnItem.
				return this.androidOsv ?? (this.androidOsv = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14236), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19884), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for IosOsv.
		/// </summary>
		private ColumnItem iosOsv;
		[ColumnAttribute("iosOsv", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem IosOsv
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Built the same way as AndroidOsv, with its own ResourceText arguments.
				return this.iosOsv ?? (this.iosOsv = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14282), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19900), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for DeviceType, an Int16 column.
		/// </summary>
		private ColumnItem deviceType;
		[ColumnAttribute("deviceType", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem DeviceType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The first read builds the column and later reads return the cached instance.
				return this.deviceType ?? (this.deviceType = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18066), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18090), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for the Ac column. Its getter follows the same lazy pattern as the rest.
		/// </summary>
		private ColumnItem ac;
		[ColumnAttribute("ac", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem Ac
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int16 with the same single DBKey. Like every column after ArrIndex, its
				// attribute booleans are false, false.
				return this.ac ?? (this.ac = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17572), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17580), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for Carrier, an Int16 column.
		/// </summary>
		private ColumnItem carrier;
		[ColumnAttribute("carrier", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem Carrier
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No validation happens here. Whatever the ResourceText calls return goes straight
				// into the ColumnItem.
				return this.carrier ?? (this.carrier = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17540), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19918), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ActivateType, an Int16 column.
		/// </summary>
		private ColumnItem activateType;
		[ColumnAttribute("activateType", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ActivateType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same construction shape as the other Int16 columns.
				return this.activateType ?? (this.activateType = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17642), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19928), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for ArticleCategory, an Int16 column.
		/// </summary>
		private ColumnItem articleCategory;
		[ColumnAttribute("articleCategory", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem ArticleCategory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int16 in the attribute and the ColumnItem alike.
				return this.articleCategory ?? (this.articleCategory = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(17592), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19952), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for DeviceBrand, an Int16 column.
		/// </summary>
		private ColumnItem deviceBrand;
		[ColumnAttribute("deviceBrand", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem DeviceBrand
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// It is created only when DeviceBrand is first read.
				return this.deviceBrand ?? (this.deviceBrand = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(14350), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19964), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for LaunchPrice, stored as Int64.
		/// </summary>
		private ColumnItem launchPrice;
		[ColumnAttribute("launchPrice", EType.Int64, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem LaunchPrice
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int64 here matches the attribute, and the key is the shared single DBKey.
				return this.launchPrice ?? (this.launchPrice = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18212), EType.Int64, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(19976), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AutoExtendEnabled, the last Int32 column.
		/// </summary>
		private ColumnItem autoExtendEnabled;
		[ColumnAttribute("autoExtendEnabled", EType.Int32, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AutoExtendEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same lazy build and cache as the other getters.
				return this.autoExtendEnabled ?? (this.autoExtendEnabled = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18102), EType.Int32, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18140), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
		/// <summary>
		/// Cache for AutoExtendTargets, the last of the 44 columns.
		/// </summary>
		private ColumnItem autoExtendTargets;
		[ColumnAttribute("autoExtendTargets", EType.Int16, -1, -1, false, false, new string[]
		{
			"6.Based"
		})]
		public ColumnItem AutoExtendTargets
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Int16 with the shared DBKey. It is built on first read and returned unchanged on
				// every later read.
				return this.autoExtendTargets ?? (this.autoExtendTargets = new ColumnItem(this.table, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18160), EType.Int16, ResourceText.Gvjfn87g4cMBWDjljL.SZaJNrkB6qh(18198), new DBKey[]
				{
					KeyDefinitions.aftqZG662xZwm9Thmk.sxHP44tM8
				}));
			}
		}
	}
}
