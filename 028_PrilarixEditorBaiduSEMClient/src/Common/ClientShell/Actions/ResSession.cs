/*
 * Session record parsed from the JSON text of a session-update request.
 */
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Common.ClientShell.Actions;

[Serializable]
public class ResSession
{
	public long UserId { get; set; }

	public string SessionID { get; set; }

	public string Accesstoken { get; set; }
}
