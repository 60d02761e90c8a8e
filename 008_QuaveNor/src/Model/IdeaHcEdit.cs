/*
 * Holds the editable settings of one idea as a serializable set of fields, each read and written
 * through a plain property with no checks. ToInfo turns the edit object into an IdeaHcInfo by
 * copying all fifteen values one by one, so the two types must be kept in step when a field is
 * added.
 */
using System;
using QuaveNor.Model;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
	[Serializable]
	public class IdeaHcEdit
	{
		/// <summary>
		/// Nullable, so an edit can leave it unset; ToInfo passes a null through to the info object
		/// unchanged.
		/// </summary>
		private long? ideaId;

		private long planId;

		private long groupId;

		private int style;

		private int? showMode;

		private string clickMonitorUrl;

		private IdeaContent content;

		private bool? paused;

		private long? videoId;

		private string wildcards;

		private object attachCreative;

		private int? index;

		/// <summary>
		/// ToInfo hands both arrays to IdeaHcInfo by reference, so changing an element after the
		/// call also changes what the info object sees.
		/// </summary>
		private string[] label;

		private int[] industry;

		private long? logoId;

		public long? IdeaId
		{
			get
			{
				return ideaId;
			}
			set
			{
				ideaId = value;
			}
		}

		public long PlanId
		{
			get
			{
				return planId;
			}
			set
			{
				planId = value;
			}
		}

		public long GroupId
		{
			get
			{
				return groupId;
			}
			set
			{
				groupId = value;
			}
		}

		public int Style
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
			}
		}

		public int? ShowMode
		{
			get
			{
				return showMode;
			}
			set
			{
				showMode = value;
			}
		}

		public string ClickMonitorUrl
		{
			get
			{
				return clickMonitorUrl;
			}
			set
			{
				clickMonitorUrl = value;
			}
		}

		public IdeaContent Content
		{
			get
			{
				return content;
			}
			set
			{
				content = value;
			}
		}

		public bool? Paused
		{
			get
			{
				return paused;
			}
			set
			{
				paused = value;
			}
		}

		public long? VideoId
		{
			get
			{
				return videoId;
			}
			set
			{
				videoId = value;
			}
		}

		public string Wildcards
		{
			get
			{
				return wildcards;
			}
			set
			{
				wildcards = value;
			}
		}

		public object AttachCreative
		{
			get
			{
				return attachCreative;
			}
			set
			{
				attachCreative = value;
			}
		}

		public int? Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		public string[] Label
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}

		public int[] Industry
		{
			get
			{
				return industry;
			}
			set
			{
				industry = value;
			}
		}

		public long? LogoId
		{
			get
			{
				return logoId;
			}
			set
			{
				logoId = value;
			}
		}

		/// <summary>
		/// Builds a new IdeaHcInfo in a single object initializer. Nothing is validated or
		/// defaulted, so unset nullable fields and null arrays or strings arrive as null.
		/// </summary>
		public IdeaHcInfo ToInfo()
		{
			return new IdeaHcInfo
			{
				IdeaId = IdeaId,
				GroupId = GroupId,
				PlanId = PlanId,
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
	}
}
