using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DeviceStandIn;
using JalviRio.ZalveRex.TunerGenius.Client;
using Xunit;

namespace TunerGenius.Tests
{
	public class DeviceTests
	{
		[Fact]
		public void Discover_FindsTheAnnouncingDevice()
		{
			using (var standIn = new StandIn(new StandInOptions { Port = 0, Serial = "DISC-0001", Nickname = "Shack Tuner" }))
			{
				standIn.Start();
				var found = new List<DeviceInfo>();
				// The discovered DeviceInfo arrives as the sender, not in the event args.
				EventHandler handler = (s, e) => found.Add((DeviceInfo)s);
				// DeviceDiscovered is static, so the handler is removed in finally; otherwise
				// later discoveries would keep adding to this list.
				Device.DeviceDiscovered += handler;
				try
				{
					Device.InitDiscover();
					Device.Discover(3000);
				}
				finally
				{
					Device.DeviceDiscovered -= handler;
				}

				var info = Assert.Single(found, it => it.SerialNumber == "DISC-0001");
				Assert.Equal("Shack Tuner", info.Name);
				Assert.Equal("127.0.0.1", info.Address);
				Assert.Equal(new Version(1, 0, 0), info.Version);
				Assert.True(info.IsCompatable());
			}
		}

		[Fact]
		public void Connect_FollowsInfoIfConfigAndStatus()
		{
			using (var tuner = new StandInDevice(new StandInOptions { Serial = "CONN-0001", Nickname = "Shack Tuner", Is3Way = true }))
			{
				var device = tuner.Device;
				Assert.Equal("Shack Tuner", device.Name);
				Assert.Equal("CONN-0001", device.SerialNumber);
				Assert.True(device.Is3Way);
				Assert.Equal(new Version(1, 0, 0), device.Version);
				Assert.False(device.IfConfig.DHCP);
				Assert.Equal("255.0.0.0", device.IfConfig.NetMask);
				// Status arrives after connecting, so wait for a nonzero SWR before reading the
				// other status fields.
				StandInDevice.WaitFor(() => device.Status.SWR != 0);
				Assert.Equal(Bands.Band_20m, device.Status.BandA);
				Assert.Equal(BandSource.FLEX, device.Status.ModeA);
				Assert.Equal(14.074m, device.Status.FreqA);
				Assert.Equal("0101-0001", device.Status.FlexA);
				Assert.Equal(40, device.Status.RelayL);
				Assert.True(device.Status.Operate);
				Assert.True(string.IsNullOrEmpty(device.Status.Error));
			}
		}

		[Fact]
		public void Connect_ToAHostThatCannotBeResolved_Reconnects()
		{
			// A label over 63 characters fails in the local resolver, so no query leaves the machine.
			var device = new Device("Device", new string('x', 64) + ".invalid", 9010);
			device.Connect();
			try
			{
				StandInDevice.WaitFor(() => device.Status.Status == ConnectStatus.Reconnecting);
			}
			finally
			{
				device.Disconnect();
			}
		}

		[Fact]
		public void GetCalls_ReadEachConfiguration()
		{
			using (var tuner = new StandInDevice())
			{
				var device = tuner.Device;
				device.GetConfig();
				device.GetCatConfig();
				device.GetFlexConfig();
				device.GetPgConfig();
				device.GetAgConfig();
				device.GetBands();

				Assert.Equal(80, device.Backlight);
				Assert.Null(device.AuthCode);
				Assert.Equal(new[] { false, false }, device.Bypass);
				Assert.Equal(new[] { true, false }, device.TunePTT);
				Assert.Equal("KENWOOD", device.CatConfig.CatA_Type);
				Assert.Equal(19200, device.CatConfig.CatB_BaudRate);
				Assert.Equal(148, device.CatConfig.CatB_CIV);
				Assert.True(device.FlexConfig.FlexA_Active);
				Assert.Equal("ANT2", device.FlexConfig.FlexB_Antenna);
				Assert.False(device.PgConfig.Active);
				Assert.False(device.AgConfig.Active);
				Assert.Equal(22, device.BandConfig.Count);
				var band = device.BandConfig.Single(it => it.Channel == 2 && it.Band == Bands.Band_20m);
				Assert.Equal(2, band.Antenna);
				Assert.Equal(14.35m, band.BypassStop);
				Assert.Equal(1.5m, band.MinSWR);
			}
		}

