/*
 * Describes one idea: its identifiers, display settings, review outcome and content. Every scalar
 * is nullable, so a value that was never set can be told apart from a real one. ToEdit copies
 * fifteen of the eighteen values into an IdeaEdit and turns a missing PlanId or GroupId into 0.
 * RefuseReason, State and InvalidReasonList are left out of ToEdit, so those three never reach the
 * edit object.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	using System;
	using System.Runtime.CompilerServices;

	public class IdeaInfo
	{
		/// <summary>
		/// Starts as null; ToEdit passes it on as it is, whereas PlanId and GroupId are forced to a
		/// value there.
		/// </summary>
		[CompilerGenerated]
		private long? ideaId;

		[CompilerGenerated]
		private long? planId;

		[CompilerGenerated]
		private long? groupId;

		[CompilerGenerated]
		private int? style;

		[CompilerGenerated]
		private int? showMode;

		[CompilerGenerated]
		private string clickMonitorUrl;

		[CompilerGenerated]
		private string refuseReason;

		/// <summary>
		/// Holds a reference to the content object; ToEdit hands on this same reference without
		/// copying it.
		/// </summary>
		[CompilerGenerated]
		private IdeaContent content;

		[CompilerGenerated]
		private bool? paused;

		[CompilerGenerated]
		private long? videoId;

		[CompilerGenerated]
		private string wildcards;

		/// <summary>
		/// Typed as object, so any value is accepted here and passed to ToEdit unchanged without a
		/// type check.
		/// </summary>
		[CompilerGenerated]
		private object attachCreative;

		/// <summary>
		/// Nullable, so a status that was never set reads as null rather than as the enum's zero
		/// value.
		/// </summary>
		[CompilerGenerated]
		private EIdeaStatus? state;

		/// <summary>
		/// Arrays are kept by reference; this one is not carried over by ToEdit.
		/// </summary>
		[CompilerGenerated]
		private string[] invalidReasonList;

		[CompilerGenerated]
		private int? index;

		/// <summary>
		/// Kept by reference, and ToEdit passes the same array on instead of copying it.
		/// </summary>
		[CompilerGenerated]
		private string[] label;

		/// <summary>
		/// Kept by reference, and ToEdit passes the same array on instead of copying it.
		/// </summary>
		[CompilerGenerated]
		private int[] industry;

		[CompilerGenerated]
		private long? logoId;

		public long? IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ideaId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.ideaId = value;
			}
		}

		public long? PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.planId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.planId = value;
			}
		}

		public long? GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.groupId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.groupId = value;
			}
		}

		public int? Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.style;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.style = value;
			}
		}

		public int? ShowMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.showMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.showMode = value;
			}
		}

		public string ClickMonitorUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.clickMonitorUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.clickMonitorUrl = value;
			}
		}

		public string RefuseReason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.refuseReason;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.refuseReason = value;
			}
		}

		public IdeaContent Content
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.content;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.content = value;
			}
		}

		public bool? Paused
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paused;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paused = value;
			}
		}

		public long? VideoId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.videoId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.videoId = value;
			}
		}

		public string Wildcards
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.wildcards;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.wildcards = value;
			}
		}

		public object AttachCreative
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.attachCreative;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.attachCreative = value;
			}
		}

		public EIdeaStatus? State
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.state;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.state = value;
			}
		}

		public string[] InvalidReasonList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.invalidReasonList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.invalidReasonList = value;
			}
		}

		public int? Index
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.index;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.index = value;
			}
		}

		public string[] Label
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.label;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.label = value;
			}
		}

		public int[] Industry
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.industry;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.industry = value;
			}
		}

		public long? LogoId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.logoId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.logoId = value;
			}
		}

		/// <summary>
		/// Returns a new IdeaEdit built from the current values and leaves the refusal reason,
		/// status and invalid-reason list behind. Content, AttachCreative, Label and Industry are
		/// handed over as the same references.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaEdit ToEdit()
		{
			// GetValueOrDefault turns a null into 0: with PlanId null and GroupId 42 the edit gets
			// PlanId 0 and GroupId 42, while a null IdeaId stays null.
			return new IdeaEdit
			{
				IdeaId = IdeaId, 
				GroupId = GroupId.GetValueOrDefault(), 
				PlanId = PlanId.GetValueOrDefault(), 
				Style = Style, 
				ShowMode = ShowMode, 
				ClickMonitorUrl = ClickMonitorUrl, 
				Content = Content, 
				Paused = Paused, 
				VideoId = VideoId, 
				Wildcards = Wildcards, 
				AttachCreative = AttachCreative, 
				Index = Index, 
				Label = Label, 
				Industry = Industry, 
				LogoId = LogoId
			};
		}

		/// <summary>
		/// Leaves every value null, so PlanId and GroupId must be set before ToEdit if 0 is not
		/// wanted for them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaInfo()
		{
		}
	}
}
