/*
 * xUnit tests for the data layer, localisation and the log writer. The first three classes share
 * the "MainWindow" collection, so xUnit runs them one after another with the same MainWindow
 * fixture, which their constructors take but do not use. They write keys or rows into the SQLite
 * files through TestData. They then poll the DBHandler, ThreatDBHandler and CFCEventDB singletons
 * until the change shows. The last two classes need no window.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ObmeRen;
using Xunit;

namespace Security.Tests
{
    [Collection("MainWindow")]
    public class DBHandlerTests
    {
        /// <summary>
        /// A shared singleton keeps state between tests. Each test therefore writes a distinct
        /// tenant or policy name and waits for it before checking anything else.
        /// </summary>
        static readonly DBHandler m_db = DBHandler.Instance;

        public DBHandlerTests(MainWindow win) { }

        [Fact]
        public void ConfigKeysBecomeTheDeviceState()
        {
            // ConsoleTime is one second after LicenseExpiration, so the licence counts as expired.
            // ConsoleOffline 1 maps to true and WebsocketConnected 0 to false.
            TestData.SetGeneral("config.db", "TenantName", "Tenant A", "TopLevelClientError", 2, "ConsoleOffline", 1,
                "WebsocketConnected", 0, "LicenseExpiration", 1600000000L, "ConsoleTime", 1600000001L, "LicenseLevel", "advanced");

            Assert.True(TestData.WaitFor(() => m_db.tenantName == "Tenant A" && m_db.licLevel == "advanced"));
            Assert.Equal("License Expired", m_db.policyResponse);
            Assert.Equal(2, m_db.clientTopLevelErrCode);
            Assert.True(m_db.isConnectionOffline);
            Assert.False(m_db.isWebsocketConnected);
            Assert.True(m_db.isClientPolicyExp);
            // A key that is missing reads as its default.
            Assert.False(m_db.IsPolicyUpdating);
            Assert.Equal("", m_db.policyName);
        }

        [Fact]
        public void EmptyErrorAndLaterConsoleTimeKeepTheLicenceValid()
        {
            // An empty TopLevelClientError is expected to read as -1. A console time before the
            // expiration keeps the licence valid, with an empty policy response.
            TestData.SetGeneral("config.db", "TenantName", "Tenant B", "TopLevelClientError", "", "LicenseExpiration", 1600000000L,
                "ConsoleTime", 1500000000L);

            Assert.True(TestData.WaitFor(() => m_db.tenantName == "Tenant B"));
            Assert.Equal(-1, m_db.clientTopLevelErrCode);
            Assert.Equal("", m_db.policyResponse);
            Assert.False(m_db.isClientPolicyExp);
            // The expected value is computed with the same conversion rather than fixed, so the
            // check does not depend on the machine's time zone.
            Assert.Equal(CaptureUtils.FromEpochTimeToLocal(1600000000L), m_db.expDateTime);
        }

        [Fact]
        public void NonNumericErrorEndsThePassAndLaterKeysKeepTheirValues()
        {
            // Sets a known offline state of false first, so the later check can tell a kept value
            // from a newly read one.
            TestData.SetGeneral("config.db", "TenantName", "Tenant C", "TopLevelClientError", 0, "ConsoleOffline", 0);
            Assert.True(TestData.WaitFor(() => m_db.tenantName == "Tenant C" && !m_db.isConnectionOffline));

            // A non-numeric error is expected to end the pass. TenantName, read before it, changes
            // to Tenant D, while ConsoleOffline 1, read after it, is never applied.
            TestData.SetGeneral("config.db", "TenantName", "Tenant D", "TopLevelClientError", "broken", "ConsoleOffline", 1);
            Assert.True(TestData.WaitFor(() => m_db.tenantName == "Tenant D"));
            // Gives a slower pass time to apply ConsoleOffline, if it were going to, before the
            // negative check.
            Thread.Sleep(1000);
            Assert.False(m_db.isConnectionOffline);
        }

        [Fact]
        public void ReadWhileTheServiceHoldsConfigLockedKeepsTheValues()
        {
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "Tenant L"));
            Assert.True(TestData.WaitFor(() => m_db.tenantName == "Tenant L"));
            // The service writes on past the follow-up read, 3 s after the change.
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Path.Combine(TestData.Dir, "config.db")))
            {
                con.Open();
                // The exclusive transaction blocks the handler's reads of config.db. While it is
                // held, the tenant name must not change, so a failed read keeps the earlier state.
                // ROLLBACK frees the file without writing anything.
                new SQLiteCommand("BEGIN EXCLUSIVE", con).ExecuteNonQuery();
                Assert.False(TestData.WaitFor(() => m_db.tenantName != "Tenant L", 6));
                new SQLiteCommand("ROLLBACK", con).ExecuteNonQuery();
            }
        }

        [Fact]
        public void AgentKeysBecomeTheThreatProtectionState()
        {
            // NextGenAvInstalled is 0, yet isAvInstalled is expected to be true because the
            // enforced-security value is 1. Modes are expected in display form, the comma list
            // split into parts, and a missing update time shown as "Never".
            TestData.SetGeneral("agents.db", "NextGenAvInstalled", 0, "NextGenDeviceID", "dev-1", "NextGenAvEnforcedSecurity", 1,
                "MitigationMode", "DETECT", "MitigationModeSuspicious", "capture", "UserActionList", "reboot_needed,unprotected",
                "NextGenAvPolicyName", "Agent Policy A");

            Assert.True(TestData.WaitFor(() => m_db.threatProtectionPolicyName == "Agent Policy A"));
            Assert.True(m_db.isAvInstalled);
            Assert.Equal("Detect", m_db.nextGenAVpolicyMode);
            Assert.Equal("Capture ATP", m_db.nextGenAVSuspiciousMode);
            Assert.Equal(new[] { "reboot_needed", "unprotected" }, m_db.userActionList);
            Assert.Equal("Never", m_db.nextGenAVPolicyUpdateTime);

            // An empty enforced-security value makes the agent count as not installed.
            TestData.SetGeneral("agents.db", "NextGenAvInstalled", 0, "NextGenDeviceID", "dev-1", "NextGenAvEnforcedSecurity", "",
                "NextGenAvPolicyName", "Agent Policy B");
            Assert.True(TestData.WaitFor(() => m_db.threatProtectionPolicyName == "Agent Policy B"));
            Assert.False(m_db.isAvInstalled);
            // With no MitigationMode key, the mode is expected to read as "Protect".
            Assert.Equal("Protect", m_db.nextGenAVpolicyMode);
        }
    }

    [Collection("MainWindow")]
    public class ThreatDBHandlerTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, and each constructor registers one more
        /// callback on the singleton. Each test therefore checks only the bag of its own instance.
        /// </summary>
        readonly ConcurrentBag<ThreatATPInfo> m_threats = new ConcurrentBag<ThreatATPInfo>();
        readonly ConcurrentBag<ThreatATPInfo> m_atp = new ConcurrentBag<ThreatATPInfo>();

        public ThreatDBHandlerTests(MainWindow win)
        {
            ThreatDBHandler.Instance.addNonATPChangeCB(list => { foreach (var t in list) m_threats.Add(t); return 0; });
            ThreatDBHandler.Instance.addATPChangeCB(list => { foreach (var t in list) m_atp.Add(t); return 0; });
        }

        [Fact]
        public void ThreatsAndSandboxResultsReachTheirCallbacks()
        {
            // The parameters @p0 to @p2 are taken in order from the trailing arguments. t-1 has a
            // threats row and an action 1 with status 0, and is expected at the non-sandbox
            // callback. a-1 has only an action 4 with status 1 and a JSON result, and is expected
            // at the sandbox callback.
            TestData.Exec("threats.db",
                "INSERT INTO threats (ID, json) VALUES ('t-1', '{\"display_name\":\"Trojan.X\"}');" +
                "INSERT INTO actions (threatId, file, time, action, status) VALUES ('t-1', @p0, '2024-01-02 03:04:05', 1, 0);" +
                "INSERT INTO actions (threatId, file, time, action, status, result) VALUES ('a-1', @p1, '2024-01-02 03:04:05', 4, 1, @p2);",
                @"C:\Users\bob\bad.exe", @"C:\Temp\sample.dll",
                "{\"MethodOutput\":{\"status\":\"bad\",\"file_type\":\"PE32\",\"sha256\":\"abc123\",\"first_seen_on\":\"2018-04-02 11:06:00.0\"}}");

            Assert.True(TestData.WaitFor(() => m_threats.Any(t => t.threatID == "t-1") && m_atp.Any(t => t.threatID == "a-1")));
            ThreatATPInfo threat = m_threats.First(t => t.threatID == "t-1");
            // Only the file name of the stored path is expected, for example C:\Temp\sample.dll
            // becomes sample.dll.
            Assert.Equal("bad.exe", threat.file);
            ThreatATPInfo atp = m_atp.First(t => t.threatID == "a-1");
            Assert.Equal("sample.dll", atp.file);
            Assert.Equal("Malicious file detected", atp.action);
            // The sandbox card shows the file's SHA-256 and type from the result.
            Assert.Equal("abc123", atp.sha);
            Assert.Equal("PE32", atp.fileType);
        }

        [Fact]
        public void APassWaitsForAnotherPassThatReadsLongerThanFiveSeconds()
        {
            // Takes the handler's private static mutex by reflection and holds it, as another pass
            // would. A Mutex belongs to the thread that took it, so ReleaseMutex must run on this
            // same thread. It does, because nothing in between awaits.
            Mutex pass = (Mutex)typeof(ThreatDBHandler).GetField("m_threatMutex", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            pass.WaitOne();
            TestData.Exec("threats.db", "INSERT INTO threats (ID, json) VALUES ('held-1', '{}');" +
                "INSERT INTO actions (threatId, file, time, action, status) VALUES ('held-1', 'C:\\held.exe', '2024-01-02 03:04:05', 1, 0);");
            bool readMeanwhile = TestData.WaitFor(() => m_threats.Any(t => t.threatID == "held-1"), 8);
            // Releasing before any assert means a failed assert cannot leave the mutex held for
            // later tests.
            pass.ReleaseMutex();
            Assert.False(readMeanwhile, "read while another pass held the lock");
            Assert.True(TestData.WaitFor(() => m_threats.Any(t => t.threatID == "held-1")));
        }
    }

    [Collection("MainWindow")]
    public class CFCEventDBTests
    {
        readonly ConcurrentBag<WebProtectionItemInfo> m_events = new ConcurrentBag<WebProtectionItemInfo>();

        public CFCEventDBTests(MainWindow win)
        {
            CFCEventDB.Instance.addCFCEventChangeCB(list => { foreach (var e in list) m_events.Add(e); return 0; });
        }

        /// <summary>
        /// Builds a 128-character mask of '0' with a single '1' counted from the right, so bit 0 is
        /// the last character. For bit 58, the '1' sits at index 127 - 58 = 69.
        /// </summary>
        static string CategoryMask(int bit)
        {
            char[] bits = new string('0', 128).ToCharArray();
            bits[127 - bit] = '1';
            return new string(bits);
        }

        [Fact]
        public void WebEventsCarryTheirReasonAndPopupKind()
        {
            long now = CaptureUtils.secondsSenseEpoch() + 60;
            // All four rows share the time bound to @p0. Reason 3 rows carry a category mask in
            // IntData, and the reason 8 row with Blocked 0 is expected to be left out.
            TestData.Exec("cfcevents.db",
                "INSERT INTO cfe_events (Time, Reason, strData, scheme, Domain, Path, Blocked, PolicyId) VALUES (@p0, 1, 'bad.example', 'http', 'bad.example', '/a', 1, '2345678910');" +
                "INSERT INTO cfe_events (Time, Reason, IntData, scheme, Domain, Blocked) VALUES (@p0, 3, @p1, 'https', 'malware.example', 1);" +
                "INSERT INTO cfe_events (Time, Reason, IntData, scheme, Domain, Blocked) VALUES (@p0, 3, @p2, 'https', 'games.example', 1);" +
                "INSERT INTO cfe_events (Time, Reason, scheme, Domain, Blocked) VALUES (@p0, 8, 'https', 'allowed.example', 0);",
                now, CategoryMask(58), CategoryMask(10));

            Assert.True(TestData.WaitForWebEvents(() => m_events.Count(e => e.fullUrl.Contains(".example")) >= 3));
            WebProtectionItemInfo domain = m_events.First(e => e.fullUrl.Contains("bad.example"));
            Assert.Equal(WebProtectionItemInfo.webFilteringType.WebProtectionFilterType, domain.filterType);
            Assert.True(domain.blocked);
            // A blocked domain is an HTTP popup, not a malware one.
            Assert.True(domain.showPopupHTTP);
            Assert.False(domain.showPopupMalware);

            WebProtectionItemInfo malware = m_events.First(e => e.fullUrl.Contains("malware.example"));
            Assert.Equal(WebProtectionItemInfo.webFilteringType.WebContentFilterType, malware.filterType);
            Assert.Contains("Malware", malware.blockedReason);
            Assert.True(malware.showPopupMalware);
            Assert.False(malware.showPopupHTTP);

            // The bit 10 mask is expected to read as a gambling category, shown as an HTTP popup
            // rather than a malware one.
            WebProtectionItemInfo games = m_events.First(e => e.fullUrl.Contains("games.example"));
            Assert.Contains("Gambling", games.blockedReason);
            Assert.True(games.showPopupHTTP);
            Assert.False(games.showPopupMalware);

            Assert.DoesNotContain(m_events, e => e.fullUrl.Contains("allowed.example"));
        }

        [Fact]
        public void EventsOfTheFirstReadAreNotDeliveredAgain()
        {
            // As at start: the first read takes the newest events, newest first.
            typeof(CFCEventDB).GetField("m_lastId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(CFCEventDB.Instance, 0);
            // Both rows have the same time. Waiting for first-b, the later row, means the first
            // read has taken both.
            TestData.Exec("cfcevents.db",
                "INSERT INTO cfe_events (Time, Reason, scheme, Domain) VALUES (@p0, 1, 'http', 'first-a.example');" +
                "INSERT INTO cfe_events (Time, Reason, scheme, Domain) VALUES (@p0, 1, 'http', 'first-b.example');", CaptureUtils.secondsSenseEpoch());
            Assert.True(TestData.WaitForWebEvents(() => m_events.Any(e => e.fullUrl.Contains("first-b.example"))));

            TestData.Exec("cfcevents.db", "INSERT INTO cfe_events (Time, Reason, scheme, Domain) VALUES (@p0, 1, 'http', 'next.example');", CaptureUtils.secondsSenseEpoch());
            Assert.True(TestData.WaitForWebEvents(() => m_events.Any(e => e.fullUrl.Contains("next.example"))));
            // first-b must appear exactly once, so the second read must not deliver rows from the
            // first again.
            Assert.Equal(1, m_events.Count(e => e.fullUrl.Contains("first-b.example")));
        }
    }

    public class LocalizationTests
    {
        [Fact]
        public void TheEnglishFileHoldsTheTextsTheScreensRead()
        {
            // Tables are read by form name and looked up by key. An unknown form gives an empty
            // table, not an error.
            var table = LocalizationUtils.ReadResource("Dashboard");
            Assert.Equal("THREAT DETECTED", table["threatdetected"]);
            Assert.Equal("Pending Reboot!", LocalizationUtils.ReadResource("Extensions")["reboot_needed"]);
            Assert.Empty(LocalizationUtils.ReadResource("NoSuchForm"));
        }
    }

    public class LogWriterTests
    {
        [Fact]
        public void EachLineIsPrefixedOnce()
        {
            string file = Path.GetTempFileName();
            using (PrefixedWriter writer = new PrefixedWriter(file, false))
            {
                writer.WriteLine("started");
            }
            string[] lines = File.ReadAllLines(file);
            Assert.Single(lines);
            // The anchored pattern expects a prefix without tabs, a tab, GUI[n:n], one or more
            // tabs, and then the text. The prefix therefore appears exactly once.
            Assert.Matches(@"^[^\t]+\tGUI\[\d+:\d+\]\t+started$", lines[0]);
        }

        [Fact]
        public void AFailedWriteLeavesTheLogToOtherThreads()
        {
            // A full disk: each line fails as the writer flushes it.
            PrefixedWriter writer = new PrefixedWriter("/dev/full", false) { AutoFlush = true };
            // With AutoFlush, each WriteLine flushes at once, so the write to /dev/full fails
            // inside the call.
            Assert.Throws<IOException>(() => writer.WriteLine("first"));
            // A write from another thread must also fail rather than block, which shows the failed
            // write left the writer free. The 5000 ms wait catches a hang.
            Task other = Task.Run(() => Assert.Throws<IOException>(() => writer.Write("second")));
            Assert.True(other.Wait(5000));
        }
    }
}
