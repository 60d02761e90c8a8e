/*
 * Wraps Newtonsoft.Json so that serialization and deserialization never throw: each failure is
 * logged to the plain logger and replaced by a default or fallback value. The object-taking
 * deserializers convert their input with ToString, and every text path funnels into
 * DeserializeSafe, which returns the fallback for null or empty text.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using App.Logging;

namespace Serialization
{
    internal static partial class JsonHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeserializeOrDefault<T>(object o)
        {
            if (o == null)
            {
                return default(T);
            }

            // Any non-null object is parsed from its ToString text, so a string is used verbatim
            // while other types fall back unless their ToString renders valid JSON.
            return DeserializeSafe<T>(o.ToString(), default(T));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeserializeOrFallback<T>(object o, T defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }

            return DeserializeSafe<T>(o.ToString(), defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeserializeText<T>(string o)
        {
            return DeserializeSafe<T>(o, default(T));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeserializeSafe<T>(string o, T defaultValue)
        {
            try
            {
                if (string.IsNullOrEmpty(o))
                {
                    return defaultValue;
                }

                // Malformed text or a type mismatch throws here and is caught below; the log line
                // includes the full input text.
                return JsonConvert.DeserializeObject<T>(o);
            }
            catch (Exception ex)
            {
                AppLoggers.GetPlainLogger().Error("JsonHelper.AnalyzeJson 异常，类型： " + typeof(T).Name + "JSON字符串： " + o, ex);
                return defaultValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SerializeToJson(object o, string p="")
        {
            try
            {
                if (o == null)
                {
                    return p;
                }

                return JsonConvert.SerializeObject(o);
            }
            catch (Exception ex)
            {
                AppLoggers.GetPlainLogger().Error("JsonHelper.Serialize 异常，类型：" + o?.ToString(), ex);
                return p;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SerializeIgnoringNulls(object o, string p="")
        {
            try
            {
                // An object whose ToString is empty is treated like null and returns p without
                // serializing.
                if (o == null || string.IsNullOrEmpty(o.ToString()))
                {
                    return p;
                }
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // Null members are left out of the output instead of being written as null.
                settings.NullValueHandling = NullValueHandling.Ignore;
                return JsonConvert.SerializeObject(o, Newtonsoft.Json.Formatting.None, settings);
            }
            catch (Exception ex)
            {
                AppLoggers.GetPlainLogger().Error("JsonHelper.Serialize 异常，类型：" + o?.ToString(), ex);
                // This failure path returns an empty string whatever p was.
                return string.Empty;
            }
        }
    }
}
