/*
 * Shows the device's threat health, a scan panel with status and start and end times, and a
 * scrolling table of file threats and web-protection events. The constructor builds the layout,
 * applies colors, fonts and localized text, and then registers three callbacks on shared handler
 * instances. Threat callbacks merge each record into a dictionary keyed by threatID and queue
 * unseen ones in m_combinedNewThreatList under a mutex. A worker thread then posts to the UI
 * thread, which inserts the queued rows at the top, renumbers them, trims old rows and updates the
 * count label. The scan button starts a scan on a background thread and stops it synchronously,
 * with lockObj guarding the scan times and the isScanning flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ObmeRen
{
    public class ThreatFrm : UserControl
    {
        /// <summary>
        /// Returns the size of the last batch drained by _handleAddingNewsItems, not the number of
        /// rows in the table. For example, if 40 rows are shown and a batch of 2 new items is
        /// drained, the result is 2.
        /// </summary>
        public int getThreatsCount()
        {
            return m_threatsCnt;
        }
        public ThreatFrm()
        {
            // Must run first, because every later step reads or changes the controls it creates.
            InitializeComponent();
            // Drops the single 120-pixel row style and row that the designer code adds, so rows
            // come only from updateNewEntry.
            threatsTbl.Controls.Clear();
            threatsTbl.RowStyles.Clear();

            paintBackgrounds();
            // Loads m_textTable before the callbacks are registered, because HandleAgentsDBChanged
            // reads it for non-English text.
            InitTextTable();
            setTextColors();
            setTextFonts();
            setText();
            // Shows the initial health icon in the normal color until the first agent change
            // recomputes it.
            string icode = "ED71";
            Color iColor = m_captureStyle.Icon_Field_Normal;

            CaptureUtils.LoadSWChars(icode, desIconLbl);
            CaptureUtils.updateControlForeColor(desIconLbl, iColor);          

            threatsTbl.Controls.Clear();
            threatsTbl.RowStyles.Clear();

            // Only the cursor changes on hover; the click itself is wired to LastScanReport_Click
            // in InitializeComponent.
            scanReportLbl.MouseEnter += ScanReportLbl_MouseEnter;
            scanReportLbl.MouseLeave += ScanReportLbl_MouseLeave;
            System.GC.Collect();
            // Registered last, so a callback that fires at once finds the controls, styles and
            // text table already set up.
            setupDBHandler();       
        }
        
        void setupDBHandler()
        {
            // Each registered handler returns 0 after doing its work; the change payloads are
            // handed on as they are.
            m_DBHandler.addAgentChangeCB(OnAgentsDBChanged);
            m_ThreatHandler.addNonATPChangeCB(OnNonATPChanged);
            m_CFCEventHandler.addCFCEventChangeCB(handleWebEventDBChnaged);
        }

        private void ScanReportLbl_MouseEnter(object sender, EventArgs e)
        {
            scanReportLbl.Cursor = Cursors.Hand;
        }
        private void ScanReportLbl_MouseLeave(object sender, EventArgs e)
        {
            scanReportLbl.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Tests only the file name part of the path, and every condition must hold. For example,
        /// ten digits followed by "_scan_report.txt" is 26 characters and passes, but a name
        /// shorter than 25 characters fails even when it has the right prefix and suffix. The
        /// "scan_report" test is case-sensitive and the ".txt" test is not.
        /// </summary>
        public static bool isValidFile(string filePath)
        {
            // Extract the file name from the full file path.
            string fileName = System.IO.Path.GetFileName(filePath);

            // Check if the file name is at least 25 characters long and starts with 10 digits.
            bool startsWithDate = fileName.Length >= 25 && fileName.Substring(0, 10).All(char.IsDigit);

            // Check if the file name contains the substring "scan_report".
            bool containsScanReport = fileName.Contains("scan_report");

            // Check if the file name ends with ".txt".
            bool endsWithTxt = fileName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase);

            // Return true if all the conditions are met, otherwise return false.
            return startsWithDate && containsScanReport && endsWithTxt;
        }
        /// <summary>
        /// Opens the most recently written matching report in the fixed log folder with the shell
        /// "open" verb. It shows nothing in the UI; every outcome is only written to the console.
        /// </summary>
        public void viewScanReport()
        {
            string path = @"C:\ProgramData\Sentinel\logs";

            // Check if the directory exists
            if (!System.IO.Directory.Exists(path))
            {
                string info = "sentinel scan report path does not exists, maybe sentinelone was not installed.";
                Console.WriteLine("{0} path is: {1}", info, path);
                return;
            }

            // Get the scan report files, newest first
            var files = System.IO.Directory.GetFiles(path, "*.txt")
                .Where(file => isValidFile(file))
                .OrderByDescending(file => new System.IO.FileInfo(file).LastWriteTime)
                .ToList();

            // Open the newest scan report
            if (System.IO.File.Exists(files.FirstOrDefault()))
            {
                Console.WriteLine("open scan report: {0} ", files.FirstOrDefault());
                CaptureUtils.useShellExecuteWrapper("open", files.FirstOrDefault());
            }
            else
            {
                Console.WriteLine("can not open scan report: {0}, file is not exists.", files.FirstOrDefault());
            }
        }
        /// <summary>
        /// Runs on the thread started by startScanSystemThread. The times, flag and labels are
        /// updated on the UI thread under lockObj, so that spendTime reads a consistent pair and
        /// this thread never waits for the lock the click handler holds while it joins this thread.
        /// </summary>
        void handleUpdating()
        {
            // BeginInvoke queues the label and flag update on the UI thread and returns at once.
            // startScanThreat can therefore begin before the UI shows "Started".
            scanSystemBtn.BeginInvoke((MethodInvoker)delegate ()
            {
                lock (lockObj)
                {
                    // startTime and stopTime are set to the same moment, so spendTime reports zero
                    // until it moves stopTime forward while the scan is in progress.
                    startTime = DateTime.Now;
                    stopTime = DateTime.Now;

                    isScanning = true;
                    scanSystemBtn.buttonText = "Abort Scan";
                    scanStatusData.Text = m_DBHandler.isNextGenAvDisabled == true ? "Not enabled" : m_DBHandler.avNextGenAvLastScanStatus;
                    scanStatusData.Text = "Started";
                    stopTimeData.Text = "-";
                }
            });
            // The worker thread ends when this call returns, and that is the point the Join calls
            // in startScanSystemThread and stopScanSystemThread wait for.
            CaptureUtils.startScanThreat();
        }
        /// <summary>
        /// Runs under lockObj from the click handler. If an earlier start thread is still recorded,
        /// it is joined before a new one is created, so at most one handleUpdating runs at a time.
        /// The thread is a background thread, so it does not keep the process alive on exit.
        /// </summary>
        void startScanSystemThread()
        {
            if (m_scanSytemThread == null)
            {
                m_scanSytemThread = new Thread(handleUpdating);
                m_scanSytemThread.IsBackground = true;
                m_scanSytemThread.Start();
            }
            else
            {
                m_scanSytemThread.Join();
                m_scanSytemThread = new Thread(handleUpdating);
                m_scanSytemThread.IsBackground = true;
                m_scanSytemThread.Start();
            }
        }
        /// <summary>
        /// Chooses the end point under the lock. When idle with status "-", stopTime collapses to
        /// startTime and the result is zero. While scanning with status "Started" or "In progress",
        /// stopTime becomes now. In any other state, the last recorded stopTime is kept. For
        /// example, a span of 1 h 5 min 7 s formats as "1 hours 5 minutes 7 seconds".
        /// </summary>
        string spendTime()
        {
            string spendTimeStr = "";
            TimeSpan ts;
            lock (lockObj)
            {
                if (isScanning == false && scanStatusData.Text == "-")
                {
                    stopTime = startTime;
                }
                else if (isScanning == true && (scanStatusData.Text == "Started" || scanStatusData.Text == "In progress"))
                {
                    stopTime = DateTime.Now;
                }
                ts = stopTime - startTime;
            }
            // Only the hour, minute and second components of the span are formatted.
            int hours = ts.Hours;
            int min = ts.Minutes;
            int sec = ts.Seconds;
            spendTimeStr = string.Format("{0} hours {1} minutes {2} seconds", hours, min, sec);
            Console.WriteLine("spend time: {0} ", spendTimeStr);
            return spendTimeStr;
        }


        /// <summary>
        /// Runs inside the click handler's lock; Monitor locks are reentrant, so the nested lock on
        /// lockObj does not block. The button is reset to "Start Scan", and the start and end
        /// labels come from the handler's Unix-second times converted to local time, with 0 shown
        /// as "-".
        /// </summary>
        void stopScanSystemThread()
        {
            CaptureUtils.stopScanThreat();
            lock (lockObj)
            {
                stopTime = DateTime.Now;
                isScanning = false;

                scanSystemBtn.buttonText = "Start Scan";
                // The format is a 12-hour clock with AM/PM and an invariant English month
                // abbreviation, so it does not change with the user's culture.
                DateTime lastStartTime = DateTimeOffset.FromUnixTimeSeconds(m_DBHandler.avnextGenAvLastStartScanTime).LocalDateTime;
                DateTime lastStopTime = DateTimeOffset.FromUnixTimeSeconds(m_DBHandler.avNextGenAvLastStopScanTime).LocalDateTime;
                stopTimeData.Text = m_DBHandler.avNextGenAvLastStopScanTime == 0 ? "-" :
                lastStopTime.ToString("hh:mm:ss tt MMM dd, yyyy", CultureInfo.InvariantCulture);
                startTimeLblData.Text = m_DBHandler.avnextGenAvLastStartScanTime == 0 ? "-" :
                lastStartTime.ToString("hh:mm:ss tt MMM dd, yyyy", CultureInfo.InvariantCulture);
                scanStatusData.Text = m_DBHandler.avNextGenAvLastScanStatus;
            }

            // Clearing the reference after the join sends the next start through the branch that
            // creates a thread without joining.
            if (m_scanSytemThread != null)
            {
                m_scanSytemThread.Join();
                m_scanSytemThread = null;
            }
        }

        /// <summary>
        /// startTime and stopTime are read and written only under lockObj. Both start at
        /// construction time, so spendTime gives zero before any scan.
        /// </summary>
        private DateTime startTime = DateTime.Now;
        private DateTime stopTime = DateTime.Now;
        private object lockObj = new object();
        /// <summary>
        /// The button text is the scan state: "Start Scan" means idle and anything else means a
        /// scan can be aborted. When the agent is not installed or is disabled, only the status
        /// label changes and the button is left alone. HandleAgentsDBChanged also rewrites the
        /// button text from the reported scan status.
        /// </summary>
        private void ScanSystemBtn_ccBtnEvent(object sender, EventArgs e)
        {
            if (m_DBHandler.isAvInstalled == false)
            {
                scanStatusData.Text = "Not installed";
                Console.WriteLine("Sentinelone was not installed or was disabled!");
                return;
            }
            if (m_DBHandler.isNextGenAvDisabled == true)
            {
                scanStatusData.Text = "Not enabled";
                Console.WriteLine("Sentinelone was disabled!");
                return;
            }

            lock (lockObj)
            {
                if (scanSystemBtn.buttonText == "Start Scan")
                {
                    Console.WriteLine("Begin to scan system...");
                    startScanSystemThread();
                }
                else
                {
                    Console.WriteLine("Begin to stop scan system...");
                    stopScanSystemThread();
                }
            }
        }

        private void LastScanReport_Click(object sender, EventArgs e)
        {
            viewScanReport();
        }

        /// <summary>
        /// The change text is not used; every agent change recomputes the whole health and scan
        /// area.
        /// </summary>
        private int OnAgentsDBChanged(String change)
        {


            HandleAgentsDBChanged(change);
            return 0;
        }

        /// <summary>
        /// Builds the health text and icon in priority order. The base text comes from
        /// nextGenAvThreats, and suspicious activity replaces the malicious wording. With no
        /// threat, an installed agent that is not running or is disabled gives "Not protected". An
        /// empty policy name or no installed agent then forces "Not protected" and an empty icon
        /// code. For example, with no agent installed and both activity flags false, none of the
        /// icon branches match, so the icon is empty and shown in the normal color.
        /// </summary>
        private void HandleAgentsDBChanged(String change)
        {

            bool isThreat = m_DBHandler.nextGenAvThreats;
            String description;
            // Non-English UIs take their text from m_textTable by key, while English uses fixed
            // literals.
            if (!LocalizationUtils.isEnglish())
            {
                description = isThreat ? (String)m_textTable["maliciousdetected"] : (String)m_textTable["healthy"];
            }
            else
            {
                description = isThreat ? "Malicious activity detected" : "Healthy";
            }
            if (isThreat)
            {
                if (m_suspiciousAct)
                {
                    description = LocalizationUtils.isEnglish() ? "Suspicious activity detected" : (String)m_textTable["suspiciousdetected"];
                }
            }
            else if (m_DBHandler.isAvInstalled)
            {
                if (m_DBHandler.isNextGenAvRunning == false || m_DBHandler.isNextGenAvDisabled == true)
                {
                    isThreat = true;
                    description = LocalizationUtils.isEnglish() ? "Not protected" : (String)m_textTable["notprotect"];
                }
            }
            string icode = "ED71";
            Color color = m_captureStyle.Dark_Text_Color;
            Color iColor = m_captureStyle.Icon_Field_Normal;

            if (m_DBHandler.threatProtectionPolicyName == "" || !m_DBHandler.isAvInstalled)
            {
                //policy not set or sentinelone not installed, this overrides the threat status.
                isThreat = true;
                description = LocalizationUtils.isEnglish() ? "Not protected" : (String)m_textTable["notprotect"];
                icode = "";
            }
            // Icon and text color priority: an active threat gives critical, otherwise suspicious
            // activity gives major, otherwise an agent that is not running or is disabled gives
            // major.
            if (isThreat)
            {
                if (m_threatAct)
                {
                    icode = "F029";
                    iColor = m_captureStyle.Icon_Field_Critical;
                    color = m_captureStyle.Icon_Field_Critical;
                }
                else if (m_suspiciousAct)
                {
                    icode = "F026";
                    iColor = m_captureStyle.Icon_Field_Major;
                    color = m_captureStyle.Icon_Field_Major;
                }
                else if (m_DBHandler.isAvInstalled)
                {
                    if (m_DBHandler.isNextGenAvRunning == false || m_DBHandler.isNextGenAvDisabled == true)
                    {
                        icode = "F029";
                        iColor = m_captureStyle.Icon_Field_Major;
                        color = m_captureStyle.Icon_Field_Major;
                    }
                }
            }
            CaptureUtils.LoadSWChars(icode, desIconLbl);
            CaptureUtils.updateControlForeColor(desIconLbl, iColor);
            CaptureUtils.updateControlForeColor(desLbl, color);
            CaptureUtils.UpdateControlText(description, desLbl);
            // Keeps the button in step with scans reported by the agent. The checks run in order,
            // so a "Completed" status overrides a "Started" label and leaves "Start Scan". Any
            // other status leaves the button text unchanged.
            if (m_DBHandler.avNextGenAvLastScanStatus == "In progress" || scanStatusData.Text == "Started")
            {
                scanSystemBtn.buttonText = "Abort Scan";
            }
            if (m_DBHandler.avNextGenAvLastScanStatus == "Aborted" || m_DBHandler.avNextGenAvLastScanStatus == "Completed")
            {
                scanSystemBtn.buttonText = "Start Scan";
            }

            // Clears the "Not installed" text that the click handler wrote once the agent shows up
            // as installed.
            if (m_DBHandler.isAvInstalled && scanStatusData.Text == "Not installed")
            {
                scanStatusData.Text = "-";
            }

            // With no recorded scan status, only the times are reset. The status label keeps its
            // previous text and style.
            if (m_DBHandler.avNextGenAvLastScanStatus == "")
            {
                startTimeLblData.Text = "-";
                stopTimeData.Text = "-";
                return;
            }
            DateTime lastStartTime = DateTimeOffset.FromUnixTimeSeconds(m_DBHandler.avnextGenAvLastStartScanTime).LocalDateTime;
            DateTime lastStopTime = DateTimeOffset.FromUnixTimeSeconds(m_DBHandler.avNextGenAvLastStopScanTime).LocalDateTime;
            stopTimeData.Text = m_DBHandler.avNextGenAvLastStopScanTime == 0 ? "-" :
                lastStopTime.ToString("hh:mm:ss tt MMM dd, yyyy", CultureInfo.InvariantCulture);
            startTimeLblData.Text = m_DBHandler.avnextGenAvLastStartScanTime == 0 ? "-" :
              lastStartTime.ToString("hh:mm:ss tt MMM dd, yyyy", CultureInfo.InvariantCulture);
            // A disabled agent shows "Not enabled" in place of the reported status.
            scanStatusData.Text = m_DBHandler.isNextGenAvDisabled == true ? "Not enabled" : m_DBHandler.avNextGenAvLastScanStatus;
            // Switches the status label to top alignment; setTextFonts starts it bottom-aligned.
            scanStatusData.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            scanStatusData.TextAlign = ContentAlignment.TopLeft;
            CaptureUtils.updateControlForeColor(scanStatusData, m_captureStyle.Dark_Text_Color);

        }
        private Thread addItemThread;
        ThreatItmFrm m_threatItemFrm;
        WebThreatItmFrm m_webThreatItemFrm;
        const string SUSPICIOUS_ACTION = "2";
        /// <summary>
        /// Starts at 1 and is passed to each new web row before it is incremented, so the first web
        /// row gets 1, the second 2, and so on.
        /// </summary>
        int m_webThreatCnt = 1;
        private SuspiciousCnt m_supiciousCnt = SuspiciousCnt.Instance;
        /// <summary>
        /// Maps threatID to the latest file-threat record, including the viewTableRow assigned when
        /// its row was added. It is accessed only while holding m_threatLixtMtx.
        /// </summary>
        private Dictionary<string, ThreatATPInfo> m_threatInfoDictionary = new Dictionary<string, ThreatATPInfo>();
        /// <summary>
        /// IDs whose latest record is suspicious; the count of this list drives m_suspiciousAct.
        /// </summary>
        private List<string> m_suspiciousThreatList = new List<string>();
        /// <summary>
        /// IDs whose latest record is an active threat; the count of this list drives m_threatAct.
        /// </summary>
        private List<string> m_threatList = new List<string>();
        bool m_suspiciousAct;
        bool m_threatAct;
        Hashtable m_textTable;
        /// <summary>
        /// Records which sizing updateSize last applied (more than 6 rows or not), so it only
        /// recomputes when the row count crosses that boundary.
        /// </summary>
        bool m_bigSize;
        private int OnNonATPChanged(List<ThreatATPInfo> data)
        {
            HandleNonATPThreatsChanged(data);
            data = null;
            return 0;
        }

        /// <summary>
        /// Starts a new worker for every batch. Join(0) returns at once without waiting, and the
        /// previous thread reference is dropped.
        /// </summary>
        private void HandleNewItems()
        {
            if (addItemThread != null)
            {
                if (addItemThread.IsAlive)
                {
                    addItemThread.Join(0);
                }

                if (addItemThread != null)
                {
                    addItemThread = null;
                }

            }
            addItemThread = new Thread(delegate ()
            {
                HandleAddThreatItems();
            });
            addItemThread.Start();
        }

        private void HandleAddThreatItems()
        {
            // The worker only posts the real work; handleAddingNewsItems marshals it to the UI
            // thread.
            Thread.Sleep(1);
            handleAddingNewsItems();
        }
        /// <summary>
        /// Pairs a row control that is already built with the record it shows. Both file and web
        /// records are stored in m_item, so both must be assignable to ThreatItem.
        /// </summary>
        class itemInfo
        {
            public Control m_control { set; get; }
            public ThreatItem m_item { set; get; }
        }
        /// <summary>
        /// Pending rows keyed by threatID. Both callback paths add to it, and
        /// _handleAddingNewsItems drains and clears it, always under m_combinedListMtx.
        /// </summary>
        private Dictionary<string, itemInfo> m_combinedNewThreatList = new Dictionary<string, itemInfo>();

        /// <summary>
        /// Mutex ownership belongs to a thread, so each WaitOne here is paired with ReleaseMutex in
        /// the same method on the same thread.
        /// </summary>
        private Mutex m_combinedListMtx = new Mutex();
        private Mutex m_threatLixtMtx = new Mutex();
        private CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        private ThreatDBHandler m_ThreatHandler = ThreatDBHandler.Instance;
        DBHandler m_DBHandler = DBHandler.Instance;
        CFCEventDB m_CFCEventHandler = CFCEventDB.Instance;
        int m_threatsCnt = 0;
        /// <summary>
        /// Counts every row ever added, file or web, and never decreases, so it serves as the
        /// addition order used in the row-index conversion.
        /// </summary>
        int m_rowsAdded = 0;
        private Dictionary<string, WebProtectionItemInfo> m_webThreatInfoDictionary = new Dictionary<string, WebProtectionItemInfo>();
        /// <summary>
        /// Null when no start thread is recorded, that is, before the first scan and after each
        /// stop.
        /// </summary>
        Thread m_scanSytemThread;
        private bool isScanning;

        /// <summary>
        /// Runs on the UI thread. The queue is copied and cleared under the mutex so callbacks can
        /// keep queuing while rows are built. Items are sorted by ascending localTimeUint64 and
        /// each one is inserted at child index 0, so the newest ends up on top. For example, items
        /// with times 10, 20 and 30 end up ordered 30, 20, 10.
        /// </summary>
        private void _handleAddingNewsItems()
        {
            m_combinedListMtx.WaitOne();
            Dictionary<string, itemInfo> m_cpyList = new Dictionary<string, itemInfo>(m_combinedNewThreatList);
            var itemsSort = m_cpyList.OrderBy(pair => pair.Value.m_item.localTimeUint64);
            Console.WriteLine("m_cpyList size = {0}", m_cpyList.Count);
            m_threatsCnt = m_cpyList.Count;
            m_combinedNewThreatList.Clear();
            m_combinedListMtx.ReleaseMutex();
            Console.WriteLine("itemsSort size = {0}", itemsSort.Count());
            bool used = false;
            foreach (KeyValuePair<string, itemInfo> pair in itemsSort)
            {
                updateNewEntry((UserControl)pair.Value.m_control);
                ThreatItem item = pair.Value.m_item;
                // Rows are numbered in the order they are added, which trimming the oldest rows
                // does not change. The conversion at the update path depends on this value.
                int row = m_rowsAdded++;
                // Web records are not in m_threatInfoDictionary, so this returns false for them,
                // but they still use up a number from m_rowsAdded because they take up a child
                // index too.
                updateItemViewRow(item.threatID, row);
                CaptureUtils.updateControl(threatsTbl);
                // Layout is refreshed after each row so updateSize sees the current row count.
                updateSize();
                used = true;
            }

            if (used == true)
            {
                // Numbers rows from the top, so child index 0 shows 1. Controls that are not
                // ThreatItmFrm throw on the cast and keep their number.
                foreach (Control i in threatsTbl.Controls)
                {
                    int tmpIndex = 1 + threatsTbl.Controls.GetChildIndex(i);
                    try
                    {
                        ((ThreatItmFrm)i).updateCountNum(tmpIndex);
                    }
                    catch
                    {
                    }
                }
            }
            // Keeps child indices 0 to 50 and removes those above from the bottom, which are the
            // oldest rows. For example, a RowCount of 53 removes indices 52 and 51.
            if ((threatsTbl.RowCount - 1) > 50)
            {
                for (int i = threatsTbl.RowCount - 1; i != 50; i--)
                {
                    Control tmpItem = threatsTbl.Controls[i];
                    try
                    {
                        ThreatItmFrm item = (ThreatItmFrm)tmpItem;
                        // Marking the row as removed drops the dictionary entry, so a later record
                        // with the same ID is treated as new and gets a fresh row.
                        updateItemViewRow(item.getHashStr(), ITEM_ROW_REMOVED);
                    }
                    catch
                    {
                        Console.WriteLine("Failed to update old item row");
                    }
                    threatsTbl.Controls.RemoveAt(i);
                    // The row style is removed at the same index as the control.
                    threatsTbl.RowStyles.RemoveAt(i);
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // The count covers all rows in the table, file and web, after trimming.
            int ii = threatsTbl.Controls.Count;
            string infoString = "Capture Client has detected ";
            // Only Japanese uses the text table; every other language, English or not, gets the
            // English sentence. For example, 3 rows give "Capture Client has detected 3 threats:".
            if (LocalizationUtils.isJapanese())
            {
                infoString = (string)m_textTable["ccdetected"] + System.Convert.ToString(ii) + (string)m_textTable["threat"];
            }
            else
            {
                if (ii == 1)
                {
                    infoString += "1 threat:";
                }
                else
                {
                    try
                    {
                        infoString += System.Convert.ToString(ii) + " threats:";
                    }
                    catch
                    {
                    }
                }
            }
            CaptureUtils.UpdateControlText(infoString, infoLbl);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Keeps the list as a set of IDs: an ID is added when its record becomes suspicious and
        /// removed when it stops being suspicious. Records that stay the same leave the list
        /// unchanged.
        /// </summary>
        private void updateSuspiciousList(ThreatATPInfo item)
        {
            if (m_suspiciousThreatList.Contains(item.threatID))
            {
                if (item.isSuspicious == false)
                {
                    // remove item from list.
                    int position = m_suspiciousThreatList.IndexOf(item.threatID);
                    m_suspiciousThreatList.RemoveAt(position);
                }
            }
            else
            {
                if (item.isSuspicious)
                {
                    m_suspiciousThreatList.Add(item.threatID);
                }
            }
        }
        private int getTotalSuspiciousCount()
        {
            return m_suspiciousThreatList.Count;
        }
        /// <summary>
        /// Same set logic as updateSuspiciousList, driven by isThreatActive.
        /// </summary>
        private void updateThreatList(ThreatATPInfo item)
        {
            if (m_threatList.Contains(item.threatID))
            {
                if (item.isThreatActive == false)
                {
                    // remove item from list.
                    int position = m_threatList.IndexOf(item.threatID);
                    m_threatList.RemoveAt(position);
                }
            }
            else
            {
                if (item.isThreatActive == true)
                {
                    m_threatList.Add(item.threatID);
                }
            }
        }
        private int getTotalThreatCount()
        {
            return m_threatList.Count;
        }

        /// <summary>
        /// Called from the worker thread, so InvokeRequired is normally true and the drain is
        /// posted. Exceptions from posting or from the drain itself are caught and dropped.
        /// </summary>
        private void handleAddingNewsItems()
        {
            if (threatsTbl.InvokeRequired)
            {
                try
                {
                    threatsTbl.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            _handleAddingNewsItems();
                        }
                        catch
                        {
                        }
                    });

                }
                catch
                {

                }
            }
            else
            {
                _handleAddingNewsItems();
            }
        }

        private void HandleNonATPThreatsChanged(List<ThreatATPInfo> data)
        {
            _handleNonATPThreatsChanged(data);
        }

        /// <summary>
        /// Takes the counts before the batch so that a change can be detected afterwards. Each
        /// record updates the two ID lists and is merged into the dictionary. A -1 result builds
        /// and queues a new row; otherwise the existing control is found from its stored row and
        /// refreshed.
        /// </summary>
        private void _handleNonATPThreatsChanged(List<ThreatATPInfo> data)
        {
            int preSCnt = getTotalSuspiciousCount();
            int preThrtCnt = getTotalThreatCount();

            bool hasNewEntry = false;
            foreach (var item in data)
            {
                updateSuspiciousList(item);
                updateThreatList(item);
                int indexInViewTable = addUpdateNewThreatItem(item);
                if (indexInViewTable == -1)
                {
                    // The number passed here is replaced by the renumbering in
                    // _handleAddingNewsItems after the row is inserted.
                    m_threatItemFrm = new ThreatItmFrm(threatsTbl.RowCount);
                    m_threatItemFrm.setThreatPath(item.filePath);
                    m_threatItemFrm.setThreatTime(item.localTime);
                    m_threatItemFrm.setThreatType(item.action);
                    if (item.threatID != null && item.threatID.Length > 0)
                    {
                        m_threatItemFrm.updateHashString(item.threatID);
                    }

                    itemInfo info = new itemInfo();
                    info.m_control = m_threatItemFrm;
                    info.m_item = item;
                    m_combinedListMtx.WaitOne();
                    m_combinedNewThreatList.Add(item.threatID, info);
                    m_combinedListMtx.ReleaseMutex();
                    hasNewEntry = true;

                }
                else
                {
                    // Stored rows count from the bottom because each new control is inserted at
                    // child index 0. A row r recorded as the (r + 1)th addition sits at index
                    // m_rowsAdded - r - 1 now. For example, an item stored as row 2 is at index
                    // 5 - 2 - 1 = 2 once two newer rows were added. The bounds check skips rows
                    // that no longer map to a control.
                    int viewtableRow = m_rowsAdded - indexInViewTable - 1;
                    if (threatsTbl.Controls.Count > viewtableRow && viewtableRow >= 0)
                    {
                        // Web rows share the table, so the control at the computed index is
                        // refreshed only if it is a file-threat row.
                        if (threatsTbl.Controls[viewtableRow] is ThreatItmFrm)
                        {
                            ThreatItmFrm item2 = (ThreatItmFrm)threatsTbl.Controls[viewtableRow];
                            item2.setThreatTime(item.localTime);
                            item2.setThreatType(item.action);
                            item2.updateHashString(item.threatID);
                            // Updates also set the flag, so a batch that only updates rows still
                            // triggers a drain, which then just re-runs the trim and the count
                            // label.
                            hasNewEntry = true;
                        }
                    }
                }
            }

            if (hasNewEntry)
            {
                HandleNewItems();
            }

            // For example, if the suspicious count goes from 0 to 1, the flags are updated, the
            // shared counter is notified, and the health area is recomputed so its text follows
            // the new state.
            int suspiciousCnt2 = getTotalSuspiciousCount();
            int threatCnt2 = getTotalThreatCount();
            m_suspiciousAct = suspiciousCnt2 == 0 ? false : true;
            m_threatAct = threatCnt2 == 0 ? false : true;
            if ((suspiciousCnt2 != preSCnt) || (threatCnt2 != preThrtCnt))
            {
                m_supiciousCnt.sendSuspiciousCB(suspiciousCnt2, threatCnt2);
                HandleAgentsDBChanged("");
            }
        }
        /// <summary>
        /// The first time an ID is seen, the record object itself is stored and -1 is returned.
        /// Later records copy their fields into the stored object and return its viewTableRow.
        /// </summary>
        private int addUpdateNewWebThreatItem(WebProtectionItemInfo item)
        {
            if (!m_webThreatInfoDictionary.ContainsKey(item.threatID))
            {
                m_webThreatInfoDictionary[item.threatID] = item;
                return -1;
            }
            m_webThreatInfoDictionary[item.threatID].localTime = item.localTime;
            m_webThreatInfoDictionary[item.threatID].policy = item.policy;
            m_webThreatInfoDictionary[item.threatID].blockedReason = item.blockedReason;
            m_webThreatInfoDictionary[item.threatID].fullUrl = item.fullUrl;
            m_webThreatInfoDictionary[item.threatID].shortUrl = item.shortUrl;
            m_webThreatInfoDictionary[item.threatID].user = item.user;
            m_webThreatInfoDictionary[item.threatID].blocked = item.blocked;
            m_webThreatInfoDictionary[item.threatID].overriden = item.overriden;
            m_webThreatInfoDictionary[item.threatID].popupMsg = item.popupMsg;
            m_webThreatInfoDictionary[item.threatID].showPopupHTTP = item.showPopupHTTP;
            m_webThreatInfoDictionary[item.threatID].showPopupMalware = item.showPopupMalware;
            m_webThreatInfoDictionary[item.threatID].path = item.path;
            m_webThreatInfoDictionary[item.threatID].localTimeUint64 = item.localTimeUint64;
            return m_webThreatInfoDictionary[item.threatID].viewTableRow;
        }
        /// <summary>
        /// Only records of the web-protection filter type are shown; all other types are ignored.
        /// Records are processed in threatID order. Records already known only update the stored
        /// object, and no row is changed.
        /// </summary>
        private void _handleWebEventDBChnaged(List<WebProtectionItemInfo> data)
        {
            bool hasNewEntry = false;
            foreach (var item in data.OrderBy(obj => obj.threatID).ToList())
            {
                if (item.filterType == WebProtectionItemInfo.webFilteringType.WebProtectionFilterType)
                {
                    int indexInViewTable = addUpdateNewWebThreatItem(item);
                    if (indexInViewTable == -1)
                    {
                        m_webThreatItemFrm = new WebThreatItmFrm(m_webThreatCnt);
                        m_webThreatCnt++;
                        m_webThreatItemFrm.setThreatPath(item.path);
                        m_webThreatItemFrm.setThreatTime(item.localTime);
                        m_webThreatItemFrm.setThreatType(item.blockedReason);
                        m_webThreatItemFrm.setUser(item.user);
                        itemInfo info = new itemInfo();
                        info.m_control = m_webThreatItemFrm;
                        info.m_item = item;

                        m_combinedListMtx.WaitOne();
                        m_combinedNewThreatList.Add(item.threatID, info);
                        m_combinedListMtx.ReleaseMutex();
                        hasNewEntry = true;
                    }
                }
            }

            if (hasNewEntry)
            {
                HandleNewItems();
            }
        }
        /// <summary>
        /// Hands the batch on and returns 0 as the registered callback.
        /// </summary>
        private int handleWebEventDBChnaged(List<WebProtectionItemInfo> data)
        {
            _handleWebEventDBChnaged(data);
            data = null;
            return 0;
        }

        /// <summary>
        /// Each row's style is 20 pixels taller than the item height while the control is capped at
        /// 10 pixels taller. For an item height H, the row is H + 20 and the control at most H +
        /// 10. RowCount follows the control count, and moving the control to child index 0 puts the
        /// newest row first.
        /// </summary>
        private void updateNewEntry(UserControl newThreatEntry)
        {
            threatsTbl.RowStyles.Add(new RowStyle(SizeType.Absolute, CaptureClientStyle.ATP_THREAT_ITEM_HEIGTH + 20));
            threatsTbl.Controls.Add(newThreatEntry);
            threatsTbl.RowCount = threatsTbl.Controls.Count;
            Size newSize = new Size(newThreatEntry.Width, CaptureClientStyle.ATP_THREAT_ITEM_HEIGTH + 10);
            CaptureUtils.updateControlMaxSize(newThreatEntry, newSize);
            newThreatEntry.Dock = DockStyle.Fill;
            newThreatEntry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            threatsTbl.Controls.GetChildIndex(newThreatEntry);
            threatsTbl.Controls.SetChildIndex(newThreatEntry, 0);
        }
        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }


        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(sectionLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(desLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(desTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(desIconLbl, m_captureStyle.Icon_Field_Normal);
            CaptureUtils.updateControlForeColor(infoLbl, m_captureStyle.Dark_Text_Color);

            CaptureUtils.updateControlForeColor(scanStatusLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(scanStatusData, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(startTimeLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(startTimeLblData, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(stopTimeLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(stopTimeData, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(scanReportLbl, Color.Blue);
        }

        /// <summary>
        /// The status label starts bottom-aligned; HandleAgentsDBChanged switches it to top
        /// alignment once a status is shown.
        /// </summary>
        private void setTextFonts()
        {
            sectionLbl.Font = m_captureStyle.Section_header_Font;
            infoLbl.Font = desLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            desTxtLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            desIconLbl.Font = m_captureStyle.Gui_Agent_Icons_Sm_Font;
            scanStatusLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            scanStatusData.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            startTimeLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            startTimeLblData.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            stopTimeLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            stopTimeData.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            scanStatusData.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            scanReportLbl.Font = new Font(m_captureStyle.Agent_Gui_Section_Text_Font, FontStyle.Underline);
        }
        /// <summary>
        /// Reads the resource named after the form and walks only its direct children. Children
        /// whose exact type is TableLayoutPanel have their own children handed to GetSubControls.
        /// Any control, or the form itself, whose lower-cased name is a key gets that text; for
        /// example, the report link is named "lastReport", so its key is "lastreport". Any
        /// exception is written to the console.
        /// </summary>
        private static void updateControlNames(ThreatFrm form)
        {
            Hashtable textTable = LocalizationUtils.ReadResource(form.Name);


            Control.ControlCollection painels = form.Controls;
            try
            {
                foreach (Control pnl in painels)
                {
                    if (pnl.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(pnl.Controls, textTable);
                    }
                    if (textTable.Contains(pnl.Name.ToLower()))
                    {
                        pnl.Text = (String)textTable[pnl.Name.ToLower()];
                    }
                }
                if (textTable.Contains(form.Name.ToLower()))
                {
                    form.Text = (String)textTable[form.Name.ToLower()];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        private void InitTextTable()
        {
            m_textTable = LocalizationUtils.ReadResource(this.Name);
        }
        /// <summary>
        /// English keeps the texts set in InitializeComponent.
        /// </summary>
        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                updateControlNames(this);
            }
        }
        /// <summary>
        /// Returns early unless the row count has crossed the 6/7 boundary since the last sizing.
        /// The parent must be a TableLayoutPanel: with any other parent, form is null and form.Size
        /// throws. For example, a 700 x 900 parent gives a minimum size of 664 x 880, and with
        /// threatsTbl.Top at 250 and its top margin of 12, the table height becomes 880 - 250 + 12
        /// = 642.
        /// </summary>
        public void updateSize()
        {
            if ((m_bigSize && threatsTbl.RowCount > 6) || (m_bigSize == false && threatsTbl.RowCount < 7))
            {
                return;
            }
            TableLayoutPanel form = this.Parent as TableLayoutPanel;
            var size = form.Size;
            if (threatsTbl.RowCount > 0)
            {
                // This table's row count is used as an index into the parent's RowStyles, so the
                // parent must have more row styles than that count.
                form.RowStyles[threatsTbl.RowCount].SizeType = System.Windows.Forms.SizeType.Percent;
                form.RowStyles[threatsTbl.RowCount].Height = 100f;
                size = form.Size;
                
            }
            else
            {
                size = form.Size;
            }
            // Setting the horizontal maximum to 0 and toggling AutoScroll hides the horizontal
            // scrollbar while keeping vertical auto scrolling.
            threatsTbl.HorizontalScroll.Maximum = 0;
            threatsTbl.AutoScroll = false;
            threatsTbl.HorizontalScroll.Visible = false;
            threatsTbl.AutoScroll = true;
            this.Size = size;

            size.Width  -= 36;
            size.Height -= 20;
            this.MinimumSize = size;
            Size threatSize = size;
            int height = threatSize.Height - threatsTbl.Top + threatsTbl.Margin.Top;
            if (height < 0 || height > Int32.MaxValue)
            {
                height = 0;
            }
            threatSize.Height = height;
            threatsTbl.MaximumSize = threatSize;
            // Above 6 rows, the minimum and maximum are both pinned to the computed size.
            // Otherwise the table is made 400 pixels shorter than its maximum.
            if (threatsTbl.RowCount > 6)
            {
                threatsTbl.MinimumSize = threatSize;
                m_bigSize = true;
            }
            else
            {
                threatSize.Height -= 400;
                m_bigSize = false;
            }
            threatsTbl.Size = threatSize;
            int vertScrollWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            // Right padding equal to the scrollbar width keeps rows from sitting under the
            // vertical scrollbar.
            threatsTbl.Padding = new Padding(0, 0, vertScrollWidth, 0); // moves TableLayoutPanel1 inside the UserControl

        }
        /// <summary>
        /// Applies the same sizing as updateSize from a size the caller supplies. It uses a 5-row
        /// threshold and changes neither m_bigSize nor the parent's row styles.
        /// </summary>
        public void updateSz(Size newSz)
        {
            threatsTbl.HorizontalScroll.Maximum = 0;
            threatsTbl.AutoScroll = false;
            threatsTbl.HorizontalScroll.Visible = false;
            threatsTbl.AutoScroll = true;
            this.Size = newSz;

            newSz.Width -= 36;
            newSz.Height -= 20;
            this.MinimumSize = newSz;
            Size threatSize = newSz;
            int height = threatSize.Height - threatsTbl.Top + threatsTbl.Margin.Top;
            if (height < 0 || height > Int32.MaxValue)
            {
                height = 0;
            }
            threatSize.Height = height;
            threatsTbl.MaximumSize = threatSize;
            if (threatsTbl.RowCount > 5)
            {
                threatsTbl.MinimumSize = threatSize;
            }
            else
            {
                threatSize.Height -= 400;
            }
            threatsTbl.Size = threatSize;
            int vertScrollWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            threatsTbl.Padding = new Padding(0, 0, vertScrollWidth, 0); // moves TableLayoutPanel1 inside the UserControl

        }

        /// <summary>
        /// Under m_threatLixtMtx, the first sighting stores the record itself and returns -1. Later
        /// sightings copy only the listed fields into the stored record and return its
        /// viewTableRow, which _handleAddingNewsItems set to the row's addition number. The
        /// suspicious and active flags are not copied; the list updates read them from the incoming
        /// record.
        /// </summary>
        private int addUpdateNewThreatItem(ThreatATPInfo item)
        {
            int rowInTable = 0;
            m_threatLixtMtx.WaitOne();
            if (!m_threatInfoDictionary.ContainsKey(item.threatID))
            {
                m_threatInfoDictionary[item.threatID] = item;
                rowInTable = -1;
            }
            else
            {
                m_threatInfoDictionary[item.threatID].isATP = item.isATP;
                m_threatInfoDictionary[item.threatID].file = item.file;
                m_threatInfoDictionary[item.threatID].localTime = item.localTime;
                m_threatInfoDictionary[item.threatID].action = item.action;
                m_threatInfoDictionary[item.threatID].lastDbRow = item.lastDbRow;
                m_threatInfoDictionary[item.threatID].isDone = item.isDone;
                rowInTable = m_threatInfoDictionary[item.threatID].viewTableRow;
            }
            m_threatLixtMtx.ReleaseMutex();

            return rowInTable;
        }

        /// <summary>
        /// A negative value distinct from -1 and from the addition numbers, which start at 0.
        /// </summary>
        const int ITEM_ROW_REMOVED = -5002;
        /// <summary>
        /// Returns false when the ID is unknown, as it is for web rows. Passing ITEM_ROW_REMOVED
        /// deletes the entry instead of keeping the sentinel value.
        /// </summary>
        private bool updateItemViewRow(string threatID, int row)
        {
            bool updateSuccess = false;
            m_threatLixtMtx.WaitOne();
            if (m_threatInfoDictionary.ContainsKey(threatID))
            {
                m_threatInfoDictionary[threatID].viewTableRow = row;
                updateSuccess = true;
                if (row == ITEM_ROW_REMOVED)
                {
                    // remove item
                    m_threatInfoDictionary.Remove(threatID);
                }

            }

            m_threatLixtMtx.ReleaseMutex();
            return updateSuccess;
        }


        private void threatsTbl_Click(object sender, EventArgs e)
        {
            MessageBox.Show("threatsTbl_Click");
        }

        private IContainer components;
        private TableLayoutPanel mainTbl;
        private Panel topLinePnl;
        private Label sectionLbl;
        /// <summary>
        /// Child index 0 is the newest row; the index math in _handleNonATPThreatsChanged depends
        /// on that order.
        /// </summary>
        private TableLayoutPanel threatsTbl;
        private TableLayoutPanel tableLayoutPanel1;
        private Label desTxtLbl;
        private Label desLbl;
        private Label desIconLbl;
        private Label infoLbl;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel ScanSystemPanel;
        private TableLayoutPanel ScanResultPanel;
        private CaptureClientBtn scanSystemBtn;
        private Panel midLinePnl;
        private Panel lastLinePnl;
        private Label scanThreatLbl;
        private Label scanStatusLbl;
        /// <summary>
        /// Its Text is read as state by spendTime and HandleAgentsDBChanged, not only displayed.
        /// </summary>
        private Label scanStatusData;
        private Label startTimeLbl;
        private Label stopTimeLbl;
        private Label scanReportLbl;
        private Label startTimeLblData;
        private Label stopTimeData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. mainTbl stacks, from top to bottom, the top line, the section title,
        /// the health row, the middle line, the 97-pixel scan panel, the last line, the info label,
        /// the threats table filling the remaining height, and a 20-pixel bottom row. threatsTbl is
        /// created as a ccTableLayout. The report link is added directly to this control at a fixed
        /// position rather than to mainTbl. Its font reads m_captureStyle, which works here because
        /// field initializers run before the constructor body.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTbl = new TableLayoutPanel();
            this.topLinePnl = new Panel();
            this.sectionLbl = new Label();
            this.threatsTbl = new ccTableLayout();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.desTxtLbl = new Label();
            this.desLbl = new Label();
            this.desIconLbl = new Label();
            this.infoLbl = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.ScanSystemPanel = new TableLayoutPanel();
            this.ScanResultPanel = new TableLayoutPanel();
            this.midLinePnl = new Panel();
            this.lastLinePnl = new Panel();
            this.scanThreatLbl = new Label();
            this.scanStatusLbl = new Label();
            this.scanStatusData = new Label();
            this.startTimeLbl = new Label();
            this.stopTimeLbl = new Label();
            this.scanReportLbl = new Label();
            this.startTimeLblData = new Label();
            this.stopTimeData = new Label();
            this.scanSystemBtn = new CaptureClientBtn();
            this.mainTbl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.ScanSystemPanel.SuspendLayout();
            this.ScanResultPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTbl
            // 
            this.mainTbl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mainTbl.ColumnCount = 1;
            this.mainTbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTbl.Controls.Add(this.topLinePnl, 0, 0);
            this.mainTbl.Controls.Add(this.sectionLbl, 0, 1);
            this.mainTbl.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.mainTbl.Controls.Add(this.midLinePnl, 0, 3);
            this.mainTbl.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.mainTbl.Controls.Add(this.lastLinePnl, 0, 5);
            this.mainTbl.Controls.Add(this.infoLbl, 0, 6);
            this.mainTbl.Controls.Add(this.threatsTbl, 0, 7);
            this.mainTbl.Dock = DockStyle.Fill;
            this.mainTbl.Location = new Point(0, 0);
            this.mainTbl.Margin = new Padding(0);
            this.mainTbl.Name = "mainTbl";
            this.mainTbl.Padding = new Padding(15, 15, 14, 0);
            this.mainTbl.RowStyles.Add(new RowStyle());
            this.mainTbl.RowStyles.Add(new RowStyle());
            this.mainTbl.RowStyles.Add(new RowStyle());
            this.mainTbl.RowStyles.Add(new RowStyle());
            this.mainTbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 97F));
            this.mainTbl.RowStyles.Add(new RowStyle());
            this.mainTbl.RowStyles.Add(new RowStyle());
            this.mainTbl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mainTbl.Size = new Size(635, 800);
            this.mainTbl.TabIndex = 5;
            // 
            // topLinePnl
            // 
            this.topLinePnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.topLinePnl.BackColor = Color.FromArgb(249, 120, 26);
            this.topLinePnl.Dock = DockStyle.Fill;
            this.topLinePnl.Location = new Point(16, 31);
            this.topLinePnl.Margin = new Padding(0, 0, 6, 0);
            this.topLinePnl.MaximumSize = new Size(7499999, 1);
            this.topLinePnl.MinimumSize = new Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new Size(605, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // sectionLbl
            // 
            this.sectionLbl.AutoSize = true;
            this.sectionLbl.Font = new Font("Nunito ExtraLight", 16.8F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.sectionLbl.ForeColor = Color.Black;
            this.sectionLbl.Location = new Point(15, 36);
            this.sectionLbl.Margin = new Padding(0, 4, 0, 0);
            this.sectionLbl.Name = "sectionLbl";
            this.sectionLbl.Size = new Size(86, 23);
            this.sectionLbl.TabIndex = 3;
            this.sectionLbl.Text = "THREATS";
            // 
            // midLinePnl
            // 
            this.midLinePnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.midLinePnl.BackColor = Color.FromArgb(249, 120, 26);
            this.midLinePnl.Dock = DockStyle.Fill;
            this.midLinePnl.Location = new Point(16, 161);
            this.midLinePnl.Margin = new Padding(0, 2, 6, 0);
            this.midLinePnl.MaximumSize = new Size(7499999, 1);
            this.midLinePnl.MinimumSize = new Size(0, 1);
            this.midLinePnl.Name = "midLinePnl";
            this.midLinePnl.Size = new Size(605, 1);
            // 
            // scanThreatLbl
            // 
            this.scanThreatLbl.AutoSize = true;
            this.scanThreatLbl.Font = new Font("Nunito ExtraLight", 16.8F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.scanThreatLbl.ForeColor = Color.Black;
            this.scanThreatLbl.Location = new Point(15, 2);
            this.scanThreatLbl.Margin = new Padding(0, 0, 0, 0);
            this.scanThreatLbl.Name = "scanThreatLbl";
            this.scanThreatLbl.Size = new Size(86, 23);
            this.scanThreatLbl.Text = "SCAN THREATS";
            // 
            // scanSystemBtn
            // 
            this.scanSystemBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.scanSystemBtn.buttonText = "Start Scan";
            this.scanSystemBtn.ForeColor = Color.Transparent;
            this.scanSystemBtn.Location = new Point(16, 60);
            this.scanSystemBtn.Margin = new Padding(0, 15, 0, 0);
            this.scanSystemBtn.MaximumSize = new Size(140, 33);
            this.scanSystemBtn.MinimumSize = new Size(140, 33);
            this.scanSystemBtn.Name = "ScanSystemBtn";
            this.scanSystemBtn.Size = new Size(140, 33);
            this.scanSystemBtn.ccBtnEvent += new CaptureClientBtn.ccBtnClickedDel(this.ScanSystemBtn_ccBtnEvent);
            // 
            // ScanSystemPanel
            // 
            this.ScanSystemPanel.RowCount = 2;
            this.ScanSystemPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.ScanSystemPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F));
            this.ScanSystemPanel.Controls.Add(this.scanThreatLbl, 0, 0);
            this.ScanSystemPanel.Controls.Add(this.scanSystemBtn, 0, 1);
            this.ScanSystemPanel.Dock = DockStyle.Fill;
            this.ScanSystemPanel.Location = new Point(17, 114);
            this.ScanSystemPanel.Margin = new Padding(2, 0, 0, 0);
            this.ScanSystemPanel.Padding = new Padding(0, 0, 0, 0);
            this.ScanSystemPanel.Name = "ScanSystemPanel";
            this.ScanSystemPanel.ColumnCount = 1;
            this.ScanSystemPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.ScanSystemPanel.Size = new Size(150, 87);
            // 
            // ScanResultPanel
            // 
            this.ScanResultPanel.ColumnCount = 2;
            this.ScanResultPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.ScanResultPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.ScanResultPanel.RowCount = 4;
            this.ScanResultPanel.RowStyles.Add(new RowStyle());
            this.ScanResultPanel.RowStyles.Add(new RowStyle());
            this.ScanResultPanel.RowStyles.Add(new RowStyle());
            this.ScanResultPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            this.ScanResultPanel.Dock = DockStyle.Fill;
            this.ScanResultPanel.Location = new Point(17, 134);
            this.ScanResultPanel.Margin = new Padding(2, 0, 0, 0);
            this.ScanResultPanel.AutoSize = true;
            this.ScanResultPanel.Name = "ScanResultPanel";
            this.ScanResultPanel.Size = new Size(400, 90);
            this.ScanResultPanel.Controls.Add(this.scanStatusLbl, 0, 0);
            this.ScanResultPanel.Controls.Add(this.scanStatusData, 1, 0);
            this.ScanResultPanel.Controls.Add(this.startTimeLbl, 0, 1);
            this.ScanResultPanel.Controls.Add(this.startTimeLblData, 1, 1);
            this.ScanResultPanel.Controls.Add(this.stopTimeLbl, 0, 2);
            this.ScanResultPanel.Controls.Add(this.stopTimeData, 1, 2);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400F));
            this.tableLayoutPanel2.Controls.Add(this.ScanSystemPanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ScanResultPanel, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(17, 134);
            this.tableLayoutPanel2.Margin = new Padding(2, 7, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(602, 90);
            // 
            // lastLinePnl
            // 
            this.lastLinePnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lastLinePnl.BackColor = Color.FromArgb(249, 120, 26);
            this.lastLinePnl.Dock = DockStyle.Fill;
            this.lastLinePnl.Location = new Point(16, 234);
            this.lastLinePnl.Margin = new Padding(0, 1, 6, 0);
            this.lastLinePnl.MaximumSize = new Size(7499999, 1);
            this.lastLinePnl.MinimumSize = new Size(0, 1);
            this.lastLinePnl.Name = "lastLinePnl";
            this.lastLinePnl.Size = new Size(605, 1);
            // 
            // threatsTbl
            // 
            this.threatsTbl.AutoScroll = true;
            this.threatsTbl.AutoSize = false;
            this.threatsTbl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.threatsTbl.ColumnCount = 1;
            this.threatsTbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 620F));
            this.threatsTbl.Dock = DockStyle.Fill;
            this.threatsTbl.Location = new Point(15, 181);
            this.threatsTbl.Margin = new Padding(0, 12, 0, 0);
            this.threatsTbl.MaximumSize = new Size(600, 620);
            this.threatsTbl.MinimumSize = new Size(600, 620);
            this.threatsTbl.Name = "threatsTbl";
            this.threatsTbl.RowCount = 1;
            this.threatsTbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.threatsTbl.Size = new Size(600, 620);
            this.threatsTbl.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 188F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 304F));
            this.tableLayoutPanel1.Controls.Add(this.desTxtLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.desLbl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.desIconLbl, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(17, 61);
            this.tableLayoutPanel1.Margin = new Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(602, 43);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // scanStatusLbl
            // 
            this.scanStatusLbl.AutoSize = true;
            this.scanStatusLbl.Location = new Point(100, 1);
            this.scanStatusLbl.Margin = new Padding(56, 4, 0, 0);
            this.scanStatusLbl.Name = "scanStatusLbl";
            this.scanStatusLbl.Size = new Size(116, 20);
            this.scanStatusLbl.Text = "Scan Status";
            // 
            // scanStatusData
            // 
            this.scanStatusData.AutoSize = true;
            this.scanStatusData.Location = new Point(100, 3);
            this.scanStatusData.Margin = new Padding(14, 2, 0, 0);
            this.scanStatusData.Name = "scanStatusData";
            this.scanStatusData.Size = new Size(116, 20);
            this.scanStatusData.Text = "-";
            // 
            // startTimeLbl
            // 
            this.startTimeLbl.AutoSize = true;
            this.startTimeLbl.Location = new Point(73, 28);
            this.startTimeLbl.Margin = new Padding(56, 3, 0, 0);
            this.startTimeLbl.Name = "startTimeLbl";
            this.startTimeLbl.Size = new Size(116, 20);
            this.startTimeLbl.Text = "Start Time";
            // 
            // startTimeLblData
            // 
            this.startTimeLblData.AutoSize = true;
            this.startTimeLblData.Location = new Point(180, 28);
            this.startTimeLblData.Margin = new Padding(14, 3, 0, 0);
            this.startTimeLblData.Name = "startTimeLblData";
            this.startTimeLblData.Size = new Size(116, 20);
            this.startTimeLblData.Text = "-";
            // 
            // stopTimeLbl
            // 
            this.stopTimeLbl.Location = new Point(105, 45);
            this.stopTimeLbl.Margin = new Padding(56, 4, 0, 0);
            this.stopTimeLbl.Name = "stopTimeLbl";
            this.stopTimeLbl.Size = new Size(116, 20);
            this.stopTimeLbl.Text = "End Time";
            // 
            // stopTimeData
            // 
            this.stopTimeData.AutoSize = true;
            this.stopTimeData.Location = new Point(180, 45);
            this.stopTimeData.Margin = new Padding(14, 4, 0, 0);
            this.stopTimeData.Name = "stopTimeData";
            this.stopTimeData.Size = new Size(116, 20);
            this.stopTimeData.Text = "-";
            // 
            // scanReportLbl
            // 
            this.scanReportLbl.AutoSize = true;
            this.scanReportLbl.Font = new Font(m_captureStyle.Agent_Gui_Section_Text_Font, FontStyle.Underline);
            this.scanReportLbl.ForeColor = Color.Blue;
            this.scanReportLbl.Location = new Point(260, 165);
            this.scanReportLbl.Margin = new Padding(56, 2, 0, 0);
            this.scanReportLbl.Name = "lastReport";
            this.scanReportLbl.Size = new Size(136, 20);
            this.scanReportLbl.Text = "Last Scan Report";
            this.scanReportLbl.Click += new EventHandler(this.LastScanReport_Click);
            this.Controls.Add(this.scanReportLbl);
            // 
            // desTxtLbl
            // 
            this.desTxtLbl.AutoSize = true;
            this.desTxtLbl.Location = new Point(0, 16);
            this.desTxtLbl.Margin = new Padding(0, 14, 0, 0);
            this.desTxtLbl.Name = "desTxtLbl";
            this.desTxtLbl.Size = new Size(96, 17);
            this.desTxtLbl.TabIndex = 0;
            this.desTxtLbl.Text = "Device Health";
            // 
            // desLbl
            // 
            this.desLbl.AutoSize = true;
            this.desLbl.Location = new Point(150, 16);
            this.desLbl.Margin = new Padding(0, 14, 0, 0);
            this.desLbl.Name = "desLbl";
            this.desLbl.Size = new Size(56, 17);
            this.desLbl.TabIndex = 1;
            this.desLbl.Text = "Healthy";
            // 
            // desIconLbl
            // 
            this.desIconLbl.AutoSize = true;
            this.desIconLbl.Location = new Point(338, 14);
            this.desIconLbl.Margin = new Padding(0, 14, 0, 0);
            this.desIconLbl.Name = "desIconLbl";
            this.desIconLbl.Size = new Size(46, 17);
            this.desIconLbl.TabIndex = 2;
            this.desIconLbl.Text = "label1";
            // 
            // infoLbl
            // 
            this.infoLbl.AutoSize = true;
            this.infoLbl.Location = new Point(15, 234);
            this.infoLbl.Margin = new Padding(3, 4, 0, 0);
            this.infoLbl.Name = "infoLbl";
            this.infoLbl.Size = new Size(286, 17);
            this.infoLbl.TabIndex = 5;
            this.infoLbl.Text = "Capture Client has not detected any threats.";
            // 
            // ThreatFrm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainTbl);
            this.DoubleBuffered = true;
            this.Margin = new Padding(4, 0, 0, 0);
            this.Padding = new Padding(4, 2, 2, 2);
            this.Name = "ThreatFrm";
            this.Size = new Size(635, 488);
            this.mainTbl.ResumeLayout(false);
            this.mainTbl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ScanSystemPanel.ResumeLayout(false);
            this.ScanSystemPanel.PerformLayout();
            this.ScanResultPanel.ResumeLayout(false);
            this.ScanResultPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
