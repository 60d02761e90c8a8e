using System;
using log4net;
using Newtonsoft;
using Newtonsoft.Json;

namespace Serialization
{
    /// <summary>
    /// Converts objects to and from JSON; every failure is logged and turned into an empty string
    /// or default(T), so callers never see an exception.
    /// </summary>
    internal static partial class JsonHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SerializeToJson(object obj)
        {
            try
            {
                // ToString() runs before serialization, so an object whose ToString() returns null
                // or "" yields "" even when it has fields to serialize.
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    return "";
                }
                return JsonConvert.SerializeObject(obj);
            }
            catch (Exception e)
            {
                // The log message calls obj.ToString() again; if that call threw in the first
                // place, this throws again, outside the try.
                XWbog71oUU0qekPVK2.t070h2Sc66Fm0gacCy.AtLVmAf67A().omZVUwJMD7().Error("序列化异常_源对象为==>" + (obj != null ? obj.ToString() : null) + "<===", e);
                return string.Empty;
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SerializeIgnoringNulls(object obj)
        {
            try
            {
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    return "";
                }

                //定义jsonserializer序列化格式
                JsonSerializerSettings setting = new JsonSerializerSettings();

                //序列化结果忽略 null 值的 键值对
                setting.NullValueHandling = NullValueHandling.Ignore;

                // Properties whose value is null are left out of the output entirely instead of
                // being written as "prop":null.
                return JsonConvert.SerializeObject(obj, Formatting.None, setting);
            }
            catch (Exception e)
            {
                XWbog71oUU0qekPVK2.t070h2Sc66Fm0gacCy.AtLVmAf67A().omZVUwJMD7().Error("序列化异常_源对象为==>" + (obj != null ? obj.ToString() : null) + "<===", e);
                return string.Empty;
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static T DeserializeFromJson<T>(string json)
        {
            try
            {
                // The literal text "null" is caught here and gives default(T), the same result as
                // an empty input or a parse failure, so callers cannot tell them apart.
                if (string.IsNullOrEmpty(json) || json == "null")
                {
                    return default(T);
                }
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception e)
            {
                XWbog71oUU0qekPVK2.t070h2Sc66Fm0gacCy.AtLVmAf67A().omZVUwJMD7().Error("反序列化异常_源对象为==>" + json + "<===", e);
                return default(T);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SerializeWithWriter(object obj)
        {
            try
            {
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    return "";
                }

                JsonSerializer serializer = new JsonSerializer();
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                // The result is read inside the using block, before the writer is disposed.
                using (JsonWriter writer = new JsonTextWriter(stringWriter))
                {
                    serializer.Serialize(writer, obj);
                    // The serializer is created with default settings, not the ones JsonConvert
                    // applies, so the output can differ from SerializeToJson.
                    var json = stringWriter.GetStringBuilder().ToString();
                    return json;
                }
            }
            catch (Exception e)
            {
                XWbog71oUU0qekPVK2.t070h2Sc66Fm0gacCy.AtLVmAf67A().omZVUwJMD7().Error("序列化异常_源对象为==>" + (obj != null ? obj.ToString() : null) + "<===", e);
                return string.Empty;
            }
        }




    }
}
