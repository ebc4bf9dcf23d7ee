// Stand-in for the Windows Runtime JSON types (Windows.Data.Json), which only Windows has;
// Newtonsoft.Json does the parsing and the writing.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Windows.Data.Json
{
    public interface IJsonValue
    {
        JToken Token { get; }
    }

    public sealed class JsonValue : IJsonValue
    {
        private JsonValue(JToken token) { Token = token; }

        public JToken Token { get; }

        public static JsonValue CreateStringValue(string input) { return new JsonValue(new JValue(input)); }
    }

    public sealed class JsonObject : IJsonValue
    {
        public JsonObject() : this(new JObject()) { }

        private JsonObject(JObject token) { Token = token; }

        public JToken Token { get; }

        public void Add(string key, IJsonValue value) { ((JObject)Token).Add(key, value.Token); }

        /// <summary>
        /// Throws on text that is not one JSON object.
        /// </summary>
        public static JsonObject Parse(string input) { return new JsonObject(JObject.Parse(input)); }

        public override string ToString() { return Token.ToString(Formatting.None); }
    }
}
