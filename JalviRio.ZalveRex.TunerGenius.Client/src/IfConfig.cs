namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Network Configuration Class for the TGXL
    /// </summary>
    public class IfConfig
    {
        /// <summary>
        /// Use DHCP or a static IP Address
        /// </summary>
        public bool DHCP { get; set; }
        /// <summary>
        /// Address for the TGXL
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Network Mask for the TGXL
        /// </summary>
        public string NetMask { get; set; }
        /// <summary>
        /// Gateway for the TGXL
        /// </summary>
        public string Gateway { get; set; }
    }
}
