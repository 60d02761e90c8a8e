/*
 * Describes the columns of an idea (creative) table: identifiers, delivery and review state, media
 * references such as images, video and playable material, title and creative-word lists, DPA
 * template settings and abstract text. Each named property returns a Column held in a readonly
 * field. The four properties at the end are get-only auto-properties, so no column can be swapped
 * out after construction. The class adds no behaviour to Table; it only exposes named columns for
 * other code to use.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// Idea表对象
	/// </summary>
	public class Idea : Table
	{
		/// <summary>
		/// Backing fields are readonly, so each can be assigned only while the object is
		/// constructed, and the matching property returns the same Column on every read.
		/// </summary>
		private readonly Column _ideaId;
		private readonly Column _pause;
		private readonly Column _status;
		private readonly Column _componentInfo;
		private readonly Column _imageId;
		private readonly Column _imageMode;
		private readonly Column _videoid;
		private readonly Column _playableInfo;
		private readonly Column _title;
		private readonly Column _creativeWordIds;
		private readonly Column _imageIds;
		private readonly Column _derivePosterCid;
		private readonly Column _thirdPartyId;
		private readonly Column _dpaDictIds;
		private readonly Column _templateId;
		private readonly Column _dpaTemplate;
		private readonly Column _dpaVideoTemplateType;
		private readonly Column _dpaVideoTaskIds;
		private readonly Column _templateImageId;
		private readonly Column _textAbstractInfo;
		private readonly Column _structAbstractInfo;

		/// <summary>
		///创意Id 
		/// </summary>
		public Column IdeaId
		{
			// NoInlining makes the JIT keep this getter as a real method call instead of copying
			// its body into callers; every getter in this class carries the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ideaId;
			}
		}

		/// <summary>
		///投放状态 
		/// </summary>
		public Column Pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pause;
			}
		}

		/// <summary>
		///创意状态 
		/// </summary>
		public Column Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _status;
			}
		}

		/// <summary>
		///组件信息 
		/// </summary>
		public Column ComponentInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _componentInfo;
			}
		}

		/// <summary>
		///多个图片用“,”隔开
		/// </summary>
		public Column ImageId
		{
			// ImageId and ImageIds below are separate columns with the same comma-separated
			// format, so code reading images must use the column the data was written to.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _imageId;
			}
		}

		/// <summary>
		///图片类型 
		/// </summary>
		public Column ImageMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _imageMode;
			}
		}

		/// <summary>
		///视频Id 
		/// </summary>
		public Column Videoid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _videoid;
			}
		}

		/// <summary>
		///试玩素材信息 
		/// </summary>
		public Column PlayableInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playableInfo;
			}
		}

		/// <summary>
		///标题 
		/// </summary>
		public Column Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _title;
			}
		}

		/// <summary>
		///创意词列表，多个用“,”隔开 
		/// </summary>
		public Column CreativeWordIds
		{
			// Several ids share one value here, so consumers split on the comma to get individual
			// creative word ids.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _creativeWordIds;
			}
		}

		/// <summary>
		///多个图片用“,”隔开
		/// </summary>
		public Column ImageIds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _imageIds;
			}
		}

		/// <summary>
		///衍生创意来源Id 
		/// </summary>
		public Column DerivePosterCid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _derivePosterCid;
			}
		}

		/// <summary>
		///第三方id 
		/// </summary>
		public Column ThirdPartyId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _thirdPartyId;
			}
		}

		/// <summary>
		///DPA词包Id列表 
		/// </summary>
		public Column DpaDictIds
		{
			// DpaDictIds, DpaTemplate, DpaVideoTemplateType and DpaVideoTaskIds form the DPA
			// group; of these, only DpaVideoTaskIds is documented as comma-separated.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _dpaDictIds;
			}
		}

		/// <summary>
		///模板Id 
		/// </summary>
		public Column TemplateId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _templateId;
			}
		}

		/// <summary>
		///DPA模板 
		/// </summary>
		public Column DpaTemplate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _dpaTemplate;
			}
		}

		/// <summary>
		///DPA视频模板类型 
		/// </summary>
		public Column DpaVideoTemplateType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _dpaVideoTemplateType;
			}
		}

		/// <summary>
		///视频任务Id,多个之间用“,”隔开
		/// </summary>
		public Column DpaVideoTaskIds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _dpaVideoTaskIds;
			}
		}

		/// <summary>
		///模板图片 
		/// </summary>
		public Column TemplateImageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _templateImageId;
			}
		}

		/// <summary>
		///文本摘要信息 
		/// </summary>
		public Column TextAbstractInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _textAbstractInfo;
			}
		}

		/// <summary>
		///结构化摘要信息 
		/// </summary>
		public Column StructAbstractInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _structAbstractInfo;
			}
		}

		// The playable-page columns and the component id that 008 DataMethods writes (created under these names).
		public Column PlayableUrlBasic { get; }
		/// <summary>
		/// This and the two properties below are get-only auto-properties with implicit backing
		/// fields, unlike the named readonly fields above; they too can be set only during
		/// construction.
		/// </summary>
		public Column PlayableOrientation { get; }
		public Column PreviewUrl { get; }
		public Column ComponentId { get; }
	}
}
