/*
 * Maps the sdk_info table onto Table as seven read-only Column handles. They cover an id, two
 * app-name columns, the package name, connection state, account id and owner.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// sdk_info
	/// </summary>
	public class SdkInfo : Table
	{
		public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get { return id; } }
		public Column AppName { [MethodImpl(MethodImplOptions.NoInlining)] get { return appName; } }
		/// <summary>
		/// AppNameCn is a separate column from AppName, so each can be selected or filtered on its
		/// own.
		/// </summary>
		public Column AppNameCn { [MethodImpl(MethodImplOptions.NoInlining)] get { return appNameCn; } }
		public Column PackageName { [MethodImpl(MethodImplOptions.NoInlining)] get { return packageName; } }
		public Column ConnectState { [MethodImpl(MethodImplOptions.NoInlining)] get { return connectState; } }
		public Column AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get { return accountId; } }
		public Column Owner { [MethodImpl(MethodImplOptions.NoInlining)] get { return owner; } }
		/// <summary>
		/// Every field is readonly and no property has a setter, so these Column instances can be
		/// set only in a constructor or field initializer.
		/// </summary>
		private readonly Column id;
		private readonly Column appName;
		private readonly Column appNameCn;
		private readonly Column packageName;
		private readonly Column connectState;
		private readonly Column accountId;
		private readonly Column owner;
	}
}
