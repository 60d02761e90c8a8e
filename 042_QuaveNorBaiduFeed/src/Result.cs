/*
 * Models a service response: a header, a status and a body whose data list holds entities of type
 * T. FirstData and GetDataList read the list and return null when there is nothing in it.
 * GetResultStatus derives the outcome from the header, and GetAccessTokenExpires checks the first
 * failure it lists. ResFailure describes one failure entry, with pos turning its position text
 * into a number.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed
{
    public class Result<T> where T : class, new()
    {
        /// <summary>
        /// 返回的结果集
        /// </summary>
        private ResHeader _header;

        public ResHeader header {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _header;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _header = value;
        }

        /// <summary>
        /// 返回的结果集
        /// </summary>
        private ResultStatus _status;

        public ResultStatus status {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _status;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _status = value;
        }

        /// <summary>
        /// 返回的结果集
        /// </summary>
        private ResultData<T> _body;

        public ResultData<T> body {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _body;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _body = value;
        }

        /// <summary>
        /// 第一条数据模型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T FirstData()
        {
            // Null body, null list and empty list all give null, so callers cannot tell these
            // cases apart.
            if (this.body == null || this.body.data == null || this.body.data.Count <= 0) return null;
            return this.body.data[0];
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetDataList()
        {
            // Returns the stored list itself, so changes made by the caller show in the body; an
            // empty list comes back as null.
            if (this.body == null || this.body.data == null || this.body.data.Count <= 0) return null;
            return this.body.data;
        }

        /// <summary>
        /// 获取请求结果
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultStatus GetResultStatus()
        {
            // Fail is kept when there is no header or when desc or status has an unlisted value.
            var rs = ResultStatus.Fail;
            if (this.header != null)
            {
                // A non-empty desc decides the outcome and status is then ignored: desc
                // "part_error" with status 0 gives PartFail.
                if (!string.IsNullOrEmpty(this.header.desc))
                {
                    switch (this.header.desc)
                    {
                        // The matches are case-sensitive, so "ok" falls through and stays Fail.
                        case "OK":
                            rs = ResultStatus.Success;
                            break;

                        case "fail":
                            rs = ResultStatus.Fail;
                            break;

                        case "part_error":
                            rs = ResultStatus.PartFail;
                            break;

                        case "system_error":
                            rs = ResultStatus.SysFail;
                            break;
                    }
                }
                else
                {
                    // Read only when desc is null or empty: 0 gives Success, 1 PartFail, 2 Fail, 3
                    // SysFail, and any other value stays Fail.
                    switch (this.header.status)
                    {
                        case 0:
                            rs = ResultStatus.Success;
                            break;

                        case 2:
                            rs = ResultStatus.Fail;
                            break;

                        case 1:
                            rs = ResultStatus.PartFail;
                            break;

                        case 3:
                            rs = ResultStatus.SysFail;
                            break;
                    }
                }
            }

            return rs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetAccessTokenExpires()
        {
            var b = false;
            // Needs desc to be exactly "fail"; a header with status 2 and an empty desc does not
            // count. Only the first failure is checked.
            if (this.header != null && this.header.desc == "fail" && this.header.failures != null
                                     && this.header.failures.Length != 0)
            {
                // True only for the three codes 8401, 8402 and 8403.
                if (this.header.failures[0].code == 8401 ||
                    this.header.failures[0].code == 8402 ||
                    this.header.failures[0].code == 8403)
                {
                    b = true;
                }
            }

            return b;
        }
    }

    /// <summary>
    /// Body of a response; data stays null until set.
    /// </summary>
    public class ResultData<T> where T : class, new()
    {
        /// <summary>
        /// 数据列表
        /// </summary>
        private List<T> _data = null;

        public List<T> data {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _data;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _data = value;
        }
    }

    [Serializable]
    public class ResFailure
    {
        /// <summary>
        /// 失败错误码
        /// </summary>
        private long _code;

        public long code {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _code;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _code = value;
        }

        /// <summary>
        /// 失败原因
        /// </summary>
        private string _fleave;

        public string fleave {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _fleave;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _fleave = value;
        }

        /// <summary>
        /// 失败位置
        /// </summary>
        private string _position;

        public string position {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _position;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _position = value;
        }

        /// <summary>
        /// 错误消息
        /// </summary>
        private string _message;

        public string message {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _message;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _message = value;
        }

        /// <summary>
        /// 转int错误位置
        /// </summary>
        /// <returns>数据失败位置index</returns>
        public int pos {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var _pos = -1;
                // Gives -1 when position is null or not an integer: "3" gives 3 and "a3" gives -1.
                if (int.TryParse(this.position, out _pos)) return _pos;
                return -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Values go in as they are, without quotes: code 8401, fleave "x", message "m" and
            // position "2" give {8401,"failure":x,"message":m,"position":2}.
            var str = new System.Text.StringBuilder();
            str.Append("{");
            str.Append(code).Append(",");
            str.Append("\"failure\":");
            str.Append(fleave).Append(",");
            str.Append("\"message\":");
            str.Append(message).Append(",");
            str.Append("\"position\":");
            str.Append(position).Append("}");

            return str.ToString();
        }
    }
}
