/*
 * Saves and restores a window's size, position and show state as XML text through the Win32
 * GetWindowPlacement and SetWindowPlacement calls. GetPlacement reads the native structure and
 * serializes it to a UTF-8 string, and SetPlacement parses such a string and applies it. The
 * Window extension overloads get the native handle through WindowInteropHelper, so they need a
 * window whose native handle already exists.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;

namespace JalviRio.ZalveRex.TunerGenius.Classes
{
    public static class WindowPlacement
    {
        const int SW_SHOWNORMAL = 1;
        const int SW_SHOWMINIMIZED = 2;

        static UTF8Encoding encoding = new UTF8Encoding();
        static XmlSerializer serializer = new XmlSerializer(typeof(WINDOWPLACEMENT));

        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd,
          [In] ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        public static void SetPlacement(IntPtr windowHandle, string placementXml)
        {
            // Null or empty text leaves the window as it is.
            if (string.IsNullOrEmpty(placementXml)) { return; }
            WINDOWPLACEMENT placement;
            byte[] xmlBytes = encoding.GetBytes(placementXml);

            // XmlSerializer reports malformed text as InvalidOperationException, which is caught
            // below; any other exception reaches the caller.
            try
            {
                using (MemoryStream memoryStream = new MemoryStream(xmlBytes))
                {
                    object obj = serializer.Deserialize(memoryStream);
                    if (obj == null) return;
                    placement = (WINDOWPLACEMENT)obj;
                }

                // The native call expects length to hold the structure size. Flags are cleared,
                // and a minimized state becomes normal, so a restored window never opens
                // minimized.
                placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                placement.flags = 0;
                placement.showCmd = (placement.showCmd == SW_SHOWMINIMIZED ? SW_SHOWNORMAL : placement.showCmd);
                SetWindowPlacement(windowHandle, ref placement);
            }
            catch (InvalidOperationException)
            {
                // Parsing placement XML failed. Fail silently.
            }
        }

        public static string GetPlacement(IntPtr windowHandle)
        {
            WINDOWPLACEMENT placement = default(WINDOWPLACEMENT);
            
            GetWindowPlacement(windowHandle, out placement);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using(XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    serializer.Serialize(xmlTextWriter, placement);
                    byte[] xmlBytes = memoryStream.ToArray();
                    return encoding.GetString(xmlBytes);
                }
            }
        }

        /// <summary>
        /// The handle is only available once the native window exists, which is why the caller in
        /// the device window runs this from SourceInitialized.
        /// </summary>
        public static void SetPlacement(this Window window, string placementXml)
        {
            SetPlacement(new WindowInteropHelper(window).Handle, placementXml);
        }

        public static string GetPlacement(this Window window)
        {
            return GetPlacement(new WindowInteropHelper(window).Handle);
        }
    }
}
