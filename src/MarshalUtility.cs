using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SimpleJSON;

/// <summary>
/// Reads the native string forms (a null-terminated array of strings, or of key, value pairs) into
/// managed collections and frees them, and turns parsed JSON into plain managed values.
/// </summary>
public static class MarshalUtility {
	public static string[] ConvertPtrToArray(IntPtr arrayPtr)
	{
		List<string> result = new List<string>();
		IntPtr ptr = Marshal.ReadIntPtr(arrayPtr);
		for(int index = 1; ptr != IntPtr.Zero; index++){
			result.Add(Marshal.PtrToStringAuto(ptr));
			ptr = Marshal.ReadIntPtr(arrayPtr, index * IntPtr.Size);
		}
		NimbleBridge_FriendsList.DeleteStringArray(arrayPtr);
		return result.ToArray();
	}
	
	public static Dictionary<string,string> ConvertPtrToDictionary(IntPtr dictionaryPtr)
	{
		string[] keysAndValues = ConvertPtrToArray(dictionaryPtr);
		var result = new Dictionary<string,string>();
		for(int i = 0; i < keysAndValues.Length; i += 2)
		{
			result[keysAndValues[i]] = keysAndValues[i + 1];
		}
		return result;
	}
	
	/// <summary>
	/// Numbers come back as double, arrays as List&lt;object&gt;, objects as dictionaries; null gives an
	/// empty dictionary.
	/// </summary>
	public static Dictionary<string,object> ConvertJsonToDictionary(JSONClass json)
	{
		var result = new Dictionary<string,object>();
		if(json != null)
		{
			foreach(KeyValuePair<string,JSONNode> pair in json)
			{
				result[pair.Key] = ConvertJsonToObject(pair.Value);
			}
		}
		return result;
	}
	
	private static object ConvertJsonToObject(JSONNode node)
	{
		switch(node.Tag)
		{
			case JSONNodeType.Object:
				return ConvertJsonToDictionary((JSONClass)node);
			case JSONNodeType.Array:
				var list = new List<object>();
				foreach(JSONNode item in (JSONArray)node)
				{
					list.Add(ConvertJsonToObject(item));
				}
				return list;
			case JSONNodeType.String:
				return ((JSONString)node).Value;
			case JSONNodeType.Number:
				return ((JSONNumber)node).Value;
			case JSONNodeType.Boolean:
				return ((JSONBool)node).Value;
			default:
				return null;
		}
	}
}
