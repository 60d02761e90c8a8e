/*
 * An editable value tied to a platform, account and material; ValueChanged passes the value
 * itself, and GetValueView returns a separate object.
 */
using System;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;

public interface INewCopyValue
{
	object Value { get; set; }

	EPlatform Plat { get; set; }

	long AccountId { get; set; }

	long MaterialId { get; set; }

	event Action<INewCopyValue> ValueChanged;

	object GetValueView();
}
