/*
 * Receives IPC notices for completed payments and session updates. Both handlers ignore requests
 * with a null head or body, return nothing, and pass any exception to an Error call. OnPayComplete
 * reads only the product ID, and OnUpdateSession parses the session text into a ResSession without
 * keeping the result.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.Editor.BaiduSEM.Client.Common.ClientShell.Actions;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqPayComplete = Prilarix.IPC.ReqPayComplete;
using ReqUpdateSession = Prilarix.IPC.ReqUpdateSession;

namespace SessionHandlers;

internal class ShellActions
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void OnPayComplete(IpcReqHead head, ReqPayComplete body)
	{
		try
		{
			if (head == null || body == null)
			{
				return;
			}
			_ = body.ProductID;
		}
		catch (Exception ex)
		{
			rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(93616), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void OnUpdateSession(IpcReqHead head, ReqUpdateSession body)
	{
		try
		{
			// Empty session text is skipped as well.
			if (head != null && body != null && !string.IsNullOrEmpty(body.Session))
			{
				MyJson.Deserialize<ResSession>(body.Session);
			}
		}
		catch (Exception ex)
		{
			rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(93650), ex);
		}
	}
}
