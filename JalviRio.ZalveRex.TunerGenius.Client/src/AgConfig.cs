namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Configuration Class for the Antenna Genius
    /// </summary>
    public class AgConfig
    {
        /// <summary>
        /// To Antenna Genius is connnected
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Serial Number of the Antenna Genius
        /// </summary>
        public string Serial { get; set; }

    }
}
