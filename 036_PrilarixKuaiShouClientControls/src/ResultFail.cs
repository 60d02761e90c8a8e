/*
 * Holds a failure code, message and index; the constructors set the message and optionally the
 * code, and leave the rest at their defaults.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
	public class ResultFail
	{
		public int Code { get; set; }

		public string Message { get; set; }

		public int Index { get; set; }

		public ResultFail()
		{
		}

		public ResultFail(string message)
		{
			Message = message;
		}

		public ResultFail(int code, string message)
		{
			this.Code = code;
			Message = message;
		}
	}
}
