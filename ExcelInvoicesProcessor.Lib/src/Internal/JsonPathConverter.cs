/*
 * A read-only Newtonsoft converter that fills an object by treating each read-write property's
 * JsonProperty name, or else its own name, as a JSON path. Nested values can therefore land on
 * flat properties.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExcelInvoicesProcessor.Lib.Internal;

internal class JsonPathConverter : JsonConverter
{
    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        var jObject = JObject.Load(reader);
        // The target type needs a public parameterless constructor.
        var target = Activator.CreateInstance(objectType);

        foreach (var property in objectType.GetProperties().Where(p => p.CanRead && p.CanWrite))
        {
            var attribute = property.GetCustomAttributes(true).OfType<JsonPropertyAttribute>().FirstOrDefault();
            var path = attribute != null ? attribute.PropertyName : property.Name;
            var token = jObject.SelectToken(path!);

            // Missing or null tokens leave the property at its constructed value.
            if (token != null && token.Type != JTokenType.Null)
            {
                var value = token.ToObject(property.PropertyType, serializer);
                property.SetValue(target, value, null);
            }
        }

        return target;
    }

    /// <summary>
    /// Returning false means the converter runs only where it is attached explicitly, for example
    /// through an attribute.
    /// </summary>
    public override bool CanConvert(Type objectType)
    {
        return false;
    }

    public override bool CanWrite => false;

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }
}
