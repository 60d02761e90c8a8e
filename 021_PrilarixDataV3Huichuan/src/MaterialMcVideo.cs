/*
 * Declares the video table as a Table subclass with eleven readonly Column fields, each exposed
 * through a getter that returns it with no other work.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialMcVideo: Table
    {
    		private readonly Column _hcVideoId;
		private readonly Column _videoName;
		private readonly Column _videoUrl;
		/// <summary>
		/// Duration, Width, Height and VideoSize are stored as independent columns, and this class
		/// derives none of them from another.
		/// </summary>
		private readonly Column _duration;
		private readonly Column _videoFormat;
		private readonly Column _width;
		private readonly Column _height;
		/// <summary>
		/// The video table repeats the AuditState and LocalStatus pair that the logo table also
		/// declares, each as its own field.
		/// </summary>
		private readonly Column _auditState;
		private readonly Column _localStatus;
		private readonly Column _videoSize;
		/// <summary>
		/// Key is an ordinary column like the others and is not treated as a primary key anywhere
		/// in this class.
		/// </summary>
		private readonly Column _key;
		public Column HcVideoId
				{
			get
						{
							return this._hcVideoId;
				}
		}
		public Column VideoName
				{
			get
						{
							return this._videoName;
				}
		}
		public Column VideoUrl
				{
			get
						{
							return this._videoUrl;
				}
		}
		public Column Duration
				{
			get
						{
							return this._duration;
				}
		}
		public Column VideoFormat
				{
			get
						{
							return this._videoFormat;
				}
		}
		public Column Width
				{
			get
						{
							return this._width;
				}
		}
		public Column Height
				{
			get
						{
							return this._height;
				}
		}
		public Column AuditState
				{
			get
						{
							return this._auditState;
				}
		}
		public Column LocalStatus
				{
			get
						{
							return this._localStatus;
				}
		}
		public Column VideoSize
				{
			get
						{
							return this._videoSize;
				}
		}
		public Column Key
				{
			get
						{
							return this._key;
				}
		}
    }
}
