using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using ObmeRen.Properties;

namespace ObmeRen
{
    /// <summary>
    /// Severity of a status row or section: the smaller value is the more severe one, and Unset,
    /// the start value of every fold, is the largest.
    /// </summary>
    public enum agentGuiOptionLevel
    {
        Critical,
        Major,
        Minor,
        Normal,
        Info,
        None,
        Unset
    }

    public static class StringExtensions
    {
        /// <summary>
        /// The last n characters, or the whole string when it is shorter.
        /// </summary>
        public static string GetLast(this string source, int n)
        {
            if (source == null)
            {
                return "";
            }
            return n >= source.Length ? source : source.Substring(source.Length - n);
        }
    }

    /// <summary>
    /// Paths, time conversions, thread-safe control updates and the requests sent to the service.
    /// </summary>
    public class CaptureUtils
    {
        const string EVENT_PREFIX = "com.pritavio.CaptureClient.";
        // The service reads each request as one line of this file, in the GUI folder.
        const string REQUEST_FILE = "gui_requests.txt";
        // A second launch writes "open" or "quit" here for the running window.
        const string COM_FILE = "gui_com.txt";
        static readonly object m_requestLock = new object();

        #region Paths
        // Get the current folder name: the folder of the exe, which also holds the databases.
        public static string getGuiDirectory()
        {
            return Path.GetDirectoryName(typeof(CaptureUtils).Assembly.Location);
        }

        public static string getGuiConfigDBPath() { return Path.Combine(getGuiDirectory(), "config.db"); }
        public static string getGuiAgentDBPath() { return Path.Combine(getGuiDirectory(), "agents.db"); }
        public static string getGuiThreatsDBPath() { return Path.Combine(getGuiDirectory(), "threats.db"); }
        public static string getGuiCFCEventsDBPath() { return Path.Combine(getGuiDirectory(), "cfcevents.db"); }

        public static string GuiLogsDir { get { return Path.Combine(getGuiDirectory(), "logs"); } }
        public static string getGuiLogPath() { return Path.Combine(GuiLogsDir, "CaptureClientGui.log"); }
        public static string getGuiLogFile() { return getGuiLogPath(); }
        public static string getGuiCrashDir() { return Path.Combine(GuiLogsDir, "CrashDumps"); }
        public static string getGuiLocaleFile() { return Path.Combine(getGuiDirectory(), "locale_pref"); }
        public static string getGuiComFile() { return Path.Combine(getGuiDirectory(), COM_FILE); }
        public static string getGuiRequestFile() { return Path.Combine(getGuiDirectory(), REQUEST_FILE); }

        public static bool CreateLogDir()
        {
            try
            {
                Directory.CreateDirectory(GuiLogsDir);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Requests
        /// <summary>
        /// Fire and forget: the request is one line of the request file; a failed write is logged.
        /// </summary>
        public static void sendEvent(string eventName)
        {
            try
            {
                lock (m_requestLock)
                {
                    File.AppendAllText(getGuiRequestFile(), eventName + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                CaptureGUILog.LOG(LogLevel.Error, "sendEvent {0} failed: {1}", eventName, ex.Message);
            }
        }

        public static bool updatePolicy()
        {
            sendEvent(EVENT_PREFIX + "updatePolicy");
            return true;
        }

        public static void startScanThreat() { sendEvent(EVENT_PREFIX + "startScanThreat"); }
        public static void stopScanThreat() { sendEvent(EVENT_PREFIX + "stopScanThreat"); }
        public static void startTSR() { sendEvent(EVENT_PREFIX + "startTSR"); }

        public static void writeOpenGuiToComFile() { File.WriteAllText(getGuiComFile(), "open"); }
        public static void writeQuitGuiToComFile() { File.WriteAllText(getGuiComFile(), "quit"); }

        // Settings saved by an earlier version are carried over before any setting is read.
        public static void updateUserCheck()
        {
            Settings.Default.Upgrade();
        }

        /// <summary>
        /// Opens the file or URL with its program: through the shell on Windows, elsewhere with the
        /// desktop's opener, xdg-open. One that can't be opened is logged.
        /// </summary>
        public static void useShellExecuteWrapper(string verb, string file)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    Process.Start(new ProcessStartInfo(file) { Verb = verb, UseShellExecute = true });
                }
                else
                {
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false });
                }
            }
            catch (Exception ex)
            {
                CaptureGUILog.LOG(LogLevel.Error, "open {0} failed: {1}", file, ex.Message);
            }
        }
        #endregion

        #region System and time
        public static Version getWinVersion() { return Environment.OSVersion.Version; }

        public static string getUserIdentity() { return WindowsIdentity.GetCurrent().Name; }

