// Stand-in for SimpleJSON: JSON.Parse hands the text to System.Text.Json; a node is read by key or
// index; a missing key or index (or no text at all) gives an empty node: AsInt 0, string "" (so a URL
// read from it fails like a bad address), == null true; node == value compares a present node's value
// with the value's text.
using System.Globalization;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse (string aJSON) { return new JSONNode (string.IsNullOrEmpty (aJSON) ? null : JsonNode.Parse (aJSON)); }
	}

	public class JSONNode
	{
		readonly JsonNode node;

		internal JSONNode (JsonNode node) { this.node = node; }

		public JSONNode this [string aKey] { get { return new JSONNode (node is JsonObject o && o.TryGetPropertyValue (aKey, out JsonNode v) ? v : null); } }

		public JSONNode this [int aIndex] { get { return new JSONNode (node is JsonArray a && aIndex >= 0 && aIndex < a.Count ? a [aIndex] : null); } }

		public string Value { get { return node == null ? null : node is JsonValue v && v.TryGetValue (out string s) ? s : node.ToJsonString (); } }

		public int AsInt
		{
			get {
				string v = Value;
				return int.TryParse (v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i
					: double.TryParse (v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (int)d : 0;
			}
		}

		public static implicit operator string (JSONNode d) { return d?.Value ?? string.Empty; }

		public static bool operator == (JSONNode a, object b)
		{
			string left = a?.Value;
			if (b == null) return left == null;
			return left != null && left == (b is JSONNode n ? n.Value : System.Convert.ToString (b, CultureInfo.InvariantCulture));
		}

		public static bool operator != (JSONNode a, object b) { return !(a == b); }
		public override bool Equals (object obj) { return this == obj; }
		public override int GetHashCode () { return Value?.GetHashCode () ?? 0; }
		public override string ToString () { return node?.ToJsonString () ?? string.Empty; }
	}
}
