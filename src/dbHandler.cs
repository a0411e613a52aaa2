/*
 * Loads two SQLite key/value files that another process writes, the config DB and the agents DB,
 * into fields that read-only properties expose to GUI code, and notifies registered callbacks
 * after each load. The single instance comes from Instance, which also builds read-only connection
 * strings. SetupDBMonitor does a first read of each file and then relies on file watchers. A
 * change event starts a reader thread for that DB, or sets a reread flag if one is already running
 * so that its loop goes round again. Each reader pass takes a per-DB mutex, loads the whole
 * general table through readInConfigData, runs a chain of getters that each look up one key
 * through runBoolQry, runIntQry, runInt64Qry or runStrQry, and then calls sendConfigCB or
 * sendAgentCB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices.WindowsRuntime;

namespace ObmeRen
{
/*
 * Singleton class to handle access to gui config and agents dbs
 * Takes in functions to send status back to calling gui.
 * Sets up monitoring for when the db's are changed, and re-reads in the
 *  data. Does not support writting to db as the gui does not write to them
 */
    public class DBHandler
    {
        /// <summary>
        /// m_agentMutex and m_configMutex let only one reader pass per DB run at a time. The
        /// AddBlock pair guard each callback list while it is appended to or walked. These are
        /// System.Threading.Mutex objects, so each one must be released by the thread that acquired
        /// it.
        /// </summary>
        static Mutex m_agentMutex = new Mutex();
        static Mutex m_configMutex = new Mutex();  
        static Mutex m_agentAddBlockMutex = new Mutex();
        static Mutex m_configAddBlockMutex = new Mutex();
        /// <summary>
        /// Both strings stay empty until the first read of Instance, which fills them through
        /// setupDBConnection.
        /// </summary>
        static string m_agentsConnectionStr = "";
        static string m_configConnectionStr = "";

        /// <summary>
        /// The config reread counter: a value above 0 at the end of a pass makes the running reader
        /// loop again. File events, a failed mutex wait and a missing file all set it to 1.
        /// </summary>
        int m_configReread;
        /// <summary>
        /// The agent path's reread flag. It is read and written only through updateReread and
        /// getRereadBool, under m_agentReadMtx.
        /// </summary>
        bool m_agentReread;
        Mutex m_agentReadMtx = new Mutex();
        /// <summary>
        /// m_agentDBThread and m_configDBThread hold the reader started by the latest file event.
        /// configDBThread and agentsDBThread hold the delayed follow-up reader that an event-driven
        /// pass starts when it finishes.
        /// </summary>
        Thread m_agentDBThread;
        Thread m_configDBThread;
        Thread configDBThread;
        Thread agentsDBThread;
        /// <summary>
        /// The watchers raise no events until SetupDBMonitor gives them a path, filters and
        /// handlers and turns on EnableRaisingEvents.
        /// </summary>
        FileSystemWatcher m_configDBWatcher = new FileSystemWatcher();
        FileSystemWatcher m_agentsDBWatcher = new FileSystemWatcher();
        /// <summary>
        /// Each callback is called with an empty string, and its int result is ignored. The second
        /// list is the config list, under the name it has in the code.
        /// </summary>
        List<System.Func<string, int>> m_agentChangeCBs = new List<System.Func<string, int>>();
        List<System.Func<string, int>> m_congifChangeCBs = new List<System.Func<string, int>>();

        /// <summary>
        /// Every read of this property sleeps 500 ms and rebuilds both connection strings before it
        /// returns the shared object. Each repeated read therefore pays that delay, and a path
        /// change reported by CaptureUtils takes effect on the next read.
        /// </summary>
        public static DBHandler Instance { get { setupDBConnection(); return _instance.Value; } }
        DBHandler() { }
        /// <summary>
        /// Lazy in its default mode builds the object only once, even when several threads read
        /// Instance together. The private constructor leaves Instance as the only way to reach it.
        /// </summary>
        static readonly Lazy<DBHandler> _instance = new Lazy<DBHandler>(() => new DBHandler());
       
        protected virtual void Finalizer()
        {
        }

        /// <summary>
        /// Registration blocks while sendConfigCB is walking the list. A registered callback is
        /// called after every later config pass, on whichever thread runs that pass.
        /// </summary>
        public void addConfigChangeCB(System.Func<string, int> cb)
        {
            m_configAddBlockMutex.WaitOne();
            m_congifChangeCBs.Add(cb);
            m_configAddBlockMutex.ReleaseMutex();
        }

        /// <summary>
        /// Registration blocks while sendAgentCB is walking the list. The callback then runs after
        /// every later agent pass, on that pass's thread.
        /// </summary>
        public void addAgentChangeCB(System.Func<string, int> cb)
        {
            m_agentAddBlockMutex.WaitOne();
            m_agentChangeCBs.Add(cb);
            m_agentAddBlockMutex.ReleaseMutex();
        }

        /// <summary>
        /// Calls each agent callback in registration order while holding m_agentAddBlockMutex.
        /// Mutex is re-entrant on its owning thread, so a callback that called addAgentChangeCB
        /// would change the list inside the foreach and make it throw. Callbacks therefore must not
        /// register further callbacks.
        /// </summary>
        public void sendAgentCB()
        {
            m_agentAddBlockMutex.WaitOne();
            foreach (var item in m_agentChangeCBs)
            {
                string trayString = "";
                item(trayString);
            }
            m_agentAddBlockMutex.ReleaseMutex();
            // A full blocking collection, then a wait for pending finalizers, then a second
            // collection, which reclaims objects that those finalizers released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Walks the config list under m_configAddBlockMutex, with the same rule that callbacks
        /// must not register. It does no forced collection; handleConfigDBChanges does that right
        /// after calling it.
        /// </summary>
        public void sendConfigCB()
        {
            m_configAddBlockMutex.WaitOne();
            foreach (var item in m_congifChangeCBs)
            {
                string trayString = "";
                item(trayString);
            }
            m_configAddBlockMutex.ReleaseMutex();

        }
        
        /// <summary>
        /// The only way to reach this method is through Instance, so both connection strings are
        /// already set before the first reads below. A single write can raise several Changed
        /// events, and the handlers fold the extra ones into the reread state.
        /// </summary>
        public void SetupDBMonitor()
        {
            // Get the current folder name, set it to that.
            string filepath = CaptureUtils.getGuiDirectory();

            // Both watchers watch the same directory, and the filters below narrow each one to a
            // single file name.
            m_configDBWatcher.Path = filepath;
            m_agentsDBWatcher.Path = filepath;

            /* Watch for changes in LastWrite and CreationTime of
               config.db and agents.db. */
            m_configDBWatcher.Filter = "config.db";
            m_agentsDBWatcher.Filter = "agents.db";
            // Watching LastWrite and CreationTime means that both rewriting a file and recreating
            // it raise Changed.
            m_configDBWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            m_agentsDBWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;


            // Add event handlers.
            m_configDBWatcher.Changed += new FileSystemEventHandler(OnConfigDBChanged);
            // Watcher events arrive on thread-pool threads, not on the thread that called this
            // method.
            m_agentsDBWatcher.Changed += new FileSystemEventHandler(OnAgentsDBChanged);

            // Begin watching.
            m_configDBWatcher.EnableRaisingEvents = true;
            // Watching starts before the first reads. An event that arrives during them starts a
            // reader thread, and that thread either waits for the mutex or sets the reread state.
            m_agentsDBWatcher.EnableRaisingEvents = true;

            // Do first reads of them if they are there
            handleConfigDBChanges(false);
            // The first reads run on the calling thread with orginal false. No 3-second follow-up
            // is scheduled, and callbacks fire on the caller's thread.
            handleAgentsDBChanges(false);

        }

        /// <summary>
        /// The agent connection waits far longer on a busy file (TIMEOUT=10000) than the config
        /// connection does (TIMEOUT=1).
        /// </summary>
        static void setupAgentsConnection(bool force=false)
        {
            string path = CaptureUtils.getGuiAgentDBPath();
            // Open the database in readonly connect while that is being worked on: it has a bug in sqlite that writes, even in readonly mode
            m_agentsConnectionStr = "Data Source=" + path + ";Version=3;Mode=Read Only;TIMEOUT=10000;";
        }
        static void setupConfigConnection()
        {
            string path = CaptureUtils.getGuiConfigDBPath();
            // Open the database in readonly connect while that is being worked on: it has a bug in sqlite that writes, even in readonly mode
            // We are reading for the gui: set a short timeout to
            // prevent the DB from hanging waiting for gui to read in.            
            m_configConnectionStr = "Data Source=" + path + ";Version=3;Mode=Read Only;TIMEOUT=1;";
        }

        /// <summary>
        /// The 500 ms sleep comes before the strings are rebuilt, and the Instance getter runs this
        /// method on every read.
        /// </summary>
        static void setupDBConnection()
        {
            Thread.Sleep(500);
            setupConfigConnection();
            setupAgentsConnection();
        }


        // Define the event handlers.
        void OnConfigDBChanged(System.Object source, FileSystemEventArgs e)
        {
            // Runs on a watcher thread. If there is no reader thread yet, or the last one has
            // finished, it starts a new reader with orginal true. If a reader is still running, it
            // sets the counter to 1 so that the reader's loop repeats.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // Example: one write raises two Changed events 10 ms apart. The first event starts a
            // reader. The second finds that reader alive and sets m_configReread to 1, so the
            // reader does one more pass after a 500 ms pause.
            if (m_configDBThread == null)
            {
                m_configDBThread = new Thread((() => { handleConfigDBChanges(true); }));
                m_configDBThread.Start();
            }
            else
            {
                if (!m_configDBThread.IsAlive)
                {
                    // Join on a finished thread returns at once. A fresh Thread object follows
                    // because a Thread cannot be started a second time.
                    m_configDBThread.Join();
                    m_configDBThread = new Thread((() => { handleConfigDBChanges(true); }));
                    m_configDBThread.Start();
                }
                else
                {
                    m_configReread = 1;
                }
            }
        }

        /// <summary>
        /// Reads config.db in a loop until no reread is owed. orginal true marks a pass started by
        /// a file event, and only such passes schedule the delayed follow-up. Every return path has
        /// to release m_configMutex on this thread, and each early return does so.
        /// </summary>
        void handleConfigDBChanges(bool orginal)
        {
            // This is a 100 ms wait. On timeout, another pass holds the mutex, and setting the
            // counter to 1 makes that pass loop once more to pick up this change.
            if (!m_configMutex.WaitOne(100))
            {
                m_configReread = 1;
                Console.WriteLine("Failed to get Config DB Mutex");
                return;
            }
            do
            {
                // Each marker below names the last key whose getter finished, so the catch log
                // shows how far the pass got. The key that failed is the next one in order.
                string lastKeyRead="No entries read";
                try
                {
                    // Make sure it is still there
                    if (!File.Exists(CaptureUtils.getGuiConfigDBPath()))
                    {
                        // When the file is missing, the counter stays at 1 and no callbacks run.
                        // The next pass that succeeds decrements the counter.
                        m_configMutex.ReleaseMutex();
                        Console.WriteLine("Failed to get Config DB");
                        m_configReread = 1;
                        return;
                    }
                    // A 200 ms pause before every open, including repeat passes, taken while
                    // m_configMutex is held.
                    Thread.Sleep(200);
                    using (DataTable tbl = readInConfigData(m_configConnectionStr))
                    {
                        // A null table means the read failed. The pass ends without calling any
                        // callback, so screens keep their previous values.
                        if (tbl == null)
                        {
                            Console.WriteLine("Failed read in Config DB");
                            m_configMutex.ReleaseMutex();
                            return;
                        }
                        // Example: the counter is 1 after an event, this read makes it 0, and the
                        // loop ends unless another event sets 1 during the pass. A first read with
                        // the counter at 0 makes it -1, which also ends the loop, and the reset
                        // after the loop restores 0.
                        m_configReread--;
                        // Update all changed values here
                        m_tenantName = getTenantName(tbl);
                        lastKeyRead = "tenantName";
                        m_tenantID = getTenantID(tbl);
                        lastKeyRead = "tenantID";
                        m_deviceID = getDeviceID(tbl);
                        lastKeyRead = "deviceID";
                        m_installTk = getInstallToken(tbl);
                        lastKeyRead = "installToken";
                        m_policyName = getPolicyName(tbl);
                        lastKeyRead = "PolicyName";
                        m_policyValid = isPolicyValid(tbl, out m_policyErrString);
                        lastKeyRead = "PolicyValid";
                        // isPolicyValid fills m_policyErrString from the tenant name and the
                        // client error key. Because it returns true, this branch then replaces
                        // that text with the top-level client error string. Code 0 gives "Online
                        // and compliant" either way, and a missing key gives "".
                        if (m_policyValid)
                        {
                            // getClientTopLevelError throws when TopLevelClientError is not
                            // numeric. The catch below then ends this pass with the later fields
                            // unchanged, and callbacks still run.
                            m_topLevelClientErr = getClientTopLevelError(tbl, out m_topLevelClientErrCode);
                            lastKeyRead = "ClientTopLevelError";
                            m_policyErrString = m_topLevelClientErr;
                        }
                        m_isOffline = isOffline(tbl);
                        lastKeyRead = "isOffline";
                        m_isWebsocketConnected = isWSConnected(tbl);
                        lastKeyRead = "isWebsocketConnected";
                        m_enforcedUtmsString = getEnforcedUtms(tbl);
                        lastKeyRead = "EnforcedUtms";
                        m_isFailedReg = getIsClientFailedReg(tbl);
                        lastKeyRead = "isFailedReg";
                        m_isClientPolicyExp = updateClientExp(tbl);
                        lastKeyRead = "updateClientExp";
                        m_tokenID = getTokenID(tbl);
                        lastKeyRead = "TokenID";
                        m_isThreatProtectionRebootNeed = getThreatProcRebootNeeded(tbl);
                        lastKeyRead = "ThreatProcRebootNeeded";
                        m_isUninstallThreatProtectionRebootNeed = getThreatProcUninstallRebootNeeded(tbl);
                        lastKeyRead = "ThreatProcUninstallRebootNeeded";
                        m_lastUpdatedStr = getLastUpdatedTime(tbl);
                        lastKeyRead = "lastUpdatedTime";
                        m_licLevel = getLicLevel(tbl);
                        lastKeyRead = "licLevel";
                        m_overridenBaseUri = getOverridenBaseUri(tbl);
                        lastKeyRead = "overridenBaseUri";
                        m_consoleBaseUri = getConsoleUri(tbl);
                        lastKeyRead = "consoleUri";
                        m_isPolicyUpdating = getIsPolicyUpdating(tbl);
                        lastKeyRead = "isPolicyUpdating";
                        m_isMigrating = getIsMigrating(tbl);
                        lastKeyRead = "isMigrating";
                        m_customSupportInfo = getCustomSupportInfoMsg(tbl);
                        lastKeyRead = "customSupportInfo";
                        m_serverType = getServerType(tbl);
                        lastKeyRead = "serverType";
                    };
                }
                catch (Exception ex)
                {
                    // A throw from any getter lands here. Fields assigned before it keep their new
                    // values and later ones keep their old values. The counter was already
                    // decremented, so the loop repeats only if an event set the counter again.
                    CCWinGuiDump.writeCrash(ex);
                    Console.WriteLine("Last Config DB entry read :{0}",lastKeyRead);
                }
                // Callbacks run after passes that completed and after passes that threw.
                sendConfigCB();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                // The 500 ms pause happens only when another pass follows.
                if (m_configReread > 0) Thread.Sleep(500);
            } while (m_configReread > 0);
            // Resetting to 0 also clears the -1 that a first read leaves behind.
            m_configReread = 0;
            // The mutex is released before the follow-up is scheduled, so the follow-up's 100 ms
            // wait can succeed.
            m_configMutex.ReleaseMutex();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // An event-driven pass starts a thread that waits 3000 ms and then reads again with
            // orginal false. A change written shortly after the event is picked up without a new
            // event, and the follow-up does not schedule another follow-up.
            if (orginal)
            {
                if (configDBThread != null)
                {
                    // Join(0) only polls and does not block. The field is replaced whether or not
                    // the earlier follow-up has finished, and that thread keeps running.
                    configDBThread.Join(0);
                    configDBThread = null;

                }
                configDBThread = new Thread((() => { Thread.Sleep(3000);handleConfigDBChanges(false); }));
                configDBThread.Start();
            }
        }

        /// <summary>
        /// The same dispatch as OnConfigDBChanged but for agents.db. The busy case goes through
        /// updateReread, and only one GC.Collect runs first.
        /// </summary>
        void OnAgentsDBChanged(System.Object source, FileSystemEventArgs e)
        {
            // A single collection, without the finalizer wait that the config handler does.
            GC.Collect();
            if (m_agentDBThread == null)
            {
                m_agentDBThread = new Thread((() =>{ handleAgentsDBChanges(true); }));
                m_agentDBThread.Start();
            }else
            {
                if (!m_agentDBThread.IsAlive)
                {
                    m_agentDBThread.Join();
                    m_agentDBThread = new Thread((() => { handleAgentsDBChanges(true); }));
                    m_agentDBThread.Start();
                }
                else
                {
                    updateReread(true);
                }
            }
        }

        /// <summary>
        /// Every write to m_agentReread goes through here, so the watcher thread and the reader
        /// thread never touch it at the same time.
        /// </summary>
        void updateReread(bool set)
        {
            m_agentReadMtx.WaitOne();
            m_agentReread = set;
            m_agentReadMtx.ReleaseMutex();
        }

        /// <summary>
        /// Returns a snapshot of the flag. The do-while condition and the pause check read it
        /// separately, so an event between the two reads is still seen by the condition.
        /// </summary>
        bool getRereadBool()
        {
            bool reread;
            m_agentReadMtx.WaitOne();
            reread = m_agentReread;
            m_agentReadMtx.ReleaseMutex();
            return reread;
        }
        /// <summary>
        /// The agent counterpart of handleConfigDBChanges. It uses a 200 ms mutex wait and no pause
        /// before the read. The flag is a bool that is cleared before each read, and a failed read
        /// or a missing file leaves it set.
        /// </summary>
        void handleAgentsDBChanges(bool orginal)
        {
            // On timeout, another pass is running. Setting the flag makes that pass repeat, and
            // this call returns without reading.
            if (!m_agentMutex.WaitOne(200))
            {
                updateReread(true);
                return;
            }
            
            do
            {
                string lastKeyRead = "No entries read";
                try
                {
                    // Make sure it is still there
                    if (!File.Exists(CaptureUtils.getGuiAgentDBPath()))
                    {
                        // The mutex is released before the flag is set. The flag then stays true
                        // until the next pass clears it at the start of its read.
                        m_agentMutex.ReleaseMutex();
                        Console.WriteLine("Failed to get agent DB");
                        updateReread(true);
                        return;
                    }
                    // Clearing the flag before the read, not after it, keeps any event that
                    // arrives during the read, and that event forces another pass.
                    updateReread(false);
                    using (DataTable tbl = readInConfigData(m_agentsConnectionStr))
                    {
                        // Unlike the config path, a failed read leaves the flag set. A later pass
                        // then knows a read is still owed.
                        if (tbl == null)
                        {
                            Console.WriteLine("Failed read in agent DB");
                            m_agentMutex.ReleaseMutex();
                            updateReread(true);
                            return;
                        }

                        // The getters run in the same order as the lastKeyRead markers, so the
                        // logged key is the last one that finished.
                        m_nextGenAvVendor = getNextGenAvVendor(tbl);
                        lastKeyRead = "NextGenVendor";
                        m_nextGenAvProduct = getNextGenAVProduct(tbl);
                        lastKeyRead = "NextGenProduct";
                        m_nextGenAvActStr = getNextGenAvAct(tbl);
                        lastKeyRead = "NextGenAvActStr";
                        m_nextGenAvPath = getNextGenAvPath(tbl);
                        lastKeyRead = "NextGenAvPath";
                        m_avAgentStr = getAvProduct(tbl);
                        lastKeyRead = "NextGenAvAgentStr";
                        m_avActionStr = getAvAct(tbl);
                        lastKeyRead = "avActionStr";
                        m_cfcAgentStr = getCFCProduct(tbl);
                        lastKeyRead = "cfcAgentStr";
                        m_cfcActionStr = getCFCAct(tbl);
                        lastKeyRead = "cfcActionStr";
                        m_sslAgentStr = getSSLProduct(tbl);
                        lastKeyRead = "sslAgentStr";
                        m_sslActionStr = getSSLAct(tbl);
                        lastKeyRead = "sslActionStr";
                        m_nextGenAvEnforcedSec=getIsGenAvEnforced(tbl);
                        lastKeyRead = "nxtGenAvEnforcedSec";
                        m_webProctSettings = getWebProctEnabled(tbl);
                        lastKeyRead = "webProcSettings";
                        m_currentFirewallSN = getCurrentFirewallSN(tbl);
                        lastKeyRead = "currentFirewallSN";
                        m_nextGenAvSelfProc = getNextGenAvAntiTampering(tbl);
                        lastKeyRead = "nextGenAvSelfProc";
                        m_nextGenAvActThreats=getNextGenAvThreats(tbl);
                        lastKeyRead = "nextGenAvActThreats";
                        m_nextGenAvNetworkQuarantine = getNextGenAvNetworkQuarantine(tbl);
                        lastKeyRead = "nextGenAvNetworkQuarantine";
                        m_avVendorStr=getAvVendor(tbl);
                        lastKeyRead = "avVendorStr";
                        m_avDATTS=getAvDATTs(tbl);
                        lastKeyRead = "avDATTS";
                        m_avDir = getAvDir(tbl);
                        lastKeyRead = "avDir";
                        m_sslCertNameStr=getCertName(tbl);
                        lastKeyRead = "sslCertNameStr";
                        m_sslCertEnforceTime=getSSLEnforceTime(tbl);
                        lastKeyRead = "sslCertEnforceTime";
                        m_topLevelNextGenAvErr=getNextGenAVTopLevelError(tbl,out m_topLevelNextGenAvErrCode);
                        lastKeyRead = "topLevelNextGenAvErr,topLevelNextGenAvErrCode";
                        m_topLevelAvErr=getAVTopLevelError(tbl,out m_topLevelAvErrCode);
                        lastKeyRead = "topLevelAvErr,topLevelAvErrCode";
                        m_topLevelSSLErr = getSSLTopLevelError(tbl, out m_topLevelSSLErrCode);
                        lastKeyRead = "topLevelSSLErr,topLevelSSLErrCode";
                        m_isNextGenAvDownloading = getIsNextGenAvDownloading(tbl);
                        lastKeyRead = "isNextGenAvDownloading";
                        m_isAvUpgrading = getIsNextGenAvUpgrading(tbl);
                        lastKeyRead = "isAvUpgrading";
                        // This getter has no marker of its own, so a failure here logs
                        // "isAvUpgrading". The same holds for the two notification getters before
                        // the "cfcSafeSearchEnabled" marker.
                        m_genAvUpgradingValue = getIsNextGenAvUpgradingValue(tbl);
                        m_isNextGenAvRunning = getIsNextGenAvRunning(tbl);
                        lastKeyRead = "isNextGenAvRunning";
                        m_isNextGenAvDisabled = getIsNextGenAvDisabled(tbl);
                        lastKeyRead = "isNextGenAvDisabled";
                        m_isNextGenAvGuidInvalid = getIsNextGenAvGuidInvalid(tbl);
                        lastKeyRead = "isNextGenAvGuidInvalid";
                        m_nextGenAvInstall = getNextInstalled(tbl);
                        lastKeyRead = "nextGenAvInstall";
                        m_nextGenAvPolicyMode = getNextGenAVPolicyMode(tbl);
                        lastKeyRead = "nextGenAvPolicyMode";
                        m_nextGenAvSuspMode= getNextGenAVSuspiciousMode(tbl);
                        lastKeyRead = "nextGenAvSuspMode";
                        m_threatProtectionPolicy= getThreatPolicyName(tbl);
                        lastKeyRead = "threatProtectionPolicy";
                        m_nextGenAVPolicyUpdateTime = getNextGenAVLastUpdateTime(tbl);
                        lastKeyRead = "nextGenAVPolicyUpdateTime";
                        m_sslPolicy = getSSLPolicy(tbl);
                        lastKeyRead = "sslPolicy";
                        m_sslPolicyName = getSSLPolicyName(tbl);
                        lastKeyRead = "sslPolicyName";
                        m_sslPolicyLastUpdate = getSSLLastUpdate(tbl);
                        lastKeyRead = "sslPolicyLastUpdate";
                        m_sslPolicyID = getSSLPolicyID(tbl);
                        lastKeyRead = "sslPolicyID";
                        m_webCFPolicyTS = getWebCFCPolicyTS(tbl);
                        lastKeyRead = "webCFPolicyTS";
                        m_capATPPolicy = getCapATPPolicy(tbl);
                        lastKeyRead = "capATPPolicy";
                        m_userActionList = getUserActionList(tbl);
                        lastKeyRead = "userActionList";
                        m_cfcPolicyName = getCFCPolicyName(tbl);
                        lastKeyRead = "cfcPolicyName";
                        m_cfcFilterName = getCFCFilter(tbl);
                        lastKeyRead = "cfcFilterName";
                        m_cfcPolicyId = getCFCPolicyID(tbl);
                        lastKeyRead = "cfcPolicyId";
                        m_cfcHTTPSEnabled = getCFCHTTPS(tbl);
                        lastKeyRead = "cfcHTTPSEnabled";
                        m_cfcSafeSearchEnabled = getCfcSafeSearchEnabled(tbl);
                        m_showBlockMalware = getCfcBlockMalwareNotif(tbl);
                        m_showBlockHttp_S = getCfcBlockHTTPsNotif(tbl);
                        lastKeyRead = "cfcSafeSearchEnabled";
                        m_nextGenAvLastStartScanTime = getNextGenAvLastStartScanTime(tbl);
                        lastKeyRead = "NextGenAvLastStartScanTime";
                        m_nextGenAvLastStopScanTime = getNextGenAvLastStopScanTime(tbl);
                        lastKeyRead = "NextGenAvLastStopScanTime";
                        m_nextGenAvLastScanStatus = getNextGenAvLastScanStatus(tbl);
                        lastKeyRead = "NextGenAvLastScanStatus";
                        m_agentUpgradeType = getAgentUpgradeType(tbl);
                        lastKeyRead = "agentUpgradeType";
                    }
                }
                catch (Exception ex)
                {
                    // As on the config path, the fields are left partly updated. The flag was
                    // cleared before the read, so the loop repeats only if an event arrived.
                    CCWinGuiDump.writeCrash(ex);
                    
                    Console.WriteLine("Last Agent DB entry read :{0}", lastKeyRead);
                }
                // Callbacks fire after each pass, whether it completed or threw.
                sendAgentCB();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                // The 500 ms pause happens only when another pass follows.
                if (getRereadBool()) Thread.Sleep(500);
            } while (getRereadBool());
            // The flag is cleared before the mutex is released, so the next pass starts from
            // false.
            updateReread(false);
            m_agentMutex.ReleaseMutex();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // An event-driven pass schedules a follow-up read 3000 ms later with orginal false,
            // which does not schedule another. Join(0) only polls, and the field is replaced
            // either way.
            if (orginal) {
                if (agentsDBThread != null) {
                    agentsDBThread.Join(0);
                    agentsDBThread = null;
                }
                agentsDBThread = new Thread((() => { Thread.Sleep(3000); handleAgentsDBChanges(false); }));
                agentsDBThread.Start();
            }
        }

        /// <summary>
        /// Reads every key/value pair from table general. CAST to TEXT makes every value a string,
        /// which the run*Qry helpers then parse. Returns null when the open, the command or the
        /// reader fails, for example while the writer holds the file locked.
        /// </summary>
        private DataTable readInConfigData(string connectStr)
        {
            try
            {
                // dt is created outside the inner handlers so that they can set it to null and
                // still reach the Close and the return below.
                DataTable dt = new DataTable();
                using (var connection = new SQLiteConnection(connectStr))
                {
                    try
                    {
                        connection.Open();
                        using (SQLiteCommand comm = new SQLiteCommand("SELECT key, CAST( value AS TEXT ) value FROM general", connection))
                        {
                            try
                            {
                                using (SQLiteDataReader reader = comm.ExecuteReader())
                                {
                                    try
                                    {
                                        // Load builds the key and value columns from the reader.
                                        // The run*Qry helpers filter on key and read value.
                                        dt.Load(reader);
                                        reader.Close();
                                    }
                                    catch (Exception ex)
                                    {
                                    Console.WriteLine("Error exceting db cmd with str : "+ connectStr);
                                        CCWinGuiDump.writeCrash(ex);
                                        dt = null;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("exception during ExecuteReader: " + ex.ToString());
                                CCWinGuiDump.writeCrash(ex);
                                dt = null;
                            }
                        }
                        // This line is also reached after a reader or command failure, in which
                        // case dt is null and null is returned.
                        connection.Close();
                        return dt;
                    }catch (Exception ex)
                    {
                        Console.WriteLine("DB open error: " + ex.ToString());
                        Console.WriteLine("connectStr: " + connectStr);
                        CCWinGuiDump.writeCrash(ex);
                    }
                }
            }
            catch (Exception exception)
            {
                // Anything thrown outside the inner handlers also ends in null.
                Console.WriteLine("DB error: " + exception.ToString());
            }
            return null;
        }


        // Run queries
        private bool runBoolQry(string qry, DataTable table)
        {
            try
            {
                if (table.Rows.Count > 0)
                {
                    DataRow[] rowsList1 = table.Select(qry);
                    if (rowsList1.Count() > 0)
                    {
                        string valRet = rowsList1[0]["value"].ToString();
                        if (valRet.Length > 0)
                        {
                            return Convert.ToInt16(valRet) > 0;
                        }
                        else
                        {
                            CaptureGUILog.LOG(LogLevel.Info, "Entry length == 0 for '{0}' ", qry);
                        }
                    }
                    else
                    {
                        CaptureGUILog.LOG(LogLevel.Info, "Missing entry for '{0}'", qry);
                        return false;
                    }
                }
            }catch(Exception ex)
            {
                Console.WriteLine("Error for '{0}' : {1}", qry,ex.ToString());

            }
            return false;
        }

        /// <summary>
        /// Missing key gives 0. An empty table, an empty value or a failed parse gives -1. Example:
        /// "12" gives 12, "" gives -1 and "1.5" gives -1. Callers rely on the difference: the
        /// timestamp getters treat 0 as "Never", and getNextInstalled treats -1 specially.
        /// </summary>
        private int runIntQry(string qry, DataTable table)
        {
            int value = -1;
            try
            {
                if (table.Rows.Count > 0)
                {
                    DataRow[] rowsList1 = table.Select(qry);
                    if (rowsList1.Count() > 0)
                    {
                        string valRet = rowsList1[0]["value"].ToString();
                        if (valRet.Length > 0)
                        {
                            return Convert.ToInt32(valRet);
                        }
                    }
                    else return 0;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("DB runIntQry error: " + exception.ToString());
            }
            return value;
        }

        /// <summary>
        /// The same results as runIntQry over the Int64 range: missing key gives 0, and an empty
        /// table, empty value or failed parse gives -1.
        /// </summary>
        private Int64 runInt64Qry(string qry, DataTable table)
        {
            Int64 value = -1;
            try
            {
                if (table.Rows.Count > 0)
                {
                    DataRow[] rowsList1 = table.Select(qry);
                    if (rowsList1.Count() > 0)
                    {
                        string valRet = rowsList1[0]["value"].ToString();
                        if (valRet.Length > 0)
                        {
                            return Convert.ToInt64(valRet);
                        }
                    }
                    else return 0;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("DB runInt64Qry error: " + exception.ToString());
            }
            return value;
        }
       
        /// <summary>
        /// Returns the raw text of the first match. An empty table, a missing key and an error all
        /// give "", so callers cannot tell a missing key from an empty value.
        /// </summary>
        private string runStrQry(string qry, DataTable table)
        {
            string value = "";
            try
            { 
                if (table.Rows.Count > 0)
                {
                    DataRow[] rowsList1 = table.Select(qry);
                    if (rowsList1.Count() > 0)
                    {
                        value = rowsList1[0]["value"].ToString();
                    }
                }
            }
            catch(Exception exception)
            {
                Console.WriteLine("DB runStrQry error: " + exception.ToString());
            }
            return value;
        }
        /// <summary>
        /// Each setting below follows one pattern: a public property returns a field, a private
        /// getter reads one key through a run*Qry helper, and a const holds the filter. The reader
        /// threads write the fields and the properties read them without any lock.
        /// </summary>
        public string tenantName { get { return m_tenantName; } }
        private string getTenantName(DataTable table) { return runStrQry(TENANT_NAME_QRY_STRING, table); }
        string m_tenantName = "";
        private const string TENANT_NAME_QRY_STRING = "key='TenantName'";
        public string tenantID { get { return m_tenantID; } }
        private string getTenantID(DataTable table) { return runStrQry(TENANT_ID_QRY_STRING, table); }
        string m_tenantID = "";
        private const string TENANT_ID_QRY_STRING = "key='TenantID'";
        public string tokenID { get { return m_tokenID; } }
        private string getTokenID(DataTable table) { return runStrQry(TOKEN_QRY_STRING, table); }
        private string m_tokenID= "";
        private const string TOKEN_QRY_STRING = "key='TokenID'";
        public string deviceID { get { return m_deviceID; } }
        private string getDeviceID(DataTable table) { return runStrQry(DEVICE_ID_QRY_STRING, table); }
        string m_deviceID = "";
        private const string DEVICE_ID_QRY_STRING = "key='DeviceID'";
        public string installToken { get { return m_installTk; } }
        private string getInstallToken(DataTable table) { return runStrQry(INSTALL_TK_QRY_STRING, table); }
        string m_installTk = "";
        private const string INSTALL_TK_QRY_STRING = "key='InstallToken'";
        public bool isClientFailedReg { get { return m_isFailedReg; } }
        /// <summary>
        /// Any nonzero result counts as failed, including the -1 that runInt64Qry returns for an
        /// empty table or an unparseable value. A missing key gives 0 and reads as not failed.
        /// </summary>
        private bool getIsClientFailedReg(DataTable table) { 
            Int64 failedReg = runInt64Qry(FAILED_REG_QRY_STRING, table);
            return failedReg != 0;
        }
        bool m_isFailedReg = false;
        private const string FAILED_REG_QRY_STRING = "key='FailedRegister'";
        public string policyName { get { return m_policyName; } }
        private string getPolicyName(DataTable table) { return runStrQry(POLICY_NAME_QRY, table); }
        string m_policyName = "";
        private const string POLICY_NAME_QRY = "key='PolicyName'";
        private const string POLICY_RESPONSE_CODE_QRY = "key='PolicyResponseCode'";
        private const string IS_OFFLINE_STR_QRY = "key='ConsoleOffline'";
        public bool isConnectionOffline { get { return m_isOffline; } }
        bool m_isOffline = false;
        private bool isOffline(DataTable table) { return runBoolQry(IS_OFFLINE_STR_QRY, table); }
        private const string IS_WEBSOCKET_CONNECTED_STR_QRY = "key='WebsocketConnected'";
        public bool isWebsocketConnected { get { return m_isWebsocketConnected; } }
        bool m_isWebsocketConnected = false;
        private bool isWSConnected(DataTable table) { return runBoolQry(IS_WEBSOCKET_CONNECTED_STR_QRY, table); }
        private const string ENFORCED_UTMS_STR_QRY = "key='EnforcedUtms'";

        public string enforcedUtmsString { get { return m_enforcedUtmsString; } }
        string m_enforcedUtmsString = "";
        private string getEnforcedUtms(DataTable table)
        {
            return runStrQry(ENFORCED_UTMS_STR_QRY, table);
        }
        private const string POLICY_ERR_STR_QRY = "key='PolicyErrStr'";
        /// <summary>
        /// Exposes m_policyErrString, which handleConfigDBChanges sets through isPolicyValid and
        /// then, when the policy is valid, overwrites with the client top-level error text.
        /// </summary>
        public string policyResponse { get { return m_policyErrString; } }
        string m_policyErrString = "";
        bool m_policyValid = false;
        public bool policyValid { get { return m_policyValid; } }
        private const string LIC_EXP_STR_QRY="key='LicenseExpiration'";
        public bool isClientPolicyExp { get { return m_isClientPolicyExp; } }
        bool m_isClientPolicyExp = false;
        /// <summary>
        /// Changes only when LicenseExpiration parses to a positive value. Otherwise it keeps the
        /// last value, which starts as the default DateTime.
        /// </summary>
        public DateTime expDateTime { get { return m_expTime; } }
        DateTime m_expTime = new DateTime();
        const string CONSOLE_TS_STR_QRY = "key='ConsoleTime'";
        const string AGENTS_NXT_GEN_VENDOR_STR_QRY= "key='NextGenAvVendor'";
        const string AGENTS_NXT_GEN_DEVICE_ID_STR_QRY = "key='NextGenDeviceID'";
        const string AGENTS_NXT_GEN_INSTALL_STR_QRY = "key='NextGenAvInstalled'";
        bool m_nextGenAvInstall = false;
        const string AGENTS_SENTINEL_ONE_ACTION_STR_QRY = "key='EnforcedSentinelOneNextGenAVAct'";
        const string AGENTS_SENTINEL_ONE_AGENT_STR_QRY = "key='EnforcedSentinelOneNextGenAVAgent'";
        const string NEXT_GEN_AV_SELF_PROC_STR_QRY = "key='NextGenAvSelfProtection'";
        bool m_nextGenAvSelfProc = false;
        const string NEXT_GEN_AV_ENFORCED_SECR_STR_QRY = "key='NextGenAvEnforcedSecurity'";
        const string WEB_PROCT_ENABLED_QRY = "key='WebProctectionSetting'";
        bool m_nextGenAvEnforcedSec = false;
        const string NEXT_GEN_AV_ACTIVE_THREATS_STR_QRY = "key='NextGenAvActiveThreat'";
        bool m_nextGenAvActThreats = false;
        const string NEXT_GEN_AV_NETWORK_QUARANTINE_STR_QRY = "key='NextGenAvNetworkQuarantine'";
        bool m_nextGenAvNetworkQuarantine = false;

        public string nextGenAvVendor { get { return m_nextGenAvVendor; } }
        /// <summary>
        /// One exact stored vendor name is replaced by a display name. The comparison is
        /// case-sensitive, and every other value, including "", is returned unchanged.
        /// </summary>
        private string getNextGenAvVendor(DataTable table)
        {
            string vendor="";
            vendor = runStrQry(AGENTS_NXT_GEN_VENDOR_STR_QRY, table);
            if(vendor.Equals("Pritavio"))
            {
                vendor = "SentinelOne";
            }
            return vendor;
        }
        string m_nextGenAvVendor= "";
        const string NEXT_GEN_AV_CTRL_STR_QRY = "key='NextGenAvCtrlPath'";
        public string nextGenAvProduct { get { return m_nextGenAvProduct; } }
        string m_nextGenAvProduct = "";
        private string getNextGenAVProduct(DataTable table)
        {
            return runStrQry(AGENTS_SENTINEL_ONE_AGENT_STR_QRY, table);
        }
        public string nextGenAvAct { get { return m_nextGenAvActStr; } }
        string m_nextGenAvActStr = string.Empty;
        private string getNextGenAvAct(DataTable table)
        {
            return runStrQry(AGENTS_SENTINEL_ONE_ACTION_STR_QRY, table);
        }
        public string nextGenAvPath { get { return m_nextGenAvPath; } }
        string m_nextGenAvPath = "";
        private string getNextGenAvPath(DataTable table) { return runStrQry(NEXT_GEN_AV_CTRL_STR_QRY, table); }
        const string AGENTS_MCAFEE_ACTION_STR_QRY = "key='EnforcedMcAfeeAVAct'";
        public string avProduct { get { return m_avAgentStr; } }
        string m_avAgentStr = "";
        private string getAvProduct(DataTable table) { return runStrQry(AGENTS_MCAFEE_AGENT_STR_QRY, table); }
        const string AGENTS_AV_VENDOR_STR_QRY = "key='AVVendor'";
        public string avAct { get { return m_avActionStr; } }
        string m_avActionStr = "";
        private string getAvAct(DataTable table) { return runStrQry(AGENTS_MCAFEE_ACTION_STR_QRY, table); }
        const string AGENTS_MCAFEE_AGENT_STR_QRY = "key='EnforcedMcAfeeAVAgent'";
        public string avVendor { get { return m_avVendorStr; } }
        string m_avVendorStr = "";
        private string getAvVendor(DataTable table) { return runStrQry(AGENTS_AV_VENDOR_STR_QRY, table); }

        const string AGENTS_AV_DAT_STR_QRY = "key='AvDatTS'";
        public string avDATTs { get { return m_avDATTS; } }
        string m_avDATTS = "";
        private string getAvDATTs(DataTable table) { return runStrQry(AGENTS_AV_DAT_STR_QRY, table); }

        const string AGENTS_AV_DIR_QRY = "key='AvAgentPath'";
        public string avDir { get { return m_avDir; } }
        string m_avDir = "";
        private string getAvDir(DataTable table) { return runStrQry(AGENTS_AV_DIR_QRY, table); }
        const string AGENTS_CFC_ACTION_STR_QRY = "key='EnforcedPritaVioCFAct'";
        public string CFCProduct { get { return m_cfcAgentStr; } }
        string m_cfcAgentStr = "";
        private string getCFCProduct(DataTable table) { return runStrQry(AGENTS_CFC_AGENT_STR_QRY, table); }

        const string AGENTS_CFC_AGENT_STR_QRY = "key='EnforcedPritaVioCFAgent'";
        const string CFC_POLICY_NAME_QRY_STRING = "key='WebCFCPolicyName'";
        public string CFCAct { get { return m_cfcActionStr; } }
        string m_cfcActionStr = "";
        private string getCFCAct(DataTable table) { return runStrQry(AGENTS_CFC_ACTION_STR_QRY, table); }
        public string cfcFPolicyName { get { return m_cfcPolicyName; } }
        /// <summary>
        /// This field and the CFC filter and policy ID fields have no initializer. They stay null
        /// until the first agent pass, unlike most string fields here, which start as "".
        /// </summary>
        string m_cfcPolicyName;
        private string getCFCPolicyName(DataTable table) { return runStrQry(CFC_POLICY_NAME_QRY_STRING, table); }
        const string CFC_FILTER_NAME_QRY_STRING = "key='WebCFCPolicyFilter'";
        public string cfcFilterName { get { return m_cfcFilterName; } }
        string m_cfcFilterName;
        private string getCFCFilter(DataTable table) { return runStrQry(CFC_FILTER_NAME_QRY_STRING, table); }
        public bool cfcHTTPSEnabled { get { return m_cfcHTTPSEnabled; } }
        const string CFC_HTTPS_ENABLED_QRY_STRING= "key='WebCFCHTTPSEnabled'";
        bool m_cfcHTTPSEnabled = false;
        private bool getCFCHTTPS(DataTable table) { return runBoolQry(CFC_HTTPS_ENABLED_QRY_STRING, table); }
        public bool cfcSafeSearchEnabled { get { return m_cfcSafeSearchEnabled; } }
        bool m_cfcSafeSearchEnabled = false;
        const string CFC_SAFE_SEARCH_ENABLED_QRY_STRING = "key='WebCFCSafeSearchEnabled'";
        private bool getCfcSafeSearchEnabled(DataTable table) { return runBoolQry(CFC_SAFE_SEARCH_ENABLED_QRY_STRING, table); }
        public bool cfcBlockMalwareNotif { get { return m_showBlockMalware; } }
        bool m_showBlockMalware = false;
        const string SHOW_BLOCKED_MALWARE_PAGES_QRY_STRING = "key='WebCFCShowBlockedMalwareNotif'";
        private bool getCfcBlockMalwareNotif(DataTable table) { return runBoolQry(SHOW_BLOCKED_MALWARE_PAGES_QRY_STRING, table); }
        public bool cfcBlockHTTPsNotif { get { return m_showBlockHttp_S; } }
        bool m_showBlockHttp_S = false;
        const string SHOW_BLOCKED_HTTP_S_PAGES_QRY_STRING = "key='WebCFCShowBlockHTTP_S_Notif'";
        private bool getCfcBlockHTTPsNotif(DataTable table) { return runBoolQry(SHOW_BLOCKED_HTTP_S_PAGES_QRY_STRING, table); }
        public string cfcPolicyID { get { return m_cfcPolicyId; } }
        string m_cfcPolicyId;
        const string CFC_POLICY_ID_QRY_STRING = "key='CFCPolicyID'";
        private string getCFCPolicyID(DataTable table) { return runStrQry(CFC_POLICY_ID_QRY_STRING, table); }
        const string AGENTS_SSL_ACTION_STR_QRY = "key='EnforcedPritaVioSSLCertAct'";
        const string AGENTS_SSL_AGENT_STR_QRY = "key='EnforcedPritaVioSSLCertAgent'";
        private string getSSLProduct(DataTable table) { return runStrQry(AGENTS_SSL_AGENT_STR_QRY, table); }
        private string getSSLAct(DataTable table) { return runStrQry(AGENTS_SSL_ACTION_STR_QRY, table); }
        public string sslPolicyLastUpdate { get { return m_sslPolicyLastUpdate; } }
        string m_sslPolicyLastUpdate = "";
        const string SSL_POLICY_TS_STR_QRY = "key='SSLPolicyTS'";
        /// <summary>
        /// Missing key gives 0, which becomes "Never". The -1 from an empty table or a bad value is
        /// still converted to a time. The format is a 12-hour clock with an AM/PM marker, followed
        /// by the abbreviated month, the day and a four-digit year. A formatting error gives "".
        /// </summary>
        private string getSSLLastUpdate(DataTable table)
        {
            int secs = runIntQry(SSL_POLICY_TS_STR_QRY, table);
            if (secs == 0) return "Never";
            DateTime dt = CaptureUtils.FromEpochTimeToLocal(secs);
            string dateStr = "";
            try
            {
                dateStr = dt.ToString("hh:mm:ss tt MMM dd, yyyy");
            }
            catch { dateStr = ""; }
            return dateStr;
        }
        const string AGENTS_SSL_CERT_NAME_STR_QRY = "key='SSLCertNameList'";
        const string AGENTS_SSL_CERT_ENFORCE_TIME_STR_QRY = "key='SSLCertUpdateTS'";
        public string sslEnforcedTime { get { return m_sslCertEnforceTime; } }
        string m_sslCertEnforceTime = string.Empty;
        private string getSSLEnforceTime(DataTable table) { return runStrQry(AGENTS_SSL_CERT_ENFORCE_TIME_STR_QRY, table); }
        public string certName { get { return m_sslCertNameStr; } }
        string m_sslCertNameStr = "";
        /// <summary>
        /// An empty or missing entry is shown as "N/A", so this property never holds "" after a
        /// completed agent pass.
        /// </summary>
        private string getCertName(DataTable table)
        {
            string name = "";
            name = runStrQry(AGENTS_SSL_CERT_NAME_STR_QRY, table);
            if (name == "")
            {
                name = "N/A";
            }
            return name;
        }
        const string AGENTS_NEXT_GEN_AV_LASTSTARTTIME_STR_QRY = "key='NextGenAvLastStartScanTime'";
        /// <summary>
        /// The scan time fields hold raw runIntQry results: 0 when the key is missing and -1 on
        /// error.
        /// </summary>
        int m_nextGenAvLastStartScanTime;
        const string AGENTS_NEXT_GEN_AV_LASTSTOPTIME_STR_QRY = "key='NextGenAvLastStopScanTime'";
        int m_nextGenAvLastStopScanTime;
        const string AGENTS_NEXT_GEN_AV_LASTSTATUS_STR_QRY = "key='NextGenAvLastScanStatus'";
        string m_nextGenAvLastScanStatus = "";
        private int getNextGenAvLastStartScanTime(DataTable table) { return runIntQry(AGENTS_NEXT_GEN_AV_LASTSTARTTIME_STR_QRY, table); }
        private int getNextGenAvLastStopScanTime(DataTable table) { return runIntQry(AGENTS_NEXT_GEN_AV_LASTSTOPTIME_STR_QRY, table); }
        private string getNextGenAvLastScanStatus(DataTable table) { return runStrQry(AGENTS_NEXT_GEN_AV_LASTSTATUS_STR_QRY, table); }
        const string AGENT_UPGRADE_TYPE_STR_QRY = "key='AgentUpgradeType'";
        int m_agentUpgradeType;
        public int agentUpgradeTypeValue { get { return m_agentUpgradeType; } }
        /// <summary>
        /// Holds the raw value: 0 for a missing key and -1 for an empty table, an empty value or a
        /// bad parse.
        /// </summary>
        private int getAgentUpgradeType(DataTable table) { return runIntQry(AGENT_UPGRADE_TYPE_STR_QRY, table); }
        const string POLICY_CLIENT_ERROR_STR_QRY = "key='TopLevelClientError'";
        int m_topLevelClientErrCode;
        bool m_isThreatProtectionRebootDialogNeed = false;
        const string IS_THREAT_PROCT_REBOOT_NEED_STR_QRY = "key='ThreatProtectionRebootNeed'";
        bool m_isThreatProtectionRebootNeed = false;
        const string IS_THREAT_PROCT_UNINSTALL_REBOOT_NEED_STR_QRY = "key='ThreatProtectionUninstallRebootNeed'";
        bool m_isUninstallThreatProtectionRebootNeed = false;
        const string POLICY_AV_ERROR_STR_QRY = "key='TopLevelAvError'";
        int m_topLevelAvErrCode;
        const string POLICY_NEXT_GEN_AV_ERROR_STR_QRY = "key='TopLevelNextGenAvError'";
        int m_topLevelNextGenAvErrCode;
        const string POLICY_NEXT_GEN_AV_DOWNLOADING_STR_QRY = "key='NextGenAvPackageDownloading'";
        bool m_isNextGenAvDownloading = false;
        const string POLICY_NEXT_GEN_AV_UPGRADING_STR_QRY = "key='NextGenAvUpgrading'";
        bool m_isAvUpgrading = false;
        int m_genAvUpgradingValue = 0;
        /// <summary>
        /// Both values count as upgrading in getIsNextGenAvUpgrading. avUpgradingValue exposes the
        /// raw number for callers that need to tell them apart.
        /// </summary>
        const int NEXT_GEN_AV_UPGRADING_PREPARING = 1;
        const int NEXT_GEN_AV_UPGRADING_IN_PROGRESS = 2;
        const string POLICY_NEXT_GEN_AV_RUNNING_STR_QRY = "key='NextGenAvRunning'";
        bool m_isNextGenAvRunning = false;
        const string POLICY_NEXT_GEN_AV_DISABLED_STR_QRY = "key='NextGenAvDisabled'";
        bool m_isNextGenAvDisabled = false;
        const string POLICY_NEXT_GEN_AV_GUID_INVALID_STR_QRY = "key='NextGenAvGuidInvalid'";
        bool m_isNextGenAvGuidInvalid = false;
        const string NEXT_GEN_AV_MITIGATION_MODE_STR_QRY = "key='MitigationMode'";
        const string NEXT_GEN_AV_MITIGATION_MODE_SUSP_STR_QRY = "key='MitigationModeSuspicious'";
        const string POLICY_SSL_ERROR_STR_QRY = "key='TopLevelSSLError'";
        int m_topLevelSSLErrCode;
        const string THREAT_PROCT_POLICY_NAME_STR_QRY = "key='NextGenAvPolicyName'";
        const string LAST_UPDATED_STR_QRY = "key='LastPolicyUpdateTime'";
        const string LIC_TYPE_STR_QRY = "key='LicenseLevel'";
        const string OVERRIDEN_BASE_URI_STR_QRY = "key='BaseUri'";
        const string CONSOLE_URI_STR_QRY = "key='ConsoleUrl'";
        const string NEXT_GEN_AV_POLICY_TS_STR_QRY = "key='NextGenAvPolicyTS'";
        public string nextGenAVPolicyUpdateTime { get { return m_nextGenAVPolicyUpdateTime; } }
        /// <summary>
        /// Null until the first agent pass, like m_userActionList below.
        /// </summary>
        string m_nextGenAVPolicyUpdateTime;
        string m_webProctSettings = "";
        string m_threatProtectionPolicy = "";
        public bool IsPolicyUpdating { get { return m_isPolicyUpdating; } }
        bool m_isPolicyUpdating;
        const string POLICY_IS_UPDATING_STR_QRY = "key='IsUpdating'";
        public bool isMigrating { get { return m_isMigrating; } }
        bool m_isMigrating;
        const string IS_MIGRATING_STR_QRY = "key='IsMigrating'";
        const string SSL_POLICY_STR_QRY = "key='SSLPolicy'";

        const string SSL_POLICY_NAME_STR_QRY = "key='SSLPolicyName'";

        const string SSL_POLICY_ID_STR_QRY = "key='SSLPolicyID'";
        
        const string WEBCFC_POLICY_TS_STR_QRY = "key='CFCPolicyTS'";
        const string USER_ACT_QRY_STRING = "key='UserActionList'";
        /// <summary>
        /// Always at least one element after a pass, because Split on "" yields one empty string.
        /// </summary>
        string[] m_userActionList;
        const string CAP_APT_QRY_STRING = "key='NextGenAvPolicy'";
        const string CURRENT_FIREWALL_SN_STRING = "key='CurrentFirewallSN'";
        const string CUSTOM_SUPPORT_INFO_QRY_STRING= "key='CustomSupportInfo'";
        string m_currentFirewallSN = "";
        string m_customSupportInfo = "";
        const string SERVER_TYPE_QRY_STRING = "key='ServerType'";
        string m_serverType = "";


        public bool nextGenAvAntiTampering { get { return m_nextGenAvSelfProc; } }
        private bool getNextGenAvAntiTampering(DataTable table) { return runBoolQry(NEXT_GEN_AV_SELF_PROC_STR_QRY, table); }
        public string webProctSettings { get { return m_webProctSettings; }}
        /// <summary>
        /// Only two exact phrasings are replaced by longer wording. Any other value, including "",
        /// passes through unchanged.
        /// </summary>
        private string getWebProctEnabled(DataTable table)
        {
            string setting = runStrQry(WEB_PROCT_ENABLED_QRY, table);
            if (setting == "Protected by Web Filtering")
            {
                setting = "Protected by Web Content Filtering";
            }
            else if (setting == "Protected by Web Protection")
            {
                setting = "Protected by Web Threat Protection";
            }
            return setting;
        }
        public string threatProtectionPolicyName { get { return m_threatProtectionPolicy; } }
        public bool isThreatProtectionRebootDialogNeeded { get { return m_isThreatProtectionRebootDialogNeed; } }
        public bool isThreatProtectionRebootNeeded { get { return m_isThreatProtectionRebootNeed; } }
        public bool isS1UninstallRebootNeed { get { return m_isUninstallThreatProtectionRebootNeed; } }
        public bool isGenAvEnforced { get { return m_nextGenAvEnforcedSec; } }
        public bool nextGenAvThreats { get { return m_nextGenAvActThreats; } }
        public bool nextGenAvNetworkQuarantine { get { return m_nextGenAvNetworkQuarantine; } }
        public string CapATPPolicy { get { return m_capATPPolicy; } }
        public string currentFirewallSN { get { return m_currentFirewallSN; } }
        public string[] userActionList { get { return m_userActionList; } }
        public string customSupportInfo { get { return m_customSupportInfo; } }
        public string serverType { get { return m_serverType; } }


        public string lastUpdatedTime { get { return m_lastUpdatedStr; } }
        public string sslTopLevelErr { get { return m_topLevelSSLErr; } }
        public string avTopLevelErr { get { return m_topLevelAvErr; } }
        public string nextGenTopLevelErr { get { return m_topLevelNextGenAvErr; } }
        public string nextGenAVpolicyMode { get { return m_nextGenAvPolicyMode; } }
        public string nextGenAVSuspiciousMode { get { return m_nextGenAvSuspMode; } }
        public string sslPolicyID { get { return m_sslPolicyID; } }
        public string webCFCPolicyTS { get { return m_webCFPolicyTS; } }
        public string SSLPolicyName { get { return m_sslPolicyName; } }
        public string SSLPolicy { get { return m_sslPolicy; } }
        public bool isAvInstalled { get { return m_nextGenAvInstall; } }
        public bool isAvUpgrading { get { return m_isAvUpgrading; } }
        public int avUpgradingValue { get { return m_genAvUpgradingValue; } }
        public bool isNextGenAvDownloading { get { return m_isNextGenAvDownloading; } }
        public bool isNextGenAvRunning { get { return m_isNextGenAvRunning; } }
        public int avnextGenAvLastStartScanTime { get { return m_nextGenAvLastStartScanTime; } }
        public int avNextGenAvLastStopScanTime { get { return m_nextGenAvLastStopScanTime; } }
        public string avNextGenAvLastScanStatus { get { return m_nextGenAvLastScanStatus; } }
        public bool isNextGenAvDisabled { get { return m_isNextGenAvDisabled; } }
        public bool isNextGenAvGuidInvalid { get { return m_isNextGenAvGuidInvalid; } }
        private bool getIsNextGenAvDownloading(DataTable table) { return runBoolQry(POLICY_NEXT_GEN_AV_DOWNLOADING_STR_QRY, table); }
        private int getIsNextGenAvUpgradingValue(DataTable table) { return runIntQry(POLICY_NEXT_GEN_AV_UPGRADING_STR_QRY, table); }
        /// <summary>
        /// Only 1 or 2 count as upgrading. A missing key (0), an error (-1) and any other code give
        /// false.
        /// </summary>
        private bool getIsNextGenAvUpgrading(DataTable table)
        {
            int value = runIntQry(POLICY_NEXT_GEN_AV_UPGRADING_STR_QRY, table);
            return (value == NEXT_GEN_AV_UPGRADING_IN_PROGRESS || value == NEXT_GEN_AV_UPGRADING_PREPARING);
        }
        private bool getIsNextGenAvRunning(DataTable table) { return runBoolQry(POLICY_NEXT_GEN_AV_RUNNING_STR_QRY, table); }
        private bool getIsNextGenAvDisabled(DataTable table) { return runBoolQry(POLICY_NEXT_GEN_AV_DISABLED_STR_QRY, table); }
        private bool getIsNextGenAvGuidInvalid(DataTable table) { return runBoolQry(POLICY_NEXT_GEN_AV_GUID_INVALID_STR_QRY, table); }
        /// <summary>
        /// If the installed flag is false, the presence of a device ID counts as installed, unless
        /// the enforced-security key returns -1 from runIntQry. Example: flag "0", device ID "x"
        /// and enforced value "1" give true. The same case with an unparseable enforced value gives
        /// false. A missing enforced key returns 0 and does not force false.
        /// </summary>
        private bool getNextInstalled(DataTable table) {
            bool installed = runBoolQry(AGENTS_NXT_GEN_INSTALL_STR_QRY, table);
            if (!installed) {
                installed = runStrQry(AGENTS_NXT_GEN_DEVICE_ID_STR_QRY, table).Length > 0;
                int val = runIntQry(NEXT_GEN_AV_ENFORCED_SECR_STR_QRY, table);
                if (val == -1) {
                    return false;
                }
            }
            return installed;
        }
        /// <summary>
        /// The first letter is uppercased and the rest lowercased: "PROTECT" becomes "Protect" and
        /// "detect" becomes "Detect". An empty or missing value defaults to "Protect".
        /// </summary>
        private string getNextGenAVPolicyMode(DataTable table)
        {
            string result = runStrQry(NEXT_GEN_AV_MITIGATION_MODE_STR_QRY, table);
            if (result.Length > 0)
            {
                result = result.First().ToString().ToUpper() + result.Substring(1).ToLower();
            }
            else
            {
                result = "Protect";
            }
            return result;
        }
        /// <summary>
        /// Cased the same way as the policy mode, and "Capture" then becomes "Capture ATP". An
        /// empty or missing value also defaults to "Protect".
        /// </summary>
        private string getNextGenAVSuspiciousMode(DataTable table)
        {
            string result = runStrQry(NEXT_GEN_AV_MITIGATION_MODE_SUSP_STR_QRY, table);
            if (result.Length > 0)
            {
                result = result.First().ToString().ToUpper() + result.Substring(1).ToLower();
                if (result == "Capture")
                {
                    result = "Capture ATP";
                }
            }
            else
            {
                result = "Protect";
            }
            return result;
        }
        string m_nextGenAvPolicyMode = "";
        string m_nextGenAvSuspMode = "";
        string m_topLevelClientErr = "";
        string m_topLevelAvErr = "";
        string m_topLevelNextGenAvErr = "";
        string m_lastUpdatedStr = "";
        string m_overridenBaseUri = "";
        string m_consoleBaseUri = "";
        string m_topLevelSSLErr = "";
        string m_licLevel = "N/A";
        string m_sslActionStr = "";
        string m_sslAgentStr = "";
        string m_sslPolicy= "";
        string m_sslPolicyName = "";
        string m_sslPolicyID="";
        string m_webCFPolicyTS="";
        string m_capATPPolicy = "";
        public string clientTopLevelErr { get { return m_topLevelClientErr; } }
        public int clientTopLevelErrCode { get { return m_topLevelClientErrCode; } }
        public int avTopLevelErrCode { get { return m_topLevelAvErrCode; } }
        public int nextGenTopLevelErrCode { get { return m_topLevelNextGenAvErrCode; } }
        public int sslTopLevelErrCode { get { return m_topLevelSSLErrCode; } }
        public string licLevel { get { return m_licLevel; } }
        public string overridenBaseUri { get { return m_overridenBaseUri; } }
        public string consoleUri { get { return m_consoleBaseUri; } }
        public string SSLProduct { get { return m_sslAgentStr; } }
        public string SSLAct { get { return m_sslActionStr; } }


        private string getServerType(DataTable table) { return runStrQry(SERVER_TYPE_QRY_STRING, table); }
        /// <summary>
        /// Logs the reboot flag at Info on every config pass.
        /// </summary>
        private bool getThreatProcRebootNeeded(DataTable table) {
            bool rebootNeed = runBoolQry(IS_THREAT_PROCT_REBOOT_NEED_STR_QRY, table);
            CaptureGUILog.LOG(LogLevel.Info, "protection reboot = " + rebootNeed);
            return rebootNeed;
        }
        private bool getThreatProcUninstallRebootNeeded(DataTable table) { return runBoolQry(IS_THREAT_PROCT_UNINSTALL_REBOOT_NEED_STR_QRY, table); }
        private bool getIsGenAvEnforced(DataTable table) { return runBoolQry(NEXT_GEN_AV_ENFORCED_SECR_STR_QRY, table); }

        private bool getNextGenAvThreats(DataTable table) { return runBoolQry(NEXT_GEN_AV_ACTIVE_THREATS_STR_QRY, table); }
        private bool getNextGenAvNetworkQuarantine(DataTable table) { return runBoolQry(NEXT_GEN_AV_NETWORK_QUARANTINE_STR_QRY, table); }
        /// <summary>
        /// The same conversion as getSSLLastUpdate, applied to NextGenAvPolicyTS: 0 gives "Never",
        /// other values are formatted, and a formatting error gives "".
        /// </summary>
        private string getNextGenAVLastUpdateTime(DataTable table) { int secs = runIntQry(NEXT_GEN_AV_POLICY_TS_STR_QRY, table); if (secs == 0) return "Never"; DateTime dt = CaptureUtils.FromEpochTimeToLocal(secs); string dateStr = ""; try { dateStr = dt.ToString("hh:mm:ss tt MMM dd, yyyy"); } catch { dateStr = ""; } return dateStr; }
        private bool getIsPolicyUpdating(DataTable table) { return runBoolQry(POLICY_IS_UPDATING_STR_QRY, table); }
        private bool getIsMigrating(DataTable table) { return runBoolQry(IS_MIGRATING_STR_QRY, table); }
        private string getSSLPolicy(DataTable table) { return runStrQry(SSL_POLICY_STR_QRY, table); }
        private string getSSLPolicyName(DataTable table) { return runStrQry(SSL_POLICY_NAME_STR_QRY, table); }

        private string getThreatPolicyName(DataTable table) {
            return runStrQry(THREAT_PROCT_POLICY_NAME_STR_QRY, table);
        }


        private string getSSLPolicyID(DataTable table) { return runStrQry(SSL_POLICY_ID_STR_QRY, table); }


        /// <summary>
        /// The same conversion as getSSLLastUpdate, applied to CFCPolicyTS.
        /// </summary>
        private string getWebCFCPolicyTS(DataTable table)
        {
            int secs = runIntQry(WEBCFC_POLICY_TS_STR_QRY, table);
            if (secs == 0) return "Never";
            DateTime dt = CaptureUtils.FromEpochTimeToLocal(secs);
            string dateStr = "";
            try
            {
                dateStr = dt.ToString("hh:mm:ss tt MMM dd, yyyy");
            }
            catch { dateStr = ""; }
            return dateStr;
        }
        /// <summary>
        /// Splits on commas with no trimming: "a,b" gives ["a","b"] and "a, b" keeps the space
        /// before b.
        /// </summary>
        private string[] getUserActionList(DataTable table) { return runStrQry(USER_ACT_QRY_STRING, table).Split(','); }
        private string getCapATPPolicy(DataTable table) { return runStrQry(CAP_APT_QRY_STRING, table); }
        private string getCurrentFirewallSN(DataTable table) { return runStrQry(CURRENT_FIREWALL_SN_STRING, table); }
        /// <summary>
        /// Unlike the other timestamp getters, any value at or below 0 gives "" rather than
        /// "Never".
        /// </summary>
        string getLastUpdatedTime(DataTable table) { int secs = runIntQry(LAST_UPDATED_STR_QRY, table); string dateStr = ""; if (secs > 0) { DateTime dt = CaptureUtils.FromEpochTimeToLocal(secs); try { dateStr = dt.ToString("hh:mm:ss tt MMM dd, yyyy"); } catch { dateStr = ""; } } return dateStr; }
        
        string getLicLevel(DataTable table) {  return runStrQry(LIC_TYPE_STR_QRY, table);  }
        private string getOverridenBaseUri(DataTable table) { return runStrQry(OVERRIDEN_BASE_URI_STR_QRY, table); }
        private string getConsoleUri(DataTable table) { return runStrQry(CONSOLE_URI_STR_QRY, table); }
        private string getCustomSupportInfoMsg(DataTable table) { return runStrQry(CUSTOM_SUPPORT_INFO_QRY_STRING, table); }
        /// <summary>
        /// Maps codes 0 to 6, 8 and 10 to text. Any other code, for example 7, 9 or -1, gives "".
        /// </summary>
        string convertTopLevelErrorToString(int errFromDB) {
            string err = "";
            switch(errFromDB)
            {
                case 0:
                    return "Online and compliant";
                case 1:
                    return "No License";
                case 2:
                    return "License Expired";
                case 3:
                    return "License not active";
                case 4:
                    return "Do not use";
                case 5:
                    return "Remove agent";
                case 6:
                    return "Missing policy";
                case 8:
                    return "Agent should be uninstalled";
                case 10:
                    return "Invalid Policy";
            }
             return err;
        }
        /// <summary>
        /// A missing or empty key gives code -1 and "". Non-numeric text makes Convert.ToInt32
        /// throw, and nothing here catches it, so the calling pass's catch handles it.
        /// </summary>
        private string getClientTopLevelError(DataTable table, out int clientErrCode)
        {
            string errStr = runStrQry(POLICY_CLIENT_ERROR_STR_QRY,table);
            int errFromDB;
            if (errStr.Length < 1)
            {
                clientErrCode = -1;
                return "";
            }
            errFromDB = Convert.ToInt32(errStr);
            clientErrCode = errFromDB;
            return convertTopLevelErrorToString(errFromDB);
        }
        /// <summary>
        /// The AV, next-gen and SSL versions below follow the client one: "" gives -1, a number is
        /// mapped through convertTopLevelErrorToString, and other text throws to the pass's catch.
        /// </summary>
        private string getAVTopLevelError(DataTable table, out int avErrCode)
        {
            string errStr = runStrQry(POLICY_AV_ERROR_STR_QRY, table);
            int errFromDB;
            if (errStr.Length < 1)
            {
                avErrCode = -1;
                return "";
            }
            errFromDB = Convert.ToInt32(errStr);
            avErrCode = errFromDB;
            return convertTopLevelErrorToString(errFromDB);
        }
        private string getNextGenAVTopLevelError(DataTable table, out int nextGenErrCode)
        {
            string errStr = runStrQry(POLICY_NEXT_GEN_AV_ERROR_STR_QRY, table);
            int errFromDB;
            if (errStr.Length < 1)
            {
                nextGenErrCode = -1;
                return "";
            }
            errFromDB = Convert.ToInt32(errStr);
            nextGenErrCode = errFromDB;
            return convertTopLevelErrorToString(errFromDB);
        }
        private string getSSLTopLevelError(DataTable table, out int sslErrCode)
        {
            string errStr = runStrQry(POLICY_SSL_ERROR_STR_QRY, table);
            int errFromDB;
            if (errStr.Length < 1)
            {
                sslErrCode = -1;
                return "";
            }
            errFromDB = Convert.ToInt32(errStr);
            sslErrCode = errFromDB;
            return convertTopLevelErrorToString(errFromDB);
        }
        /// <summary>
        /// Returns true when the license has expired. A missing, zero or negative LicenseExpiration
        /// returns false and leaves m_expTime unchanged, and an unparseable one is logged and also
        /// returns false.
        /// </summary>
        private bool updateClientExp(DataTable table)
        {
            string exp = runStrQry(LIC_EXP_STR_QRY, table);
            Int64 expTime = -1;
            
            try {
                if (exp.Length>0)
                {
                    expTime = Convert.ToInt64(exp);
                }
                if (expTime > 0 && expTime < Int64.MaxValue)
                {
                    // Values at or above the first bound are clamped to the second before
                    // conversion. The clamped value is also the one compared with the console time
                    // below.
                    if (expTime >= 32535215999)
                    {
                        expTime = 32535302400;
                    }
                    m_expTime = CaptureUtils.FromEpochTimeToLocal(expTime);

                    string consoleTimeStr = runStrQry(CONSOLE_TS_STR_QRY, table);
                    Int64 consoleTS = -1;
                    try
                    {
                        if (consoleTimeStr.Length > 0)
                        {
                            consoleTS = Convert.ToInt64(consoleTimeStr);
                        }
                    }catch(Exception ex)
                    {
                        CCWinGuiDump.writeCrash(ex);
                        CaptureGUILog.LOG(LogLevel.Error, "ExpStr: " + consoleTimeStr + " Exception: " + ex.Message);
                    }
                    // When ConsoleTime parses above 0, it decides the result. Example: expiry 2000
                    // with console 1000 gives false; expiry 1000 with console 1000 gives true.
                    if (consoleTS > 0)
                    {
                        // Use the console Time
                        if (expTime > consoleTS)
                        {
                            return false;
                        }
                        return true;
                    }
                    // Without a console time, the converted expiry is compared with the local
                    // clock, and expiry at or before now counts as expired.
                    DateTime now = DateTime.UtcNow.ToLocalTime();
                    if (m_expTime <= now)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                CCWinGuiDump.writeCrash(ex);
                CaptureGUILog.LOG(LogLevel.Error, "licExpTimeStr: " + exp + " Exception: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// The return value is true on every path; what varies is policyResponse. An empty tenant
        /// name leaves it "". Otherwise it becomes "Online and compliant" for client code 0, or the
        /// mapped error text, which is "" for a missing key.
        /// </summary>
        private bool isPolicyValid(DataTable table, out string policyResponse)
        {
            policyResponse = string.Empty;
            string policyResponseCode = runStrQry(POLICY_RESPONSE_CODE_QRY,table);
            string tenantName = runStrQry(TENANT_NAME_QRY_STRING, table);
            int clientErrCode = 0;
            string errString = "";
            if (tenantName.Length > 0)
            {
                // Policy has been fetched
                policyResponse = "Client registered: retrieving policy";
                errString = getClientTopLevelError(table, out clientErrCode);
                if (clientErrCode == 0)
                {
                    policyResponse = "Online and compliant";
                }
                else
                {
                    policyResponse = errString;
                }

            }
            return true;
        }
    }
}
