/*
 * Holds up to two PipeClient2 connections so callers can close both together and ask whether every
 * set connection is still up.
 */
using System;
using System.IO.Pipes;

namespace Ipc.Pairs
{
	class PipeClientPair
	{
		Ipc.Pipes.PipeClient2 _primary = null;
		internal Ipc.Pipes.PipeClient2 GetPrimary()
		{
			return _primary;
		}

		internal void SetPrimary(Ipc.Pipes.PipeClient2 value)
		{
			_primary = value;
		}

		Ipc.Pipes.PipeClient2 _secondary = null;
		internal Ipc.Pipes.PipeClient2 GetSecondary()
		{
			return _secondary;
		}

		internal void SetSecondary(Ipc.Pipes.PipeClient2 value)
		{
			_secondary = value;
		}

		/// <summary>
		/// 关闭连接
		/// </summary>
		internal void Close()
		{
			try
			{
				// Unset clients are skipped; the primary is closed first.
				if (GetPrimary() != null) GetPrimary().Close();
				if (GetSecondary() != null)  GetSecondary().Close();
			}
			catch (Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("关闭管道", ex);
			}
		}
		internal bool IsReady()
		{
			try
			{
				// False when neither client is set or any set client reports not connected, so a
				// single connected client with the other unset still counts as ready.
				if (GetPrimary() == null && GetSecondary() == null) return false;
				if (GetPrimary() != null && !GetPrimary().IsConnected()) return false;
				if (GetSecondary() != null &&  !GetSecondary().IsConnected()) return false;

				return true;
			}
			catch (Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("", ex);
				return false;
			}
		}
	}
}
