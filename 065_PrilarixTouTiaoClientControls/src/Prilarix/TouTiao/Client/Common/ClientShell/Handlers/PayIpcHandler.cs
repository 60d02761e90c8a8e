/*
 * Receives pay-completion and session-update requests over IPC. Each handler acts only when both
 * head and request are non-null, and catches every exception so nothing is thrown back to its
 * caller.
 */
using System;
using Prilarix.Control.IPC;
using Prilarix.IPC;
using log4net;

namespace Prilarix.TouTiao.Client.Common.ClientShell.Handlers
{
	internal class PayIpcHandler
	{
		internal static void OnPayComplete(IpcReqHead head, ReqPayComplete request)
		{
			try
			{
				if (head != null && request != null)
				{
					string productID = request.ProductID.ToString();
				}
			}
			catch (Exception ex)
			{
				// The exception is passed to an error call and not rethrown.
				SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN.AyxLMgijV.Error(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(872878), ex);
			}
		}

		internal static void OnUpdateSession(IpcReqHead head, ReqUpdateSession request)
		{
			try
			{
				if (head != null && request != null)
				{
					string.IsNullOrEmpty(request.Session);
				}
			}
			catch (Exception ex)
			{
				SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN.AyxLMgijV.Error(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(872912), ex);
			}
		}
	}
}
