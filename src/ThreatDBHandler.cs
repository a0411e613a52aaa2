/*
 * Reads threat action records from a read-only SQLite threats.db and hands summaries to registered
 * callbacks whenever the file changes. SetupDBMonitor watches the file and runs one pass at once.
 * Each change event starts a thread running handleThreatsDBChanges. That method holds
 * m_threatMutex while it collects the threat IDs that have actions newer than m_lastId and builds
 * one non-ATP summary per ID with runActionQry. It then releases the mutex, notifies the non-ATP
 * callbacks and runs the ATP pass for the same IDs under m_ATPMutex. A pass that finds another one
 * running, or cannot get the mutex within five seconds, is handed to a single delayed retry
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Web.Script.Serialization;

namespace ObmeRen
{
    /// <summary>
    /// Reached only through Instance. The watcher and callback lists belong to the instance; the
    /// mutexes, count, connection string and retry thread are static.
    /// </summary>
    public class ThreatDBHandler
    {
        /// <summary>
        /// Serializes reading the threat ID list and advancing m_lastId. The change-driven pass
        /// holds it while querying, and updateATPDB holds it while rescanning from id 0.
        /// </summary>
        private static Mutex m_threatMutex = new Mutex();
        /// <summary>
        /// Held for a whole ATP pass, callbacks included, so two ATP passes never interleave their
        /// queries or notifications.
        /// </summary>
        private static Mutex m_ATPMutex = new Mutex();
        /// <summary>
        /// Guards the write of m_tryLaterBool in updateTryLtr.
        /// </summary>
        private static Mutex m_tryLaterMutex = new Mutex();
        private bool m_tryLaterBool = false;
        /// <summary>
        /// Thread started by retryReadDB; a new one is started only once this one is no longer
        /// alive.
        /// </summary>
        private static Thread m_retryThread = null;

        /// <summary>
        /// Value of actions.status that parseATPResults treats as a timed-out hash lookup; it wins
        /// over whatever status the JSON reports.
        /// </summary>
        private const int TIMED_OUT_STATUS = 3;

        private const int MAX_DB_TIME_SEC = 5; //DB read operation should take less than this many seconds..

        /// <summary>
        /// Watches threats.db in the GUI directory once SetupDBMonitor has configured and enabled
        /// it.
        /// </summary>
        private FileSystemWatcher m_threatDBWatcher = new FileSystemWatcher();
        /// <summary>
        /// Non-ATP listeners. addNonATPChangeCB does not check for duplicates, so a callback added
        /// twice is called twice per pass.
        /// </summary>
        private List<Func<List<ThreatATPInfo>, int>> m_nonATPChangeCBs = new List<Func<List<ThreatATPInfo>, int>>();
        private List<Func<List<ThreatATPInfo>, int>> m_ATPChangeCBs = new List<Func<List<ThreatATPInfo>, int>>();

        /// <summary>
        /// The one pending delayed-retry thread that handleRetry keeps.
        /// </summary>
        private Thread m_retryDBUpdateThread=null;
        /// <summary>
        /// Guards the writes to count.
        /// </summary>
        private static Mutex m_updateCntMutex = new Mutex();
        /// <summary>
        /// Rebuilt from the current GUI threats path each time Instance is read.
        /// </summary>
        private static string m_threatsConnectionStr = "";

        /// <summary>
        /// High-water mark of actions.id. getUniqueThreatID looks only at rows above it and then
        /// advances it, so each pass reports only threats with newer actions. updateATPDB sets it
        /// back to 0 for a full rescan.
        /// </summary>
        private int m_lastId = 0;


        private ThreatDBHandler()
        {
        }
        static readonly Lazy<ThreatDBHandler> _instance = new Lazy<ThreatDBHandler>(() => new ThreatDBHandler());

        /// <summary>
        /// Rebuilds the static connection string on every access, then returns the lazily created
        /// single instance.
        /// </summary>
        public static ThreatDBHandler Instance
        {
            get
            {
                setupDBConnection();
                return _instance.Value;
            }
        }

        ~ThreatDBHandler()
        {
        }

        public void addNonATPChangeCB(Func<List<ThreatATPInfo>, int> cb)
        {
            m_nonATPChangeCBs.Add(cb);
        }

        /// <summary>
        /// Adding the same delegate twice has no effect, so it is notified once per ATP pass.
        /// </summary>
        public void addATPChangeCB(Func<List<ThreatATPInfo>, int> cb)
        {
            if (!m_ATPChangeCBs.Contains(cb))
            {
                m_ATPChangeCBs.Add(cb);
            }
        }

        public void removeATPChangeCB(Func<List<ThreatATPInfo>, int> cb)
        {
            if (m_ATPChangeCBs.Contains(cb))
            {
                m_ATPChangeCBs.Remove(cb);
            }
        }
       
        /// <summary>
        /// Runs on the pass thread, in registration order. Return values are ignored, and an
        /// exception from a callback is not caught here, so it stops the remaining callbacks.
        /// </summary>
        private void sendNonATPCB(List<ThreatATPInfo> data)
        {
            foreach (Func<List<ThreatATPInfo>, int> f in m_nonATPChangeCBs)
            {
                f(data);
            }
        }

        /// <summary>
        /// Called while m_ATPMutex is held, so a callback runs before any other ATP pass can begin.
        /// </summary>
        private void sendATPCB(List<ThreatATPInfo> data)
        {
            foreach (Func<List<ThreatATPInfo>, int> f in m_ATPChangeCBs)
            {
                f(data);

            }
        }

        /// <summary>
        /// Runs one pass on the caller's thread after enabling events, so records already in the
        /// file are reported without waiting for a write.
        /// </summary>
        public void SetupDBMonitor()
        {
            string guiDirPath = CaptureUtils.getGuiDirectory();
            m_threatDBWatcher.Path = guiDirPath;
            m_threatDBWatcher.Filter = "threats.db";
            // Only last-write and creation-time changes raise Changed. A single write may raise
            // several events; each starts its own pass, and count and the mutex turn the
            // overlapping ones into a delayed retry.
            m_threatDBWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            m_threatDBWatcher.Changed += new FileSystemEventHandler(OnThreatsDBChanged);
            m_threatDBWatcher.EnableRaisingEvents = true;
            handleThreatsDBChanges();
        }

        /// <summary>
        /// Turns a stored UTC time into display text. Null, empty or unparseable input gives ""
        /// instead of an exception.
        /// </summary>
        private string convertUTCTimeStringToLocalTimeString(string utcString)
        {
            // datetime has following formats :

            // time (yyyy-MMM-dd hh:mm::ss.000) : Tue Mar 20 7:34:20 2018
            // last scan(date) 2019/01/29

            if ( (utcString == null) || (utcString == ""))
            {
                return "";
            }
            DateTime result;

            // Slash dates take the general parser and are marked UTC. For example, "2019/01/29"
            // becomes midnight UTC on 29 Jan 2019 before conversion.
            if (utcString.Contains("/"))
            {
                try
                {
                    result = DateTime.SpecifyKind(DateTime.Parse(utcString), DateTimeKind.Utc);
                }
                catch
                {
                    return "";
                }
            
            }
            else
            {
                try
                {
                    // The invariant culture makes English day and month names parse on any machine
                    // locale. "Tue Mar 20 7:34:20 2018" gives 20 Mar 2018 07:34:20, with Kind left
                    // Unspecified.
                    System.Globalization.CultureInfo localFormatter = CultureInfo.InvariantCulture;
                    string format = "ddd MMM d H:mm:ss yyyy";
                    result= DateTime.ParseExact(utcString, format, localFormatter);
                }
                catch
                {
                    
                    // try different format
                    try
                    {
                        
                        // Fallback for other forms, such as "2018-04-02 11:00:25.0". Such a result
                        // is marked UTC.
                        result = DateTime.SpecifyKind(DateTime.Parse(utcString), DateTimeKind.Utc); // "2018-04-02 11:00:25.0";
                    }
                    catch
                    {
                        return "";
                    }

                }
                
            }


            DateTime localTime = CaptureUtils.FromUtcToLocal(result); 
            // Prints a 12-hour clock with AM/PM. A local time of 19:34:20 on 20 Mar 2018 prints as
            // "07:34:20 PM Mar 20, 2018".
            return localTime.ToString("hh:mm:ss tt MMM dd, yyyy");
        }


        /// <summary>
        /// Returns whole seconds from 1970-01-01 to the parsed time, with no local-time conversion.
        /// Null, empty or unparseable input gives 0. The general parser is tried first here, the
        /// reverse of the string version.
        /// </summary>
        private int convertUTCTimeStringToLocalTimeUlong(string utcString)
        {
            // datetime has following formats :

            // time (yyyy-MMM-dd hh:mm::ss.000) : Tue Mar 20 7:34:20 2018
            // last scan(date) 2019/01/29

            if ((utcString == null) || (utcString == ""))
            {
                return 0;
            }

            DateTime result;

            try
            {
                result = DateTime.SpecifyKind(DateTime.Parse(utcString), DateTimeKind.Utc);
            }
            catch
            {
                // try different format
                try
                {
                    System.Globalization.CultureInfo localFormatter = CultureInfo.InvariantCulture;
                    // This exact format has two spaces before the day, unlike the format in
                    // convertUTCTimeStringToLocalTimeString.
                    string format = "ddd MMM  d H:mm:ss yyyy";
                    result = DateTime.ParseExact(utcString, format, localFormatter);
                }
                catch
                {
                    return 0;
                }
            }
            // For example, "2019/01/29" is 17,925 days after 1970-01-01, so the result is
            // 1,548,720,000. The int cast drops fractional seconds.
            TimeSpan diff = result - new DateTime(1970, 1, 1, 0, 0, 0);
            return (int)diff.TotalSeconds;
        }

        private static void setupThreatsConnection(bool force=false)
        {
            string threatsDBPath = CaptureUtils.getGuiThreatsDBPath();
            // Mode=Read Only keeps every connection made from this string from writing to
            // threats.db.
            m_threatsConnectionStr = "Data Source=" + threatsDBPath + ";Version=3;Mode=Read Only;TIMEOUT=10000;";
        }
        private static void setupDBConnection()
        {
            setupThreatsConnection();
        }

        //Queries
        private const string BASE_ACTION_QRY_STRING = "Select file,time, action FROM actions WHERE  action <> 4  and action <> 5 and status <> 2 and result <> \"\" order by id asc";

        private const string BASE_THREATS_QRY_STRING = "Select file,time, id FROM actions WHERE id > ";
        private const string BASE_THREATS_ACTION_QRY_STRING_PART2 = " order by id asc";

        /// <summary>
        /// Together with UNIQUE_THREAT_ID_QRY2, returns one row per threatId among rows above the
        /// id placed between them, in ascending id order.
        /// </summary>
        private const string UNIQUE_THREAT_ID_QRY = "Select id, threatId FROM actions where id > ";
        private const string UNIQUE_THREAT_ID_QRY2 = " GROUP BY threatId order by id;";

        // Non ATP based threats results
        private const string NON_ATP_THREAT_RESULT = "select actions.file, actions.time, actions.action, actions.threatId, actions.id, threats.json FROM actions inner join threats ON actions.threatId = threats.ID where actions.status <> 2 AND actions.action <> 4 and actions.action <> 5  and actions.action <> 3 and actions.action <> 4 and actions.action <> 5 and actions.threatId = @threatId";
        /// <summary>
        /// Appended to NON_ATP_THREAT_RESULT. Descending order makes the first row runActionQry
        /// reads the newest non-ATP action for the threat. The inner join drops actions that have
        /// no matching threats row.
        /// </summary>
        private const string NON_ATP_THREAT_RESULT2 = " order by actions.id desc";

        // ATP Based threats results
        private const string ATP_THREAT_RESULT = "select file, time, action, result, threatId, id, status FROM actions where status<> 2 AND  (  action = 4 or action = 5 or action = 3 ) and threatId = @threatId";
        /// <summary>
        /// Appended to ATP_THREAT_RESULT, so runActionQry reads the newest action of type 3, 4 or 5
        /// for the threat.
        /// </summary>
        private const string ATP_THREAT_RESULT2 = " order by id desc";

        /// <summary>
        /// Runs the pass on a new thread, so the watcher's event thread never waits on the mutex or
        /// the queries.
        /// </summary>
        private void OnThreatsDBChanged(Object source, FileSystemEventArgs e)
        {
           
            Thread t = new Thread(handleThreatsDBChanges);
            t.Start();
        }

        /// <summary>
        /// Full ATP rescan. m_lastId is reset under the mutex so every threat ID is fetched, and
        /// only the ATP pass runs. Afterwards m_lastId again holds the highest id, so the next
        /// change-driven pass sees only newer rows.
        /// </summary>
        public void updateATPDB()
        {
            m_threatMutex.WaitOne();
            m_lastId = 0;
            List<string> threadtIDs = getUniqueThreatID();
            m_threatMutex.ReleaseMutex();
            updateATPDB(threadtIDs);
        }

        /// <summary>
        /// The newest ATP row of each ID becomes one entry. Null results (no row or a failed query)
        /// and entries with an empty file or path are dropped. Callbacks fire only when at least
        /// one entry remains.
        /// </summary>
        private void updateATPDB(List<string> threatIDs)
        {
            m_ATPMutex.WaitOne();
            List<ThreatATPInfo> atpData = new List<ThreatATPInfo>();
            foreach (string a in threatIDs)
            {
                ThreatATPInfo actionInfo=null;
                actionInfo = runActionQry(ATP_THREAT_RESULT + ATP_THREAT_RESULT2, m_threatsConnectionStr, true, a);
                if ( (actionInfo != null) && ( actionInfo.file != "") && ( actionInfo.path != "") ) //Dont list all threats
                {
                    atpData.Add(actionInfo);
                }

            }
            if (atpData.Count > 0 )
            {
                sendATPCB(atpData);
            }
            
            m_ATPMutex.ReleaseMutex();

        }

        private void updateTryLtr(bool later)
        {
            m_tryLaterMutex.WaitOne();
            m_tryLaterBool = later;
            m_tryLaterMutex.ReleaseMutex();
        }

        /// <summary>
        /// Starts a 3-second delayed pass unless the previous retryReadDB thread is still alive,
        /// and clears m_tryLaterBool before starting it.
        /// </summary>
        private void retryReadDB()
        {
            bool shouldretry = false;
            if ((m_retryThread == null)||(!m_retryThread.IsAlive))
            {
                m_retryThread = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                shouldretry = true;
            }

            if (shouldretry)
            {
                updateTryLtr(false);
                m_retryThread = new Thread(retryThread);
                m_retryThread.Start();
            }
        }

        private void retryThread()
        {
            System.Threading.Thread.Sleep(3000);
            handleThreatsDBChanges();
        }
        /// <summary>
        /// Marks the pass as finished, so the next change event reads the database instead of
        /// deferring.
        /// </summary>
        private void SetCountOff()
        {
            m_updateCntMutex.WaitOne();
            count = 0;
            m_updateCntMutex.ReleaseMutex();
        }

        /// <summary>
        /// Set to 1 while a pass holds m_threatMutex to read IDs and non-ATP rows, otherwise 0.
        /// handleThreatsDBChanges and handleRetry read it without taking m_updateCntMutex.
        /// </summary>
        private static int count = 0;

        private void setCountOn()
        {
            m_updateCntMutex.WaitOne();
            count = 1;
            m_updateCntMutex.ReleaseMutex();
        }


        /// <summary>
        /// Keeps at most one delayed retry thread. A finished thread is replaced. A running one is
        /// joined (unless it is the caller) and replaced only when no pass is in progress (count
        /// 0), otherwise the pending retry is left to cover this change.
        /// </summary>
        private void handleRetry()
        {
            bool shouldretry=false;
            if (m_retryDBUpdateThread != null)
            {
                if (!m_retryDBUpdateThread.IsAlive)
                {
                    m_retryDBUpdateThread = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                    shouldretry = true;
                }
                else
                {

                    if (count == 0)
                    {
                        // A thread that joins itself never returns. When the retry thread reaches
                        // here from its own pass, it only drops the reference.
                        if (m_retryDBUpdateThread != Thread.CurrentThread)
                        {
                            // Blocks until the pending retry has finished its 5-second sleep and
                            // its pass.
                            m_retryDBUpdateThread.Join();
                        }
                        m_retryDBUpdateThread = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();
                        shouldretry = true;
                    }
                }
            }
            else
            {
                shouldretry = true;
            }

            if (shouldretry)
            {
                m_retryDBUpdateThread = new Thread(()=>
                        {
                            waitThread();
                        }
                );
                m_retryDBUpdateThread.Start();
            }


        }

        /// <summary>
        /// Delayed pass run by the retry thread. After the sleep it goes through the same count and
        /// mutex checks, so it may schedule yet another retry.
        /// </summary>
        private void waitThread()
        {
            System.Threading.Thread.Sleep(5000);
            handleThreatsDBChanges();
        }



        private void handleThreatsDBChanges()
        {
            // Another pass is reading. Instead of queuing on the mutex, this change is left to the
            // delayed retry.
            if (count != 0)
            {
                handleRetry();
                return;
            }
            TimeSpan timeout = new TimeSpan(0, 0, MAX_DB_TIME_SEC);

            try
            {
                // The wait gives up after MAX_DB_TIME_SEC (5 seconds) and leaves this pass to a
                // delayed retry. An abandoned mutex ends this pass with no reads.
                if (!m_threatMutex.WaitOne(timeout))
                {
                    handleRetry();
                    return;
                }
            }
            catch (AbandonedMutexException)
            {
                return;
            }

            // From here on, change events that arrive skip the mutex wait and go straight to
            // handleRetry.
            setCountOn();


            List<ThreatATPInfo> nonAtpData = new List<ThreatATPInfo>();
            // Advances m_lastId. IDs come only from rows newer than the previous pass, but
            // runActionQry then reads each threat's newest row of any id.
            List<string> threadtIDs = getUniqueThreatID();
            foreach (string a in threadtIDs)
            {
                ThreatATPInfo actionInfo=null;
                 actionInfo = runActionQry(NON_ATP_THREAT_RESULT + NON_ATP_THREAT_RESULT2, m_threatsConnectionStr, false, a);
                if ((actionInfo != null) && (actionInfo.file != "") && (actionInfo.path != "")) //Dont list all threats
                {
                    nonAtpData.Add(actionInfo);
                }
            }
          
            // handle non ATP events
            try
            {
                // Released before any callback runs, so callback work and the ATP pass that
                // follows (on the same ID list under m_ATPMutex) never hold up the next change. A
                // failed release is only logged.
                m_threatMutex.ReleaseMutex();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error with release Mutex:" + e.ToString());
            }
            SetCountOff();


           
            if (nonAtpData.Count > 0)
            {
                sendNonATPCB(nonAtpData);
            }

            // handle ATP events
            updateATPDB(threadtIDs);

        }

        // Results for ATP
        public class MethodOutputSha256
        {
            /// <summary>
            /// JavaScriptSerializer matches these property names to the keys inside the
            /// MethodOutput object of an action 4 result.
            /// </summary>
            public string status { get; set; }
            public string file_type { get; set; }
            public string sha256 { get; set; }
            public string first_seen_on { set; get; }
        }

        public class ATPResultSha256Qry
        {
            public MethodOutputSha256 MethodOutput { get; set; }
        }


        /// <summary>
        /// Shape of the result JSON for action type 10: a single "action" value.
        /// </summary>
        public class killQuarantineJson
        {
            public string action { get; set; }
        }






        /// <summary>
        /// Turns an ATP row's action type, status and result JSON into display text. It may fill
        /// dbEntry's fileType, sha and firstSeen, and sets isDone when the row is final. An empty
        /// result, an unmatched JSON status or any other type falls back to "Analyzing suspicious
        /// file".
        /// </summary>
        private string parseATPResults(int atpType, string jsonResult, int status, ref ThreatATPInfo dbEntry, ref bool isDone)
        {
            var act = "Analyzing suspicious file";
            if (jsonResult != "")
            {
                if (atpType == 4) //GimmeShaResult
                {
                    JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                    var resultObj = jsonSerializer.Deserialize<ThreatDBHandler.ATPResultSha256Qry>(jsonResult);
                    var resultObj2 = resultObj.MethodOutput;

                    // JSON with no MethodOutput or no status throws here. runActionQry catches and
                    // logs it, and that threat yields null, which the caller skips.
                    string atpStatus = resultObj2.status.ToLower();
                    dbEntry.fileType = resultObj2.file_type;
                    dbEntry.sha = resultObj2.sha256;
                    dbEntry.firstSeen =  convertUTCTimeStringToLocalTimeString(resultObj2.first_seen_on);

                    // Checked after the fields are filled, so a timed-out row still carries its
                    // file type, hash and first-seen time.
                    if (status == TIMED_OUT_STATUS) //Time out
                    {
                        isDone = true;
                        return "Malicious file detected ( Timed Out )";
                    }
                    /* if else to match strings case insensitive*/
                    if (atpStatus == "running")
                    {
                        //waiting for results
                        return "Analyzing suspicious file";
                    }
                    else if (atpStatus == "unknown")
                    {
                        //nothing to do in this case, upload file

                        return "File needs uploading";
                    }
                    else if (atpStatus == "bad")
                    {
                        isDone = true;
                        return "Malicious file detected";
                    }
                    else if (atpStatus == "good")
                    {

                        isDone = true;
                        return "Non Malicious file";
                    }
                }
                else
                {
                    //Other ATP result types
                    if (atpType == 5)
                    {
                        //Upload file
                        if (status == 0) //Done
                        {
                            // An upload with status 0 is final, and its raw result JSON is
                            // returned as the display text.
                            isDone = true;
                            return jsonResult;
                        }
                        // file not done uploading
                        return "Uploading suspicious file";
                    }
                    else if (atpType ==10)
                    {
                       
                        JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                        var resultObj = jsonSerializer.Deserialize<ThreatDBHandler.killQuarantineJson>(jsonResult);
                        var res1 = resultObj.action;
                        // Any action value other than kill or quarantine is shown as it is. A
                        // missing one makes the returned text null.
                        if (res1 == "kill") { res1 = "Suspicious processes Killed"; }else if (res1 == "quarantine") { res1 = "Suspicious processes quarantined"; }
                        act = res1;
                    }
                }
            }
            return act;
        }

       


        /// <summary>
        /// Maps an actions.action code to text for non-ATP rows. Codes 3 and 10 both read
        /// "Quarantined", and unknown codes give "".
        /// </summary>
        private string typeToActStr(int type)
        {
            // type 0 = No action
            if (type == 0)
                return "No action";
            else if(type == 1)
                return "Detected";
            else if (type == 2)
                return "Suspicious activity detected";
            else if (type == 3)
                return "Quarantined";
            else if (type == 4)
                return "Threat Hash uploaded";
            else if (type == 5)
                return "Threat File uploaded";
            else if (type == 10)
                return "Quarantined";
            else
                return "";
        }


        /// <summary>
        /// Returns the non-empty threat IDs that have rows above m_lastId, then moves m_lastId to
        /// the id of the last row read. For example, with m_lastId 10 and grouped rows returned
        /// with ids 12 and 15, the list holds their two threat IDs and m_lastId becomes 15.
        /// </summary>
        private List<string> getUniqueThreatID()
        {
            List<string> qryBack = new List<string>();

            int max_id = m_lastId;

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(m_threatsConnectionStr))
                {
                    try
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(UNIQUE_THREAT_ID_QRY + m_lastId.ToString()+ UNIQUE_THREAT_ID_QRY2, conn))
                        {
                            try
                            {
                                cmd.Connection.Open();
                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {

                                        /* Threat ID based results */
                                        string threatID = reader["threatID"].ToString();
                                        // A row with an empty threatId adds no ID but still
                                        // advances max_id.
                                        if (threatID.Length > 0)
                                        {
                                            qryBack.Add(threatID);
                                            
                                        }

                                        max_id = Convert.ToInt32(reader["id"]);

                                        
                                    }
                                }
                            }
                            catch (Exception eq)
                            {
                                // A reader failure keeps the IDs and max_id read so far. The outer
                                // catches instead discard both and keep m_lastId as it was.
                                Console.WriteLine("exception during ExecuteReader: " + eq.ToString());
                                CCWinGuiDump.writeCrash(eq);
                            }
                        }
                    }
                    catch (Exception e3)
                    {
                        Console.WriteLine("getUniqueThreatID cmd error: " + e3.ToString());
                        max_id = m_lastId;
                        qryBack = new List<string>();
                    }
                }
            }
            catch (Exception e2)
            {
                Console.WriteLine("getUniqueThreatID error: " + e2.ToString());
                qryBack = new List<string>();
                max_id = m_lastId;
            }
            m_lastId = max_id;
            return qryBack;
        }


        /// <summary>
        /// Builds a ThreatATPInfo from the first row only. It returns null when no row matches or
        /// when any step throws, and each exception is logged.
        /// </summary>
        private ThreatATPInfo runActionQry(string qryStr,string connectStr, bool isAtp=false, string threatIdParam=null)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(connectStr))
                {
                    try
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(qryStr, conn))
                        {
                            try
                            {
                                if (threatIdParam != null)
                                {
                                    cmd.Parameters.AddWithValue("@threatId", threatIdParam);
                                }
                                cmd.Connection.Open();
                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                    

                                        ThreatATPInfo atpInfo = new ThreatATPInfo();

                                        /* non Threat results start */
                                        //file name
                                        String filePath = reader["file"].ToString();
                                        // Only the non-ATP query selects threats.json, so this
                                        // fallback is limited to it; reading "json" from an ATP
                                        // row would throw.
                                        if ((filePath.Length == 0) &&(!isAtp))
                                        {
                                            filePath = "Unknown threat";
                                            String jsoncol = reader["json"].ToString();
                                            if (jsoncol.Length > 0)
                                            {
                                                int loc = jsoncol.IndexOf("display_name");
                                                if (loc >= 0)
                                                {
                                                    // Skips 15 characters from the start of the key,
                                                    // which is the length of display_name":". So
                                                    // {"display_name":"abc"} gives "abc". With a space
                                                    // after the colon the value starts with a quote,
                                                    // loc2 is 0, and "Unknown threat" stays.
                                                    string tmpString = jsoncol.Substring(loc + 15);
                                                    int loc2 = tmpString.IndexOf("\"");
                                                    if (loc2 > 0)
                                                    {
                                                        tmpString = tmpString.Substring(0, loc2);
                                                        filePath = tmpString;
                                                    }
                                                }
                                            }
                                        }

                                        // threat ID
                                        String threatID = reader["threatId"].ToString();
                                        //Time
                                        string time = reader["time"].ToString();
                                        atpInfo.localTime = convertUTCTimeStringToLocalTimeString(time);
                                        // Both fields come from the same time column: the first is
                                        // display text, the second is seconds since 1970.
                                        atpInfo.localTimeUint64 = (ulong)convertUTCTimeStringToLocalTimeUlong(time);

                                        int lastRowId = Convert.ToInt32(reader["id"]);
                                        

                                        atpInfo.filePath = filePath;
                                        atpInfo.file = Path.GetFileName(filePath);
                                        int loz = filePath.LastIndexOf("\\");
                                        atpInfo.path = filePath;

                                        // For "C:\dir\x.exe" the path becomes "C:\dir" and file is
                                        // "x.exe". With no backslash, path keeps the whole string.
                                        if ( loz != -1)
                                        {
                                            atpInfo.path = filePath.Substring(0, loz);
                                        }
    

                                        atpInfo.threatID = threatID;




                                        atpInfo.lastDbRow = lastRowId;

                                        //Action
                                        int actionType = Convert.ToInt32(reader["action"]);

                                        string action = "";

                                        atpInfo.isATP = isAtp;
                                        atpInfo.isSuspicious = false;
                                        atpInfo.isThreatActive= false;
                                        // Code 2 marks the threat as suspicious and code 1 as
                                        // active; every other code leaves both flags false.
                                        if (actionType == 2)
                                        {
                                            atpInfo.isSuspicious = true;
                                        }
                                        else if (actionType == 1) //Active
                                        {
                                            atpInfo.isThreatActive = true;
                                        }

                                    


                                        // status and result are read only in the ATP branch,
                                        // because only the ATP query selects those columns.
                                        if (!isAtp)
                                        {
                                            action = typeToActStr(actionType); 
                                        }
                                        else
                                        {
                                        

                                            int status = Convert.ToInt32(reader["status"]);
                                            string resultStr = reader["result"].ToString(); //Result in JSON

                                            // With an empty result, action stays "" and isDone is
                                            // not assigned here.
                                            if (resultStr != "")
                                            {

                                                bool isDone = false;
                                                action = parseATPResults(actionType, resultStr, status, ref atpInfo, ref isDone);
                                                atpInfo.isDone = isDone;
                                                atpInfo.isBlocked = actionType == 10;
                                                atpInfo.isQuarantined = actionType == 3;
                                                // When atpInfo.action already holds text, "detected"
                                                // in it is rewritten. Otherwise the action text from
                                                // parseATPResults is kept, or for quarantine the
                                                // fixed quarantine text is used.
                                                if (atpInfo.isBlocked)
                                                {
                                                    if (atpInfo.action != null)
                                                    {
                                                        action = atpInfo.action.Replace("detected", "blocked");
                                                    }
                                                }
                                                else if (atpInfo.isQuarantined)
                                                {
                                                    if (atpInfo.action != null)
                                                    {
                                                        action = atpInfo.action.Replace("detected", "quarantined");
                                                    }
                                                    else
                                                    {
                                                        action = "Quarantined suspicious file";
                                                    }
                                                    // Quarantine rows always count as done, whatever
                                                    // parseATPResults reported.
                                                    atpInfo.isDone = true;
                                                }
                                            }
                                        }

                                        atpInfo.action = action;
                                        return atpInfo;

                                    }
                                }
                            }
                            catch (Exception eq)
                            {
                                Console.WriteLine("exception during ExecuteReader: " + eq.ToString());
                                CCWinGuiDump.writeCrash(eq);
                            }
                        }
                    }
                    catch (Exception eq)
                    {
                        Console.WriteLine("error: {0}\n", eq.ToString());
                    }
                }
            }
            catch (Exception eq)
            {
                Console.WriteLine("error: {0}\n", eq.ToString());
            }
            return null;
        }
    }
}
