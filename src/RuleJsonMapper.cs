/*
 * Decodes a UTF-8 byte array as JSON into a ValidationRuleItem array; null or empty input returns
 * null.
 */
using QA.Core;
using QA.Model;
using System.Text;
using QA.Utility;

namespace QA.Mapper
{
	public class RuleJsonMapper : IMapper
	{
		public object Map(object Data)
		{
			ValidationRuleItem[] items = null;
			// Data that is not a byte array throws InvalidCastException.
			byte[] bytes = (byte[])Data;
			if (bytes != null && bytes.Length > 0)
			{
				string json = Encoding.UTF8.GetString(bytes);
				items = JsonUtility.GetObjectFromJson(json, typeof(ValidationRuleItem[]), false, "[", "]") as ValidationRuleItem[];
			}
			return items;
		}
	}
}
