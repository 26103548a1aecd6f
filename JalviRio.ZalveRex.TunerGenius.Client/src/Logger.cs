/*
 * Appends each logged line to a file named by one shared static path.
 */
using System.IO;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    public class Logger
    {
        public static string FileName { get; set; }

        public static void WriteLine(string data)
        {
            if (!string.IsNullOrEmpty(FileName))
            {
                try
                {
                    File.AppendAllLines(FileName, new string[] { data });
                }
                catch { }
            }
        }
    }
}
