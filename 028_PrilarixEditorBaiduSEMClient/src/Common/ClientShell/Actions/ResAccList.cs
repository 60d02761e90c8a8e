/*
 * Account record deserialized from the JSON text of an add-account request. OnAddAcc reads Plat,
 * Aid, Id, AName, ANote, CmpId and TokenOpenId; it stores Aid on the account as a string, and Id
 * becomes the account's AInnerId.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Common.ClientShell.Actions;

[Serializable]
public class ResAccList
{
	public int Status { get; set; }

	public long Id { get; set; }

	public int ARole { get; set; }

	public int PType { get; set; }

	public EProduct Proid { get; set; }

	/// <summary>
	/// OnAddAcc may rewrite this from BaiduSemXrt to BaiduSem.
	/// </summary>
	public EPlatform Plat { get; set; }

	public long ParId { get; set; }

	public string ParName { get; set; }

	public long Aid { get; set; }

	public string AName { get; set; }

	public string LName { get; set; }

	public string LPwd { get; set; }

	public string AToken { get; set; }

	public DateTime BDate { get; set; }

	public DateTime EDate { get; set; }

	public string AppKey { get; set; }

	public long CmpId { get; set; }

	public string CmpName { get; set; }

	public string ANote { get; set; }

	public long AgentId { get; set; }

	public int AR { get; set; }

	public string TokenOpenId { get; set; }
}
