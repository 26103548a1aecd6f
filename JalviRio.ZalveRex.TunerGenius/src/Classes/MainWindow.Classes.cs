/*
 * Declares a sequentially laid-out, serializable struct that mirrors the Win32 window placement
 * record: its size, flags, show command and minimized, maximized and normal positions.
 */
using System;
using System.Runtime.InteropServices;

namespace JalviRio.ZalveRex.TunerGenius.Classes
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
