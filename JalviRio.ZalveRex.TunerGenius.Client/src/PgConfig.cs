namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Class for Power Genius Configuration Settings
    /// </summary>
    public class PgConfig
    {
        /// <summary>
        /// Cable is connected and communications established.
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// Serial Number of the PGXL
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Device Number binding the PGXL and TGXL unit.
        /// </summary>
        public int Bind { get; set; }
    }
}
