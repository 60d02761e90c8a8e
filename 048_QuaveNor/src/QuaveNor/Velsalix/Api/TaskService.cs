/*
 * Wraps two task API calls for a service class. getTaskState puts a task id and the auth header
 * into a PostData envelope, sends it through the shared request helper and returns a typed result
 * holding status, progress, owner, file and timestamps. getDownloadHeaderInfo builds the same kind
 * of envelope around a file id but sends nothing: it returns the encoded body and hands the
 * endpoint path back through an out parameter. The nested classes are the request and response
 * bodies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace QuaveNor.Velsalix.Api
{
	public class TaskService : serviceBaisc
	{
		[Serializable]
		public class getTaskStateTaskId
		{
			private long ea;

			public long taskId { [MethodImpl(MethodImplOptions.NoInlining)] get => ea; [MethodImpl(MethodImplOptions.NoInlining)] set => ea = value; }
		}

		[Serializable]
		public class getTaskFileIdRequest
		{
			private long eb;

			public long fileId { [MethodImpl(MethodImplOptions.NoInlining)] get => eb; [MethodImpl(MethodImplOptions.NoInlining)] set => eb = value; }
		}

		/// <summary>
		/// Holds the status fields shared by task responses; getTaskStateResponse extends it rather
		/// than repeating them.
		/// </summary>
		[Serializable]
		public class getAllObjectsResponse
		{
			private long ec;

			private string ed;

			private double ee;

			private bool ef;

			public long taskId { [MethodImpl(MethodImplOptions.NoInlining)] get => ec; [MethodImpl(MethodImplOptions.NoInlining)] set => ec = value; }

			public string status { [MethodImpl(MethodImplOptions.NoInlining)] get => ed; [MethodImpl(MethodImplOptions.NoInlining)] set => ed = value; }

			public double progress { [MethodImpl(MethodImplOptions.NoInlining)] get => ee; [MethodImpl(MethodImplOptions.NoInlining)] set => ee = value; }

			public bool success { [MethodImpl(MethodImplOptions.NoInlining)] get => ef; [MethodImpl(MethodImplOptions.NoInlining)] set => ef = value; }
		}

		/// <summary>
		/// Used as the result type that getTaskState asks the request helper for, so its property
		/// names shape the response it reads.
		/// </summary>
		[Serializable]
		public class getTaskStateResponse : getAllObjectsResponse
		{
			private long eg;

			private long eh;

			private DateTime ei;

			private DateTime ej;

			private DateTime ek;

			public long userId { [MethodImpl(MethodImplOptions.NoInlining)] get => eg; [MethodImpl(MethodImplOptions.NoInlining)] set => eg = value; }

			public long fileId { [MethodImpl(MethodImplOptions.NoInlining)] get => eh; [MethodImpl(MethodImplOptions.NoInlining)] set => eh = value; }

			public DateTime createTime { [MethodImpl(MethodImplOptions.NoInlining)] get => ei; [MethodImpl(MethodImplOptions.NoInlining)] set => ei = value; }

			public DateTime startTime { [MethodImpl(MethodImplOptions.NoInlining)] get => ej; [MethodImpl(MethodImplOptions.NoInlining)] set => ej = value; }

			public DateTime completeTime { [MethodImpl(MethodImplOptions.NoInlining)] get => ek; [MethodImpl(MethodImplOptions.NoInlining)] set => ek = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getTaskStateResponse> getTaskState(AuthHeader header, long taskId)
		{
			PostData<getTaskStateTaskId> postData = new PostData<getTaskStateTaskId>(header, new getTaskStateTaskId
			{
				taskId = taskId
			});
			// Posts the signed body to the task-state endpoint; the 3 and false arguments are
			// passed unchanged to VelsalixRequest.Post.
			return ApiClient.VelsalixRequest.Request<getTaskStateResponse, getTaskStateTaskId>(header, BuildUrl("task/v1/getTaskState", ""), postData, 3, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] getDownloadHeaderInfo(AuthHeader header, long fileId, out string downFileUrl)
		{
			PostData<getTaskFileIdRequest> postData = new PostData<getTaskFileIdRequest>(header, new getTaskFileIdRequest
			{
				fileId = fileId
			});
			// Returned as a bare relative path; unlike the endpoint in getTaskState, it is not
			// passed through BuildUrl.
			downFileUrl = "task/v1/getFileDown";
			// The string that PostData.Data returns is encoded as UTF-8, so the caller gets
			// ready-to-send body bytes.
			return Encoding.UTF8.GetBytes(postData.Data());
		}
	}
}
