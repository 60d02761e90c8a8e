/*
 * Describes an hourly group report table as Column handles on top of TableReport, adding device,
 * platform, group, hour, delivery-mode and objective-type columns that queries can reference.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using Column = Prilarix.Data.V3.Column;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	public class GroupReportHour : TableReport
	{
		/// <summary>
		/// Device is the only column with a setter, and that setter is private, so only this class
		/// can replace it; the other five are backed by readonly fields.
		/// </summary>
		public Column Device { [MethodImpl(MethodImplOptions.NoInlining)] get { return device; } [MethodImpl(MethodImplOptions.NoInlining)] private set { device = value; } }
		public Column PlatId { [MethodImpl(MethodImplOptions.NoInlining)] get { return platId; } }
		public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get { return groupId; } }
		public Column Hour { [MethodImpl(MethodImplOptions.NoInlining)] get { return hour; } }
		public Column DeliveryMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return deliveryMode; } }
		public Column ObjectiveType { [MethodImpl(MethodImplOptions.NoInlining)] get { return objectiveType; } }
		private Column device;
		private readonly Column platId;
		private readonly Column groupId;
		private readonly Column hour;
		private readonly Column deliveryMode;
		private readonly Column objectiveType;
	}
}
