using System;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Information for a PowerGeniusXL connection
    /// </summary>
    public class PGXLInfo
    {
        /// <summary>
        /// Is the PGXL active
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Nickname of the PGXL
        /// </summary>
        public string Nickname { get; set; }
        /// <summary>
        /// Serial Number of the PGXL
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Version of the PGXL Firmware Loaded
        /// </summary>
        public Version Version { get; set; }

        /// <summary>
        /// Name and Serial Number of the PGXL
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null nickname or serial shows as empty text, e.g. " (1234)".
            return string.Format("{0} ({1})", Nickname, SerialNumber);
        }
    }
}
