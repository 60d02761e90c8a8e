using System;
using Newtonsoft.Json;

namespace Prilarix.Common
{
    /// <summary>
    /// JSON helpers over Newtonsoft.Json, as the code calls them: Deserialize answers the default
    /// (or the given fallback) for empty or unreadable text instead of throwing; the two-argument
    /// SerializeObject answers its second argument for a null value.
    /// </summary>
    public static class MyJson
    {
        private static readonly JsonSerializerSettings IgnoreNull = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public static T Deserialize<T>(this string json)
        {
            return Deserialize(json, default(T));
        }

        public static T Deserialize<T>(this string json, T defaultValue)
        {
            if (string.IsNullOrWhiteSpace(json)) { return defaultValue; }
            try
            {
                var value = JsonConvert.DeserializeObject<T>(json);
                return value == null ? defaultValue : value;
            }
            catch (JsonException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The same for a value read from the database (ExecuteScalar, a reader cell): its text is
        /// read; null or DBNull answers the fallback.
        /// </summary>
        public static T Deserialize<T>(object json)
        {
            return Deserialize(json, default(T));
        }

        public static T Deserialize<T>(object json, T defaultValue)
        {
            return Deserialize(json == null || json is DBNull ? null : json.ToString(), defaultValue);
        }

        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static object DeserializeObject(string json)
        {
            return JsonConvert.DeserializeObject(json);
        }

        public static string SerializeObject(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static string SerializeObject(this object value, string nullValue)
        {
            return value == null ? nullValue : JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Leaves out members whose value is null.
        /// </summary>
        public static string SerializeObjectIgnoreNull(this object value)
        {
            return JsonConvert.SerializeObject(value, IgnoreNull);
        }

        public static string SerializeObjectIgnoreNull(this object value, string nullValue)
        {
            return value == null ? nullValue : JsonConvert.SerializeObject(value, IgnoreNull);
        }

        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static string Serializer(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
