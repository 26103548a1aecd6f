/*
 * Entry point of the application. It claims a named mutex, opens the program's registry key, reads
 * the remembered serial number when auto-connect is on, applies command-line switches, loads the
 * device configuration and runs the main window. The registry key, the current device and its
 * configuration sit in static properties that the windows read. Unhandled UI exceptions are
 * written to the Windows event log when possible, shown to the user, and then ignored so the
 * application keeps running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Xml.Serialization;
using Microsoft.Win32;
using JalviRio.ZalveRex.TunerGenius.Classes;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        internal static Mutex SingleInstance { get; set; }
        internal static string SerialNumber { get; set; }
        internal static bool AutoConnect
        {
            // Read back through its string form; when no value is stored, the default true turns
            // auto-connect on.
            get => bool.Parse(App.Registry.GetValue("Autoconnect", true).ToString());
            set { App.Registry.SetValue("Autoconnect", value); }
        }
        public static RegistryKey Registry { get; set; }

        internal static Client.Device Device { get; set; }
        internal static Classes.Device CurrentConfig { get; set; }

        [STAThread]
        public static void Main(params string[] args)
        {
            // Create singleton mutex.
            try { SingleInstance = Mutex.OpenExisting("TunerGeniusDesktop"); } catch { SingleInstance = new Mutex(true, "TunerGeniusDesktop"); }
            // CreateSubKey also opens an existing key. Registry must be set here, before
            // AutoConnect is first read.
            Registry = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BRATALIN Signature\Tuner Genius");

            // The stored serial number is only used when auto-connect is enabled; the -s switch
            // below can replace it.
            if (App.AutoConnect) App.SerialNumber = (string)Registry.GetValue("SerialNumber", null);

            // Args.
            var options = new Mono.Options.OptionSet
            {
                { "s=", "Serial number",         s => { App.SerialNumber = s; App.AutoConnect = true; } },
                { "d=", "Debug",                 d => { Client.Logger.FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BRATALIN Signature\\Tuner Genius\\Debug.txt"; try { System.IO.File.Delete(Client.Logger.FileName); } catch { } Client.Device.DEBUG = d == "F" ? DebugLevel.Full : DebugLevel.None; } },
            };
            // Switches take effect before the configuration loads. -s sets the serial number and
            // saves auto-connect as on. -d deletes any earlier debug file and gives full logging
            // only for the value F.
            options.Parse(args);

            // Load things.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            Configuration.Load(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BRATALIN Signature\\Tuner Genius\\Configuration.xml");

            // Run App.
            App app = new App() { ShutdownMode = ShutdownMode.OnMainWindowClose };
            app.InitializeComponent();
            app.DispatcherUnhandledException += AppObject_DispatcherUnhandledException;
            app.Run(new Main());
        }

        /// <summary>
        /// Fired when an unhandled exception has occurred. Allows the user to continue running the application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void AppObject_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                var log = new System.Diagnostics.EventLog("Application");
                log.Source = "BRATALIN Signature";
                log.WriteEntry("Application: " + AppDomain.CurrentDomain.FriendlyName + "\n" +
                                "Version: " + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion + "\n" +
                                "Framework Version: " + Environment.Version + "\n" +
                                "Description: " + e.Exception.Message + "\n" +
                                "Exception Info: " + e.Exception.GetType().ToString() + "\n" +
                                "Stack:\n" +
                                e.Exception.StackTrace, System.Diagnostics.EventLogEntryType.Error, 1);
            }
            catch { }

            // Marking the exception handled keeps WPF from ending the process. A failed event-log
            // write above is dropped without notice.
            e.Handled = true;
            MessageBox.Show(App.ExtractException(e.Exception),"Internal error",MessageBoxButton.OK,MessageBoxImage.Error);
        }

        public static string ExtractException(Exception ex)
        {
            string result = ex.Message;
            // Follows the inner-exception chain, one message per line; e.g. a failed Export load
            // shows its wrapper message, then the serializer's message.
            if (ex.InnerException != null) result += Environment.NewLine + App.ExtractException(ex.InnerException);
            return result;
        }
    }
}
