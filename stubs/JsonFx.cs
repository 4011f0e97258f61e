// Stand-in for JsonFx.Json, handing on to System.Text.Json: objects are read back as
// Dictionary<string, object>, arrays as object[] and whole numbers as int, as the scripts unbox them.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace JsonFx.Json {
	public static class JsonWriter {
		public static string Serialize(object value){
			return JsonSerializer.Serialize(value);
		}
	}

	public class JsonReader {
		private readonly string input_;

		public JsonReader(string input){
			input_ = input;
		}

		public T Deserialize<T>(){
			using(JsonDocument document = JsonDocument.Parse(input_)){
				return (T)ToObject(document.RootElement);
			}
		}

		private static object ToObject(JsonElement element){
			switch(element.ValueKind){
				case JsonValueKind.Object: return element.EnumerateObject().ToDictionary(p => p.Name, p => ToObject(p.Value));
				case JsonValueKind.Array: return element.EnumerateArray().Select(ToObject).ToArray();
				case JsonValueKind.String: return element.GetString();
				case JsonValueKind.Number:
					int whole;
					return element.TryGetInt32(out whole) ? (object)whole : element.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
