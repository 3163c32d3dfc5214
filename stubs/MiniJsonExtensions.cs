// Stand-in for the outside JSON helper MiniJsonExtensions: hands the parsing on to System.Text.Json.
using System.Collections;
using System.Text.Json;

public static class MiniJsonExtensions {

	public static Hashtable hashtableFromJson( this string json)
	{
		using (JsonDocument document = JsonDocument.Parse(json))
			return (Hashtable)ToObject(document.RootElement);
	}

	static object ToObject( JsonElement element)
	{
		switch (element.ValueKind) {
		case JsonValueKind.Object:
			Hashtable table = new Hashtable();
			foreach (JsonProperty property in element.EnumerateObject())
				table[property.Name] = ToObject(property.Value);
			return table;
		case JsonValueKind.Number:
			return element.GetDouble();
		case JsonValueKind.String:
			return element.GetString();
		case JsonValueKind.True:
		case JsonValueKind.False:
			return element.GetBoolean();
		// Arrays give null in this stub; MiniJSON returns a list.
		default:
			return null;
		}
	}
}
