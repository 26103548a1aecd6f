using System;
using System.Diagnostics;
using System.Threading;
using DeviceStandIn;
using JalviRio.ZalveRex.TunerGenius.Client;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TunerGenius.Tests
{
	// Starts the device stand-in on a free port of 127.0.0.1 and a client Device connected to it.
	public sealed class StandInDevice : IDisposable
	{
		public StandIn StandIn { get; }
		public Device Device { get; }

		public StandInDevice(StandInOptions options = null, string code = null)
		{
			options = options ?? new StandInOptions();
			options.Port = 0;
			StandIn = new StandIn(options);
			StandIn.Start();
			Device = new Device("Device", "127.0.0.1", StandIn.Port, code);
			Device.Connect();
			WaitFor(() => Device.Connected);
		}

		/// <summary>
		/// Polls every 20 ms and throws TimeoutException after the limit (10 s by default) instead
		/// of waiting forever.
		/// </summary>
		public static void WaitFor(Func<bool> condition, int seconds = 10)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.Elapsed.TotalSeconds > seconds)
					throw new TimeoutException("condition not met within " + seconds + " s");
				Thread.Sleep(20);
			}
		}

		public void Dispose()
		{
			Device.Disconnect();
			StandIn.Dispose();
		}
	}
}
