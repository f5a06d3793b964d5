/*
 * Turns an XML string into a dictionary: each p element's trimmed n attribute maps to its v
 * attribute, and MacAddress/PhysicalMedium pairs go into a nested dictionary under "NIC". Null
 * input returns an empty dictionary.
 */
using QA.Core;
using QA.Model;
using QA.Utility;
using System;
using System.Collections.Generic;
using System.Xml;

namespace QA.Mapper
{
	public class Decoded4KHHXmlMapper : IMapper
	{
		public object Map(object Data)
		{
			IDictionary<string, object> result = new Dictionary<string, object>();
			if (Data != null)
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(Data.ToString());

				// A p element with no n attribute fails both this XPath and the next, so it is
				// never read.
				string strXPath = "//p[(@n != 'MacAddress') and (@n != 'PhysicalMedium')]";
				XmlNodeList xList = xmlDoc.SelectNodes(strXPath);
				string strKey;
				string strAttributeValue;
				if (xList != null && xList.Count > 0)
				{
					for (int index = 0; index < xList.Count; index++)
					{
						strKey = xList[index].Attributes["n"].Value;
						strKey = strKey.Trim();
						strAttributeValue = xList[index].Attributes["v"].Value;
						// Add throws on a repeated trimmed name; a p named "NIC" makes the later
						// "NIC" entry throw.
						result.Add(strKey, strAttributeValue);
					}
				}

				strXPath = "//p[(@n = 'MacAddress') or (@n = 'PhysicalMedium')]";
				xList = xmlDoc.SelectNodes(strXPath);
				if (xList != null && xList.Count > 0)
				{
					Dictionary<string, string> nic = new Dictionary<string, string>();
					// Pairs each MacAddress node, the value, with the PhysicalMedium node right
					// after it, the key; a node without its partner is skipped.
					for (int index = 0; index + 1 < xList.Count; index++)
					{
						if (xList[index].Attributes["n"].Value != "MacAddress" || xList[index + 1].Attributes["n"].Value != "PhysicalMedium")
						{
							continue;
						}
						strKey = xList[index + 1].Attributes["v"].Value;
						strKey = strKey.Trim();
						strAttributeValue = xList[index].Attributes["v"].Value;
						// Two pairs with the same trimmed PhysicalMedium value make Add throw.
						nic.Add(strKey, strAttributeValue);
						index++;
					}
					// This runs even when no pair matched, leaving "NIC" empty.
					result.Add("NIC", nic);
				}
			}
			return result;
		}
	}
}
