/*
 * Reads web filtering events from a local SQLite events database and turns them into
 * WebProtectionItemInfo rows for registered listeners. SetupDBMonitor watches the database file,
 * and each change starts a thread that runs handleCFCEventDBChanges, which skips unchanged write
 * times, takes a shared mutex, calls getNewBlockedEvents and passes the resulting list to every
 * callback. getNewBlockedEvents queries rows with an ID above the last one seen, builds URLs with
 * getShortUrl and getFullUrl, and gets display text from getBlockedReason, which maps category bit
 * masks to names through the two category tables. The last seen ID and the last read time are
 * instance state carried from one read to the next.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Cryptography;
using System.Diagnostics;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Management;
using System.Runtime;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.IO.Pipes;
using System.Web;
using System.Diagnostics.Eventing.Reader;
using System.DirectoryServices.AccountManagement;
using System.Web.Configuration;
using System.Web.UI;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using ObmeRen;

namespace ObmeRen
{
    /// <summary>
    /// The only instance is created through Instance, since the constructor is private.
    /// </summary>
    class CFCEventDB
    {

        /// <summary>
        /// Values number from 0 in declaration order and are compared with the integer Reason
        /// column, so REASON_ALLOWED_SITE is 8, the value the event query leaves out, and
        /// REASON_UNAUNTHOIZED_REPUT is 12.
        /// </summary>
        public enum WEB_CF_REASON : uint
        {
            REASON_NONE = 0,
            REASON_UNAUNTHOIZED_DOMAIN ,
            REASON_UNAUNTHOIZED_KEYWORD,
            REASON_UNAUNTHOIZED_CAT,
            REASON_UNAUNTHOIZED_PROCESS,
            REASON_UNAUNTHOIZED_DEST,
            REASON_MALWARE,
            REASON_ECHO,
            REASON_ALLOWED_SITE,
            REASON_SAFE_SEARCH,
            REASON_BOTNET,
            REASON_BLOCK_DEF,
            REASON_UNAUNTHOIZED_REPUT
        }

        /// <summary>
        /// Bit 58 of the low category mask; in both category tables index 58 is "Malware", so a
        /// category block with this bit set is shown with the malware popup instead of the HTTP
        /// one.
        /// </summary>
        private const long GUI_MALWARE_CAT_BIT = 0x0400000000000000;

        /// <summary>
        /// Rebuilt from the current events database path each time Instance is read;
        /// getNewBlockedEvents opens a new connection with it on every read.
        /// </summary>
        static string m_cfcEventsConnectionStr = "";
        /// <summary>
        /// Shared by all threads; handleCFCEventDBChanges holds it around the query and the
        /// callbacks so overlapping change threads do not read at once, and a thread that cannot
        /// get it within 10 ms returns without reading.
        /// </summary>
        static Mutex m_cfcEventDBMutex = new Mutex();
        /// <summary>
        /// Rows whose PolicyId text equals this value are marked as web protection events, all
        /// others as web content filter events.
        /// </summary>
        private static string WEB_PROTECTION_POLICY_ID = "2345678910";

        /// <summary>
        /// Lazy builds the single instance on the first access of Value, using its default
        /// thread-safe initialization.
        /// </summary>
        private static readonly Lazy<CFCEventDB> _instance = new Lazy<CFCEventDB>(
                                                    () => new CFCEventDB()
                                                                                );
        public static CFCEventDB Instance
        {
            get
            {
                // The connection string is refreshed before the instance is returned, so a read
                // after a change of the database path uses the new path.
                CFCEventDB.setupDBConnection();
                return _instance.Value;
            }
        }

        /// <summary>
        /// The last seen ID is appended directly after "ID &gt; ", followed by one of the two
        /// ordering tails below. Reason 8 is REASON_ALLOWED_SITE, so allowed-site rows are never
        /// returned.
        /// </summary>
        private const string BASE_EVENT_QRY_STRING_PART1 = "Select ID, Time, Policy, Reason, strData, Port, IntData, "+
                                                            "scheme, Domain, Path, Process, User, Address, Blocked, "+
                                                            "Overridden, PolicyId  FROM cfe_events WHERE Reason <> 8 AND ID > ";
        /// <summary>
        /// Used once an ID has been seen: rows come oldest first, so the list handed to callbacks
        /// is in ID order.
        /// </summary>
        private const string BASE_EVENT_QRY_STRING_PART2 = " order by ID asc";
        /// <summary>
        /// Used while the last ID is 0: only the 50 newest rows, newest first, so an existing
        /// database is not loaded in full on the first read.
        /// </summary>
        private const string BASE_EVENT_QRY_STRING_LIMIT50 = " order by ID desc LIMIT 50";

        /// <summary>
        /// Category names for masks without the extended flag: 64 entries indexed by bit position
        /// in the low mask, where index 58 is "Malware" and 63 is "Not Rated".
        /// </summary>
        static string[] BLOCKED_CATS = new string[]
                { "Violence/Hate/Racism", "Intimate Apparel/Swimsuit", "Nudism", "Pornography",
                  "Weapons", "Adult/Mature Content", "Cult/Occult", "Drugs/Illegal Drugs",
                  "Illegal Skills/Questionable Skills", "Sex Education", "Gambling", "Alcohol/Tobacco",
                  "Chat/Instant Messaging (IM)", "Arts/Entertainment", "Business and Economy", "Abortion/Advocacy Groups",
                  "Education", "", "Cultural Institutions", "Online Banking",
                  "Online Brokerage and Trading", "Games", "Government", "Military",
                  "Political/Advocacy Groups", "Health", "Information Technology", "Hacking/Proxy Avoidance Systems",
                  "Search Engines and Portals", "E-Mail", "Web Communications", "Job Search",
                  "News and Media", "Personals and Dating", "Usenet News Groups", "Reference",
                  "Religion", "Shopping", "Internet Auctions", "Real Estate",
                  "Society and Lifestyle", "Gay and Lesbian Issues", "Restaurants and Dining", "Sports/Recreation",
                  "Travel", "Vehicles", "Humor/Jokes", "Multimedia",
                  "Freeware/Software Downloads", "Pay to Surf Sites", "", "",
                  "Kid Friendly", "Advertisement", "Web Hosting", "Other",
                  "Internet Watch Foundation CAIC", "Social Networking", "Malware", "Radicalization and Extremism",
                  "", "", "", "Not Rated" };

        /// <summary>
        /// Category names for masks whose high word has its top bit set: 97 entries, with indexes 0
        /// to 63 for low-mask bits and 64 to 96 for high-mask bits 0 to 32; the first 64 keep the
        /// same bit order as BLOCKED_CATS.
        /// </summary>
        static string[] BLOCKED_CATS5 = new string[]
                  { "Violence", "Intimate Apparel/Swimsuit", "Nudism", "Pornography",
                  "Weapons", "Adult/Mature Content", "Cult/Occult", "Drugs/Illegal Drugs",
                  "Illegal Skills/Questionable Skills", "Sex Education", "Gambling", "Alcohol/Tobacco",
                  "Chat/Instant Messaging (IM)", "Arts/Entertainment", "Business and Economy", "Abortion/Advocacy Groups",
                  "Education", "Training and Tools", "Cultural Institutions", "Online Banking",
                  "Online Brokerage and Trading", "Games", "Government", "Military",
                  "Political/Advocacy Groups", "Health", "Information Technology/Computers", "Hacking",
                  "Search Engines and Portals", "E-Mail", "Web Communications", "Job Search",
                  "News and Media", "Personals and Dating", "Usenet News Groups", "Reference",
                  "Religion", "Shopping", "Internet Auctions", "Real Estate",
                  "Society and Lifestyle", "Gay and Lesbian Issues", "Restaurants and Dining", "Sports",
                  "Travel", "Vehicles", "Humor/Jokes", "Multimedia",
                  "Freeware/Software Downloads", "Pay to Surf Sites", "Internet Portals", "Keyloggers and Monitoring",
                  "Kid Friendly", "Advertisement", "Web Hosting", "Other",
                  "Internet Watch Foundation CAIC", "Social Networking", "Malware", "Radicalization and Extremism",
                  "Hate and Racism", "Questionable", "Proxy Avoidance and Anonymizers", "Not Rated",
                  "Spyware and Adware", "Legal", "Hunting and Fishing", "Online Greeting Cards",
                  "Recreation and Hobbies", "Home and Garden", "Fashion and Beauty", "Personal Sites and Blogs",
                  "Local Information", "Translation", "Music", "Computer and Internet Security",
                  "Online Personal Storage", "Content Delivery Networks", "Image and Video Search", "Dynamic Content",
                  "P2P", "Open HTTP Proxies", "Marijuana", "Cheating",
                  "Gross", "Phishing and Other Frauds", "Bot Nets", "SPAM URLs",
                  "Confirmed SPAM Sources", "Unconfirmed SPAM Sources", "Parked Domains", "Dead Sites",
                  "Private IP Addresses", "Self Harm", "DNS Over HTTPS", "LOW-THC Cannabis Products",
                  "Generative AI"
                 };

        /// <summary>
        /// Configured and enabled by SetupDBMonitor; until then it raises no events.
        /// </summary>
        System.IO.FileSystemWatcher m_cfcEventDBWatcher = new System.IO.FileSystemWatcher();

        /// <summary>
        /// Highest event ID handed out so far; 0 means nothing has been read yet and selects the
        /// 50-row first query. It only moves after a read and stays 0 while the table has no
        /// matching rows.
        /// </summary>
        int m_lastId = 0;
        /// <summary>
        /// Seconds since the epoch at construction, then at the end of each read; rows with a Time
        /// at or after it are treated as new and get a popup.
        /// </summary>
        int m_lastDBEntryTime = CaptureUtils.secondsSenseEpoch();
        /// <summary>
        /// Duplicates are ignored by delegate equality, so a listener registered twice is still
        /// called once per batch.
        /// </summary>
        public void addCFCEventChangeCB(Func<List<WebProtectionItemInfo>, int> cb)
        {
            if (!m_cfcEventChangeCBs.Contains(cb))
            {
                m_cfcEventChangeCBs.Add(cb);
            }
        }

        /// <summary>
        /// Removing a listener that was never added does nothing.
        /// </summary>
        public void removeCFCEventChangeCB(Func<List<WebProtectionItemInfo>, int> cb)
        {
            if (m_cfcEventChangeCBs.Contains(cb))
            {
                m_cfcEventChangeCBs.Remove(cb);
            }
        }

        /// <summary>
        /// Private so the class is only reached through Instance.
        /// </summary>
        private CFCEventDB()
        {
        }

        protected virtual void Finalizer()
        {
        }

        List<Func<List<WebProtectionItemInfo>, int>> m_cfcEventChangeCBs = new List<Func<List<WebProtectionItemInfo>, int>>();
        System.DateTime m_lastWriteTime;

        /// <summary>
        /// Calls listeners in registration order on the calling thread, which from
        /// handleCFCEventDBChanges means while the mutex is held; an empty batch is still passed
        /// on, and the int results are ignored.
        /// </summary>
        void sendWebProtectEventCB(List<WebProtectionItemInfo> data)
        {
            foreach (var cb in m_cfcEventChangeCBs)
            {
                cb(data);
            }
        }

        /// <summary>
        /// Each change notification starts its own thread for handleCFCEventDBChanges, so the
        /// watcher's handler returns at once.
        /// </summary>
        void OnCFCEventDBChanged(object source, FileSystemEventArgs e)
        {
            Thread t = new Thread(handleCFCEventDBChanges);
            t.Start();
        }

        /// <summary>
        /// Points the watcher at cfcevents.db in the GUI directory, reporting last-write and
        /// creation-time changes through Changed, then runs one read directly on the calling thread
        /// so events already in the file are delivered without waiting for a change.
        /// </summary>
        public void SetupDBMonitor()
        {
            String datadir = CaptureUtils.getGuiDirectory();

            m_cfcEventDBWatcher.Path = datadir;
            m_cfcEventDBWatcher.Filter = "cfcevents.db";
            m_cfcEventDBWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            m_cfcEventDBWatcher.Changed += new FileSystemEventHandler(OnCFCEventDBChanged);

            m_cfcEventDBWatcher.EnableRaisingEvents = true;
            handleCFCEventDBChanges();
        }

        /// <summary>
        /// Builds a read-only SQLite connection string for the events database path.
        /// </summary>
        private static void setupThreatsConnection(bool force = false)
        {
            string fileLocation = CaptureUtils.getGuiCFCEventsDBPath();
 
            m_cfcEventsConnectionStr = "Data Source=" + fileLocation + ";Version=3;Mode=Read Only;TIMEOUT=10000;";
        }

        private static void setupDBConnection()
        {
            setupThreatsConnection();
        }


        /// <summary>
        /// A missing file or an unchanged last write time returns before the mutex is tried, so
        /// several notifications for one write cause a single read.
        /// </summary>
        void handleCFCEventDBChanges()
        {

            // check if file exists
            String fname = CaptureUtils.getGuiDirectory() + "\\cfcevents.db";
            if (!System.IO.File.Exists(fname))
            {
                return;
            }

            System.DateTime lastWriteTime = System.IO.File.GetLastWriteTime(fname);
            if (lastWriteTime == m_lastWriteTime)
            {
                return;
            }
            m_lastWriteTime = lastWriteTime;

            // The mutex is released on this same thread after the callbacks, as a Mutex must be
            // released by the thread that owns it.
            if (!m_cfcEventDBMutex.WaitOne(10))
            {
                return;
            }

            List<WebProtectionItemInfo> events = getNewBlockedEvents();

            sendWebProtectEventCB(events);

            m_cfcEventDBMutex.ReleaseMutex();
        }

        /// <summary>
        /// Reads rows with an ID above m_lastId and builds one WebProtectionItemInfo each, then
        /// moves m_lastId to the highest ID read and m_lastDBEntryTime to now. A failure while
        /// reading rows keeps the rows already built, while a failure to create or open the
        /// connection returns an empty list.
        /// </summary>
        List<WebProtectionItemInfo> getNewBlockedEvents()
        {
            List<WebProtectionItemInfo> events = new List<WebProtectionItemInfo>();
            // Starts at the current last ID, so a read that finds no rows leaves m_lastId
            // unchanged.
            int lastIdInBatch = m_lastId;

            string qry = BASE_EVENT_QRY_STRING_PART1 + m_lastId.ToString() + BASE_EVENT_QRY_STRING_PART2;

            if (m_lastId == 0)
            {
                qry = BASE_EVENT_QRY_STRING_PART1 + m_lastId.ToString() + BASE_EVENT_QRY_STRING_LIMIT50;
            }
              
            // Captured before the query: the popup threshold is the end time of the previous read,
            // or the construction time before the first read.
            int nowTime = m_lastDBEntryTime;

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(m_cfcEventsConnectionStr))
                {
                    try
                    {
                        conn.Open();
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(qry, conn))
                            {
                                try
                                {
                                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            // Time, Reason and IntData default to -1 when their
                                            // column text is empty.
                                            long time = -1;
                                            String timeStr = reader["Time"].ToString();
                                            if (timeStr.Length > 0) { time = Convert.ToInt64(timeStr); }
                                            String id = reader["ID"].ToString();
                                            String policy = reader["policy"].ToString();

                                            String process = reader["Process"].ToString();
                                            String scheme = reader["Scheme"].ToString();
                                            String domain = reader["Domain"].ToString();
                                            String path = reader["Path"].ToString();
                                            string strData = reader["StrData"].ToString();
                                            String user = reader["User"].ToString();
                                            String address = reader["Address"].ToString();
                                            String port = reader["Port"].ToString();
                                            String policyId = reader["PolicyId"].ToString();

                                            // A Reason of -1 matches no enum member and so falls
                                            // to the default text in getBlockedReason.
                                            int reason = -1;
                                            String reasonStr = reader["Reason"].ToString();
                                            if (reasonStr.Length > 0)
                                            {
                                                reason = Convert.ToInt32(reasonStr);
                                            }

                                            long intData = -1;
                                            long intData1 = 0;
                                            String intDataStr = reader["IntData"].ToString();

                                            if (intDataStr.Length > 0)
                                            {
                                                // A 128-character IntData is a base-2 string whose
                                                // first 64 digits are the high mask and last 64 the
                                                // low mask; a 64-digit value starting with 1 parses
                                                // to a negative long that keeps the bit pattern
                                                // getBlockReasonFromLong reads back as ulong. Any
                                                // other length is read as a decimal low mask with
                                                // the high mask left at 0, which selects
                                                // BLOCKED_CATS.
                                                if (intDataStr.Length == 128)
                                                {
                                                    intData1 = Convert.ToInt64(intDataStr.Substring(0, 64), 2);  // High
                                                    intData = Convert.ToInt64(intDataStr.Substring(64), 2);      // Low
                                                }
                                                else
                                                {
                                                    intData = Convert.ToInt64(intDataStr);
                                                }
                                            }

                                            // Blocked and Overridden are true for any non-zero
                                            // integer and false when empty.
                                            bool blocked = false;
                                            String blockedStr = reader["Blocked"].ToString();
                                            if (blockedStr.Length > 0)
                                            {
                                                blocked = Convert.ToInt32(blockedStr) != 0;
                                            }

                                            bool overriden = false;
                                            String overridenStr = reader["Overridden"].ToString();
                                            if (overridenStr.Length > 0)
                                            {
                                                overriden = Convert.ToInt32(overridenStr) != 0;
                                            }

                                            WebProtectionItemInfo item = new WebProtectionItemInfo();


                                            if (policyId == WEB_PROTECTION_POLICY_ID)
                                            {
                                                item.filterType = WebProtectionItemInfo.webFilteringType.WebProtectionFilterType;
                                            }
                                            else
                                            {
                                                item.filterType = WebProtectionItemInfo.webFilteringType.WebContentFilterType;
                                            }

                                            bool showPopup = false;
                                            // Only rows stamped at or after the previous read's
                                            // end time get a popup; rows with earlier times are
                                            // listed without one. The HTTP popup is the default,
                                            // and the malware check below may replace it.
                                            if (time >= nowTime)
                                            {
                                                showPopup = true;
                                                item.showPopupHTTP = true;
                                                item.showPopupMalware = false;
                                            }
                                            else
                                            {
                                                item.showPopupHTTP = false;
                                                item.showPopupMalware = false;
                                            }

                                            // A formatting failure leaves the time text empty
                                            // instead of dropping the row; the format is 12-hour
                                            // time with AM or PM, then month abbreviation, day and
                                            // four-digit year.
                                            DateTime dTime = CaptureUtils.FromEpochTimeToLocal(time);
                                            String timeStr1 = "";
                                            try
                                            {
                                                timeStr1 = dTime.ToString("hh:mm:ss tt MMM dd, yyyy");
                                            }
                                            catch
                                            {
                                                timeStr1 = "";
                                            }

                                            item.localTime = timeStr1;

                                            // Both URLs prefer the domain over the address; the
                                            // reason text below is given the short one, so
                                            // messages name the site without its path.
                                            item.fullUrl = getFullUrl(scheme, domain, path, port, address);
                                            item.shortUrl = getShortUrl(scheme, domain, address);
                                            item.blocked = blocked;
                                            item.overriden = overriden;
                                            item.policy = policy;
                                            item.user = user;
                                            string popupMsg = "";
                                            long blockedCat;

                                            // For reason 3 with IntData "1024" and blocked set,
                                            // bit 10 of the low mask gives "Gambling", so the row
                                            // text is "Gambling web site blocked".
                                            item.blockedReason = getBlockedReason(reason, intData, intData1, strData, process, 
                                                                                item.shortUrl, item.blocked, out popupMsg, out blockedCat);

                                            // A popup row switches to the malware popup for a
                                            // category block whose low mask has
                                            // GUI_MALWARE_CAT_BIT set, or for REASON_MALWARE; all
                                            // other reasons keep the HTTP popup.
                                            if (showPopup)
                                            {
                                                // blockedCat is the raw low mask only for category
                                                // reasons; for other reasons it is -1 and not read.
                                                if (reason == ((int)WEB_CF_REASON.REASON_UNAUNTHOIZED_CAT) && (blockedCat & GUI_MALWARE_CAT_BIT) == GUI_MALWARE_CAT_BIT)
                                                {
                                                    item.showPopupMalware = true;
                                                    item.showPopupHTTP = false;
                                                }
                                                else if (reason == ((int)WEB_CF_REASON.REASON_MALWARE))
                                                {
                                                    item.showPopupMalware = true;
                                                    item.showPopupHTTP = false;
                                                }
                                            }
                                            item.threatID = id;
                                            item.path = item.fullUrl;

       
                                            // Tracks the highest ID read, which with the first
                                            // read's descending order is its first row.
                                            lastIdInBatch = Math.Max(lastIdInBatch, Convert.ToInt32(id));
                                            item.popupMsg = popupMsg;
                                            item.viewTableRow = -1;

                                            // Raw epoch seconds kept as an unsigned value; a
                                            // missing time of -1 wraps to 18446744073709551615
                                            // through the unchecked cast.
                                            item.localTimeUint64 = unchecked((ulong)time);
                                            events.Add(item);
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Rows built before the failure stay in the list, and their
                                    // IDs still advance m_lastId.
                                    Console.WriteLine("exception during ExecuteReader: " + exc.ToString());
                                    CCWinGuiDump.writeCrash(exc);
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Console.WriteLine("SQLiteCommand error: " + exc.ToString());
                            CCWinGuiDump.writeCrash(exc);
                        }
                    }
                    catch (Exception exc)
                    {
                        // An open failure with exactly this message is neither dumped nor printed;
                        // in either case the batch is empty.
                        if (exc.Message != "unable to open database file")
                        {
                            CCWinGuiDump.writeCrash(exc);
                            Console.WriteLine("Last cfc events DB entry read :{0}", exc.ToString());
                        }
                        events = new List<WebProtectionItemInfo>();
                    }
                }
            }
            catch (Exception exc)
            {
                CCWinGuiDump.writeCrash(exc);
                Console.WriteLine("Last cfc events DB entry read :{0}", exc.ToString());
                events = new List<WebProtectionItemInfo>();
            }

            // Set after the read attempt, so the next read's popup threshold is this moment and
            // its query starts above the highest ID seen.
            m_lastDBEntryTime = CaptureUtils.secondsSenseEpoch();
            m_lastId = lastIdInBatch;

            return events;
        }
        
        
        String getShortUrl(String scheme, String domain, String address)
        {
            if (domain.Length > 0)
            {
               return scheme  + "://" + domain;
            }
            if (address.Length > 0)
            {
                return scheme + "://" + address ;
            }
            return "";
        }

        String getFullUrl(string scheme, string domain, string path, string port, string address)
        {
            string url = "";
            if (domain.Length > 0)
            {
                url = scheme + "://" + domain;
            }
            else if (address.Length > 0)
            {
                url = scheme + "://" + address ;
            }
            else
            {
                return "";
            }

            if (path.Length > 0)
            {
                // KB 361454 - this is to avoid the case of having '//' at the end of the URL. If the path is '/' just
                // don't add anything else
                if (path.Length > 0 && path != "/")
                {
                    url += path;
                }
                else
                {
                    // make sure the last char is '/'
                    if (!url.EndsWith("/"))
                    {
                        url += "/";
                    }
                }
            }

            return url;
        }


        /// <summary>
        /// Returns the short text for the event list and sets popupMsg to a longer sentence that
        /// also names the URL, with the action reading "blocked" or "logged". blockedCat is the raw
        /// low mask for category blocks and -1 otherwise. Reasons without their own case, including
        /// REASON_MALWARE, REASON_BOTNET, unknown values and -1, use the generic "Web site ..."
        /// text.
        /// </summary>
        String getBlockedReason(int reason, long intData, long intData1, String strData, 
                                String process, String fullPath, bool blocked, out String popupMsg, out long blockedCat)
        {
            String rc = "";
            popupMsg = "";
            blockedCat = -1;
            // Casting an out-of-range int to the enum does not throw; the value just matches no
            // case.
            WEB_CF_REASON reasonType = (WEB_CF_REASON)reason;
            String action = blocked ? "blocked" : "logged";

            switch (reasonType)
            {
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_PROCESS:
                    rc = string.Format("Unauthorized process {0} {1}\n", process, action);
                    popupMsg = rc;
                    break;
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_CAT:
                    blockedCat = intData;  // this could contain the GUI_MALWARE_CAT_BIT set
                    String cats = getBlockReasonFromLong(intData, intData1);
                    popupMsg = String.Format("{0} web site {1} was {2} by PritaVio Capture Client\n", cats, fullPath, action);
                    rc = String.Format("{0} web site {1}", cats, action);
                    break;
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_REPUT:
                    String reput = getBlockReasonFromString(reasonType, strData);
                    popupMsg = String.Format("{0} web site {1} was {2} by PritaVio Capture Client\n", reput, fullPath, action);
                    rc = String.Format("{0} web site {1}", reput, action);
                    break;
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_DOMAIN:
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_KEYWORD:
                    String reasonString = getBlockReasonFromString(reasonType, strData);
                    popupMsg = String.Format("{0} web site {1} was {2} by PritaVio Capture Client\n", reasonString, fullPath, action);
                    rc = String.Format("{0} web site {1}", reasonString, action);
                    break;
                default:
                    popupMsg = String.Format("{0} was {1} by PritaVio Capture Client\n", fullPath, action);
                    rc = String.Format("Web site {0}", action);
                    break;
            }
            return rc;
        }

        /// <summary>
        /// Maps a reason to a label, appending strData for the domain, keyword and reputation
        /// reasons; reasons not listed give an empty string.
        /// </summary>
        String getBlockReasonFromString(WEB_CF_REASON reasonType, String strData)
        {
            String rc = "";
            switch (reasonType)
            {
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_DOMAIN:
                    rc = String.Format("Forbidden Domain {0}", strData);
                    break;
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_KEYWORD:
                    rc = String.Format("Forbidden Keyword {0}", strData);
                    break;
                case WEB_CF_REASON.REASON_MALWARE:
                    rc = "Malware";
                    break;
                case WEB_CF_REASON.REASON_SAFE_SEARCH:
                    rc = "Safe search";
                    break;
                case WEB_CF_REASON.REASON_BOTNET:
                    rc = "Botnet";
                    break;
                case WEB_CF_REASON.REASON_BLOCK_DEF:
                    rc = "Blocked by Defualt";
                    break;
                case WEB_CF_REASON.REASON_UNAUNTHOIZED_REPUT:
                    rc = String.Format("Forbidden URL Reputation {0}", strData);
                    break;
                default:
                    break;
            }            
            return rc;
        }

        /// <summary>
        /// Returns the name of the first set bit found, never a list. With the top bit of the high
        /// mask set, the extended table is used and bits are tested in pairs, low bit i then high
        /// bit i, so high bit 2 (index 66, "Hunting and Fishing") wins over low bit 5. Without that
        /// flag only the low mask is scanned against BLOCKED_CATS.
        /// </summary>
        String getBlockReasonFromLong(long maskL, long maskH)
        {
            String cats1 = "";

            // Casting to ulong keeps the bit pattern, so a mask parsed as negative still has its
            // top bit tested.
            ulong maskLL = (ulong)maskL;
            ulong maskHH = (ulong)maskH;

            if ((maskHH & 0x8000000000000000) == 0x8000000000000000)
            {
                // The flag bit alone, with no other bit in either word, is reported as "Policy
                // Forbidden".
                if ((maskLL > 0) || ((maskHH & 0x7FFFFFFFFFFFFFFF) > 0))
                {

                    ulong j = 1;

                    for (int i = 0; i < 64; i++)
                    {
                        if (((j) & maskLL) == j)
                        {
                            cats1 += BLOCKED_CATS5[i];
                            return cats1;
                        }

                        int i1 = i + 64;
                        // Index 96 is the last entry of BLOCKED_CATS5, so only high bits 0 to 32
                        // are tested; higher high bits, the flag included, never name a category.
                        if (i1 < 97)
                        {
                            if (((j) & maskHH) == j)
                            {
                                cats1 += BLOCKED_CATS5[i1];
                                return cats1;
                            }
                        }

                        j = j << 1;
                    }
                }
                else
                {
                    return "Policy Forbidden";
                }
            }
            else
            {
                // Without the flag a zero low mask gives "Policy Forbidden"; a negative low mask,
                // with bit 63 set, still enters the scan because its ulong value is non-zero, and
                // yields "Not Rated" if no lower bit is set.
                if (maskLL > 0)
                {
                    ulong j = 1;

                    for (int i = 0; i < 64; i++)
                    {
                        if (((j) & maskLL) == j)
                        {
                            cats1 += BLOCKED_CATS[i];
                            return cats1;
                        }
                        j = j << 1;
                    }

                }
                else
                {
                    return "Policy Forbidden";
                }
            }


            // Reached only from the flagged path when every set bit lies outside the tested range,
            // giving an empty string.
            return cats1;
        }

        /// <summary>
        /// Unlike getBlockReasonFromLong, lists every set bit of the mask from BLOCKED_CATS, joined
        /// by ", ": 0xC00 sets bits 10 and 11 and gives "Gambling, Alcohol/Tobacco". A zero mask
        /// gives "Blocked by Policy"; a negative mask, whose bit 63 is set, returns entry 63 alone
        /// without scanning.
        /// </summary>
        String getBlockedCatFromLong(long blockedCatMask)
        {
            String rc = "";
            if (blockedCatMask > 0)
            {
                long j = 1;

                for (int i = 0; i < 64; i++)
                {
                    if (((j) & blockedCatMask) == j)
                    {
                        rc = rc + BLOCKED_CATS[i] + ", ";
                    }
                    j = j << 1;
                }
            }
            else
            {
                if (blockedCatMask == 0)
                {
                    return "Blocked by Policy";
                }
                else
                {
                    return BLOCKED_CATS[63];
                }
            }
            // Drops the separator left after the last name.
            if (rc.EndsWith(", "))
            {
                rc = rc.Remove(rc.Length - 2);
            }
            return rc;

        }
    }
}
