using System;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObmeRen.Properties;

namespace ObmeRen
{
    static class Program
    {
        const uint SHOW_WINDOW = 0x400 + 0x054; // WM_USER + ID

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);
        private const int ATTACH_PARENT_PROCESS = -1;


        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool PostMessage(
            IntPtr hWnd,      // Window handle to Send Message (HANDLE Format)
            uint Msg,    // Message to send  (32-bit INT Format)
            IntPtr wParam,    // First Extra Message Information parameter (WPARAM Datatype)
            IntPtr lParam     // Second Extra Message Information parameter (LPARAM Data TYPE)
            );

        /// <summary>
        /// Created owned under a fixed name; WaitOne in Main still decides which process counts as
        /// the first instance.
        /// </summary>
        static private Mutex singleInstanceMutex = new Mutex(true, "{DBEFE935-05DC-4C70-8FBE-F2DC04D2E806}");
        public static Form1 gMainForm = null;
        static private PrefixedWriter writer = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Mutex is used to ensure we can only ever have one program instance run at a time.
                // Needs to be declared outside this function
                if (singleInstanceMutex.WaitOne(TimeSpan.Zero, true))
                {
                    // Sends console output to the launching console, if any, until the log writer
                    // replaces it.
                    AttachConsole(ATTACH_PARENT_PROCESS);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Check for the later update of the user files on app upgrade.
                    // Needs to be done before any user setting are loaded.
                    CaptureUtils.updateUserCheck();

                    bool showWindow = Settings.Default.ShowGuiWindowsOnStartUp;
                    // Only an exact lowercase "show" forces the window open; other arguments keep
                    // the saved setting.
                    if (args.Count() > 0 && args[0] == "show")
                    {
                        showWindow = true;
                    }

                    // When the log folder cannot be created, the app still runs, but without the
                    // file log.
                    if (CaptureUtils.CreateLogDir() == true)
                    {
                        writer = new PrefixedWriter(CaptureUtils.getGuiLogPath(), true);
                        writer.AutoFlush = true;
                        // Routes all Console output through the prefixed log file; AutoFlush keeps
                        // lines on disk if the process dies.
                        Console.SetOut(writer);

                        CaptureGUILog.init();

                        gMainForm = new Form1();
                        gMainForm.setup(showWindow);
                        Application.Run(gMainForm);
                        // Runs only after the message loop ends, so the named mutex is held for
                        // the whole session.
                        singleInstanceMutex.ReleaseMutex();
                    }
                    else
                    {
                        gMainForm = new Form1();
                        gMainForm.setup(showWindow);
                        CaptureGUILog.init();
                        Application.Run(gMainForm);
                        singleInstanceMutex.ReleaseMutex();
                    }

                }
                else
                {

                    // Send our Win32 message to make the currently running instance
                    // jump on top of all the other windows
                    
                    if (args.Count() > 0)
                    {
                        // With any argument other than "quit", a second launch does nothing.
                        if (args[0].ToLower() == "quit")
                        {
                            CaptureUtils.writeQuitGuiToComFile();
                            
                            // We just want the app to quit & thus do not want to open the App!
                        }
                    }
                    else
                    {

                        CaptureUtils.writeOpenGuiToComFile();
                        // Writes the request to the shared file and also posts a message, so the
                        // running instance hears it both ways.
                        ShowExistingInstance();
                    }
                }
            }
            catch (Exception exp)
            {
                string errorString = exp.StackTrace;
                // Logged, and dumped to a file when the log folder can be created.
                CCWinGuiDump.writeCrash(exp);
            }
            
        }

        //Internal message from SCS COM to the running Instance
        //The founded window will be inform through a blank message informing it to activate itself
        static private void ShowExistingInstance()
        {
            IntPtr hWnd;
            hWnd = FindWindow(null, "PritaVio Capture Client");
            // If no window with that title is found, nothing is posted and only the file request
            // remains.
            if (hWnd != IntPtr.Zero)
            {
                PostMessage(hWnd, SHOW_WINDOW, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
