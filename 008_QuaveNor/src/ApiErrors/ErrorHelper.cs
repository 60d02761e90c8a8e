/*
 * Resolves API error codes to messages kept in a ResourceManager under keys of the form "Error_"
 * plus the code, so code 1001 is looked up as "Error_1001". Each instance wraps the one resource
 * set given to its constructor, and the existence checks and message lookups share that key rule.
 * A null or empty resource string counts as missing, and any exception during a lookup is logged
 * and answered as if the key were missing.
 */
using System;
using System.Text;
using Prilarix.Common;
using System.Resources;
namespace QuaveNor.ApiErrors
{
    public class ErrorHelper
    {

        /// <summary>
        /// 错误代码的资源管理器
        /// </summary>
        private ResourceManager _rm;


        /// <summary>
        /// Stores the given resource set; all four lookup methods read from it.
        /// </summary>
        public ErrorHelper(ResourceManager aResourceManager)
        {
            this._rm = aResourceManager;
        }

        /// <summary>
        /// 判断该错误代码是否存在
        /// </summary>
        /// <param name="code">错误代码</param>
        /// <returns>为ture存在,false不存在</returns>
        public bool ExistErrorCode(string code)
        {
            try
            {
                // GetString gives null for an absent key, so absent and blank entries both report
                // false.
                if (string.IsNullOrEmpty(this._rm.GetString("Error_" + code)))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Lookup failures are logged and reported as not existing rather than rethrown.
                Prilarix.Common.Log.Instances.Error("错误代码为:\r\n", e);
                return false;
            }
        }


        /// <summary>
        /// 判断该错误代码是否存在
        /// </summary>
        /// <param name="code">错误代码</param>
        /// <returns>为ture存在,false不存在</returns>
        public bool ExistErrorCode(long code)
        {
            try
            {
                // The key uses the decimal text of the number, so 42 and "42" reach the same
                // entry.
                if (string.IsNullOrEmpty(this._rm.GetString("Error_" + code.ToString())))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Prilarix.Common.Log.Instances.Error("错误代码为:\r\n", e);
                return false;
            }
        }


        /// <summary>
        /// 取得错误代码返回的错误信息
        /// </summary>
        /// <param name="code">错误代码</param>
        /// <returns>错误信息</returns>
        public string GetErrorMessage(string code)
        {
            try
            {
                String msg = string.Empty;
                msg = this._rm.GetString("Error_" + code);
                if (string.IsNullOrEmpty(msg))
                {
                    // The fallback embeds the raw code, e.g. code "1001" yields 错误码：1001.
                    return String.Format("错误码：{0}", code);
                }
                else
                {
                    return msg;
                }
            }
            catch (Exception e)
            {
                Prilarix.Common.Log.Instances.Error(e);
                // The catch path returns the same fallback as a missing key, so callers cannot
                // tell the two apart.
                return String.Format("错误码：{0}", code);
            }
        }

        /// <summary>
        /// 取得错误代码返回的错误信息
        /// </summary>
        /// <param name="code">错误代码</param>
        /// <returns>错误信息</returns>
        public string GetErrorMessage(long code)
        {
            try
            {
                String msg = string.Empty;
                msg = this._rm.GetString("Error_" + code.ToString());
                if (string.IsNullOrEmpty(msg))
                {
                    return String.Format("错误码：{0}", code);
                }
                else
                {
                    return msg;
                }
            }
            catch (Exception e)
            {
                Prilarix.Common.Log.Instances.Error(e);
                return String.Format("错误码：{0}", code);
            }
        }
    }
}
