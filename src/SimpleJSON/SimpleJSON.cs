/*
 * Turns JSON text into a small tree of node objects: JSON.Parse hands the text to
 * System.Text.Json's JsonDocument, then JSONNode.FromElement walks the root element recursively
 * and builds one node per value. Objects become JSONClass dictionaries, arrays become JSONArray
 * lists, and strings, numbers, booleans and null become leaf nodes. Callers switch on Tag and cast
 * to read Value or enumerate children; the nodes have no editing methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace SimpleJSON
{
    public enum JSONTextMode
    {
        Compact,
        Indent
    }

    public enum JSONNodeType
    {
        Array = 1,
        Object = 2,
        String = 3,
        Number = 4,
        NullValue = 5,
        Boolean = 6,
        None = 7,
    }

    /// <summary>
    /// A parsed JSON value; Tag tells which of the node classes below it is.
    /// </summary>
    public abstract class JSONNode
    {
        public abstract JSONNodeType Tag { get; }

        /// <summary>
        /// Recursion depth is bounded by JsonDocument's own maximum nesting depth, 64 by default,
        /// since deeper text fails to parse first.
        /// </summary>
        internal static JSONNode FromElement(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var obj = new JSONClass();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        // Assigning by indexer means a repeated property name keeps its last
                        // value, so {"a":1,"a":2} gives a = 2.
                        obj.m_Dict[property.Name] = FromElement(property.Value);
                    }
                    return obj;
                case JsonValueKind.Array:
                    var array = new JSONArray();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        array.m_List.Add(FromElement(item));
                    }
                    return array;
                case JsonValueKind.String:
                    return new JSONString(element.GetString());
                case JsonValueKind.Number:
                    // Every number becomes a double, so integers above 2^53 lose precision:
                    // 9007199254740993 reads back as 9007199254740992.
                    return new JSONNumber(element.GetDouble());
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return new JSONBool(element.GetBoolean());
                // JSON null lands here, as would Undefined, which a parsed document never yields.
                default:
                    return new JSONNull();
            }
        }
    }

    public class JSONClass : JSONNode, IEnumerable<KeyValuePair<string, JSONNode>>
    {
        /// <summary>
        /// Built with the default comparer, so key lookups are ordinal and case-sensitive.
        /// </summary>
        internal Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

        public override JSONNodeType Tag { get { return JSONNodeType.Object; } }

        public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator() { return m_Dict.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class JSONArray : JSONNode, IEnumerable<JSONNode>
    {
        internal List<JSONNode> m_List = new List<JSONNode>();

        public override JSONNodeType Tag { get { return JSONNodeType.Array; } }

        public IEnumerator<JSONNode> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class JSONString : JSONNode
    {
        public readonly string Value;
        public JSONString(string aData) { Value = aData; }
        public override JSONNodeType Tag { get { return JSONNodeType.String; } }
    }

    public class JSONNumber : JSONNode
    {
        public readonly double Value;
        public JSONNumber(double aData) { Value = aData; }
        public override JSONNodeType Tag { get { return JSONNodeType.Number; } }
    }

    public class JSONBool : JSONNode
    {
        public readonly bool Value;
        public JSONBool(bool aData) { Value = aData; }
        public override JSONNodeType Tag { get { return JSONNodeType.Boolean; } }
    }

    public class JSONNull : JSONNode
    {
        public override JSONNodeType Tag { get { return JSONNodeType.NullValue; } }
    }

    public static class JSON
    {
        /// <summary>
        /// Empty or null text gives null; the parsing itself is System.Text.Json's.
        /// </summary>
        public static JSONNode Parse(string aJSON)
        {
            // Whitespace-only text passes this check and reaches JsonDocument.Parse, which throws
            // JsonException for it as for any malformed text.
            if (string.IsNullOrEmpty(aJSON))
            {
                return null;
            }
            // Disposing the document here works because FromElement has copied every value into
            // new nodes before returning.
            using (JsonDocument document = JsonDocument.Parse(aJSON))
            {
                return JSONNode.FromElement(document.RootElement);
            }
        }
    }
}
