/*
 * Declares the client's enumerations for connection state, AgType, band source, band, debug level
 * and response events, all with explicit integer values.
 */
using System.ComponentModel;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    public enum ConnectStatus
    {
        Connecting = 0,
        Connected = 1,
        Reconnecting = 2
    }
	
	public enum AgType
    {
        None = 0,
        AG_8x2 = 1,
        AG_8x1 = 2,
    }
    public enum BandSource
    {
        AUTO = 0,
        FLEX = 1,
        CAT = 2,
        P2B = 3,
        BCD = 4,
        PGXL = 5
    }
    public enum Bands
    {
        /// <summary>
        /// Each Description holds the band's frequency in megahertz as a string, from 1.8 for 160 m
        /// up to 50 for 6 m; Band_None carries 0.
        /// </summary>
        [Description("0")]
        Band_None = 0,
        [Description("1.8")]
        Band_160m = 1,
        [Description("3.5")]
        Band_80m = 2,
        [Description("5")]
        Band_60m = 3,
        [Description("7")]
        Band_40m = 4,
        [Description("10")]
        Band_30m = 5,
        [Description("14")]
        Band_20m = 6,
        [Description("18")]
        Band_17m = 7,
        [Description("21")]
        Band_15m = 8,
        [Description("24")]
        Band_12m = 9,
        [Description("28")]
        Band_10m = 10,
        [Description("50")]
        Band_6m = 11
    }

    public enum DebugLevel
    {
        /// <summary>
        /// None is 0, so it is the default value of any uninitialised DebugLevel.
        /// </summary>
        None = 0,
        Full = 1,
        Partial = 2
    }
	
	public enum ResponseEvent
    {
        OnConnect = 0,
        Reconnecting = 1,
        OnFlexRadioList = 2,
    }
}
