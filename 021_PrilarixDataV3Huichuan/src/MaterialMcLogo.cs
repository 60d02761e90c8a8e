/*
 * Declares the logo table as a Table subclass with five readonly Column fields, each returned
 * unchanged by its get-only property.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialMcLogo:Table
    {
    		private readonly Column _logoId;
		private readonly Column _logoName;
		/// <summary>
		/// AuditState and LocalStatus are separate columns, and the class never relates one to the
		/// other.
		/// </summary>
		private readonly Column _auditState;
		private readonly Column _logoUrl;
		private readonly Column _localStatus;
		public Column LogoId
				{
			get
						{
							return this._logoId;
				}
		}
		public Column LogoName
				{
			get
						{
							return this._logoName;
				}
		}
		public Column AuditState
				{
			get
						{
							return this._auditState;
				}
		}
		public Column LogoUrl
				{
			get
						{
							return this._logoUrl;
				}
		}
		public Column LocalStatus
				{
			get
						{
							return this._localStatus;
				}
		}
    }
}
