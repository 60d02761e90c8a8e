/*
 * Holds just the AppTransMd5 and AppTransId columns, the same pair GroupOcpcSetting exposes, each
 * through a getter-only property.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupOcpcSettingList : Table
	{
		private readonly Column appTransMd5;

		private readonly Column appTransId;

		public Column AppTransMd5
		{
			get
			{
				return this.appTransMd5;
			}
		}

		public Column AppTransId
		{
			get
			{
				return this.appTransId;
			}
		}
	}
}
