// Stand-in for the tuner device (hardware): a console program that speaks the device's line
// protocol on TCP and announces itself on UDP, for tests and tries on 127.0.0.1. No part of the product.
// usage: DeviceStandIn [--port 9010] [--announce 127.0.0.1] [--version 1.0.0] [--code CODE]
//                      [--serial 1234-5678] [--nickname NAME] [--3way]
using DeviceStandIn;

var options = new StandInOptions();
for (int i = 0; i < args.Length; i++)
{
	string Next() => args[++i];
	switch (args[i])
	{
		case "--port": options.Port = int.Parse(Next()); break;
		case "--announce": options.Announce = Next(); break;
		case "--version": options.Version = Next(); break;
		case "--code": options.Code = Next(); break;
		case "--serial": options.Serial = Next(); break;
		case "--nickname": options.Nickname = Next(); break;
		case "--3way": options.Is3Way = true; break;
		default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
	}
}
using var device = new StandIn(options);
device.Start();
Console.WriteLine($"device stand-in: tcp {device.Port}, announcing to {options.Announce}:9010, firmware {options.Version}");
Thread.Sleep(Timeout.Infinite);
return 0;
