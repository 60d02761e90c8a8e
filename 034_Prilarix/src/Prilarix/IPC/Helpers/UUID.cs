using System;
using Newtonsoft.Json;

namespace Prilarix.IPC.Helpers
{
    /// <summary>
    /// Identifier of an IPC message package; travels in JSON as its plain text form.
    /// </summary>
    public class UUID
    {
        public UUID(string aValue)
        {
            Value = aValue;
        }

        public string Value { get; }

        public override string ToString() => Value;

        /// <summary>
        /// Writes a UUID as a JSON string and reads it back; null stays null.
        /// </summary>
        public class Converter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => objectType == typeof(UUID);

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                var text = reader.Value as string;
                return text == null ? null : new UUID(text);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue(((UUID)value)?.Value);
            }
        }
    }

    /// <summary>
    /// Makes new, unique package identifiers.
    /// </summary>
    public static class UUIDFactory
    {
        public static UUID Create() => new UUID(Guid.NewGuid().ToString("N"));
    }
}
