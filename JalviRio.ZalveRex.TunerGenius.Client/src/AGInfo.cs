namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Information class for the AG2 and TGXL
    /// </summary>
    public class AGInfo
    {
        /// <summary>
        /// Name of radio
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Serial Number
        /// </summary>
        public string Serial { get; set; }
        /// <summary>
        /// Number of Radio Ports
        /// </summary>
        public int Ports { get; set; }
        /// <summary>
        /// Number of Antenna Ports
        /// </summary>
        public int Antennas { get; set; }
        /// <summary>
        /// Port counts, name and serial number.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Antennas come before Ports, so a unit with 8 antennas and 2 radio ports shows "8x2:
            // Name (Serial)".
            return string.Format("{1}x{2}: {0} ({3})", Name, Antennas, Ports, Serial);
        }
    }
}
