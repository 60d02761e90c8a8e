/*
 * Carries a failure's code, message and index, with constructors setting nothing, only the
 * message, or both.
 */
using System;

namespace Prilarix.QianChuan.Client.Controls.Models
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
			Code = code;
			Message = message;
		}
	}
}
