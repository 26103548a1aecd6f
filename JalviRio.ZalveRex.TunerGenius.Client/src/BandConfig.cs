using System;
using System.Xml.Serialization;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Configuration Class for Band, Antenna selection, Filter Name
    /// </summary>
    public class BandConfig : ICloneable
    {
        /// <summary>
        /// Channel Identification for the radio and band setting.
        /// </summary>
        [XmlAttribute]
        public int Channel { get; set; }
        /// <summary>
        /// Antenna port for this band setting
        /// </summary>
        [XmlAttribute]
        public int Antenna { get; set; }
        /// <summary>
        /// Name to be used on the PGXL or Majic for this band setting.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
        /// <summary>
        /// Band setting
        /// </summary>
        [XmlAttribute]
        public Bands Band { get; set; }
        /// <summary>
        /// Enabled (Operate/QSK) for this band setting.
        /// </summary>
        [XmlAttribute]
        public bool Bypass { get; set; }
        /// <summary>
        /// Bypass Start Frequency
        /// </summary>
        [XmlAttribute]
        public decimal BypassStart { get; set; }
        /// <summary>
        /// Bypass Stop Frequency
        /// </summary>
        [XmlAttribute]
        public decimal BypassStop { get; set; }
        /// <summary>
        /// SWR Trigger for Bypassing the PGXL for this band setting.
        /// </summary>
        [XmlAttribute]
        public decimal MinSWR { get; set; }

        /// <summary>
        /// Is the band updated (For UDP Multicast Updates)?
        /// </summary>
        [XmlIgnore]
        public bool Updated { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this band setting that is not marked as updated.
        /// </summary>
        /// <returns></returns>

        public object Clone()
        {
            // Copies every serialized field and resets Updated, so a clone is never seen as a
            // pending multicast change. Name is shared, which is harmless because strings are
            // immutable.
            return new BandConfig() { Channel = this.Channel, Antenna = this.Antenna, Name = this.Name, Band = this.Band, Bypass = this.Bypass, BypassStart = this.BypassStart, BypassStop = this.BypassStop, MinSWR = this.MinSWR, Updated = false };
        }

        #endregion
    }
}
