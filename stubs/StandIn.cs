// Stand-in for the tuner device (hardware), for tests and tries on 127.0.0.1; no part of the product.
// It keeps one state that the set commands change and the read commands and status return, speaks
// the line protocol that the client library writes (C<seq>|command key=value, answered R<seq>|error|command
// or S<seq>|status), and announces itself on UDP port 9010 about once a second.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn;

public class StandInOptions
{
	public int Port { get; set; } = 9010;
	public string Announce { get; set; } = "127.0.0.1";
	public string Version { get; set; } = "1.0.0";
	public string Code { get; set; }
	public string Serial { get; set; } = "1234-5678";
	public string Nickname { get; set; } = "Stand-in";
	public bool Is3Way { get; set; }
}

public class StandIn : IDisposable
{
	private readonly StandInOptions options;
	private readonly object gate = new object();
	private readonly TcpListener listener;
	private Timer announcer;

	// The device's state: one set of key=value pairs per group, named as on the wire.
	private readonly Dictionary<string, string> setup, ifconf, pgxl, ag, status;
	private readonly Dictionary<string, string>[] flex, cat;
	private readonly List<Dictionary<string, string>> bands = new List<Dictionary<string, string>>();

	// The units that the list commands report, made up; one amplifier is older than 3.7.
	private static readonly string[] Radios = { "nickname=Shack_6600 callsign=N0CALL serial=0101-0001", "nickname=Field_6400 callsign=N0CALL serial=0101-0002" };
	private static readonly string[] Amplifiers = { "nickname=Amp_One serial=0202-0001 version=3.8.2", "nickname=Amp_Two serial=0202-0002 version=3.7.0", "nickname=Amp_Old serial=0202-0003 version=3.6.9" };
	private static readonly string[] Switches = { "name=Switch_8x2 serial=0303-0001 ports=2 antennas=8", "name=Switch_8x1 serial=0303-0002 ports=1 antennas=8" };

	public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

	public StandIn(StandInOptions options)
	{
		this.options = options;
		listener = new TcpListener(IPAddress.Loopback, options.Port);
		setup = Parse($"nickname={options.Nickname.Replace(' ', '_')} code={options.Code} backlight=80 bypass1=0 bypass2=0 tuneptt1=1 tuneptt2=0");
		ifconf = Parse("dhcp=0 ip=127.0.0.1 netmask=255.0.0.0 gateway=127.0.0.1");
		pgxl = Parse("active=0 serial= bind=0");
		ag = Parse("active=0 serial=");
		flex = new[] { Parse("active=1 serial=0101-0001 antenna=ANT1 source=SLICE"), Parse("active=0 serial= antenna=ANT2 source=SLICE") };
		cat = new[] { Parse("active=0 type=KENWOOD baud=9600 control=DTR civ=0"), Parse("active=0 type=ICOM baud=19200 control=None civ=148") };
		status = Parse("fwd=0.0 peak=0.0 max=1500.0 swr=1.00 pttA=0 bandA=6 modeA=1 freqA=14.074 bypassA=0 pttB=0 bandB=4 modeB=0 freqB=7.050 bypassB=0 " +
			"state=1 active=1 tuning=0 relayC1=20 relayL=40 relayC2=60 bypass=0 bypassRxA=0 antA=0 bypassRxB=0 antB=0");
		var edges = new[] { "1.800 2.000", "3.500 4.000", "5.300 5.400", "7.000 7.300", "10.100 10.150", "14.000 14.350", "18.068 18.168", "21.000 21.450", "24.890 24.990", "28.000 29.700", "50.000 54.000" };
		for (int ch = 1; ch <= 2; ch++)
			for (int id = 1; id <= edges.Length; id++)
			{
				var edge = edges[id - 1].Split(' ');
				bands.Add(Parse($"ch={ch} id={id} ant={ch} bypass=0 bypass_start={edge[0]} bypass_stop={edge[1]} min_swr=1.5"));
			}
	}

	public void Start()
	{
		listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
		announcer = new Timer(_ => AnnounceOnce(), null, 0, 1000);
	}

	public void Dispose()
	{
		announcer?.Dispose();
		listener.Stop();
	}

