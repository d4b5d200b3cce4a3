/*
 * Replacement for the SimpleJSON parser (no registry serves it): JSON.Parse and JSONNode with the
 * members the cross-promo code reads, handing the parsing on to System.Text.Json. A missing key
 * gives an empty node.
 */
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        readonly JsonElement element;
        readonly bool present;

        internal JSONNode(JsonElement element, bool present) { this.element = element; this.present = present; }

        public JSONNode this[string key]
        {
            get
            {
                bool found = present && element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out JsonElement child);
                return found ? new JSONNode(element.GetProperty(key), true) : new JSONNode(default, false);
            }
        }

        public bool AsBool
        {
            get
            {
                if (!present) return false;
                if (element.ValueKind == JsonValueKind.True || element.ValueKind == JsonValueKind.False) return element.GetBoolean();
                return bool.TryParse(element.ToString(), out bool b) && b;
            }
        }

        public static implicit operator string(JSONNode node)
        {
            if (node == null || !node.present) return "";
            return node.element.ValueKind == JsonValueKind.String ? node.element.GetString() : node.element.GetRawText();
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string text)
        {
            using (JsonDocument doc = JsonDocument.Parse(text))
                return new JSONNode(doc.RootElement.Clone(), true);
        }
    }
}
