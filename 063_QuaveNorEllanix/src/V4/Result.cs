/*
 * Defines the envelopes that SDK calls return: a status, a header with code, message and Opr
 * value, and a payload that is untyped in Result and typed in Result<T>. Both constructors start
 * with a header of code 0 and message "成功", so a result reads as successful until SetError or a
 * caller replaces the header.
 */
using System;

namespace QuaveNor.Ellanix.V4
{
	[Serializable]
	public class Result
	{
        public Result()
        {
            Header = new ResultHeader();
        }
        ///<summary>调用状态状态</summary>
        public ResutStatus Status { get; set; }

		///<summary>返回头信息（状态代码，结果提示）</summary>
		public ResultHeader Header { get; set; }

		public object Data { get; set; }

		/// <summary>
		/// 设置错误
		/// </summary>
		/// <param name="aStatus"></param>
		/// <param name="code"></param>
		/// <param name="msg"></param>
		public void SetError(ResutStatus aStatus, int code, string msg)
		{
			Status = aStatus;
			// Builds a fresh header rather than editing the old one, so Opr drops back to 0; e.g.
			// SetError(s, 404, "x") makes GetFirstErroMsg return "[404]x" and GetErroCode return
			// 404.
			Header = new ResultHeader() { Code = code, Msg = msg };
		}
		/// <summary>
		/// 检索是否存在错误信息 为空时是操作空
		/// </summary>
		/// <returns></returns>
		public string GetFirstErroMsg()
		{
			if(Header!=null)
			{
				// Returns the header text even when it reports success: a new Result gives
				// "[0]成功", and only a null Header yields an empty string.
				return "[" + Header.Code.ToString() + "]" + Header.Msg;
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// 检索是否存在错误信息 为空时是-1
		/// </summary>
		/// <returns></returns>
		public long GetErroCode()
		{
			if (Header != null)
			{
				return Header.Code;
			}
			else
			{
				return -1;
			}
		}
	}

	[Serializable]
	public class Result<T> where T : class,new()
	{
		public Result()
		{
			Header = new ResultHeader();
			// Although T must have a parameterless constructor, default(T) for a class is null, so
			// Data stays null until it is assigned.
			Data = default(T);
		}
        ///<summary>调用状态状态</summary>
        public ResutStatus Status { get; set; }
        ///<summary>返回头信息（状态代码，结果提示）</summary>
        public ResultHeader Header { get; set; }
		public T Data { get; set; }
		/// <summary>
		/// 检索是否存在错误信息 为空时nothing
		/// </summary>
		/// <returns></returns>
		public string GetFirstErroMsg()
		{
			if (Header != null)
			{
				return "[" + Header.Code.ToString() + "]" + Header.Msg;
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// 检索是否存在错误信息 为空时是-1
		/// </summary>
		/// <returns></returns>
		public long GetErroCode()
		{
			if (Header != null)
			{
				return Header.Code;
			}
			else
			{
				return -1;
			}
		}
	}
	[Serializable]
	public class ResultHeader
	{
        ///<summary>结果代码</summary>
        public long Code { get; set; }
		///<summary>返回的信息</summary>
		public string Msg { get; set; }
		///<summary>不需要登录的接口 0不限制、SDK生成 1触发计费动作、后端生成</summary>
		public long Opr { get; set; }
        /// <summary>构造方法</summary>
        public ResultHeader()
        {
            Code = 0;
            Msg = "成功";
        }
    }
}
