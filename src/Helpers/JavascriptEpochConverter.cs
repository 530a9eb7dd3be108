/*
 * Lets Newtonsoft.Json map DateTime and DateTime? members to numbers: ReadJson turns the token's
 * number into a DateTime through the FromJsEpoch extension, WriteJson does the reverse through
 * JsEpochTime, and a JSON null is handled on both sides.
 */
using System;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract.Helpers
{
    /// <summary>
    /// Reads and writes a DateTime as JavaScript epoch milliseconds; the object side holds UTC.
    /// </summary>
    public class JavascriptEpochConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                // A JSON null gives null for a DateTime? target but DateTime.MinValue for a plain
                // DateTime, so a null token does not throw here.
                return objectType == typeof(DateTime?) ? (object)null : default(DateTime);
            }
            // Convert.ToInt64 accepts the value whether the reader produced a long, a double
            // (rounded) or a numeric string; a non-numeric string throws a FormatException.
            return Convert.ToInt64(reader.Value).FromJsEpoch();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteValue(((DateTime)value).JsEpochTime());
        }
    }
}
