/*
 * Tests two IMapper implementations through Map: one turns device XML into a dictionary of trimmed
 * names plus a NIC table, the other turns UTF-8 rule JSON bytes into a ValidationRuleItem array.
 * Each test builds its own mapper.
 */
using QA.Core;
using QA.Model;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace QA.Mapper.Tests
{
	public class MapperTests
	{
		[Fact]
		public void DeviceXmlMapsTrimmedNamesAndNicPairs()
		{
			IMapper mapper = new Decoded4KHHXmlMapper();
			string xml = "<d><p n=\" Model \" v=\"4K\"/><p n=\"MacAddress\" v=\"AA\"/><p n=\"PhysicalMedium\" v=\" Ethernet \"/>"
				+ "<p n=\"MacAddress\" v=\"BB\"/><p n=\"PhysicalMedium\" v=\"Wireless\"/></d>";
			IDictionary<string, object> result = (IDictionary<string, object>)mapper.Map(xml);
			Assert.Equal(2, result.Count);
			Assert.Equal("4K", result["Model"]);
			Dictionary<string, string> nic = Assert.IsType<Dictionary<string, string>>(result["NIC"]);
			// Each MacAddress pairs with the PhysicalMedium after it, keyed by the trimmed medium,
			// so " Ethernet " and AA give Ethernet to AA.
			Assert.Equal(new Dictionary<string, string> { { "Ethernet", "AA" }, { "Wireless", "BB" } }, nic);
			// A PhysicalMedium placed before any MacAddress must leave the NIC table unchanged.
			Assert.Equal(nic, ((IDictionary<string, object>)mapper.Map(xml.Replace("<d>", "<d><p n=\"PhysicalMedium\" v=\"X\"/>")))["NIC"]);
		}

		[Fact]
		public void DeviceXmlWithoutDataOrAdaptersHasNoNic()
		{
			IMapper mapper = new Decoded4KHHXmlMapper();
			Assert.Empty((IDictionary<string, object>)mapper.Map(null));
			Assert.False(((IDictionary<string, object>)mapper.Map("<d><p n=\"Model\" v=\"4K\"/></d>")).ContainsKey("NIC"));
		}

		[Fact]
		public void RuleJsonWithByteOrderMarkMapsEachRule()
		{
			IMapper mapper = new RuleJsonMapper();
			// The leading byte order mark must not stop parsing; two objects give an array of
			// length two.
			byte[] bytes = Encoding.UTF8.GetBytes("\uFEFF[{\"Name\":\"Required\"},{\"Name\":\"Range\"}]");
			Assert.Equal(2, Assert.IsType<ValidationRuleItem[]>(mapper.Map(bytes)).Length);
		}

		[Fact]
		public void RuleJsonNullEmptyOrMalformedGivesNull()
		{
			IMapper mapper = new RuleJsonMapper();
			Assert.Null(mapper.Map(null));
			Assert.Null(mapper.Map(new byte[0]));
			// Malformed JSON is expected to give null, not an exception.
			Assert.Null(mapper.Map(Encoding.UTF8.GetBytes("[{\"Name\":]")));
		}
	}
}
