/*
 * Holds the title, half title, three image fields, source and description of an idea, and converts
 * them both ways against the lowercase ideaContent type from the TemplateCreative namespace. The
 * constructor that takes an ideaContent copies its seven fields into the matching properties.
 * ToMediaInfo builds a new ideaContent from the current property values, so a round trip carries
 * the same seven values back. Each property simply reads or writes its own field, with no checks.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	using QuaveNor.Ali.Feed.TemplateCreative;
	using System.Runtime.CompilerServices;

	public class IdeaContent
	{
		[CompilerGenerated]
		private string title;

		[CompilerGenerated]
		private string halfTitle;

		[CompilerGenerated]
		private string pic1Img;

		[CompilerGenerated]
		private string pic2Img;

		[CompilerGenerated]
		private string pic3Img;

		[CompilerGenerated]
		private string source;

		[CompilerGenerated]
		private string description;

		/// <summary>
		/// Leaves all seven fields null until they are set through the properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaContent()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaContent(ideaContent data)
		{
			// A null source gives an instance whose seven properties all stay null, instead of
			// throwing.
			if (data == null)
			{
				return;
			}
			// The snake_case fields of the source map one to one onto the properties, for example
			// half_title to HalfTitle and pic1_img to Pic1Img, and each value goes through its
			// property setter.
			Title = data.title;
			HalfTitle = data.half_title;
			Pic1Img = data.pic1_img;
			Pic2Img = data.pic2_img;
			Pic3Img = data.pic3_img;
			Source = data.source;
			Description = data.description;
		}

		public string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.title = value;
			}
		}

		public string HalfTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.halfTitle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.halfTitle = value;
			}
		}

		public string Pic1Img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.pic1Img;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.pic1Img = value;
			}
		}

		public string Pic2Img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.pic2Img;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.pic2Img = value;
			}
		}

		public string Pic3Img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.pic3Img;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.pic3Img = value;
			}
		}

		public string Source
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.source;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.source = value;
			}
		}

		public string Description
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.description;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.description = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ideaContent ToMediaInfo()
		{
			// Builds a fresh object on every call, so later changes to it do not reach this
			// instance, and any property that is still null comes out as a null field.
			return new ideaContent
			{
				title = Title, 
				half_title = HalfTitle, 
				pic1_img = Pic1Img, 
				pic2_img = Pic2Img, 
				pic3_img = Pic3Img, 
				source = Source, 
				description = Description
			};
		}
	}
}