        public static int secondsSenseEpoch() { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

        public static DateTime FromEpochTime(long secs)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secs);
        }

        public static DateTime FromEpochTimeToLocal(long secs) { return FromEpochTime(secs).ToLocalTime(); }

        // A time of unspecified kind is taken as UTC.
        public static DateTime FromUtcToLocal(DateTime utc)
        {
            return DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
        }
        #endregion

        #region Strings
        public static string ellipseString(string str, int maxLen)
        {
            if (str == null || str.Length <= maxLen)
            {
                return str;
            }
            return str.Substring(0, Math.Max(0, maxLen - 3)) + "...";
        }

        // First letter upper case, the rest lower case.
        public static string capitalizeFirstLetter(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            return char.ToUpper(str[0]) + str.Substring(1).ToLower();
        }
        #endregion

        #region Levels
        /// <summary>
        /// Color.Black means no colour: None and Unset keep whatever the caller shows.
        /// </summary>
        public static Color getColorFromAgentOptionLevel(CaptureClientStyle style, agentGuiOptionLevel level)
        {
            switch (level)
            {
                case agentGuiOptionLevel.Critical: return style.Icon_Field_Critical;
                case agentGuiOptionLevel.Major: return style.Icon_Field_Major;
                case agentGuiOptionLevel.Minor: return style.Icon_Field_Minor;
                case agentGuiOptionLevel.Normal: return style.Icon_Field_Normal;
                case agentGuiOptionLevel.Info: return style.Section_Icon_Color;
                default: return Color.Black;
            }
        }

        // Hex code point of the level's glyph in the icon fonts; "" for no glyph.
        public static string getUnicodeFromLevel(agentGuiOptionLevel level)
        {
            switch (level)
            {
                case agentGuiOptionLevel.Critical: return "F029";
                case agentGuiOptionLevel.Major: return "F026";
                case agentGuiOptionLevel.Minor: return "E7BA";
                case agentGuiOptionLevel.Normal: return "ED71";
                case agentGuiOptionLevel.Info: return "E946";
                default: return "";
            }
        }

        /// <summary>
        /// Puts the level's glyph into the label, in the level's colour when colorIcon is set. None
        /// clears the glyph; Unset has none and returns false.
        /// </summary>
        public static bool updateLabelIconFromLevel(CaptureClientStyle style, Label lbl, agentGuiOptionLevel level, bool colorIcon = true)
        {
            if (level == agentGuiOptionLevel.Unset)
            {
                return false;
            }
            if (level == agentGuiOptionLevel.None)
            {
                UpdateControlText("", lbl);
                return true;
            }
            LoadSWChars(getUnicodeFromLevel(level), lbl);
            if (colorIcon)
            {
                updateControlForeColor(lbl, getColorFromAgentOptionLevel(style, level));
            }
            return true;
        }

        /// <summary>
        /// The glyph of the level and the header panel in its colour; false for a level with no
        /// colour.
        /// </summary>
        public static bool updateHeaderIcon(CaptureClientStyle style, agentGuiOptionLevel level, Label icon, Panel header)
        {
            Color clr = getColorFromAgentOptionLevel(style, level);
            if (clr == Color.Black)
            {
                return false;
            }
            updateLabelIconFromLevel(style, icon, level, false);
            updatePnlBackColor(header, clr);
            return true;
        }

        /// <summary>
        /// Sets the label's text to the character of a hex code point; "" keeps the old glyph.
        /// </summary>
        public static void LoadSWChars(string unicodeHexChar, Label lbl)
        {
            if (string.IsNullOrEmpty(unicodeHexChar))
            {
                return;
            }
            int code = int.Parse(unicodeHexChar, System.Globalization.NumberStyles.HexNumber);
            UpdateControlText(char.ConvertFromUtf32(code), lbl);
        }
        #endregion

        #region Controls
        /// <summary>
        /// Off the UI thread the change is queued with BeginInvoke; any exception drops it.
        /// </summary>
        static void setOnControl(Control control, Action change)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            change();
                        }
                        catch { }
                    });
                }
                else
                {
                    change();
                }
            }
            catch { }
        }

        public static void updateControlForeColor(Control control, Color clr) { setOnControl(control, () => control.ForeColor = clr); }
        public static void updateControlBackColor(Control control, Color clr) { setOnControl(control, () => control.BackColor = clr); }
        public static void updatePnlBackColor(Panel pnl, Color clr) { setOnControl(pnl, () => pnl.BackColor = clr); }
        public static void UpdateControlText(string text, Control control) { setOnControl(control, () => control.Text = text); }
        public static void updateLblImage(Label lbl, Image img) { setOnControl(lbl, () => lbl.Image = img); }
        public static void updateControl(Control control) { setOnControl(control, () => control.Refresh()); }
        public static void updateControlMinSize(Control control, Size sz) { setOnControl(control, () => control.MinimumSize = sz); }
        public static void updateControlMaxSize(Control control, Size sz) { setOnControl(control, () => control.MaximumSize = sz); }
        public static void updateControlSize(Control control, Size sz) { setOnControl(control, () => control.Size = sz); }
        public static void MoveControl(Point location, Control control) { setOnControl(control, () => control.Location = location); }

        // Always set: Visible reads false under a hidden parent, so comparing first would keep a
        // control of a hidden window or an unshown dialog from being hidden.
        public static void changeVisiblityOnControl(Control control, bool isVisible)
        {
            setOnControl(control, () => control.Visible = isVisible);
        }

        public static void changeTableRowHeight(TableLayoutPanel table, int row, float height, SizeType sizeType)
        {
            setOnControl(table, () =>
            {
                table.RowStyles[row].SizeType = sizeType;
                table.RowStyles[row].Height = height;
            });
        }

        // Brings the (possibly hidden) owner form to the front, so a message box it owns is seen.
        public static void setFormTop(IntPtr hWnd)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm != null)
            {
                frm.TopMost = true;
                frm.BringToFront();
            }
        }
        #endregion
    }
}
