using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	/// Creative edit; PlanId and GroupId are non-nullable and default to 0 if never set, while the
	/// other values stay null.
	/// </summary>
	[Serializable]
	public class IdeaEdit
	{
		/// <summary>
		///  创意ID
		/// </summary>
		public long? IdeaId { set; get; }

		/// <summary>
		/// 推广计划id
		/// </summary>
		public long PlanId { set; get; }

		/// <summary>
		/// 推广组id
		/// </summary>
		public long GroupId { set; get; }

		/// <summary>
		///创意样式, 默认小图 
		///DOUBLE_PIC = 2，//双图创意
		/// LARGE_PIC = 3, //大图创意
		/// SMALL_PIC = 4, //小图创意
		/// ONLY_WORD = 5, //纯文字创意
		/// TMA_TEXT_LINK = 9, //双链文字
		/// TMA_TITLE_PIC_DESC = 92, //大图
		/// TMA_TITLE_PICS_DESC = 13, //组图
		/// TMA_TITLE_PIC_DESC_PIC = 72, //图文并重
		/// TMA_TITLE_TITLE_DESC_SMALLPIC = 82, //图文融合
		/// TMA_TITLE_DESC_VIDEO = 112, //视频创意
		/// </summary>
		public int? Style { set; get; }

		/// <summary>
		///创意展现模式
		///1：默认展现 
		///2：安全监测链接展现
		/// </summary>
		public int? ShowMode { set; get; }

		/// <summary>
		/// 第三方监测配置
		/// </summary>
		public string ClickMonitorUrl { set; get; }

		/// <summary>
		/// 创意内容
		/// </summary>
		public IdeaContent Content { set; get; }

		/// <summary>
		/// 是否暂停
		/// </summary>
		public bool? Paused { set; get; }

		/// <summary>
		/// 该字段已废弃，由视频创意板块（styleType=112）代替
		/// </summary>
		public long? VideoId { set; get; }

		/// <summary>
		/// 通配符json
		/// </summary>
		public string Wildcards { set; get; }

		/// <summary>
		/// 创意关联元素
		/// </summary>
		public object AttachCreative { set; get; }
		/// <summary>
		/// 索引
		/// </summary>
		public int? Index { set; get; }

		/// <summary>
		/// 行业标签
		/// </summary>
		public string[] Label { set; get; }

		/// <summary>
		/// 行业分类
		/// </summary>
		public int[] Industry { set; get; }

		/// <summary>
		/// 移动端定制化-动态logo
		/// </summary>
		public long? LogoId { set; get; }

        /// <summary>
        /// Copies every field into a new IdeaInfo. Content, AttachCreative, Label and Industry are
        /// references, so the new IdeaInfo shares those objects and arrays with this edit, and
        /// changes to one show in the other. Any field added to IdeaEdit must also be added here,
        /// or it is dropped from the result.
        /// </summary>
        public IdeaInfo ToInfo()
        {
			return
				new IdeaInfo()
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
