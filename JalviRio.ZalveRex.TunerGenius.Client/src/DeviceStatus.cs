using System.Linq;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Class to contain all the information contained in the "status" SDR Socket Interface event.
    /// </summary>
    public class DeviceStatus
    {
        /// <summary>
        /// Connection status of the TGXL related to the SDR Server.
        /// </summary>
        public ConnectStatus Status { get; set; }
        /// <summary>
        /// Forward power
        /// </summary>
        public decimal FWD { get; set; }
        /// <summary>
        /// Maximum Power Output
        /// </summary>
        public decimal FWD_Max { get; set; }
        /// <summary>
        /// Peak Power Level (since the last power cycle).
        /// </summary>
        public decimal FWD_Peak { get; set; }
        /// <summary>
        /// Standing Wave Ratio
        /// </summary>
        public decimal SWR { get; set; }
        /// <summary>
        /// PGXL Operate
        /// </summary>
        public bool Operate { get; set; }
        /// <summary>
        /// PGXL Active (QSK) Indicator
        /// </summary>
        public int Active { get; set; }
        /// <summary>
        /// PGXL Bypassed Status
        /// </summary>
        public bool Bypass { get; set; }

        /// <summary>
        /// TGXL in Tuning Mode
        /// </summary>
        public bool Tuning { get; set; }

        /// <summary>
        /// State of the antenna genius.
        /// </summary>
        public AgType AG { get; set; }

        #region Radio A
        /// <summary>
        /// Radio A Transmit
        /// </summary>
        public bool PTTA { get; set; }
        /// <summary>
        /// Radio A Band information
        /// </summary>
        public Bands BandA { get; set; }
        /// <summary>
        /// Radio A Band Source (CAT, Commanded, Flex, or GPIO).
        /// </summary>
        public BandSource ModeA { get; set; }
        /// <summary>
        /// Flex Radio serial number connected to Radio A.
        /// </summary>
        public string FlexA { get; set; }
        /// <summary>
        /// Radio A Frequency Information.
        /// </summary>
        public decimal FreqA { get; set; }
        /// <summary>
        /// Radio A Bypass Status.
        /// </summary>
        public bool BypassA { get; set; }
        /// <summary>
        /// Radio A Receive Bypass Status
        /// </summary>
        public bool BypassRxA { get; set; }
        /// <summary>
        /// Antenna Ports updated from anywhere that is driving Radio A.
        /// </summary>
        public int AntA { get; set; }

        #endregion
        #region Radio B
        /// <summary>
        /// Radio B Transmit
        /// </summary>
        public bool PTTB { get; set; }
        /// <summary>
        /// Radio B Band information
        /// </summary>
        public Bands BandB { get; set; }
        /// <summary>
        /// Radio B Band Source (CAT, Commanded, Flex, or GPIO).
        /// </summary>
        public BandSource ModeB { get; set; }
        /// <summary>
        /// Flex Radio serial number connected to Radio B.
        /// </summary>
        public string FlexB { get; set; }
        /// <summary>
        /// Radio B Frequency Information.
        /// </summary>
        public decimal FreqB { get; set; }
        /// <summary>
        /// Radio B Bypass Status.
        /// </summary>
        public bool BypassB { get; set; }
        /// <summary>
        /// Radio B Receive Bypass Status
        /// </summary>
        public bool BypassRxB { get; set; }
        /// <summary>
        /// Antenna Ports updated from anywhere that is driving Radio B.
        /// </summary>
        public int AntB { get; set; }
        #endregion

        /// <summary>
        /// Manual Tune Coils and Capacitance Status
        /// </summary>
        public short RelayC1 { get; set; }
        /// <summary>
        /// Manual Tune Coils and Capacitance Status
        /// </summary>
        public short RelayL { get; set; }
        /// <summary>
        /// Manual Tune Coils and Capacitance Status
        /// </summary>
        public short RelayC2 { get; set; }
        /// <summary>
        /// Last communication error if valid
        /// </summary>
        public string Error { get; set; }
    }
}
