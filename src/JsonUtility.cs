using Newtonsoft.Json;
using System;

namespace QA.Utility
{
	/// <summary>
	/// Deserializes the text from the first startToken through the last endToken into type;
	/// where it can't, returns null, or throws when throwOnError is true.
	/// </summary>
	public static class JsonUtility
	{
		public static object GetObjectFromJson(string json, Type type, bool throwOnError, string startToken, string endToken)
		{
			try
			{
				int start = json.IndexOf(startToken, StringComparison.Ordinal);
				int end = json.LastIndexOf(endToken, StringComparison.Ordinal);
				if (start < 0 || end < start)
				{
					throw new FormatException("The JSON text holds no " + startToken + " through " + endToken + ".");
				}
				return JsonConvert.DeserializeObject(json.Substring(start, end + endToken.Length - start), type);
			}
			catch (Exception) when (!throwOnError)
			{
				return null;
			}
		}
	}
}