		[Fact]
		public void SetCalls_AreReadBack()
		{
			using (var tuner = new StandInDevice())
			{
				var device = tuner.Device;
				string names = null;
				device.OnNameUpdated += (s, e) => names = (string)s;
				// The new name is passed as the sender of OnNameUpdated.
				Assert.True(device.SetConfig("Field Day", "4711", 40, true, false, false, true).IsValid);
				Assert.Equal("Field Day", names);
				// SetConfig set the backlight to 40; this later call must win, so 55 is read back.
				Assert.True(device.SetBacklight(55).IsValid);
				Assert.True(device.SetIfConfig(true, "127.0.0.2", "255.255.255.0", "127.0.0.3").IsValid);
				Assert.True(device.SetFlexConfig(2, true, "0101-0002", "ANT1", "PTT").IsValid);
				Assert.True(device.SetCatConfig(1, true, "YAESU", 38400, "RTS", 0).IsValid);
				Assert.True(device.SetPGXLConfig(true, "0202-0001", 2).IsValid);
				Assert.True(device.SetAgConfig(true, "0303-0002").IsValid);
				device.Save();

				device.GetConfig();
				device.GetCatConfig();
				device.GetFlexConfig();
				device.GetPgConfig();
				device.GetAgConfig();
				device.GetIfConfig();

				Assert.Equal("Field Day", device.Name);
				Assert.Equal("4711", device.AuthCode);
				Assert.Equal(55, device.Backlight);
				// The four flags of SetConfig (true, false, false, true) read back as Bypass
				// {true, false} and TunePTT {false, true}.
				Assert.Equal(new[] { true, false }, device.Bypass);
				Assert.Equal(new[] { false, true }, device.TunePTT);
				Assert.Equal("0101-0002", device.FlexConfig.FlexB_SerialNumber);
				Assert.Equal("PTT", device.FlexConfig.FlexB_Source);
				// SetFlexConfig(2, ...) changes only the B side, so FlexA keeps its serial;
				// likewise SetCatConfig(1, ...) leaves CatB as ICOM.
				Assert.Equal("0101-0001", device.FlexConfig.FlexA_SerialNumber);
				Assert.Equal("YAESU", device.CatConfig.CatA_Type);
				Assert.Equal("RTS", device.CatConfig.CatA_LineControl);
				Assert.Equal("ICOM", device.CatConfig.CatB_Type);
				Assert.Equal(2, device.PgConfig.Bind);
				Assert.Equal("0303-0002", device.AgConfig.Serial);
				// The ifconf reply is handled by the worker, as after connecting.
				StandInDevice.WaitFor(() => device.IfConfig.DHCP && device.IfConfig.Gateway == "127.0.0.3");
				StandInDevice.WaitFor(() => device.Status.AG == AgType.AG_8x1);
			}
		}

		[Fact]
		public void ConfigureBands_SendsOnlyUpdatedBandsWithAntennaUpToEight()
		{
			using (var tuner = new StandInDevice())
			{
				var device = tuner.Device;
				device.GetBands();
				var bands = device.BandConfig;
				bands[0].Antenna = 3;
				bands[0].MinSWR = 2.5m;
				bands[0].Updated = true;
				bands[1].Antenna = 9;
				bands[1].Updated = true;
				bands[2].Bypass = true;

				device.ConfigureBands(bands);
				device.GetBands();

				Assert.Equal(3, device.BandConfig[0].Antenna);
				Assert.Equal(2.5m, device.BandConfig[0].MinSWR);
				// Antenna 9 is over eight, so this band is not sent and keeps antenna 1.
				Assert.Equal(1, device.BandConfig[1].Antenna);
				// Bypass was changed without setting Updated, so the change is not sent.
				Assert.False(device.BandConfig[2].Bypass);
			}
		}

