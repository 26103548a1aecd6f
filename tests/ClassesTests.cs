using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using JalviRio.ZalveRex.TunerGenius.Classes;
using JalviRio.ZalveRex.TunerGenius.Client;
using Xunit;

namespace TunerGenius.Tests
{
	public class ClassesTests : IDisposable
	{
		/// <summary>
		/// Each test class instance gets its own uniquely named folder under the temp path, so
		/// tests never read each other's files; Dispose removes it with everything inside.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "tg-tests-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
		}

		[Fact]
		public void Configuration_SavesAndLoadsTheRemoteDevices_AndAMissingFileGivesNone()
		{
			// The folder is never created here: Load of a missing file must still give an empty
			// configuration, and the later Save is expected to create the directories.
			var file = Path.Combine(folder, "Tuner Genius", "Configuration.xml");
			var empty = Configuration.Load(file);
			Assert.Same(empty, Configuration.Current);
			Assert.Empty(empty.Devices);

			empty.Devices.Add(new JalviRio.ZalveRex.TunerGenius.Classes.Device { Name = "Remote", Address = "127.0.0.1", Port = 9011, Code = "1234" });
			empty.Save();
			var loaded = Configuration.Load(file);

			var device = Assert.Single(loaded.Devices);
			Assert.Equal("Remote", device.Name);
			Assert.Equal("127.0.0.1:9011", device.AddressFull);
			Assert.Equal("1234", device.Code);
			Assert.Equal(file, loaded.FileName);
		}

		[Fact]
		public void Export_SavesAndLoadsBands_AndABadFileGivesTheWrappedMessage()
		{
			Directory.CreateDirectory(folder);
			var file = Path.Combine(folder, "bands.xml");
			new Export(new List<BandConfig>
			{
				new BandConfig { Channel = 2, Band = Bands.Band_20m, Antenna = 3, Bypass = true, BypassStart = 14.1m, BypassStop = 14.2m, MinSWR = 1.8m, Updated = true }
			}).Save(file);

			var band = Assert.Single(Export.Load(file).Bands);
			Assert.Equal(2, band.Channel);
			Assert.Equal(Bands.Band_20m, band.Band);
			Assert.Equal(3, band.Antenna);
			Assert.True(band.Bypass);
			Assert.Equal(14.2m, band.BypassStop);
			Assert.Equal(1.8m, band.MinSWR);
			// Updated was saved as true but must come back false, so it is not carried through the
			// file.
			Assert.False(band.Updated);

			File.WriteAllText(file, "not xml");
			// Assert.Throws matches the exact type, so Load must wrap the parse failure in a plain
			// Exception, keeping the original as InnerException.
			var error = Assert.Throws<Exception>(() => Export.Load(file));
			Assert.Equal("Unable to load Tuner Genius band configuration!", error.Message);
			Assert.NotNull(error.InnerException);
		}

		[Fact]
		public void InfoNetwork_ShowsOneReadOnlyPropertyPerItem()
		{
			var items = new InfoNetwork();
			items.Add(new InfoNetworkitem { Category = "eth0", Name = "IP address", Description = "Interface IPv4 address", Value = "127.0.0.2" });
			items.Add(new InfoNetworkitem { Category = "eth0", Name = "Subnet mask", Description = "Interface subnet mask", Value = "255.0.0.0" });

			// As a property grid asks for them.
			var properties = TypeDescriptor.GetProperties(items, new Attribute[0]).Cast<PropertyDescriptor>().ToList();

			// Display names follow each item's Name in the order the items were added.
			Assert.Equal(new[] { "IP address", "Subnet mask" }, properties.Select(it => it.DisplayName));
			Assert.All(properties, it => Assert.True(it.IsReadOnly));
			Assert.All(properties, it => Assert.Equal("eth0", it.Category));
			Assert.Equal("255.0.0.0", properties[1].GetValue(items));
			Assert.Equal(typeof(string), properties[1].PropertyType);
			Assert.Equal("Interface subnet mask", properties[1].Description);
		}
	}
}
