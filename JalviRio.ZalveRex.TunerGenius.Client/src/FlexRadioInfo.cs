namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Class for Flex Radio information
    /// </summary>
    public class FlexRadioInfo
    {
        /// <summary>
        /// Is the radio connected
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// Nickname of the Radio
        /// </summary>
        public string Nickname { get; set; }
        /// <summary>
        /// Callsign in the Radio
        /// </summary>
        public string Callsign { get; set; }
        /// <summary>
        /// Serial Number of the Radio
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Antenna port on the TGXL for the Radio to use
        /// </summary>
        public string Antenna { get; set; }
        /// <summary>
        /// Creates a string describing the radio object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces e.g. "Station (W1AW) 1234-5678"; null parts appear as empty text.
            return string.Format("{0} ({1}) {2}", Nickname, Callsign, SerialNumber);
        }
    }
}