		[Fact]
		public void Lists_RaiseTheirEvents_AndDropPgxlOlderThan37()
		{
			using (var tuner = new StandInDevice())
			{
				var device = tuner.Device;
				var radios = new List<FlexRadioInfo>();
				var amplifiers = new List<PGXLInfo>();
				var switches = new List<AGInfo>();
				device.OnFlexListReceived += (s, e) => radios.Add((FlexRadioInfo)s);
				device.OnPGXLListReceived += (s, e) => amplifiers.Add((PGXLInfo)s);
				device.OnAGListReceived += (s, e) => switches.Add((AGInfo)s);

				device.GetFlexList();
				StandInDevice.WaitFor(() => radios.Count == 2);
				device.GetPGXLList();
				device.GetAGList();
				StandInDevice.WaitFor(() => switches.Count == 2 && amplifiers.Count >= 2);
				// The extra wait lets any late PGXL entries arrive, so the exact list below would
				// catch an entry that should have been dropped.
				Thread.Sleep(300);

				Assert.Equal("0101-0002", radios[1].SerialNumber);
				Assert.Equal("N0CALL", radios[0].Callsign);
				Assert.Equal(new[] { "0202-0001", "0202-0002" }, amplifiers.Select(it => it.SerialNumber));
				Assert.Equal("Switch 8x2", switches[0].Name);
				Assert.Equal(2, switches[0].Ports);
				Assert.Equal(8, switches[1].Antennas);
			}
		}

		[Fact]
		public void Commands_AreSeenInTheNextStatus()
		{
			using (var tuner = new StandInDevice())
			{
				var device = tuner.Device;
				var status = device.Status;
				Assert.True(device.SetOperate(false).IsValid);
				Assert.True(device.SetBypass(true).IsValid);
				Assert.True(device.Activate(2).IsValid);
				Assert.True(device.SetAntenna(2).IsValid);
				Assert.True(device.Tune(1, 1).IsValid);
				Assert.True(device.Tune(2, -1).IsValid);
				// Tune(1, 1) steps RelayL up from 40 to 41, and Tune(2, -1) steps RelayC2 down.
				StandInDevice.WaitFor(() => !status.Operate && status.Bypass && status.Active == 2 && status.AntA == 2 && status.RelayL == 41 && status.RelayC2 == 59);

				Assert.True(device.Activate(7).IsValid);
				// Autotune toggles: the first call starts tuning with an empty error, the second
				// stops it and reports "Tuned".
				Assert.True(device.Autotune().IsValid);
				StandInDevice.WaitFor(() => status.Tuning && status.Active == 1 && status.Error == "");
				Assert.True(device.Autotune().IsValid);
				StandInDevice.WaitFor(() => !status.Tuning && status.Error == "Tuned");
			}
		}

		[Fact]
		public void Snapshot_DeliversTheDisplayImage()
		{
			using (var tuner = new StandInDevice())
			{
				var listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				try
				{
					var address = tuner.Device.Snapshot(((IPEndPoint)listener.LocalEndpoint).Port);
					Assert.True(IPAddress.IsLoopback(address));
					// Polls up to 5,000,000 microseconds (5 s) for the device's connection, so the
					// test fails instead of blocking in AcceptTcpClient.
					Assert.True(listener.Server.Poll(5000000, SelectMode.SelectRead), "the device did not connect");
					var image = new MemoryStream();
					using (var client = listener.AcceptTcpClient())
						client.GetStream().CopyTo(image);
					var bytes = image.ToArray();
					Assert.Equal("BM", Encoding.ASCII.GetString(bytes, 0, 2));
					// A BMP starts with "BM" followed by a 32-bit file size. The stream is read
					// until the device closes it, so the whole length must match that size.
					Assert.Equal(bytes.Length, BitConverter.ToInt32(bytes, 2));
				}
				finally
				{
					listener.Stop();
				}
			}
		}

		[Fact]
		public void Disconnect_Returns()
		{
			var tuner = new StandInDevice();
			var disconnect = new Thread(() => tuner.Device.Disconnect());
			disconnect.Start();
			Assert.True(disconnect.Join(5000), "Disconnect did not return within 5 s");
			tuner.StandIn.Dispose();
		}

