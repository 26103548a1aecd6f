namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// FlexRadio Configuration data for the TGXL
    /// </summary>
    public class FlexConfig
    {
        /// <summary>
        /// Flex Radio A Control Connected andc communicating
        /// </summary>
        public bool FlexA_Active { get; internal set; }
        /// <summary>
        /// Serial Number of the FlexRadio A (Primary connection)
        /// </summary>
        public string FlexA_SerialNumber { get; internal set; }
        /// <summary>
        /// Antenna port setting when Flex A is in control and when the TGXL is not in band data mode.
        /// </summary>
        public string FlexA_Antenna { get; internal set; }
        /// <summary>
        /// Data source for Flex A.
        /// </summary>
        public string FlexA_Source { get; internal set; }
        /// <summary>
        /// Flex Radio B Control Connected andc communicating
        /// </summary>
        public bool FlexB_Active { get; internal set; }
        /// <summary>
        /// Serial Number of the FlexRadio B (Secondary connection)
        /// </summary>
        public string FlexB_SerialNumber { get; internal set; }
        /// <summary>
        /// Antenna port setting when Flex B is in control and when the TGXL is not in band data mode.
        /// </summary>
        public string FlexB_Antenna { get; internal set; }
        /// <summary>
        /// Data source for Flex B.
        /// </summary>
        public string FlexB_Source { get; internal set; }
    }
}
