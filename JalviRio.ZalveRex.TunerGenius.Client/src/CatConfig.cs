using System;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Serial CAT Configuration Data for the TGXL
    /// </summary>
    public class CatConfig
    {
        /// <summary>
        /// Is the Primary CAT cable connected and communicating
        /// </summary>
        public bool CatA_Active { get; internal set; }
        /// <summary>
        /// Type of radio for the Primary CAT connection.
        /// </summary>
        public string CatA_Type { get; internal set; }
        /// <summary>
        /// Baud rate of the Primary CAT connection.
        /// </summary>
        public int CatA_BaudRate { get; internal set; }
        /// <summary>
        /// Indicates DTR, RTS, or None used by the radio to control TX/RX
        /// </summary>
        public string CatA_LineControl { get; internal set; }
        /// <summary>
        /// Control Operating Band
        /// </summary>
        public int CatA_CIV { get; internal set; }

        /// <summary>
        /// Is the Secondary CAT cable connected and communicating
        /// </summary>
        public bool CatB_Active { get; internal set; }
        /// <summary>
        /// Type of radio for the Secondary CAT connection.
        /// </summary>
        public string CatB_Type { get; internal set; }
        /// <summary>
        /// Baud rate of the Secondary CAT connection.
        /// </summary>
        public int CatB_BaudRate { get; internal set; }
        /// <summary>
        /// Indicates DTR, RTS, or None used by the radio to control TX/RX
        /// </summary>
        public string CatB_LineControl { get; internal set; }
        /// <summary>
        /// Control Operating Band
        /// </summary>
        public int CatB_CIV { get; internal set; }
    }
}
