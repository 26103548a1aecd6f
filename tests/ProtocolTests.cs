using System;
using System.Net;
using System.Text;
using JalviRio.ZalveRex.TunerGenius.Client;
using Xunit;

namespace TunerGenius.Tests
{
	public class ProtocolTests
	{
		[Fact]
		public void ResponseData_ValuesGetIntAndGetDecimal()
		{
			// "flag" has no '=', and "name=a=b" has two, so both give null values. Missing keys
			// give 0 from GetInt and GetDecimal, and empty Data gives null Values.
			var data = new ResponseData { Data = "ch=2 flag freq=14.074 name=a=b" };

			Assert.Equal("2", data.Values["ch"]);
			Assert.Null(data.Values["flag"]);
			Assert.Null(data.Values["name"]);
			Assert.Equal(2, data.GetInt("ch"));
			Assert.Equal(0, data.GetInt("missing"));
			Assert.Equal(14.074m, data.GetDecimal("freq"));
			Assert.Equal(0m, data.GetDecimal("missing"));
			Assert.Null(new ResponseData { Data = "" }.Values);
			Assert.False(new ResponseData { ErrorCode = 3 }.IsValid);
		}

		[Theory]
		[InlineData("TUNER ip=127.0.0.1 v=1.0.0 serial=AB-1 nickname=empty", "TUNER", true)]
		[InlineData("TUNER ip=127.0.0.1 v=1.0.0 serial=AB-1 nickname=Shack_Tuner", "Shack Tuner", true)]
		[InlineData("TUNER ip=127.0.0.1 v=1.1.0 serial=AB-1 nickname=Shack", "Shack", false)]
		[InlineData("TUNER ip=127.0.0.1 serial=AB-1 nickname=Shack", "Shack", false)]
		public void DeviceInfo_ParsesTheDiscoveryReply(string reply, string name, bool compatible)
		{
			var info = new DeviceInfo(Encoding.UTF8.GetBytes(reply), new IPEndPoint(IPAddress.Loopback, 4000));

			Assert.Equal(name, info.Name);
			Assert.Equal("AB-1", info.SerialNumber);
			Assert.Equal("127.0.0.1", info.Address);
			Assert.Equal(9010, info.Port);
			Assert.Equal(compatible, info.IsCompatable());
		}
	}
}