	private static Dictionary<string, string> Parse(string pairs)
	{
		return pairs.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(it => it.Split('=', 2))
			.ToDictionary(it => it[0], it => it.Length == 2 ? it[1] : "");
	}

	private static string Format(Dictionary<string, string> values)
	{
		return string.Join(" ", values.Select(it => it.Key + "=" + it.Value));
	}

	// Copies the given keys that the group knows into it; unknown keys are ignored.
	private static void Merge(Dictionary<string, string> group, Dictionary<string, string> values)
	{
		foreach (var it in values.Where(it => group.ContainsKey(it.Key)))
			group[it.Key] = it.Value;
	}

	private void AnnounceOnce()
	{
		try
		{
			string nickname;
			lock (gate)
				nickname = string.IsNullOrEmpty(setup["nickname"]) ? "empty" : setup["nickname"];
			var datagram = Encoding.UTF8.GetBytes($"TUNER ip={ifconf["ip"]} v={options.Version} serial={options.Serial} nickname={nickname}");
			using var udp = new UdpClient();
			udp.Send(datagram, datagram.Length, options.Announce, 9010);
		}
		catch (SocketException)
		{
		}
	}

	private void Accept()
	{
		try
		{
			while (true)
			{
				var client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException)
		{
			// The listener was stopped.
		}
	}

	private static string ReadLine(Stream stream)
	{
		var line = new List<byte>();
		int b;
		while ((b = stream.ReadByte()) != '\n')
		{
			if (b < 0) return null;
			line.Add((byte)b);
		}
		return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
	}

	private static void WriteLine(Stream stream, string line)
	{
		var bytes = Encoding.UTF8.GetBytes(line + "\n");
		stream.Write(bytes, 0, bytes.Length);
	}

	private void Serve(TcpClient client)
	{
		try
		{
			using (client)
			{
				var stream = client.GetStream();
				string code;
				lock (gate) code = setup["code"];
				bool authorized = string.IsNullOrEmpty(code);
				WriteLine(stream, "V" + options.Version + (authorized ? "" : " AUTH"));
				string line;
				while ((line = ReadLine(stream)) != null)
				{
					var match = Regex.Match(line, @"^C(\d+)\|(\S+)(?:\s(.*))?$");
					if (!match.Success) continue;
					var seq = match.Groups[1].Value;
					var command = match.Groups[2].Value;
					var words = match.Groups[3].Value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					var verb = words.FirstOrDefault(it => !it.Contains('=')) ?? "";
					var values = Parse(string.Join(" ", words.Where(it => it.Contains('='))));
					if (command == "auth")
					{
						authorized = verb == code;
						WriteLine(stream, authorized ? $"R{seq}|0|auth OK" : $"R{seq}|1|auth FAILED");
						if (!authorized) return;
						continue;
					}
					if (!authorized) return;
					lock (gate)
						Handle(stream, seq, command, verb, values);
				}
			}
		}
		catch (IOException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}

	private void Handle(NetworkStream stream, string seq, string command, string verb, Dictionary<string, string> values)
	{
		string ok = $"R{seq}|0|{command}";
		int channel = values.TryGetValue("ch", out var ch) && ch == "2" ? 1 : 0;
		switch (command + " " + verb)
		{
			case "status ":
				status["flexA"] = flex[0]["serial"];
				status["flexB"] = flex[1]["serial"];
				status["ag"] = ag["active"] != "1" ? "0" : Switches.Any(it => it.Contains("serial=" + ag["serial"] + " ports=1")) ? "2" : "1";
				WriteLine(stream, $"S{seq}|status {Format(status)}");
				break;
			case "info ":
				WriteLine(stream, $"{ok} nickname={setup["nickname"]} serial={options.Serial} 3way={(options.Is3Way ? 1 : 0)}");
				break;
			case "ifconf read":
				WriteLine(stream, $"{ok} {Format(ifconf)}");
				break;
			case "setup read":
				WriteLine(stream, $"{ok} {Format(setup.Where(it => it.Key != "code" || it.Value != "").ToDictionary())}");
				break;
			case "band read":
				foreach (var band in bands)
					WriteLine(stream, $"R{seq}|0|band {Format(band)}");
				WriteLine(stream, $"R{seq}|0|done");
				break;
			case "band set":
				var match = bands.FirstOrDefault(it => it["ch"] == values.GetValueOrDefault("ch") && it["id"] == values.GetValueOrDefault("id"));
				if (match == null)
				{
					WriteLine(stream, $"R{seq}|2|{command}");
					break;
				}
				Merge(match, values);
				WriteLine(stream, ok);
				break;
			case "flexradio read":
				for (int i = 0; i < 2; i++)
					WriteLine(stream, $"{ok} ch={i + 1} {Format(flex[i])}");
				break;
			case "catradio read":
				for (int i = 0; i < 2; i++)
					WriteLine(stream, $"{ok} ch={i + 1} {Format(cat[i])}");
				break;
			case "pgxl get":
				WriteLine(stream, $"{ok} {Format(pgxl)}");
				break;
			case "ag read":
				WriteLine(stream, $"{ok} {Format(ag)}");
				break;
			case "ifconf set": Merge(ifconf, values); WriteLine(stream, ok); break;
			case "setup set": Merge(setup, values); WriteLine(stream, ok); break;
			case "flexradio set": Merge(flex[channel], values); WriteLine(stream, ok); break;
			case "catradio set": Merge(cat[channel], values); WriteLine(stream, ok); break;
			case "pgxl set": Merge(pgxl, values); WriteLine(stream, ok); break;
			case "ag set": Merge(ag, values); WriteLine(stream, ok); break;
			case "flexradio list":
				foreach (var radio in Radios)
					WriteLine(stream, $"R{seq}|0|radio {radio}");
				break;
			case "pgxl list":
				foreach (var amplifier in Amplifiers)
					WriteLine(stream, $"{ok} {amplifier}");
				break;
			case "ag list":
				foreach (var unit in Switches)
					WriteLine(stream, $"{ok} {unit}");
				break;
			case "save ":
				WriteLine(stream, ok);
				break;
			case "operate ":
				status["state"] = values.GetValueOrDefault("set") == "1" ? "1" : "0";
				WriteLine(stream, ok);
				break;
			case "bypass ":
				status["bypass"] = values.GetValueOrDefault("set") == "1" ? "1" : "0";
				WriteLine(stream, ok);
				break;
			case "activate ":
				if (values.ContainsKey("ch")) status["active"] = (channel + 1).ToString();
				if (values.TryGetValue("ant", out var ant)) status["antA"] = (int.Parse(ant) - 1).ToString();
				WriteLine(stream, ok);
				break;
			case "tune ":
				var relay = "relay" + new[] { "C1", "L", "C2" }[int.Parse(values["relay"])];
				status[relay] = Math.Clamp(int.Parse(status[relay]) + int.Parse(values["move"]), 0, 255).ToString();
				WriteLine(stream, ok);
				break;
			case "autotune ":
				var tuning = status["tuning"] != "1";
				status["tuning"] = tuning ? "1" : "0";
				WriteLine(stream, ok);
				WriteLine(stream, tuning ? "M " : "M Tuned");
				break;
			case "snapshot ":
				WriteLine(stream, ok);
				var image = Snapshot.Draw(status);
				var address = values["address"];
				var port = int.Parse(values["port"]);
				Task.Run(() => Snapshot.Send(address, port, image));
				break;
			case "upgrade ":
				WriteLine(stream, $"R{seq}|{(Upgrade(stream, long.Parse(values["size"])) ? 0 : 3)}|{command}");
				break;
			default:
				WriteLine(stream, $"R{seq}|1|{command}");
				break;
		}
	}

	// Reads the firmware image that follows the upgrade line; true when all of its bytes arrived.
	private static bool Upgrade(NetworkStream stream, long size)
	{
		var buffer = new byte[4096];
		long received = 0;
		stream.ReadTimeout = 5000;
		try
		{
			int n;
			while (received < size && (n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, size - received))) > 0)
				received += n;
		}
		catch (IOException)
		{
		}
		finally
		{
			stream.ReadTimeout = Timeout.Infinite;
		}
		return received == size;
	}
}
