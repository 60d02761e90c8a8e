/*
 * Wraps a decoded API answer: a header with status and failures, a status value the caller fills,
 * and a body whose data list holds items of T. GetResultStatus derives a status from the header,
 * and PostWithRetry stores it in status after deserializing. FirstData and GetDataList read the
 * body without throwing when parts of it are missing. GetAccessTokenExpires inspects the first
 * failure code of a failed answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 返回结果
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Result<T> where T : class,new()
    {
        /// <summary>
        /// Leaves header, body and status at their defaults; PostWithRetry builds its early and
        /// error results this way and then sets only status.
        /// </summary>
        public Result() { }

        /// <summary>
        /// A failed result holding one failure (code and message), as the request helpers answer when
        /// nothing was sent or the answer was empty.
        /// </summary>
        public Result(long code, string message)
        {
            // The Result's own status property is not set here, but GetResultStatus still reports
            // Fail, because desc "failed" maps to it.
            header = new ResHeader { desc = "failed", status = 2, failures = new[] { new ResFailure { code = code, message = message } } };
        }

        /// <summary>
        /// header
        /// </summary>
        public ResHeader header { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public ResultStatus status { get; set; }
        /// <summary>
        /// 数据体
        /// </summary>
        public ResultData<T> body { get; set; }

        /// <summary>
        /// 获取第一个数据
        /// </summary>
        /// <returns></returns>
        public T FirstData()
        {
            // Returns null when the body or its list is missing or when the list is empty, so
            // callers need no separate count check.
            if (this.body == null || this.body.data == null || this.body.data.Count <= 0)
            {
                return null;
            }
            return this.body.data[0];
        }

        public List<T> GetDataList()
        {
            if (body == null)
            {
                return null;
            }
            // Hands back the body's own list reference, which may itself be null; unlike
            // FirstData, an empty list is returned as is.
            return body.data;
        }

        /// <summary>
        /// 得到结果状态根据header里面的desc属性。
        /// </summary>
        /// <returns></returns>
        public ResultStatus GetResultStatus()
        {
            // Fail is the fallback: a null header, an unrecognised desc or a status code outside 0
            // to 3 all end with this value.
            var status = ResultStatus.Fail;
            if (this.header != null)
            {
                // A non-empty desc decides alone, and header.status is read only when desc is null
                // or empty. For example, desc "success" with status 2 gives Success, while desc ""
                // with status 1 gives PartFail.
                if (!string.IsNullOrEmpty(this.header.desc))
                {
                    string des = this.header.desc;
                    switch (des)
                    {
                        case "success":
                            status = ResultStatus.Success;
                            break;
                        case "failed":
                            status = ResultStatus.Fail;
                            break;
                        case "partial_failed":
                            status = ResultStatus.PartFail;
                            break;
                        case "system_failed":
                            status = ResultStatus.SysFail;
                            break;
                    }
                }
                else
                {
                    switch (this.header.status)
                    {
                        case 0:
                            status = ResultStatus.Success;
                            break;
                        case 1:
                            status = ResultStatus.PartFail;
                            break;
                        case 2:
                            status = ResultStatus.Fail;
                            break;
                        case 3:
                            status = ResultStatus.SysFail;
                            break;
                    }
                }
            }
            return status;
        }

        public bool GetAccessTokenExpires()
        {
            bool rs = false;
            // Only the first failure is checked, and only when desc is exactly "failed"; a token
            // code under "partial_failed" or in a later failure gives false.
            if (this.header != null && this.header.desc == "failed" && this.header.failures != null && this.header.failures.Length > 0)
            {
                long eno = this.header.failures[0].code;
                // 8401：access_token过期
                // 8402：refresh_token过期
                // 8403：access_token失效
                if (eno == 8401 || eno == 8402 || eno == 8403)
                {
                    rs = true;
                }
            }

            return rs;
        }




    }

    /// <summary>
    /// 数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ResultData<T> where T : class, new()
    {
        /// <summary>
        /// 数据
        /// </summary>
        public List<T> data { get; set; }

    }
}