		// Runs what is posted to it only when asked, as a UI thread runs it after the current handler.
		private sealed class PostedCalls : SynchronizationContext
		{
			private readonly ConcurrentQueue<Action> calls = new ConcurrentQueue<Action>();
			/// <summary>
			/// Post only queues the callback; nothing runs until Run is called.
			/// </summary>
			public override void Post(SendOrPostCallback d, object state) => calls.Enqueue(() => d(state));
			public void Run()
			{
				while (calls.TryDequeue(out var call))
					call();
			}
		}

		[Fact]
		public void Connect_RightAfterDisconnect_KeepsFollowingTheStatus()
		{
			var ui = new PostedCalls();
			SynchronizationContext.SetSynchronizationContext(ui);
			try
			{
				using (var tuner = new StandInDevice())
				{
					var device = tuner.Device;
					device.Disconnect();
					device.Connect();
					// The first worker's completion runs only now, after the new Connect.
					ui.Run();

					// A second client changes Operate. The first device must still see the change,
					// so the stale completion of its first worker must not have stopped the new
					// one.
					var other = new Device("Other", "127.0.0.1", tuner.StandIn.Port);
					other.Connect();
					StandInDevice.WaitFor(() => other.Connected);
					Assert.True(other.SetOperate(false).IsValid);
					other.Disconnect();
					StandInDevice.WaitFor(() => !device.Status.Operate);
				}
			}
			finally
			{
				// Reset so later tests on this thread do not post into a context nobody runs.
				SynchronizationContext.SetSynchronizationContext(null);
			}
		}

		[Fact]
		public void IncompatibleFirmware_AsksForAnUpgrade()
		{
			using (var tuner = new StandInDevice(new StandInOptions { Version = "2.1.0" }))
			{
				Assert.Equal(" UPGRADE\nFIRMWARE", tuner.Device.Status.Error);
				// Firmware 2.1.0 only raises the upgrade error; the connection stays up and status
				// keeps flowing.
				Assert.True(tuner.Device.Status.Operate);
				Assert.False(tuner.Device.IsCompatable);
			}
		}

		[Fact]
		public void AuthCode_WrongFails_RightConnects()
		{
			var options = new StandInOptions { Code = "1234", Serial = "AUTH-0001" };
			using (var wrong = new StandInDevice(options, "9999"))
			{
				Assert.Equal(" AUTH\nFAILED", wrong.Device.Status.Error);
				// With the wrong code no device info is read, so SerialNumber stays null.
				Assert.Null(wrong.Device.SerialNumber);
			}
			using (var right = new StandInDevice(options, "1234"))
			{
				Assert.True(right.Device.AuthRequired);
				Assert.Equal("AUTH-0001", right.Device.SerialNumber);
				Assert.True(string.IsNullOrEmpty(right.Device.Status.Error));
			}
		}

		[Fact]
		public void DebugLog_MasksTheCode_AndLeavesOutStatusAtPartial()
		{
			var log = Path.GetTempFileName();
			// Logger.FileName and DEBUG are static, so both are restored in finally; tests run one
			// at a time, so no other test logs into this file.
			Logger.FileName = log;
			Device.DEBUG = DebugLevel.Partial;
			try
			{
				using (var tuner = new StandInDevice(new StandInOptions { Code = "1234", Serial = "LOG-0001" }, "1234"))
				{
					tuner.Device.GetConfig();
					tuner.Device.SetConfig("Shack", "5678", 80, false, false, false, false);
				}
			}
			finally
			{
				Device.DEBUG = DebugLevel.None;
				Logger.FileName = null;
			}
			var text = File.ReadAllText(log);
			File.Delete(log);
			Assert.Contains("|auth ***", text);
			Assert.Contains("|setup read", text);
			Assert.Contains(" code=***", text);
			// Both the connect code and the newly set code must appear only as ***.
			Assert.DoesNotContain("1234", text);
			Assert.DoesNotContain("5678", text);
			// At Partial, status traffic is left out of the log.
			Assert.DoesNotContain("status", text);
		}
	}
}
