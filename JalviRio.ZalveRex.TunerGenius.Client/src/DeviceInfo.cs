using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.Reflection;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Model for a discoverd device
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Device Nickname
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// SDR Server Version
        /// </summary>
        public Version Version { get; set; }
        /// <summary>
        /// Serial Number
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Serial Number and Version
        /// </summary>
        public string SerialVersion { get { return string.Format("{0} ({1})", SerialNumber, Version); } }
        /// <summary>
        /// SDR Server IP
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// SDR Server Port
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// IP Address
        /// </summary>
        public string AddressFull { get { return string.Format("{0}", Address); } }

        // Internal time the device was discovered.
        DateTime Discovered { get; set; }

        /// <summary>
        /// Returns true if the Client and the Device versions are matching.
        /// </summary>
        /// <returns></returns>
        public bool IsCompatable()
        {
            // Compares against this assembly's own version, so a client built at 1.2.3 only
            // matches devices reporting 1.2.3; the revision part is ignored. If the discovery
            // reply had no parsable version, Version is null and the device is incompatible.
            Version my = Assembly.GetExecutingAssembly().GetName().Version;
            return (Version != null && Version.Major == my.Major && Version.Minor == my.Minor && Version.Build == my.Build);
        }

        // Returns true if the device has not been seen for some time
        internal bool DiscoverExpired { get { return (DateTime.Now - Discovered).TotalSeconds > 5; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">UDP Response Data</param>
        /// <param name="client">UDP Reponse Client</param>
        public DeviceInfo(byte[] data, IPEndPoint client)
        {
            string raw = ASCIIEncoding.UTF8.GetString(data);
            var match = Regex.Match(raw, @"^([^\s]+)\s?(?:ip=([^\s]+))?\s?(?:v=([^\s]+))?\s?(?:serial=([^\s]+)?)?\s?(?:nickname=([^\s]+))?");
            if (match.Success)
            {
                // Falls back to the leading token when no nickname is given or the device reports
                // the placeholder "empty".
                this.Name = (string.IsNullOrEmpty(match.Groups[5].Value) || match.Groups[5].Value == "empty") ? match.Groups[1].Value : match.Groups[5].Value;
                // Underscores stand in for spaces, so "Shack_Tuner" becomes "Shack Tuner".
                this.Name = this.Name.Replace("_", " ").Trim();
                // An absent or malformed version leaves Version null instead of failing discovery.
                try { this.Version = new Version(match.Groups[3].Value); }
                catch { }
                this.SerialNumber = match.Groups[4].Value;
            }
            // The address comes from the UDP sender, not from the ip= field in the reply.
            this.Address = client.Address.ToString();
            // The control port is fixed here; the discovery reply does not supply one.
            this.Port = 9010;
            this.Discovered = DateTime.Now;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Device Nickname</param>
        /// <param name="address">Device Address</param>
        /// <param name="port">Device TCP Port</param>
        public DeviceInfo(string name, string address, int port)
        {
            this.Name = name;
            this.Address = address;
            this.Port = port;
        }

        /// <summary>
        /// Updates the device information from a newer discovery.
        /// </summary>
        /// <param name="info"></param>
        internal void Update(DeviceInfo info)
        {
            this.Name = info.Name;
            this.Version = info.Version;
            this.SerialNumber = info.SerialNumber;
            this.Address = info.Address;
            // Keeps the fixed control port, matching the discovery constructor.
            this.Port = 9010;
            // Refreshing the timestamp keeps DiscoverExpired false for another 5 seconds.
            this.Discovered = DateTime.Now;
        }

        /// <summary>
        /// Create a new Device instance from the Discovery information.
        /// </summary>
        /// <returns></returns>
        public Device Create()
        {
            // Name, Address and Port are passed through as currently held.
            return new Device(Name, Address, Port, null);
        }

    }
}
