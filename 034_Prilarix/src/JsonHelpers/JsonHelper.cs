/*
 * Converts objects to JSON text and JSON text back to typed objects with Newtonsoft.Json, for
 * request and response packets. Every method catches its own exceptions, logs them through the
 * shared Log logger, and returns an empty string or default(T) instead of throwing. Callers must
 * therefore treat an empty or default result as failure. The three serializers share one guard: a
 * null object, or one whose ToString() yields null or empty, becomes an empty string without being
 * serialized.
 */
using Logging;
using Newtonsoft.Json;
using System;
using System.IO;

namespace JsonHelpers
{
    /// <summary>
    /// Json操作处理供请求包 和 返回包时所用
    /// </summary>
    internal class JsonHelper
    {
        internal static string Serialize(object obj)
        {
            try
            {
                // ToString() is called here, so an object whose override returns an empty string
                // is treated like null and yields "", even if it has serializable properties.
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    return "";
                }
                else
                {
                    return JsonConvert.SerializeObject(obj);
                }
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error($"ObjectToJson: 对象{(obj == null ? null : obj.ToString())}转为Json出现错误", ex);
                return String.Empty;
            }
        }
        internal static string SerializeIgnoringNulls(object obj)
        {
            try
            {
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    return "";
                }
                // Null-valued properties are left out of the output. For example, an object with
                // Name = null and Id = 3 becomes {"Id":3} instead of {"Name":null,"Id":3}.
                var jsonSetting = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, jsonSetting);
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error($"ObjectToJson: 对象{(obj == null ? null : obj.ToString())}转为Json出现错误", ex);
                return String.Empty;
            }
        }
        internal static T Deserialize<T>(string sJson)
        {
            try
            {
                // Null or empty input yields default(T), which is null for reference types and
                // zero or false for value types. Callers cannot tell this apart from a JSON null
                // or a parse failure.
                if (string.IsNullOrEmpty(sJson) || sJson == "")
                {
                    return default(T);
                }
                else
                {
                    return JsonConvert.DeserializeObject<T>(sJson);
                }
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error($"JsonToObject: Json字符串{sJson}转为对象出现错误", ex);
                return default(T);
            }
        }

        internal static string SerializeToString(object obj)
        {
            try
            {
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    return "";
                }
                else
                {
                    // Serializes through a JsonTextWriter into an in-memory StringWriter, then
                    // returns the text held in its StringBuilder.
                    var sz = new JsonSerializer();
                    var sw = new StringWriter();
                    sz.Serialize(new JsonTextWriter(sw), obj);
                    return sw.GetStringBuilder().ToString();
                }
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error($"ObjectToJson: 对象{(obj == null ? null : obj.ToString())}转为Json出现错误", ex);
                return String.Empty;
            }
        }
    }
}
