/*
 * Sends one queue-status request through a method inherited from the base class and returns a
 * Result wrapping a response with one integer state.
 */
using System;

using MNUJf7X1odPfJ3VdTr7;

using QuaveNor.Ellanix;
using j2t7m43cTDWuqdpUTSZ;
using System.Runtime.CompilerServices;

namespace QuaveNor.Queue
{
	internal class QueueStatusService : FT2xLeXwUMsOLIfRAta
	{
		[Serializable]
		public class QueueStatusRequest
		{
			public string uniqueid { get; set; }

			public string removeid { get; set; }

			public int locktime { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public QueueStatusRequest()
			{
				// Every new request starts with locktime 200000 unless the caller overwrites it;
				// GetQueueStatus passes the request on unchanged.
				locktime = 200000;
			}
		}

		[Serializable]
		public class QueueStatusResponse
		{
			public int state { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public QueueStatusResponse()
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QueueStatusService()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<QueueStatusResponse> GetQueueStatus(QueueStatusRequest request)
		{
			// The request goes through as given; the literal 300000 here does not come from
			// request.locktime.
			return this.WUcrvDZWV2<QueueStatusResponse>(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178606), request, EAMToken.None, 300000, false);
		}
	}
}
