// Example of the client library: discovers devices, connects to the first one found (or to
// HOST[:PORT] given on the command line), prints its name, serial, firmware and live status,
// reads its configuration and bands, and disconnects.
using System;
using System.Linq;
using System.Threading;
using JalviRio.ZalveRex.TunerGenius.Client;

class Program
{
	/// <summary>
	/// Returns 1 when no device is found, the connection is not confirmed in time, or the device
	/// reports an error; otherwise it returns 0.
	/// </summary>
	static int Main(string[] args)
	{
		Device device;
		if (args.Length > 0)
		{
			var parts = args[0].Split(':');
			device = new Device(parts[0], parts[0], parts.Length > 1 ? int.Parse(parts[1]) : 9010, args.Length > 1 ? args[1] : null);
		}
		else
		{
			Console.WriteLine("Discovering devices...");
			var found = Device.Discover();
			foreach (var info in found)
				Console.WriteLine($"  {info.Name} {info.SerialVersion} at {info.AddressFull}{(info.IsCompatable() ? "" : " (firmware upgrade required)")}");
			if (found.Length == 0)
			{
				Console.WriteLine("No device found.");
				return 1;
			}
			device = found[0].Create();
		}

		// The handler is attached before Connect so that the event cannot be missed, and the wait
		// below is what confirms the connection, for up to 10 seconds.
		var connected = new ManualResetEventSlim();
		device.OnConnected += (s, e) => connected.Set();
		device.Connect();
		if (!connected.Wait(TimeSpan.FromSeconds(10)))
		{
			Console.WriteLine("Could not connect to " + device.Address);
			return 1;
		}
		if (!string.IsNullOrEmpty(device.Status.Error))
		{
			// Newlines in the device's message are replaced with spaces so it prints on one line.
			Console.WriteLine("Device says: " + device.Status.Error.Replace("\n", " ").Trim());
			device.Disconnect();
			return 1;
		}
		// The name, serial and network settings are read before OnConnected; the status follows.
		for (int i = 0; i < 50 && device.Status.SWR == 0; i++) Thread.Sleep(100);

		// The polling loop gives up after 50 × 100 ms = 5 s, so the status printed may still show
		// zeros if no reading with a non-zero SWR arrived.
		var status = device.Status;
		Console.WriteLine($"Device:   {device.Name}, serial {device.SerialNumber}, firmware {device.Version}{(device.Is3Way ? ", 3-way" : "")}");
		Console.WriteLine($"Network:  {device.IfConfig.Address}/{device.IfConfig.NetMask} gateway {device.IfConfig.Gateway} {(device.IfConfig.DHCP ? "DHCP" : "static")}");
		Console.WriteLine($"Status:   {(status.Operate ? "OPERATE" : "STANDBY")}{(status.Bypass ? " BYPASS" : "")}{(status.Tuning ? " TUNING" : "")}, active channel {status.Active}, fwd {status.FWD} W, swr {status.SWR}");
		Console.WriteLine($"Radio A:  {status.BandA} {status.FreqA} MHz, source {status.ModeA}, PTT {status.PTTA}");
		Console.WriteLine($"Radio B:  {status.BandB} {status.FreqB} MHz, source {status.ModeB}, PTT {status.PTTB}");
		Console.WriteLine($"Relays:   C1 {status.RelayC1}, L {status.RelayL}, C2 {status.RelayC2}");

		// Each Get call comes before the printing that reads the matching property below, so the
		// printout shows what these calls left in place.
		device.GetConfig();
		device.GetCatConfig();
		device.GetFlexConfig();
		device.GetPgConfig();
		device.GetAgConfig();
		device.GetBands();
		// Bypass and TunePTT are sequences, printed with their values joined by "/".
		Console.WriteLine($"Setup:    backlight {device.Backlight}, bypass {string.Join("/", device.Bypass)}, tune PTT {string.Join("/", device.TunePTT)}");
		Console.WriteLine($"Flex A:   active {device.FlexConfig.FlexA_Active}, serial {device.FlexConfig.FlexA_SerialNumber}, antenna {device.FlexConfig.FlexA_Antenna}, source {device.FlexConfig.FlexA_Source}");
		Console.WriteLine($"Flex B:   active {device.FlexConfig.FlexB_Active}, serial {device.FlexConfig.FlexB_SerialNumber}, antenna {device.FlexConfig.FlexB_Antenna}, source {device.FlexConfig.FlexB_Source}");
		Console.WriteLine($"CAT A:    active {device.CatConfig.CatA_Active}, {device.CatConfig.CatA_Type} {device.CatConfig.CatA_BaudRate} baud, {device.CatConfig.CatA_LineControl}, CI-V {device.CatConfig.CatA_CIV}");
		Console.WriteLine($"CAT B:    active {device.CatConfig.CatB_Active}, {device.CatConfig.CatB_Type} {device.CatConfig.CatB_BaudRate} baud, {device.CatConfig.CatB_LineControl}, CI-V {device.CatConfig.CatB_CIV}");
		Console.WriteLine($"PGXL:     active {device.PgConfig.Active}, serial {device.PgConfig.SerialNumber}, bind {device.PgConfig.Bind}");
		Console.WriteLine($"AG:       active {device.AgConfig.Active}, serial {device.AgConfig.Serial}");
		Console.WriteLine($"Bands:    {device.BandConfig.Count}");
		foreach (var band in device.BandConfig)
			Console.WriteLine($"  ch {band.Channel} {band.Band,-9} ant {band.Antenna} bypass {band.Bypass} {band.BypassStart}-{band.BypassStop} MHz, min SWR {band.MinSWR}");

		device.Disconnect();
		Console.WriteLine("Disconnected.");
		return 0;
	}
}
