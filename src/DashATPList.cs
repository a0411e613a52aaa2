/*
 * Shows the newest entry of the threat database's ATP change feed as a single dashboard card in a
 * scrolling table, and tells registered listeners which headline to show. The threat handler calls
 * OnATPDBChanged, and updateATPEntriesInList moves the work onto the UI thread.
 * handleATPThreatsChanged then reads only the last list entry, fills the one shared card through
 * BuildATPDashItem and places it with addATPDashItem. When the threat already being shown reports
 * done, startCountDownToHide starts a worker that waits up to 20 seconds on a mutex, then
 * collapses the card and sends an empty headline; calling it again first releases that mutex so
 * the old countdown exits without hiding anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ObmeRen
{
    public partial class DashATPList : UserControl
    {
        /// <summary>
        /// The one card that every update rewrites; it is created only while the table holds no
        /// controls.
        /// </summary>
        ATPDashboardItem m_atpDashItem = null;
        /// <summary>
        /// Per-threat state keyed by threatID, which holds the view row that addUpdateNewATPItem
        /// keeps when it refreshes an existing entry.
        /// </summary>
        Dictionary<string, ThreatATPInfo> m_atpInfoDictionary = new Dictionary<string, ThreatATPInfo>();
        ThreatDBHandler m_ThreatHandler = ThreatDBHandler.Instance;
        Mutex m_threatCounterMtx = new Mutex();

        /// <summary>
        /// Listeners receive the headline text from sendUpdate in the order they were added, and
        /// their return values are ignored.
        /// </summary>
        List<Func<string, int>> m_threatListChangeCBs = new List<Func<string, int>>();

        /// <summary>
        /// Localized strings from the "Dashboard" resource; BuildATPDashItem casts the "status"
        /// entry to a string.
        /// </summary>
        private Hashtable m_textTable = null;

        public DashATPList()
        {
            InitializeComponent();
            InitTextTable();
            // Clears the rows and controls set up in the designer, so the rows that addATPDashItem
            // appends start from an empty table.
            atpDashTable.Controls.Clear();
            atpDashTable.RowStyles.Clear();
            atpDashTable.Height = 500;
            atpDashTable.Show();
            // Subscribes last, after the table is prepared, because database changes can arrive
            // from now on.
            SetupDBMonitor();
            atpDashTable.AutoScroll = true;
            atpDashTable.VerticalScroll.Visible = true;
            atpDashTable.HorizontalScroll.Visible = false;
        }

        private void InitTextTable()
        {
            m_textTable = LocalizationUtils.ReadResource("Dashboard");
        }

        public void addATPChangeCB(Func<string, int> cb)
        {
            m_threatListChangeCBs.Add(cb);
        }

        void updateAutoScroll(bool enableAutollScroll)
        {
            // Returns early when the state already matches, which also skips the padding change
            // and the cross-thread post.
            if(atpDashTable.AutoScroll == enableAutollScroll)
            {
                return;
            }
            int vertScrollWidth = SystemInformation.VerticalScrollBarWidth;
            // When scrolling is enabled, the right padding equals the system scrollbar width so
            // the card does not sit under the bar; when it is disabled the padding is zero.
            if (!enableAutollScroll)
            {
                vertScrollWidth = 0;
            }

            // Callers include the countdown worker thread, so the change is posted to the UI
            // thread; any exception on either side is swallowed and the change is dropped.
            if (atpDashTable.InvokeRequired)
            {
                try
                {
                    atpDashTable.BeginInvoke(new MethodInvoker(
                        () =>
                        {
                            try
                            {
                                atpDashTable.Padding = new Padding(0, 0, vertScrollWidth, 0);
                                atpDashTable.AutoScroll = enableAutollScroll;
                            }
                            catch { }
                        })
                    );
                }
                catch { }
            }
            else
            {
                atpDashTable.Padding = new Padding(0, 0, vertScrollWidth, 0);
                atpDashTable.AutoScroll = enableAutollScroll;
            }
        }

        void sendUpdate(string act, bool close = false)
        {
            // A notification that is not a close turns auto-scroll on, and a close turns it off
            // before the listeners run.
            updateAutoScroll(!close);
            foreach (var f in m_threatListChangeCBs)
            {
                f(act);
            }
        }

        void SetupDBMonitor()
        {
            m_ThreatHandler.addATPChangeCB(OnATPDBChanged);
        }

        /// <summary>
        /// Always returns 0; the list is handed on and never inspected here.
        /// </summary>
        private Int32 OnATPDBChanged(List<ThreatATPInfo> data)
        {
            updateATPEntriesInList(data);
            return 0;
        }

        void updateATPEntriesInList(List<ThreatATPInfo> data)
        {
            // The handler may raise this from another thread, so the update is posted with
            // BeginInvoke and runs asynchronously; errors inside it are swallowed.
            if (atpDashTable.InvokeRequired)
            {
                try
                {
                    atpDashTable.BeginInvoke(new MethodInvoker(
                        () => {
                            try
                            {
                                handleATPThreatsChanged(data);
                            }
                            catch { }
                        })
                    );
                }
                catch { }
            }
            else
            {
                handleATPThreatsChanged(data);
            }
        }

        /// <summary>
        /// Returns -1 for a threatID it has not seen and stores the item as given. For a known ID
        /// it copies six feed fields onto the stored entry and returns that entry's existing
        /// viewTableRow, leaving every other stored field unchanged.
        /// </summary>
        int addUpdateNewATPItem(ThreatATPInfo item)
        {
            if (!m_atpInfoDictionary.ContainsKey(item.threatID))
            {
                m_atpInfoDictionary[item.threatID] = item;
                return -1;
            }
            else
            {
                //update new values from dashboard item and keep view Info from dictionary
                m_atpInfoDictionary[item.threatID].isATP = item.isATP;
                m_atpInfoDictionary[item.threatID].action = item.action;
                m_atpInfoDictionary[item.threatID].lastDbRow = item.lastDbRow;
                m_atpInfoDictionary[item.threatID].isDone = item.isDone;
                m_atpInfoDictionary[item.threatID].path = item.path;
                m_atpInfoDictionary[item.threatID].file = item.file;
                return m_atpInfoDictionary[item.threatID].viewTableRow;
            }
        }

        ThreatATPInfo getItemFromDictionary(string threatID)
        {
            // The Dictionary indexer throws KeyNotFoundException when threatID is absent.
            return m_atpInfoDictionary[threatID];
        }

        /// <summary>
        /// Returns false and stores nothing when the threatID is not in the dictionary.
        /// </summary>
        bool updateItemViewRow(string threatID, int row)
        {
            if (m_atpInfoDictionary.ContainsKey(threatID))
            {
                m_atpInfoDictionary[threatID].viewTableRow = row;
                return true;
            }

            return false;
        }

        private String m_currentThreatID = "";

        private void addATPDashItem(ref ATPDashboardItem dashItem, bool isDone)
        {
            // A finished item never adds a row here; hiding is done by the countdown instead.
            if (!isDone)
            {
                Int32 size = 300;
                if (isDone)
                    size = 0;

                // Each call appends an absolute row of 300 plus the card's bottom margin, for
                // example 303 for a margin of 3, and then RowCount is set to the number of
                // controls.
                atpDashTable.RowStyles.Add(new RowStyle(SizeType.Absolute, (float)(size + dashItem.Margin.Bottom)));
         
                atpDashTable.Controls.Add(dashItem);

                atpDashTable.RowCount = atpDashTable.Controls.Count;

                dashItem.Dock = DockStyle.Fill;

                dashItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

                dashItem.Height = size;
                Size val = dashItem.Size;
                val.Height = size;
                dashItem.updateSz(val);

                CaptureUtils.changeVisiblityOnControl(dashItem, !isDone);

                CaptureUtils.updateControl(atpDashTable);
                CaptureUtils.updateControl(this);
            }

        }

        private void addNewEntryToTable(ATPDashboardItem atpDashItem)
        {
        }
        private agentGuiOptionLevel BuildATPDashItem( ThreatATPInfo item, ref ATPDashboardItem atpDashItem)
        {
            // The text becomes "<status>: <action>", or the analyzing message while action is
            // still empty.
            string status = (string)m_textTable["status"];
            if(item.action == "")
            {
                status += ": Analyzing suspicious file";
            }
            else
            {
                status = status + ": " + item.action;
            }
            atpDashItem.setATPStatus(status);
            atpDashItem.setFileInfoLbl(item.file, item.path, item.fileType);
            // The time label prefers firstSeen and falls back to localTime when firstSeen is null
            // or empty.
            if (item.firstSeen == null || item.firstSeen == "")
            {
                atpDashItem.setIdentityTimeLbl(item.localTime);
            }
            else
            {
                atpDashItem.setIdentityTimeLbl(item.firstSeen);
            }
            atpDashItem.setShaLbl(item.sha);

            // The level is Major while the analysis is pending, Critical once done, and Normal
            // once done with the non-malicious verdict.
            agentGuiOptionLevel updateLevel = agentGuiOptionLevel.Major;
            if (item.isDone)
            {
                atpDashItem.Padding = new Padding(0, 0, 0, 0);
                atpDashItem.setVerdictInfo(item.action, "", "");
                atpDashItem.setVerdictTimeIfoLbl(item.localTime);
                updateLevel = agentGuiOptionLevel.Critical;
                if(item.action == "Non Malicious file")
                {
                    updateLevel = agentGuiOptionLevel.Normal;
                }
            }
            else
            {
                CaptureUtils.updateControl(atpDashItem);
            }
            atpDashItem.updateAtpLevel(updateLevel);
            return updateLevel;
        }

        private void handleATPThreatsChanged(List<ThreatATPInfo> data)
        {
            // Only the last entry of the list is displayed; earlier entries in the same batch are
            // skipped.
            Int32 dataCounter = data.Count;

            if (dataCounter == 0) {
                return;
            }

            var item = data[dataCounter - 1];

            // With an empty table, a finished item is ignored completely, so no card is made and
            // no headline is sent.
            if (atpDashTable.Controls.Count == 0)
            {
                //dont show reset message.
                if (item.isDone)
                    return;

                m_atpDashItem = new ATPDashboardItem();
                m_atpDashItem.Parent = this;
                BuildATPDashItem(item, ref m_atpDashItem);
                addATPDashItem(ref m_atpDashItem, item.isDone);
                updateItemViewRow(item.threatID, 0);
                m_currentThreatID = item.threatID;
            }
            else
            {
                BuildATPDashItem(item, ref m_atpDashItem);
                addATPDashItem(ref m_atpDashItem, item.isDone);
                updateItemViewRow(item.threatID, 0);

                // The countdown starts only when the same threat that was already shown completes;
                // a new threatID that arrives already done just becomes the current ID.
                if (m_currentThreatID == item.threatID)
                {
                    if (item.isDone)
                        startCountDownToHide();
                }
                else
                {
                    m_currentThreatID = item.threatID;
                }
            }

            // Maps the action to the headline: the malicious verdict gives "THREAT DETECTED", the
            // non-malicious verdict an empty string, and anything else the suspicious text.
            string updAct = "SUSPICIOUS ACTIVITY DETECTED";
            if (item.action == "Malicious file detected") {
                updAct = "THREAT DETECTED";
            }else if (item.action == "Non Malicious file") {
                updAct = "";
            }
            sendUpdate(updAct, item.isDone);
     
        }

        private Thread m_mainCloseThread = null;
        private Mutex m_closingThreadMtx = null;
        private bool gNewTimer = false;

        private void startCountDownToHide()
        {
            // An earlier countdown is still waiting: the flag tells it to quit, the release wakes
            // it, and Join blocks this thread until it has exited, so only one countdown runs at a
            // time.
            if (m_mainCloseThread != null && m_mainCloseThread.IsAlive)
            {
                if(m_closingThreadMtx != null)
                {
                    gNewTimer = true;
                    m_closingThreadMtx.ReleaseMutex();
                }
          
                m_mainCloseThread.Join();
                gNewTimer = false;
            }

            GC.Collect();

            // The caller holds the new mutex, so the countdown waits its full time unless released above.
            m_closingThreadMtx = new Mutex(true);
            m_mainCloseThread = new Thread(waitSecHideATPView);
            m_mainCloseThread.Start();
        }

        private void waitSecHideATPView()
        {
            if(m_closingThreadMtx == null)
            {
                m_closingThreadMtx = new Mutex();
            }
          
            bool acquired = false;
            try
            {
                // Returns true at once when startCountDownToHide releases the mutex, or false
                // after 20 seconds, which is the normal timeout path.
                acquired = m_closingThreadMtx.WaitOne(20 * 1000);
            }
            finally
            {
                if (acquired)
                    m_closingThreadMtx.ReleaseMutex();
            }

            // Set by startCountDownToHide before it wakes this thread, so a superseded countdown
            // returns without hiding the card.
            if (gNewTimer)
            {
                gNewTimer = false;
                return;
            }
            // Collapses the first card and the first table row to zero size instead of removing
            // them, so the table keeps a control and later updates reuse the card.
            ATPDashboardItem item = (ATPDashboardItem)atpDashTable.Controls[0];
            Size sz = new Size(0, 0);
            CaptureUtils.updateControlMinSize(item, sz);
            CaptureUtils.updateControlMaxSize(item, sz);
            CaptureUtils.updateControlSize(item, sz);
            
            CaptureUtils.changeTableRowHeight(atpDashTable, 0, 0, SizeType.Absolute);
            //close threat detected
            sendUpdate("", true);
        }

        public void updateSz(Size newSz)
        {
            // Keeps 20 pixels in reserve; for example a height of 314 gives a minimum height of
            // 294.
            newSz.Height -= 20;
            CaptureUtils.updateControlMinSize(this, newSz);

            Size tableSz = newSz;
            tableSz.Width = int.MaxValue;
            // The table's maximum height is that value minus the table's top offset and top
            // margin, and its width is left unbounded.
            tableSz.Height -= (atpDashTable.Top + atpDashTable.Margin.Top);
            atpDashTable.MaximumSize = tableSz;
            CaptureUtils.updateControlMaxSize(atpDashTable, tableSz);
            CaptureUtils.updateControlSize(atpDashTable, tableSz);
            atpDashTable.Size = tableSz;
        }        
    }
}
