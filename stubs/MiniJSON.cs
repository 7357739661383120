// Stand-in for the MiniJSON parser that the scripts call: JsonDecode alone, the parsing handed to
// Newtonsoft.Json. Objects become Hashtable, arrays ArrayList, every number double, strings string.
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class MiniJSON
{
    public static object JsonDecode(string json)
    {
        JsonReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
        return Convert(JToken.ReadFrom(reader));
    }

    private static object Convert(JToken token)
    {
        switch (token.Type)
        {
            case JTokenType.Object:
                Hashtable table = new Hashtable();
                foreach (JProperty property in ((JObject) token).Properties())
                {
                    table[property.Name] = Convert(property.Value);
                }
                return table;
            case JTokenType.Array:
                ArrayList list = new ArrayList();
                foreach (JToken item in token)
                {
                    list.Add(Convert(item));
                }
                return list;
            case JTokenType.Integer:
            case JTokenType.Float:
                return token.Value<double>();
            default:
                return ((JValue) token).Value;
        }
    }
}
