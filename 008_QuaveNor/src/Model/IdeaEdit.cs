using System;

namespace QuaveNor.Model
{
	/// <summary>
	/// 推广创意编辑
	/// </summary>
	[Serializable]
	public class IdeaEdit
	{
		/// <summary>
		/// 计划Id
		/// </summary>
		public long? PlanId
		{
            // The class is marked Serializable, so binary serialization stores the
            // compiler-generated backing fields of these auto-properties. Turning one into a
            // property with an explicit field changes the stored name and breaks data that was
            // already serialized.
            get;
            set;
		}

		/// <summary>
		/// 单元Id
		/// </summary>
		public long? GroupId
		{
            get;
            set;
		}


		/// <summary>
		/// 创意Id
		/// </summary>
		public long? IdeaId
		{
            get;
            set;
		}

		/// <summary>
		/// 创意标题
		/// </summary>
		public string Title
		{
            get;
            set;
		}

		/// <summary>
		/// 创意描述1
		/// </summary>
		public string Description1
		{
            get;
            set;
		}

		/// <summary>
		/// 移动访问URL
		/// </summary>
		public string MobileDestinationUrl
		{
            get;
            set;
		}
		
		/// <summary>
		/// 移动访问来源URL
		/// </summary>
		public string MobileDisplayUrl
		{
            get;
            set;
		}

		/// <summary>
		/// 是否暂停
		/// </summary>
		public bool? Pause
		{
            get;
            set;
		}

		/// <summary>
		/// 创意描述2
		/// </summary>
		public string Description2
		{
            get;
            set;
		}

		/// <summary>
		/// PC访问URL
		/// </summary>
		public string PcDestinationUrl
		{
            get;
            set;
		}

		/// <summary>
		/// PC访问来源URL
		/// </summary>
		public string PcDisplayUrl
		{
            get;
            set;
		}

		/// <summary>
		/// 创意描述1截断
		/// </summary>
		public string Description1Cut
		{
            get;
            set;
		}


		/// <summary>
		/// 为指定设备指定创意首选
		/// </summary>
		public int? DevicePreference
		{
            get;
            set;
		}

		/// <summary>
		/// 创意适投物料形状
		/// </summary>
		public int[] Tabs
		{
            // A null array is passed through unchanged, and so is an empty one. Nothing here tells
            // the two apart.
            get;
            set;
		}

		/// <summary>
		/// 百度自建动态创意模板ID
		/// </summary>
		public long? IdeaTemplateId
		{
            get;
            set;
		}

		/// <summary>
		/// 信息流推广大小图时的默认大图物料ID
		/// </summary>
		public string PicImg
		{
            get;
            set;
		}

		/// <summary>
		/// 图片文件夹素材公共 ID
		/// </summary>
		public ImageLibRelation[] ImageLibRelations
		{
            // The returned record shares this same array instance. It is not a copy.
            get;
            set;
		}

		/// <summary>
		/// 应用文件夹素材公共 ID
		/// </summary>
		public AppLibRelation[] AppLibRelations
		{
            get;
            set;
		}

		/// <summary>
		/// 电话号码文件夹素材公共 ID
		/// </summary>
		public PhoneLibRelation[] PhoneLibRelation
		{
            get;
            set;
        }

		/// <summary>
		/// 应用唤醒URL
		/// </summary>
		public string DeeplinkUrl
		{
            get;
            set;
		}

		/// <summary>
		/// 微信小程序URL
		/// </summary>
		public string MiniProgramUrl
		{
            get;
            set;
        }

		/// <summary>
		/// 操作类型
		/// </summary>
		public OptType Opt
		{
            // Unlike the other value properties, Opt is not nullable. If it is never set it holds
            // the enum's zero value, and that value is passed on to the record.
            get;
            set;
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <returns></returns>
		public IdeaInfo ToInfo()
		{
			// Every member is copied straight across, so a property added here must also be added
			// to this initializer or it will be silently dropped. The array properties (Tabs and
			// the three relation arrays) are assigned by reference, so the returned record and
			// this object share the same arrays. Changing an element through either one is visible
			// in both.
			return new IdeaInfo
			{
				PlanId = this.PlanId,
				GroupId = this.GroupId,
				IdeaId = this.IdeaId,
				Title = this.Title,
				Description1 = this.Description1,
				MobileDestinationUrl = this.MobileDestinationUrl,
				MobileDisplayUrl = this.MobileDisplayUrl,
				Pause = this.Pause,
				Description2 = this.Description2,
				PcDestinationUrl = this.PcDestinationUrl,
				PcDisplayUrl = this.PcDisplayUrl,
				Description1Cut = this.Description1Cut,
				DevicePreference = this.DevicePreference,
				Tabs = this.Tabs,
				IdeaTemplateId = this.IdeaTemplateId,
				PicImg = this.PicImg,
				ImageLibRelations = this.ImageLibRelations,
				AppLibRelations = this.AppLibRelations,
				PhoneLibRelation = this.PhoneLibRelation,
				DeeplinkUrl = this.DeeplinkUrl,
				MiniProgramUrl = this.MiniProgramUrl,
				Opt = this.Opt
			};
		}
	}

}
