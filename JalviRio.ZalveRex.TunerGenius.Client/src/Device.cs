/*
 * Finds tuner devices by listening for UDP datagrams on port 9010, then talks to one device over a
 * line-based TCP protocol. Discover keeps a static list keyed by serial number across calls until
 * InitDiscover resets it. Connect starts a background worker that connects, reads the version
 * greeting, authenticates if asked, and then polls "status" about every 50 ms, turning replies
 * into Status changes and events through ProgressChanged. The public request methods share the
 * worker's socket and reader and hold Lock, so their request and reply lines do not interleave
 * with the worker's polls. Every request carries a number taken from SequenceNumber.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Globalization;

namespace JalviRio.ZalveRex.TunerGenius.Client
{

	public class Device
	{

		/// <summary>
		/// Full logs every line sent and received; Partial leaves out status polls and their
		/// replies. The value after "auth" or "code=" is masked in both directions.
		/// </summary>
		public static DebugLevel DEBUG { get; set; }

		/// <summary>
		/// Raised with the new DeviceInfo as sender when Discover sees a serial number not already
		/// in the list.
		/// </summary>
		public static event EventHandler DeviceDiscovered;
		public static event EventHandler DeviceRemoved;

		#region Discovery

		/// <summary>
		/// Shared by all Discover calls, so entries and their expiry state carry over from one call
		/// to the next.
		/// </summary>
		private static List<DeviceInfo> Devices = new List<DeviceInfo>();

		// Initialize list to maintain list state between discovery calls
		public static void InitDiscover()
		{
			Devices = new List<DeviceInfo>();
		}

		/// <summary>
		/// Listens once per up IPv4 unicast address, and each pass binds a fresh socket to port
		/// 9010 on all interfaces, so a machine with three such addresses can wait up to three
		/// times timeout. Each datagram becomes a DeviceInfo: an unknown serial number is added and
		/// announced, and a known one refreshes the stored entry. After each pass, entries
		/// reporting DiscoverExpired are removed and announced.
		/// </summary>
		public static DeviceInfo[] Discover(int timeout = 1000)
		{

			// Repeat for all network interfaces
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (ni.OperationalStatus == OperationalStatus.Up)
				{
					// Repeat for UDP unicast addresses
					foreach (UnicastIPAddressInformation ipinfo in ni.GetIPProperties().UnicastAddresses)
					{
						if (ipinfo.Address.AddressFamily == AddressFamily.InterNetwork)
						{
							// A failure setting up the socket, such as a bind error, skips this
							// address without stopping the scan.
							try
							{

								// Create UDP client
								var client = new UdpClient();
								try
								{
									client.Client.ReceiveTimeout = timeout;
									// ReuseAddress is set before Bind so port 9010 can be bound
									// even if another socket still holds it.
									client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
									client.Client.Bind(new IPEndPoint(IPAddress.Any, 9010));

									var start = DateTime.Now;
									// Listens for up to timeout milliseconds per address. The
									// receive timeout throws and ends the pass early when nothing
									// arrives.
									while ((DateTime.Now - start).TotalMilliseconds < timeout)
									{

										// Receive data from device
										try
										{
											var remoteEP = new IPEndPoint(IPAddress.Any, 0);
											var data = client.Receive(ref remoteEP);

											// Create device object
											var device = new DeviceInfo(data, remoteEP);
											// Matching is by serial number alone, so one device
											// seen on several passes stays a single entry.
											var existing = Devices.FirstOrDefault(it => it.SerialNumber == device.SerialNumber);
											if (existing == null)
											{
												Devices.Add(device);
												if (DeviceDiscovered != null)
													DeviceDiscovered(device, new EventArgs());
											}
											else
												existing.Update(device);
										}
										catch
										{
											// Any exception, from the receive or from building the
											// DeviceInfo, ends this pass; devices already
											// collected are kept.
											break;
										}
									}

									// Remove old objects
									var delete = Devices.Where(it => it.DiscoverExpired).ToList();
									foreach (var device in delete)
									{
										// Removed devices are announced with the old DeviceInfo as
										// sender.
										Devices.Remove(device);
										if (DeviceRemoved != null)
											DeviceRemoved(device, new EventArgs());
									}
								}
								finally
								{
									// Closing releases port 9010 before the next address's pass
									// binds it again.
									client.Close();
								}
							}
							catch
							{
							}
						}
					}
				}
			}
			// Returns a snapshot array; later Discover calls change the list but not this array.
			return Devices.ToArray();
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised for every progress report of 0, which the worker sends after connecting and after
		/// each successful poll, so handlers run repeatedly, not once.
		/// </summary>
		public event EventHandler OnConnected;
		public event EventHandler OnStatusUpdated;
		public event EventHandler OnFlexListReceived;
		public event EventHandler OnAGListReceived;
		public event EventHandler OnPGXLListReceived;
		public event EventHandler OnNameUpdated;

		#endregion

		#region Device Variables

		/// <summary>
		/// Filled from the info reply and setup reads, with underscores shown as spaces.
		/// </summary>
		public string Name { get; internal set; }
		public string Address { get; internal set; }
		public int Port { get; internal set; }
		public DeviceStatus Status { get; set; }
		public FlexConfig FlexConfig { get; set; }
		public IfConfig IfConfig { get; set; }
        public AgConfig AgConfig { get; set; }
        public PgConfig PgConfig { get; set; }
        public List<BandConfig> BandConfig { get; set; }
        public CatConfig CatConfig { get; set; }
        public short Backlight { get; internal set; }
        public bool[] Bypass { get; internal set; }
        public bool[] TunePTT { get; internal set; }
        public string SerialNumber { get; internal set; }
        public bool Is3Way { get; internal set; }
        /// <summary>
        /// Set from the greeting line that starts with V; null until such a line is read.
        /// </summary>
        public Version Version { get; internal set; }
        /// <summary>
        /// True when the greeting line ends with AUTH.
        /// </summary>
        public bool AuthRequired { get; internal set; }
        public string AuthCode { get; internal set; }

        public String Alert { get; internal set; }
		#endregion

		#region Communication Variables

		private IPEndPoint Endpoint { get; set; }
		private TcpClient Client { get; set; }
		private StreamReader Reader { get; set; }
		private BackgroundWorker Worker { get; set; }
		/// <summary>
		/// Serializes the worker's poll cycle with the public request methods, since each reads
		/// replies from the one shared Reader.
		/// </summary>
		private Object Lock { get; set; } = new object();
		/// <summary>
		/// Incremented before each request and wrapped after 1000 is sent.
		/// </summary>
		private int SequenceNumber { get; set; }

		#endregion

		public Device()
		{
		}

		/// <summary>
		/// Only this constructor creates Status and the config objects; the parameterless one
		/// leaves them null, and Connect and Connected read Status.
		/// </summary>
		public Device(String name, String address, int port, String code = null)
		{
			this.Name = name;
			this.Address = address;
			this.Port = port;
			this.AuthCode = code;

			Status = new DeviceStatus();
			FlexConfig = new FlexConfig();
			IfConfig = new IfConfig();
            AgConfig = new AgConfig();
            PgConfig = new PgConfig();
            BandConfig = new List<BandConfig>();
            CatConfig = new CatConfig();
		}

		#region Connection

		public bool Connected
		{
			get { return Status.Status == ConnectStatus.Connected; }
		}

		/// <summary>
		/// Compares only major and minor of the device version with this assembly's: device 1.4.2
		/// with assembly 1.4.0 passes, 1.5.0 fails, and a null Version fails.
		/// </summary>
		public bool IsCompatable {
			
			get {
				Version version = Assembly.GetExecutingAssembly ().GetName ().Version;
				return Version?.Major == version.Major && Version?.Minor == version.Minor;
			}
		}

        // Connect to the device
        public void Connect()
        {
            // Does nothing while a worker exists, so repeated calls do not start a second
            // connection loop.
            if (Worker == null)
            {

                // Initialize worker
                Status.Status = ConnectStatus.Connecting;
                Worker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                Worker.DoWork += Worker_DoWork;
                Worker.ProgressChanged += Worker_ProgressChanged;
                Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                Worker.RunWorkerAsync();
            }
        }

		/// <summary>
		/// Runs until cancelled, holding Lock for each pass. Without a live connection it connects,
		/// reads the greeting, checks version and auth, loads info and network config and reports
		/// 0. Otherwise it polls status or reads a pending line and reports 0. Failures report 1
		/// with the message, which sets Reconnecting, and the pass is retried.
		/// </summary>
		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{

			while (!((BackgroundWorker)sender).CancellationPending)
			{

				lock (Lock)
				{

					// Check for connection
					if (Client == null || !Client.Connected)
					{

						// Close any existing connection
						if (Client != null)
						{
							try
							{
								Client.Close();
							}
							catch
							{
								Client = null;
							}
						}

						try
						{

							// Get endpoint; a name that cannot be resolved is retried like an unreachable device
							Endpoint = new IPEndPoint(Dns.GetHostAddresses(Address).FirstOrDefault(), Port);

							// Initialize connection
							InitializeConnection();
							// The first line after connecting is the V greeting; ReceiveMessage
							// stores Version and AuthRequired from it and returns null.
							ReceiveMessage();

							// On a version mismatch, Status is still marked Connected and Operate
							// with the error text, and the worker then cancels itself and breaks
							// out so the socket is closed and polling stops.
							if (!IsCompatable) {
								Status.Error = " UPGRADE\nFIRMWARE";
								Status.Operate = true;
								Status.Status = ConnectStatus.Connected;

								// Report progress
								Worker.ReportProgress(0);

								// Exit
								((BackgroundWorker)sender).CancelAsync();
								break;
							}

							if (AuthRequired) {
								// The reply must be an R line with command auth and data OK; a
								// null reply throws on auth.Command and goes down the
								// connection-failure path, so it is retried.
								SendMessage ("auth " + AuthCode);
								var auth = ReceiveMessage ();
								if (auth.Command != "auth" || auth.Data != "OK") {
									Status.Error = " AUTH\nFAILED";
									Status.Operate = true;
									Status.Status = ConnectStatus.Connected;

									// Report progress
									Worker.ReportProgress (0);

									// Exit
									((BackgroundWorker)sender).CancelAsync ();
									break;
								}
							}

							// Their replies are read here, before Connected is reported, so that no
							// reply is left pending for the public calls that follow OnConnected.
							GetInfo();
							// ProcessStatus throws on a null reply, so a missing info or ifconf
							// answer also takes the retry path.
							ProcessStatus(ReceiveMessage());
							GetIfConfig();
							ProcessStatus(ReceiveMessage());

							Status.Status = ConnectStatus.Connected;

							// Report progress
							Worker.ReportProgress(0);
						}
						catch (Exception ex)
						{
							// Progress 1 makes ProgressChanged set Reconnecting; the message rides
							// along as UserState.
							Worker.ReportProgress(1, ex.Message);
							if (Client != null)
								Client.Close();
							Client = null;
							// The sleep runs while Lock is held, so public requests wait through
							// it.
							Thread.Sleep(500);
							continue;
						}
					}

					ResponseData data = null;
					try
					{

						// Check for status update
						if (Client.Available == 0)
						{

							// Poll device
							SendMessage("status");
							ProcessStatus(ReceiveMessage());
						}
						else
						{

							// Get response from device
							data = ReceiveMessage();
							// A null here, from a timeout, a greeting or an unknown line, is
							// skipped instead of going to the catch as in the poll branch.
							if (data != null)
								ProcessStatus(data);
						}

						// Report progress
						Worker.ReportProgress(0);

						// Check for additional messages
						if (Client != null &&Client.Connected && Client.Available > 0)
							continue;
					}
					catch (Exception ex)
					{
						data = null;
						Worker.ReportProgress(1, ex.Message);
						try
						{
							// Close errors are ignored; the exception was already reported as
							// progress 1.
							if (Client != null)
								Client.Close();
						}
						catch
						{
						}
					}
					finally
					{
					}
				}

				// Wait...
				Thread.Sleep(50);
			}

			// Close socket
			try
			{
				if (Client != null)
					Client.Close();
			}
			catch
			{
			}

			// Destroy worker
			Worker = null;
		}

		/// <summary>
		/// Replaces Client with a new TcpClient whose 1 s send and receive timeouts bound every
		/// later Send and ReadLine. The connect waits at most 5 seconds; on timeout it sets
		/// Reconnecting and throws, which the worker answers by retrying. The reader decodes UTF-8
		/// lines from the same stream.
		/// </summary>
		private void InitializeConnection()
		{

			// Init socket
			Client = new TcpClient();
			Client.ReceiveTimeout = 1000;
			Client.SendTimeout = 1000;

			// Connect async
			var result = Client.BeginConnect(Endpoint.Address, Endpoint.Port, null, null);
			// Wait for 5 seconds
			var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5));
			if (!success)
			{
				Status.Status = ConnectStatus.Reconnecting;
				throw new Exception("Could not connet to device '" + Name + "' on " + Address);
			}
			// EndConnect rethrows a refused or failed connection after the wait completed.
			Client.EndConnect(result);

			// Create reader
			Reader = new StreamReader(Client.GetStream(), Encoding.UTF8);
		}

		private void SendMessage(String command)
		{
			SendMessage(command, new Dictionary<String, String>());
		}

		/// <summary>
		/// Builds "C&lt;seq&gt;|&lt;command&gt;", then key=value pairs joined by spaces, then a
		/// newline: with SequenceNumber at 41, SetOperate(true) sends "C42|operate set=1". Values
		/// are written as given; callers swap spaces for underscores in names and codes. After 1000
		/// is sent the counter resets to 1, so the next request uses 2.
		/// </summary>
		private void SendMessage(String command, Dictionary<String, String> values)
		{

			// Prepare output
			SequenceNumber++;
			String output = null;
			if (values.Any())
				output = String.Format("C{0}|{1} {2}\n", SequenceNumber, command, String.Join(" ", values.Select(it => String.Format("{0}={1}", it.Key, it.Value)).ToArray()));
			else
				output = String.Format("C{0}|{1}\n", SequenceNumber, command);

			// Optional debug
			if (DEBUG == DebugLevel.Full || (DEBUG == DebugLevel.Partial && command != "status"))
			{
				// Drops the trailing newline and masks the token after "|auth " or " code=", so
				// "C7|auth abc" is logged as "C: C7|auth ***".
				var debug = "C: " + Regex.Replace(output.Substring(0, output.Length - 1), @"(\|auth\s|\scode=)\S+", "$1***");

				Console.WriteLine(debug);
				Logger.WriteLine(debug);
			}

			// Send request
			Client.Client.Send(Encoding.UTF8.GetBytes(output));

			// Handle wrap
			if (SequenceNumber == 1000)
				SequenceNumber = 1;
		}

		/// <summary>
		/// Reads one line and sorts it by first letter: R replies and S status lines become
		/// ResponseData, a V greeting updates Version and AuthRequired, and an M line sets
		/// Status.Error and reports -1. Returns null for V lines, unknown lines and any failure,
		/// including the 1 s read timeout, a closed stream and "Invalid format", since the catch
		/// takes every exception.
		/// </summary>
		private ResponseData ReceiveMessage()
		{
			try
			{

				// Poll for response
				var input = Reader.ReadLine();

				// Optional debug
				if(DEBUG == DebugLevel.Full || (DEBUG == DebugLevel.Partial && !input.Contains("|status"))) 
				{
					var debug = "C: " + Regex.Replace(input, @"(\scode=)\S+", "$1***");

					Console.WriteLine(debug);
					Logger.WriteLine(debug);

				}

				// Check message type
				if (input.StartsWith("R"))
				{

					// "R12|0|info nickname=A serial=B" gives Type R, SequenceNumber 12, ErrorCode
					// 0, Command info, and the text after the first space as Data.
					var match = Regex.Match(input, @"^(\w)(\d+)\|(\d+)\|(.+?)?(?:\s(.+)|$)");
					if(match.Success)
					{
						return new ResponseData
						{
						    Raw = input,
						    Type = match.Groups[1].Value,
						    SequenceNumber = Int32.Parse(match.Groups[2].Value),
						    ErrorCode = Int32.Parse(match.Groups[3].Value),
						    Command = match.Groups[4].Value,
						    Data = match.Groups[5].Value
						};
					} else {
						throw new Exception("Invalid format");
					}
				}
				else if (input.StartsWith("S"))
				{
					// "S0|status fwd=10.5 swr=1.2" gives Type S, SequenceNumber 0, Command status,
					// and the key/value text as Data; S lines carry no error code.
					var match = Regex.Match(input, @"^(\w)(.+)\|(.+?)(?:\s(.+)|$)");
					if(match.Success)
					{
						return new ResponseData
						{
							Raw = input,
							Type = match.Groups[1].Value,
							SequenceNumber = Int32.Parse(match.Groups[2].Value),
							Command = match.Groups[3].Value,
							Data = match.Groups[4].Value
						};
					} else {
						throw new Exception("Invalid format");
					}
				}
				else if (input.StartsWith("V"))
				{
					// "V1.4.2 AUTH" sets Version 1.4.2 and AuthRequired true; without the suffix
					// AuthRequired becomes false.
					var match = Regex.Match(input, @"^V((\d+).(\d+).(\d+))(?:\s(AUTH))?");
					if (match.Success)
					{
						Version = Version.Parse(match.Groups[1].Value);
						AuthRequired = match.Groups[5].Value == "AUTH";
					}
				}
				else if (input.StartsWith("M"))
				{
					// Substring(2) drops the first two characters, the M and the one after it.
					Status.Error = input.Substring(2);
					Worker.ReportProgress(-1);
					return new ResponseData { Raw = input, Type = "M", Data = input.Substring(2) };
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Dispatches on Type and then Command; unknown ones are ignored, but a null reply throws,
		/// which the worker's catch treats as a failed exchange.
		/// </summary>
		private void ProcessStatus(ResponseData data)
		{
			if (data != null)
				switch (data.Type)
				{
					case "S":
						switch (data.Command)
						{
							case "status":

								// Required fields are parsed with the invariant culture, so a bad
								// value throws midway and leaves the fields before it updated;
								// peak and max go through GetDecimal and fall back to 0.
								Status.FWD = Decimal.Parse(data.Values["fwd"], CultureInfo.InvariantCulture);
								Status.FWD_Peak = GetDecimal(data, "peak");
								Status.FWD_Max = GetDecimal(data, "max");
								Status.SWR = Decimal.Parse(data.Values["swr"], CultureInfo.InvariantCulture);
								Status.PTTA = data.Values["pttA"] == "1";
								Status.BandA = (Bands)Int32.Parse(data.Values["bandA"]);
								Status.ModeA = (BandSource)Int32.Parse(data.Values["modeA"]);
								Status.FlexA = data.Values["flexA"];
								Status.FreqA = Decimal.Parse(data.Values["freqA"], CultureInfo.InvariantCulture);
								Status.BypassA = data.Values["bypassA"] == "1";
								Status.PTTB = data.Values["pttB"] == "1";
								Status.BandB = (Bands)Int32.Parse(data.Values["bandB"]);
								Status.ModeB = (BandSource)Int32.Parse(data.Values["modeB"]);
								Status.FlexB = data.Values["flexB"];
								Status.FreqB = Decimal.Parse(data.Values["freqB"], CultureInfo.InvariantCulture);
								Status.BypassB = data.Values["bypassB"] == "1";
								Status.Operate = data.Values["state"] == "1";
								Status.Active = Int32.Parse(data.Values["active"]);
								Status.Tuning = data.Values["tuning"] == "1";
								Status.RelayC1 = Int16.Parse(data.Values["relayC1"]);
								Status.RelayL = Int16.Parse(data.Values["relayL"]);
								Status.RelayC2 = Int16.Parse(data.Values["relayC2"]);
								// These optional fields have their own try: when one is absent or
								// bad, it and the ones after it keep their previous values, while
								// those parsed before it stay set.
								try
								{
									Status.Bypass = data.Values["bypass"] == "1";
									Status.AG = (AgType)Int32.Parse(data.Values["ag"]);
									Status.BypassRxA = data.Values["bypassRxA"] == "1";
									Status.AntA = Int32.Parse(data.Values["antA"]);
									Status.BypassRxB = data.Values["bypassRxB"] == "1";
									Status.AntB = Int32.Parse(data.Values["antB"]);
								}
								catch
								{
								}

								// Notify IU
								Worker.ReportProgress(-1);

								break;
						}

						break;

					case "R":
						switch (data.Command)
						{
							case "radio":

								// FLEX radio data
								var info = new FlexRadioInfo
								{
									Nickname = data.Values["nickname"],
									Callsign = data.Values["callsign"],
									SerialNumber = data.Values["serial"]
								};

								// Progress 2 hands the FlexRadioInfo to OnFlexListReceived as
								// sender.
								Worker.ReportProgress(2, info);

								break;
							// Replies without a name are skipped; underscores in the name become
							// spaces before progress 3 is reported.
							case "ag":

								// Validate data before processing
								if (data.Values.ContainsKey("name"))
								{

									// AG data
									var agInfo = new AGInfo
									{
										Serial = data.Values["serial"],
										Name = data.Values["name"].Replace("_", " "),
										Ports = Int32.Parse(data.Values["ports"]),
										Antennas = Int32.Parse(data.Values["antennas"])
									};

									Worker.ReportProgress(3, agInfo);
								}
								break;
							case "pgxl":

								// PGXL data
								try
								{
									var pgInfo = new PGXLInfo
									{
										Nickname = data.Values["nickname"],
										SerialNumber = data.Values["serial"],
										Version = Version.Parse(data.Values["version"])
									};


									// PGXL entries below version 3.7 are dropped, as are entries
									// with a missing field or a version that will not parse.
									if (pgInfo.Version >= new Version(3, 7))
										Worker.ReportProgress(4, pgInfo);

								}
								catch
								{
								}
								break;
							// Sets Name, SerialNumber and Is3Way, which is false when 3way is
							// absent; no event is raised.
							case "info":

								// Nickname
								Name = data.Values["nickname"].Replace("_", " ");
								SerialNumber = data.Values["serial"];
								Is3Way = data.Values.ContainsKey("3way") ? data.Values["3way"] == "1" : false;
								break;
							case "ifconf":

								// Replaces IfConfig with a new object; an absent ip, netmask or
								// gateway becomes null.
								IfConfig = new IfConfig
								{
									DHCP = data.Values["dhcp"] == "1",
									Address = data.Values.ContainsKey("ip") ? data.Values["ip"] : null,
									NetMask = data.Values.ContainsKey("netmask") ? data.Values["netmask"] : null,
									Gateway = data.Values.ContainsKey("gateway") ? data.Values["gateway"] : null
								};
								break;
						}
						break;
				}
			else
				throw new Exception();
		}

		/// <summary>
		/// Returns def unless name is present and parses as Int32: "42" gives 42, while "x" or a
		/// missing key gives def.
		/// </summary>
		private int GetInt32(ResponseData data, String name, Int32 def = 0)
		{
			Int32 value = 0;
			return (data.Values.ContainsKey(name) && Int32.TryParse(data.Values[name], out value))? value : def;
		}

		/// <summary>
		/// AllowDecimalPoint permits no sign or surrounding spaces, so "12.5" gives 12.5 but "-1"
		/// or a missing key gives def.
		/// </summary>
		private decimal GetDecimal(ResponseData data, String name, decimal def = 0.0m)
		{
			decimal value;
			return (data.Values.ContainsKey(name) && decimal.TryParse(data.Values[name], System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value)) ? value : def;
		}

		/// <summary>
		/// Maps progress codes: 0 is connected, 1 is reconnecting, 2 to 4 are list entries and -1
		/// is a status change only. Every report, whatever its code, ends with OnStatusUpdated
		/// carrying Status as sender. BackgroundWorker raises this on the context captured by
		/// RunWorkerAsync when there is one.
		/// </summary>
		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.ProgressPercentage == 0)
				if (OnConnected != null)
					OnConnected(this, new EventArgs());
			if (e.ProgressPercentage == 1)
				Status.Status = ConnectStatus.Reconnecting;
			if (e.ProgressPercentage == 2)
				if (OnFlexListReceived != null)
					OnFlexListReceived(e.UserState, new EventArgs());
			if (e.ProgressPercentage == 3)
				if (OnAGListReceived != null)
					OnAGListReceived(e.UserState, new EventArgs());
			if (e.ProgressPercentage == 4)
				if (OnPGXLListReceived != null)
					OnPGXLListReceived(e.UserState, new EventArgs());
			if (OnStatusUpdated != null)
				OnStatusUpdated(Status, new EventArgs());
		}
			
		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A Connect right after Disconnect may already have started the next worker.
			if (Worker == sender)
				Worker = null;
		}

		/// <summary>
		/// Sends without locking or reading; the worker calls it under Lock and reads the reply
		/// right after. Called from elsewhere, the reply is read by the poll loop and handled by
		/// ProcessStatus.
		/// </summary>
		public void GetInfo()
		{
			SendMessage("info");
		}

		/// <summary>
		/// Reads the setup reply; underscores in the nickname become spaces and the code may be
		/// absent. Any failure, including a null reply, is swallowed and leaves the fields set
		/// before it.
		/// </summary>
		public void GetConfig()
		{
			lock (Lock)
			{

				// Load device data
				try
				{
					SendMessage("setup read");
					var data = ReceiveMessage();
					Name = data.Values["nickname"].Replace("_", " ");
					AuthCode = data.Values.ContainsKey("code") ? data.Values["code"] : null;
					Backlight = Int16.Parse(data.Values["backlight"]);
					Bypass = new[] { data.Values["bypass1"] == "1", data.Values["bypass2"] == "1" };
					TunePTT = new[] { data.Values["tuneptt1"] == "1", data.Values["tuneptt2"] == "1" };
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The reply is read and discarded so it does not reach the poll loop.
		/// </summary>
		public void Save()
		{
			lock(Lock)
			{
				SendMessage("save");
				ReceiveMessage();
			}
		}

		public void GetIfConfig()
		{
			SendMessage("ifconf read");
		}

		/// <summary>
		/// Rebuilds BandConfig from consecutive band replies; the first reply with another command
		/// ends the loop and is consumed. A null reply or a bad field throws into the catch,
		/// keeping the bands read so far.
		/// </summary>
		public void GetBands()
		{
			lock (Lock)
			{

				BandConfig = new List<BandConfig>();

				SendMessage("band read");
				try
				{
					ResponseData data;
					while ((data = ReceiveMessage()).Command == "band")
					{
						var band = new BandConfig
						{
							Channel = Int32.Parse(data.Values["ch"]),
							Band = (Bands)Int32.Parse(data.Values["id"]),
                            Antenna = data.Values.ContainsKey("ant") ? Int32.Parse(data.Values["ant"]) : 0,
                            Name = data.Values.ContainsKey("name") ? data.Values["name"].Replace('_', ' ') : null,
							Bypass = data.Values["bypass"] == "1",
							BypassStart = Decimal.Parse(data.Values["bypass_start"], CultureInfo.InvariantCulture),
							BypassStop = Decimal.Parse(data.Values["bypass_stop"], CultureInfo.InvariantCulture),
							MinSWR = Decimal.Parse(data.Values["min_swr"], CultureInfo.InvariantCulture)
						};

						BandConfig.Add(band);
					}

				}
				catch
				{
				}
			}
		}
        
		/// <summary>
		/// Sends one "band set" per band with Updated set and Antenna at most 8, reading each reply
		/// before the next. Antenna 0 leaves out ant, Name is not sent, and a null bands does
		/// nothing.
		/// </summary>
		public void ConfigureBands(IEnumerable<BandConfig> bands)
		{
			lock (Lock)
			{

				if (bands != null)
				{
                    foreach (var band in bands.Where(it => it.Antenna <= 8 && it.Updated))
					{
						var values = new Dictionary<String, String>();

						values.Add("ch", band.Channel.ToString());
						values.Add("id", ((int)band.Band).ToString());
						if (band.Antenna > 0)
							values.Add("ant", band.Antenna.ToString());
						values.Add("bypass", band.Bypass ? "1" : "0");
						values.Add("bypass_start", band.BypassStart.ToString(CultureInfo.InvariantCulture));
						values.Add("bypass_stop", band.BypassStop.ToString(CultureInfo.InvariantCulture));
						values.Add("min_swr", band.MinSWR.ToString(CultureInfo.InvariantCulture));

						SendMessage("band set", values);
						ReceiveMessage();
					}
				}
			}
		}

		/// <summary>
		/// Sends only; the radio entries arrive later as R radio lines, read by the worker and
		/// raised through OnFlexListReceived.
		/// </summary>
		public void GetFlexList()
		{
			lock (Lock)
			{
				SendMessage("flexradio list");
			}
		}

		/// <summary>
		/// Sends only; the entries come back through the worker as OnPGXLListReceived events.
		/// </summary>
		public void GetPGXLList()
		{
			lock (Lock)
			{
				SendMessage("pgxl list");
			}
		}

		/// <summary>
		/// Expects two reply lines, channel A then channel B; a failure after the first leaves A
		/// updated and B unchanged.
		/// </summary>
		public void GetFlexConfig()
		{
			lock (Lock)
			{
				try
				{
					SendMessage("flexradio read");
					var data = ReceiveMessage();

					FlexConfig.FlexA_Active = data.Values["active"] == "1";
					FlexConfig.FlexA_SerialNumber = data.Values["serial"];
					FlexConfig.FlexA_Antenna = data.Values["antenna"];
					FlexConfig.FlexA_Source = data.Values["source"];

					data = ReceiveMessage();

					FlexConfig.FlexB_Active = data.Values["active"] == "1";
					FlexConfig.FlexB_SerialNumber = data.Values["serial"];
					FlexConfig.FlexB_Antenna = data.Values["antenna"];
					FlexConfig.FlexB_Source = data.Values["source"];

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Expects two reply lines, A then B; baud and civ must parse as integers or the rest of
		/// the update is skipped.
		/// </summary>
		public void GetCatConfig()
		{
			lock (Lock)
			{
				try
				{
					SendMessage("catradio read");
					var data = ReceiveMessage();

					CatConfig.CatA_Active = data.Values["active"] == "1";
					CatConfig.CatA_Type = data.Values["type"];
					CatConfig.CatA_BaudRate = Int32.Parse(data.Values["baud"]);
					CatConfig.CatA_LineControl = data.Values["control"];
					CatConfig.CatA_CIV = Int32.Parse(data.Values["civ"]);

					data = ReceiveMessage();

					CatConfig.CatB_Active = data.Values["active"] == "1";
					CatConfig.CatB_Type = data.Values["type"];
					CatConfig.CatB_BaudRate = Int32.Parse(data.Values["baud"]);
					CatConfig.CatB_LineControl = data.Values["control"];
					CatConfig.CatB_CIV = Int32.Parse(data.Values["civ"]);

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Sends only; the entries come back through the worker as OnAGListReceived events.
		/// </summary>
		public void GetAGList()
		{
			lock (Lock)
			{
				SendMessage("ag list");
			}
		}

        /// <summary>
        /// One reply with active, serial and bind; failures are swallowed and leave earlier fields
        /// set.
        /// </summary>
        public void GetPgConfig()
        {
            lock (Lock)
            {
				try
				{
					SendMessage("pgxl get");
					var data = ReceiveMessage();

					PgConfig.Active = data.Values["active"] == "1";
					PgConfig.SerialNumber = data.Values["serial"];
					PgConfig.Bind = Int32.Parse(data.Values["bind"]);
				}
				catch
				{
				}
			}
        }

        public void GetAgConfig()
        {
            lock (Lock)
            {
				try 
				{
					SendMessage("ag read");
					var data = ReceiveMessage();

					AgConfig.Active = data.Values["active"] == "1";
					AgConfig.Serial = data.Values["serial"];
				}
				catch
				{
				}
			}
        }

        /// <summary>
        /// Returns the device's reply, or null on timeout; a null address, netmask or gateway is
        /// sent as a key with nothing after "=".
        /// </summary>
        public ResponseData SetIfConfig(bool dhcp, string address, string netmask, string gateway)
        {
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("dhcp", dhcp ? "1" : "0");
				values.Add("ip", address);
				values.Add("netmask", netmask);
				values.Add("gateway", gateway);

				SendMessage("ifconf set", values);

				return ReceiveMessage();
			}
		}

		/// <summary>
		/// Name and AuthCode are changed locally before the request is sent, with spaces turned
		/// into underscores on the wire. The finally raises OnNameUpdated with the new Name even
		/// when sending or reading throws.
		/// </summary>
		public ResponseData SetConfig(String nickname, String code, Int32 backlight, Boolean bypass1, Boolean bypass2, Boolean tuneptt1, Boolean tuneptt2)
		{
			lock (Lock)
			{
				try
				{
					var values = new Dictionary<String, String>();

                    values.Add("nickname", (Name = nickname).Replace(" ", "_"));
                    values.Add("code", (AuthCode = code).Replace(" ", "_"));
					values.Add("backlight", backlight.ToString());
					values.Add("bypass1", bypass1 ? "1" : "0");
					values.Add("bypass2", bypass2 ? "1" : "0");
					values.Add("tuneptt1", tuneptt1 ? "1" : "0");
					values.Add("tuneptt2", tuneptt2 ? "1" : "0");

					SendMessage("setup set", values);

					return ReceiveMessage();
				}
				finally
				{
					if (OnNameUpdated != null)
						OnNameUpdated(Name, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Sends only the backlight key in a setup set, leaving the other setup values out of the
		/// request.
		/// </summary>
		public ResponseData SetBacklight(Int32 backlight) 
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();
				values.Add("backlight", backlight.ToString());

				SendMessage("setup set", values);

				return ReceiveMessage();
			}
		}

		public ResponseData SetFlexConfig(Int32 channel, Boolean active, String serial, String antenna, String source)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("ch", channel.ToString());
				values.Add("active", active ? "1" : "0");
				values.Add("serial", serial);
				values.Add("antenna", antenna);
				values.Add("source", source);

				SendMessage("flexradio set", values);

				return ReceiveMessage();
			}
		}

		public ResponseData SetPGXLConfig(Boolean active, String serial, Int32 bind)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("active", active ? "1" : "0");
				values.Add("serial", serial);
				values.Add("bind", bind.ToString());

				SendMessage("pgxl set", values);

				return ReceiveMessage();
			}
		}

		public ResponseData SetCatConfig(Int32 channel, Boolean active, String type, Int32 baud, String control, Int32 civ)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("ch", channel.ToString());
				values.Add("active", active ? "1" : "0");
				values.Add("type", type);
				values.Add("baud", baud.ToString());
				values.Add("control", control);
				values.Add("civ", civ.ToString());

				SendMessage("catradio set", values);

				return ReceiveMessage();
			}
		}

		public ResponseData SetAgConfig(Boolean active, String serial)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("active", active ? "1" : "0");
				values.Add("serial", serial);

				SendMessage("ag set", values);

				return ReceiveMessage();
			}
		}

		/// <summary>
		/// Sends relay and move as given, so relay 2 and delta -3 give "tune relay=2 move=-3".
		/// </summary>
		public ResponseData Tune(Int32 relay, Int32 delta)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("relay", relay.ToString());
				values.Add("move", delta.ToString());

				SendMessage("tune", values);

				return ReceiveMessage();
			}
		}

		public ResponseData Autotune()
		{
			lock (Lock)
			{
				SendMessage("autotune");

				return ReceiveMessage();
			}
		}

		public ResponseData SetOperate(Boolean operate)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("set", (operate ? 1 : 0).ToString());

				SendMessage("operate", values);

				return ReceiveMessage();
			}
		}

		public ResponseData SetBypass(Boolean bypass)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("set", (bypass ? 1 : 0).ToString());

				SendMessage("bypass", values);

				return ReceiveMessage();
			}
		}

		/// <summary>
		/// Any channel other than 2 is sent as 1.
		/// </summary>
		public ResponseData Activate(Int32 ch)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("ch", (ch == 2? 2 : 1).ToString());

				SendMessage("activate", values);

				return ReceiveMessage();
			}
		}

		/// <summary>
		/// Adds one to the index, so ant 0 is sent as ant=1, using the same activate command as
		/// Activate.
		/// </summary>
		public ResponseData SetAntenna(Int32 ant)
		{
			lock (Lock)
			{
				var values = new Dictionary<String, String>();

				values.Add("ant", (ant + 1).ToString());

				SendMessage("activate", values);

				return ReceiveMessage();
			}
		}

		/// <summary>
		/// Sends this host's local address on the device connection plus the given port, reads one
		/// reply, and returns the device's address from the same socket; needs a live Client.
		/// </summary>
		public IPAddress Snapshot(Int32 port)
		{
			lock (Lock)
			{

				// Get
				var localEndPoint = (IPEndPoint)Client.Client.LocalEndPoint;

				var values = new Dictionary<String, String>();

				values.Add("address", localEndPoint.Address.ToString());
				values.Add("port", port.ToString());

				SendMessage("snapshot", values);

				ReceiveMessage();

				return ((IPEndPoint)Client.Client.RemoteEndPoint).Address;
			}
		}

		/// <summary>
		/// Does nothing without a worker. Handlers on OnStatusUpdated are removed for good, so they
		/// must be attached again after a later Connect.
		/// </summary>
		public void Disconnect()
		{
			if (Worker != null)
			{
				Worker.CancelAsync();
				OnStatusUpdated = null;
				// Waits until the worker clears Worker on exit; the sleep makes each pass read Worker
				// again, so the JIT cannot hoist the read out of the loop. OnStatusUpdated is detached
				// first, so no UI update runs while the wait is in progress.
				while (Worker != null)
				{
					Thread.Sleep(10);
				}
				try
				{
					Client.Close();
				}
				catch
				{
				}
			}
		}

		#endregion

	}
}
