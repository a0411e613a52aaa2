/*
 * Checks each screen of the shared main window through helpers that find a control by Name under a
 * screen on the UI thread. Those helpers read its text or visibility, check its layout and
 * painting, and compare agent requests sent after a recorded count. Tests write the databases with
 * TestData and then wait for the screen to catch up rather than reading it once. Because every
 * test uses the same window, several tests put things back afterwards: the navigation returns to
 * index 0, agents.db is rewritten, and added rows are deleted. Opener puts a script named xdg-open
 * first on PATH, so anything the program opens ends up in a file the test can read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObmeRen;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// One test per user job on each screen of the main window: the databases are written as the
    /// service would, and the assertions read what the screen shows.
    /// </summary>
    [Collection("MainWindow")]
    public class ScreenTests : IDisposable
    {
        /// <summary>
        /// PolicyId given to the web threat row in the threats-list test.
        /// </summary>
        const string WebProtectionPolicyId = "2345678910";
        /// <summary>
        /// The request a scan start is expected to send; the scan tests count it and check where it
        /// falls in order.
        /// </summary>
        const string ScanRequest = "com.pritavio.CaptureClient.startScanThreat";

        // Self-signed CA certificate (CN=Test Root CA), made once with openssl req -x509 on P-256.
        const string RootCaPem =
            "-----BEGIN CERTIFICATE-----\n" +
            "MIIBgzCCASmgAwIBAgIUEs2hdOcPqv3bOOMniiffnUTFDV8wCgYIKoZIzj0EAwIw\n" +
            "FzEVMBMGA1UEAwwMVGVzdCBSb290IENBMB4XDTI2MTIxMzIwNTYxMVoXDTM2MTIx\n" +
            "MDIwNTYxMVowFzEVMBMGA1UEAwwMVGVzdCBSb290IENBMFkwEwYHKoZIzj0CAQYI\n" +
            "KoZIzj0DAQcDQgAEolIGdr3YjSZLd/6OiyNkccea7hW3w88z4iEIrDfm4he0SUCP\n" +
            "LjaX/DCwBwIMFwbrgOCIDwQE3kCK9RNurPP8mKNTMFEwHQYDVR0OBBYEFAHfZSbP\n" +
            "za3mkbEP5pbXlbFuR9EDMB8GA1UdIwQYMBaAFAHfZSbPza3mkbEP5pbXlbFuR9ED\n" +
            "MA8GA1UdEwEB/wQFMAMBAf8wCgYIKoZIzj0EAwIDSAAwRQIhAKr6o/X6YsN6Uu7H\n" +
            "dOwC2V+M99LdUtZLlZU1StZQr+p1AiBCrN8h+79ksXKangRTyF6r/rrqNoRmfRjM\n" +
            "qQ/AvmbOwg==\n" +
            "-----END CERTIFICATE-----\n";

        /// <summary>
        /// The shared fixture, injected by xUnit for the "MainWindow" collection.
        /// </summary>
        readonly MainWindow m_win;

        public ScreenTests(MainWindow win) { m_win = win; }

        /// <summary>
        /// Each test ends with the window hidden in the tray; tests that need it on screen show it
        /// themselves.
        /// </summary>
        public void Dispose() { m_win.Hide(); }

        // ----- helpers -----

        static bool Until(Func<bool> condition, int seconds = 20) { return TestData.WaitFor(condition, seconds); }

        /// <summary>
        /// The first control of type T anywhere in the window, as the fixture finds it.
        /// </summary>
        T Screen<T>() where T : Control { return m_win.Find<T>(); }

        // A control of the screen by its Name (names repeat across screens).
        Control Part(Control screen, string name)
        {
            // Searches every control under the screen on the UI thread. First throws
            // InvalidOperationException when no control has that name.
            return m_win.OnUi(() => MainWindow.All(screen).First(c => c.Name == name));
        }

        /// <summary>
        /// The control's text as the fixture reads it.
        /// </summary>
        string Text(Control screen, string name) { return m_win.TextOf(Part(screen, name)); }

        /// <summary>
        /// Waits until each named control of the screen shows its text; the arguments are name, text pairs.
        /// </summary>
        void AssertShows(Control screen, params string[] nameText)
        {
            // Pairs are read as name at 2i and text at 2i+1, so 6 arguments give 3 pairs and an
            // odd last name is ignored. Each mismatch is described with what the control shows
            // instead.
            Func<string[]> wrong = () => Enumerable.Range(0, nameText.Length / 2)
                .Where(i => Text(screen, nameText[2 * i]) != nameText[2 * i + 1])
                .Select(i => nameText[2 * i] + " shows '" + Text(screen, nameText[2 * i]) + "'").ToArray();
            // The failure message calls wrong() again after the wait, so it reports the last state
            // rather than the first.
            Assert.True(Until(() => wrong().Length == 0), string.Join("; ", wrong()));
        }

        // Whether the control shows (the window is open in these tests).
        bool Shown(Control screen, string name) { return m_win.OnUi(() => Part(screen, name).Visible); }

        /// <summary>
        /// Builds text such as "OptionLbl hidden, antiTamperLbl shown" for assertion messages.
        /// </summary>
        string Visibility(Control screen, params string[] names)
        {
            return string.Join(", ", names.Select(n => n + (Shown(screen, n) ? " shown" : " hidden")));
        }

        // Every text shown in the rows of a list.
        List<string> RowTexts(Control list)
        {
            // One entry per direct child of the list, joining the texts of the row's controls with
            // " | ", so a test can search a row for a file or domain.
            return m_win.OnUi(() => list.Controls.Cast<Control>()
                .Select(row => string.Join(" | ", MainWindow.All(row).Select(c => c.Text))).ToList());
        }

        // Each named control must show whole inside the window, and a label must be as high as its
        // text: Mono clips it or leaves it undrawn otherwise.
        void AssertReadable(Control screen, params string[] names)
        {
            // A control fails when the window does not show it whole, or when it is a Label lower
            // than its PreferredSize height. Each failure gives its name, bounds, parent name and
            // parent client size; an empty result means all passed.
            string unreadable = string.Join("; ", names.Select(n => Part(screen, n))
                .Where(c => !m_win.ShowsWhole(c) || m_win.OnUi(() => c is Label && c.Height < c.PreferredSize.Height))
                .Select(c => m_win.OnUi(() => c.Name + " at " + c.Bounds + " in " + c.Parent.Name + " " + c.Parent.ClientSize)));
            Assert.True(unreadable == "", unreadable);
        }

        // Only the margins lie between a control and the one above it.
        void AssertFollows(Control screen, string upper, string lower)
        {
            Control above = Part(screen, upper), below = Part(screen, lower);
            // The gap may be at most the two facing margins, so margins of 3 and 3 allow up to 6
            // pixels. The message gives the upper control's bottom and the lower one's top.
            Assert.True(m_win.OnUi(() => below.Top - above.Bottom <= below.Margin.Top + above.Margin.Bottom), m_win.OnUi(() => above.Bottom + " to " + below.Top));
        }

        // Whether, once the user opens its screen, the control paints its area again when asked to.
        bool Repaints(string caption, Control c)
        {
            // Selects the caption's screen, hooks Paint, and invalidates the control. Only paints
            // whose clip rectangle lies inside the control's client area are counted.
            ListBox nav = m_win.Find<ListBox>();
            int paints = 0;
            PaintEventHandler count = (s, e) => paints += c.ClientRectangle.Contains(e.ClipRectangle) ? 1 : 0;
            m_win.OnUi(() => { nav.SelectedItem = caption; c.Paint += count; c.Invalidate(); return 0; });
            // paints changes on the UI thread, so it is read through OnUi; the control gets 5
            // seconds to paint.
            bool painted = Until(() => m_win.OnUi(() => paints) > 0, 5);
            // Unhooks the handler and returns to the dashboard, whether or not it painted.
            m_win.OnUi(() => { c.Paint -= count; nav.SelectedIndex = 0; return 0; });
            return painted;
        }

        /// <summary>
        /// Requests sent since a count taken earlier from MainWindow.Requests().Length, kept in the
        /// order sent.
        /// </summary>
        string[] RequestsAfter(int count) { return MainWindow.Requests().Skip(count).ToArray(); }

        ccMessageBox OpenDialog()
        {
            ccMessageBox box = null;
            // Only a visible ccMessageBox counts. After 20 seconds without one, this returns null,
            // which callers assert against.
            Until(() => (box = m_win.OnUi(() => Application.OpenForms.OfType<ccMessageBox>().FirstOrDefault(f => f.Visible))) != null);
            return box;
        }

        CaptureClientBtn Button(Control root, string name)
        {
            // The first CaptureClientBtn under root with that name; First throws if there is none.
            return m_win.OnUi(() => MainWindow.All(root).OfType<CaptureClientBtn>().First(b => b.Name == name));
        }

        // ----- Dashboard -----

        [Fact]
        public void DashboardShowsACompliantDeviceAndItsThreatProtectionAgent()
        {
            m_win.Show();
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "PolicyName", "Dash Policy 11"));
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "EnforcedSentinelOneNextGenAVAgent", "Dash Agent 7.3",
                "NextGenAvActiveThreat", 0, "MitigationMode", "detect"));

            Dashboard dash = Screen<Dashboard>();
            // The mitigation mode "detect" is expected as "Policy Mode: Detect" on the agent card.
            AssertShows(Part(dash, "ThreatProctionAgent"), "AgentGuiProductLbl", "Dash Agent 7.3", "OptionLbl", "Policy Mode: Detect");
            Assert.True(m_win.ShowsWhole(Part(dash, "ThreatProctionAgent")));
            AssertShows(Part(dash, "Header"), "EndpointMngPolicyUserLbl", "Dash Policy 11", "HeaderLbl", "NO THREAT DETECTED",
                "EndpointStatusUserLbl", "Online and compliant");
        }

        [Fact]
        public void ThreatProtectionCardHidesItsRowsForAnAgentNotInstalledWhileInTheTray()
        {
            // The card is checked while the window is still hidden in the tray.
            Control card = Screen<AgentGuiStatusControl>();
            TestData.SetGeneral("agents.db", TestData.ProtectedAgents);
            // Waits for the installed description first, so the next change starts from a known
            // state.
            Assert.True(Until(() => Text(card, "AgentGuiDescLbl").StartsWith("Advanced Threat Protection\n") && !Text(card, "AgentGuiDescLbl").EndsWith("not installed")));
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvInstalled", 0));
            Assert.True(Until(() => Text(card, "AgentGuiDescLbl").EndsWith("not installed")));
            m_win.Show();
            // The rows must already be hidden when the window comes up from the tray.
            Assert.True(Until(() => !Shown(card, "OptionLbl") && !Shown(card, "antiTamperLbl"), 5), Visibility(card, "OptionLbl", "antiTamperLbl"));
            // Puts the installed agent back for the tests that follow.
            TestData.SetGeneral("agents.db", TestData.ProtectedAgents);
        }

        [Fact]
        public void ThreatProtectionCardRowsTakeTheirLevelsAndGoAgain()
        {
            AgentGuiStatusControl card = m_win.Find<AgentGuiStatusControl>();
            TableLayoutPanel rows = (TableLayoutPanel)Part(card, "AgentGuiOptionsIndicatorPnl");
            Label policyIcon = (Label)Part(card, "OptionIconLbl");
            m_win.OnUi(() =>
            {
                // addNewOptionRow returns the index of the row it added, which the calls below
                // use.
                int first = card.addNewOptionRow("First check", agentGuiOptionLevel.Minor);
                card.addNewOptionRow("Second check", agentGuiOptionLevel.Normal);
                Font iconFont = policyIcon.Font;
                Assert.True(card.updateFirstRowOption(agentGuiOptionLevel.Normal));
                // The icon keeps the same Font object after the update; Assert.Same checks
                // identity, not just equal values.
                Assert.Same(iconFont, policyIcon.Font);
                // The second row moves up into the first one's place.
                Assert.True(card.removeRowOption(first));
                // The same index now refers to the second row, which must accept an update.
                Assert.True(card.updateRowOption(first, agentGuiOptionLevel.None));
                // Level None is expected to leave the row's text not bold.
                Assert.False(rows.GetControlFromPosition(0, first).Font.Bold);
                Assert.True(card.removeRowOption(first));
                // After both added rows are removed, the table is back to two rows.
                Assert.Equal(2, rows.RowCount);
                return 0;
            });
        }

        [Fact]
        public void DashboardShowsTheThreatProtectionDownload()
        {
            m_win.Show();
            TestData.SetGeneral("config.db", TestData.RegisteredConfig);
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvActiveThreat", 0, "NextGenAvPackageDownloading", 1));
            Dashboard dash = Screen<Dashboard>();
            // While the package is downloading, the header shows APPLYING POLICY and the status
            // text has four leading spaces.
            AssertShows(Part(dash, "Header"), "HeaderLbl", "APPLYING POLICY", "EndpointStatusUserLbl", "    Downloading Threat Protection");
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvActiveThreat", 0));
            // Clearing the download flag brings the no-threat header back.
            AssertShows(Part(dash, "Header"), "HeaderLbl", "NO THREAT DETECTED");
        }

        // A file Capture ATP analyses shows on the dashboard, then its verdict, until the panel hides.
        [Fact]
        public void DashboardShowsACaptureAtpAnalysisThenHidesItsVerdict()
        {
            m_win.Show();
            // Adds an actions row for threat 'dash-atp-1' with the given action, and the verdict
            // placed in the result JSON's MethodOutput.status.
            Action<int, string> result = (action, status) => TestData.Exec("threats.db",
                "INSERT INTO actions (threatId, file, time, action, status, result) VALUES ('dash-atp-1', @p0, '2024-06-07 08:09:10', @p1, 1, @p2);",
                @"C:\Temp\dash-sample.exe", action, "{\"MethodOutput\":{\"status\":\"" + status + "\",\"file_type\":\"PE32\",\"sha256\":\"cd34\"}}");
            result(4, "running");
            ATPDashboardItem item = null;
            // The dashboard's analysis item must appear with a non-zero height.
            Assert.True(Until(() => (item = m_win.OnUi(() => MainWindow.All(Screen<Dashboard>()).OfType<ATPDashboardItem>().First())).Height > 0));
            // The height of the first row style of the item's parent table; 0 means the panel is
            // hidden.
            Func<float> row = () => m_win.OnUi(() => ((TableLayoutPanel)item.Parent).RowStyles[0].Height);
            result(4, "bad");
            Assert.True(Until(() => Text(item, "verdictInfoLbl").Contains("Malicious file detected")));
            // The panel must stay up for 10 seconds after the verdict.
            Assert.False(Until(() => row() == 0, 10));
            // A later verdict, the file quarantined, shows for the full time again.
            result(3, "bad");
            Assert.True(Until(() => Text(item, "verdictInfoLbl").Contains("Quarantined")));
            // After the second verdict, the panel must stay up 15 seconds, then hide within the
            // next 20.
            Assert.False(Until(() => row() == 0, 15));
            Assert.True(Until(() => row() == 0, 20));
            // Removes the rows so later dashboard tests start without the item.
            TestData.Exec("threats.db", "DELETE FROM actions WHERE threatId = 'dash-atp-1';");
        }

        // ----- ThreatFrm -----

        [Fact]
        public void ThreatsScreenListsFileThreatsAndBlockedWebThreats()
        {
            m_win.Show();
            // A file threat, with its threats row and actions row, goes into threats.db, and a
            // blocked web request from a minute ago goes into cfcevents.db.
            TestData.Exec("threats.db",
                "INSERT INTO threats (ID, json) VALUES ('scr-thr-1', '{\"display_name\":\"Trojan.Scr\"}');" +
                "INSERT INTO actions (threatId, file, time, action, status) VALUES ('scr-thr-1', @p0, '2024-03-04 05:06:07', 1, 0);",
                @"C:\Users\amy\Downloads\row-threat.exe");
            TestData.Exec("cfcevents.db",
                "INSERT INTO cfe_events (Time, Reason, strData, scheme, Domain, Path, Blocked, PolicyId) VALUES (@p0, 1, 'webprot-row.example', 'http', 'webprot-row.example', '/x', 1, @p1);",
                CaptureUtils.secondsSenseEpoch() - 60, WebProtectionPolicyId);

            Control list = Part(Screen<ThreatFrm>(), "threatsTbl");
            // Both kinds of threat have to appear in the same list.
            Assert.True(TestData.WaitForWebEvents(() => RowTexts(list).Any(r => r.Contains("row-threat.exe")) && RowTexts(list).Any(r => r.Contains("webprot-row.example"))),
                string.Join("\n", RowTexts(list)));
            // The list must sit directly below infoLbl, with nothing but margins between them.
            AssertFollows(Screen<ThreatFrm>(), "infoLbl", "threatsTbl");
        }

        [Fact]
        public void ThreatsScreenUpdatesAKnownThreatsRowAfterOldRowsAreTrimmed()
        {
            // {0} is the row number and {1} the action; '{{}}' becomes the empty JSON object '{}'.
            // The time's minute is {0:00}, so row 7 gets 00:07:00.
            string insert = "INSERT INTO threats (ID, json) VALUES ('trim-{0}', '{{}}');" +
                "INSERT INTO actions (threatId, file, time, action, status) VALUES ('trim-{0}', 'C:\\trim\\t{0}.exe', '2024-06-01 00:{0:00}:00', {1}, 0);";
            Control list = Part(Screen<ThreatFrm>(), "threatsTbl");
            Func<string, string> row = file => RowTexts(list).FirstOrDefault(r => r.Contains(file));
            // More than 51 rows, so the oldest are trimmed, then one more.
            TestData.Exec("threats.db", string.Concat(Enumerable.Range(0, 52).Select(i => string.Format(insert, i, 1))));
            // Waits for the newest row of the batch before adding one more.
            Assert.True(Until(() => row("t51.exe") != null));
            TestData.Exec("threats.db", string.Format(insert, 52, 1));
            Assert.True(Until(() => row("t52.exe") != null));

            // A later action for a threat whose row is still listed must update that row in place.
            TestData.Exec("threats.db", "INSERT INTO actions (threatId, file, time, action, status) VALUES ('trim-51', 'C:\\trim\\t51.exe', '2024-06-02 00:00:00', 0, 0);");
            // The failure message shows the row's text as it stands.
            Assert.True(Until(() => row("t51.exe").Contains("Malicious process no action")), row("t51.exe"));
        }

        [Fact]
        public void StartScanAsksTheAgentToScanAndAbortStopsIt()
        {
            m_win.Show();
            // No scan recorded yet, so the database leaves the button as it is.
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvPolicyName", "Scan Policy 5"));
            // Waits until DBHandler has read the policy name, so the screen reflects it before the
            // button is read.
            Assert.True(Until(() => DBHandler.Instance.threatProtectionPolicyName == "Scan Policy 5"));
            CaptureClientBtn button = Button(Screen<ThreatFrm>(), "ScanSystemBtn");
            Assert.Equal("Start Scan", button.buttonText);

            // The scan status changes on the UI thread only.
            Label status = (Label)Part(Screen<ThreatFrm>(), "scanStatusData");
            bool offUi = false;
            // The handler is attached on the UI thread. It records whether any text change
            // happened while InvokeRequired was true, and |= keeps any such event.
            m_win.OnUi(() => { status.TextChanged += (s, e) => offUi |= status.InvokeRequired; return 0; });

            int before = MainWindow.Requests().Length;
            m_win.Click(button);
            // A single wait covers both the request being sent and the button switching to Abort
            // Scan.
            Assert.True(Until(() => RequestsAfter(before).Contains(ScanRequest) && button.buttonText == "Abort Scan"));
            Assert.True(Until(() => Text(Screen<ThreatFrm>(), "scanStatusData") == "Started"));
            Assert.False(offUi, "scan status set off the UI thread");

            m_win.Click(button);
            Assert.True(Until(() => RequestsAfter(before).Contains("com.pritavio.CaptureClient.stopScanThreat")));
            // Exactly two requests, start then stop, and no others.
            Assert.Equal(new[] { ScanRequest, "com.pritavio.CaptureClient.stopScanThreat" }, RequestsAfter(before));
            Assert.Equal("Start Scan", button.buttonText);

            // The agent's record of the scan shows whole.
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvLastScanStatus", "Completed",
                "NextGenAvLastStartScanTime", 1765000000, "NextGenAvLastStopScanTime", 1765000600));
            // Waits until the stop time has been read from agents.db before the layout check.
            Assert.True(Until(() => Text(Screen<ThreatFrm>(), "stopTimeData").EndsWith("2025")));
            // The label and value pairs must all be fully visible and as tall as their text.
            AssertReadable(Screen<ThreatFrm>(), "scanStatusLbl", "scanStatusData", "startTimeLbl", "startTimeLblData", "stopTimeLbl", "stopTimeData");
        }

        [Fact]
        public void StartScanClickedTwiceQuicklyLeavesTheWindowWorking()
        {
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvPolicyName", "Scan Policy 7"));
            Assert.True(Until(() => DBHandler.Instance.threatProtectionPolicyName == "Scan Policy 7"));
            CaptureClientBtn button = Button(Screen<ThreatFrm>(), "ScanSystemBtn");
            int before = MainWindow.Requests().Length;

            // The second click comes before the first click's scan thread has run.
            m_win.Click(button, button);
            // Both clicks must send a start request, and the button must end up on Abort Scan
            // within 10 seconds.
            Assert.True(Until(() => RequestsAfter(before).Count(r => r == ScanRequest) == 2 && button.buttonText == "Abort Scan", 10), "the window hangs");

            m_win.Click(button);
            // A further click still stops the scan, which shows the window is still working.
            Assert.True(Until(() => RequestsAfter(before).Contains("com.pritavio.CaptureClient.stopScanThreat") && button.buttonText == "Start Scan"));
        }

        // ----- ThreatProctFrm -----

        [Fact]
        public void ThreatProtectionScreenShowsPolicyModesAndAntiTamper()
        {
            // Modes are given in mixed case, and self-protection is set to 0.
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "EnforcedSentinelOneNextGenAVAgent", "Engine 9.9",
                "NextGenAvPolicyName", "TP Policy 3", "MitigationMode", "DETECT", "MitigationModeSuspicious", "capture",
                "NextGenAvSelfProtection", 0));

            // "DETECT" is expected as "Detect", "capture" as "Capture ATP", and self-protection 0
            // as "Disabled".
            AssertShows(Screen<ThreatProctFrm>(), "nxtGenPolicyLbl", "TP Policy 3", "nxtGenProcEngineLbl", "Engine 9.9",
                "nxtGenThreatMitModeLbl", "Detect", "nxtGenThreatSuspModeLbl", "Capture ATP", "nxtGenAtLbl", "Disabled");
        }

        // ----- CaptureATPForm -----

        [Fact]
        public void CaptureAtpNeedsALicenceThenShowsPolicyAndAnalysedFiles()
        {
            m_win.Show();
            CaptureATPForm atp = Screen<CaptureATPForm>();
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "ATP Tenant 0"));
            // Without LicenseLevel, only the licence message is shown, not the settings or the
            // file list.
            Assert.True(Until(() => Shown(atp, "atpLicLbl") && !Shown(atp, "atpSettingsTbl") && !Shown(atp, "atpItemsTbl")),
                "unlicensed: " + Visibility(atp, "atpLicLbl", "atpSettingsTbl", "atpItemsTbl"));

            // The policy JSON sets threats on and suspicious off, and names one action for each
            // verdict.
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvActiveThreat", 0, "NextGenAvPolicy",
                "{\"agentPolicySettings\":{\"captureAtp\":{\"threats\":{\"enabled\":true},\"suspicious\":{\"enabled\":false," +
                "\"maliciousVerdict\":\"markAsThreat\",\"notMaliciousVerdict\":\"markAsBenign\",\"undeterminedVerdict\":\"quarantine\"}}}}"));
            // LicenseLevel "advanced" unlocks this screen.
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "ATP Tenant 1", "LicenseLevel", "advanced"));
            Assert.True(Until(() => !Shown(atp, "atpLicLbl") && Shown(atp, "atpSettingsTbl") && Shown(atp, "atpItemsTbl")),
                "licensed: " + Visibility(atp, "atpLicLbl", "atpSettingsTbl", "atpItemsTbl"));
            // Each policy value must show as its display text; for example, "quarantine" shows as
            // "Kill & Quarantine".
            AssertShows(atp, "CaptureATPSettingsTextLbl", "Enabled for all threats", "maliciousVerdictTextLbl", "Mark as Threat",
                "notMaliciousVerdictTextLbl", "Mark as Benign", "undeterminedVerdictTextLbl", "Kill & Quarantine");

            // A finished analysis, action 4 with a "bad" status in its result, for one file.
            TestData.Exec("threats.db",
                "INSERT INTO actions (threatId, file, time, action, status, result) VALUES ('scr-atp-1', @p0, '2024-05-06 07:08:09', 4, 1, @p1);",
                @"C:\Temp\atp-sample.dll", "{\"MethodOutput\":{\"status\":\"bad\",\"file_type\":\"PE32\",\"sha256\":\"ab12\",\"first_seen_on\":\"2018-04-02 11:06:00.0\"}}");
            Control files = Part(atp, "atpItemsTbl");
            Assert.True(Until(() => RowTexts(files).Any(r => r.Contains("atp-sample.dll") && r.Contains("Malicious file detected"))),
                string.Join("\n", RowTexts(files)));
            // The count text matches the rows: one row gives "1 file:", three give "3 files:".
            Func<string> analysed = () => RowTexts(files).Count == 1 ? "1 file:" : RowTexts(files).Count + " files:";
            Assert.True(Until(() => Text(atp, "atpFilesLbl") == "Capture ATP has analyzed " + analysed()), Text(atp, "atpFilesLbl"));
            // The list must repaint on request once its screen is selected.
            Assert.True(Repaints("CAPTURE ATP", files));

            // The licence lapses and comes back: the analysed files are listed again.
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "ATP Tenant 2"));
            // When the licence lapses, the list is emptied as well as hidden.
            Assert.True(Until(() => Shown(atp, "atpLicLbl") && RowTexts(files).Count == 0));
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "ATP Tenant 3", "LicenseLevel", "advanced"));
            // When the licence comes back, the analysed files are read in again.
            Assert.True(Until(() => RowTexts(files).Any(r => r.Contains("atp-sample.dll"))), string.Join("\n", RowTexts(files)));
        }

        // ----- WebCFForm -----

        [Fact]
        public void WebFilteringNeedsALicenceThenShowsSettingsAndBlockedSites()
        {
            m_win.Show();
            WebCFForm web = Screen<WebCFForm>();
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "WCF Tenant 0"));
            // This screen's licence message is also named atpLicLbl.
            Assert.True(Until(() => Shown(web, "atpLicLbl") && !Shown(web, "wcfSettingsTbl") && !Shown(web, "wcfItemsTbl")),
                "unlicensed: " + Visibility(web, "atpLicLbl", "wcfSettingsTbl", "wcfItemsTbl"));

            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "WebCFCPolicyName", "Filter Policy 8",
                "WebCFCPolicyFilter", "Strict Filter", "WebCFCSafeSearchEnabled", 1));
            // LicenseLevel "premier" unlocks web filtering.
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "WCF Tenant 1", "LicenseLevel", "premier"));
            Assert.True(Until(() => !Shown(web, "atpLicLbl") && Shown(web, "wcfSettingsTbl") && Shown(web, "wcfItemsTbl")),
                "licensed: " + Visibility(web, "atpLicLbl", "wcfSettingsTbl", "wcfItemsTbl"));
            // A safe-search value of 1 is expected to show as "Enabled".
            AssertShows(web, "webFilteringPolicyTextLbl", "Filter Policy 8", "webFilteringFilterTextLbl", "Strict Filter",
                "webFilteringSafeSearchTextLbl", "Enabled");

            TestData.Exec("cfcevents.db",
                "INSERT INTO cfe_events (Time, Reason, strData, scheme, Domain, Path, User, Blocked, PolicyId) VALUES (@p0, 1, 'cf-blocked.example', 'https', 'cf-blocked.example', '/page', 'amy', 1, 'cf-77');",
                CaptureUtils.secondsSenseEpoch() - 60);
            Control sites = Part(web, "wcfItemsTbl");
            // The row must carry the blocked domain.
            Assert.True(TestData.WaitForWebEvents(() => RowTexts(sites).Any(r => r.Contains("cf-blocked.example"))), string.Join("\n", RowTexts(sites)));
            // The list keeps within the screen, so its scroll bar can be reached.
            Assert.True(m_win.OnUi(() => sites.Width <= web.Width), m_win.OnUi(() => sites.Width + " > " + web.Width));
            // The list must sit directly below its info label.
            AssertFollows(web, "webCFInfoLbl", "wcfItemsTbl");
            // The heading's count must equal the number of rows listed.
            Assert.True(Until(() => Text(web, "webCFInfoLbl") == "Capture Client has blocked following " + RowTexts(sites).Count + " web sites:"),
                Text(web, "webCFInfoLbl"));
        }

        // ----- TrustedCertFrm -----

        [Fact]
        public void TrustedCertificatesListsEachCertificateWithExpiryAndType()
        {
            m_win.Show();
            // Epoch seconds used both in the policy JSON and in the expected text.
            const long validTo = 2000000000L;
            // Newlines in the PEM are written as \n, so the whole certificate stays one JSON
            // string.
            string policy = "{\"agentPolicySettings\":{\"certificates\":[{\"name\":\"Test Root CA\",\"validTo\":" + validTo +
                ",\"issuer\":{\"CN\":\"Test Root CA\"},\"issuerStr\":\"CN=Test Root CA\",\"subjectStr\":\"CN=Test Root CA\",\"pemData\":\"" +
                RootCaPem.Replace("\n", "\\n") + "\"}]}}";
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "SSLCertNameList", "Test Root CA", "SSLPolicyName", "Cert Policy 4",
                "SSLPolicyID", "ssl-4", "SSLPolicyTS", 1700004000, "SSLPolicy", policy));

            TrustedCertFrm certs = Screen<TrustedCertFrm>();
            Control table = Part(certs, "certTable");
            // The expected expiry is formatted in UTC, with the current culture's AM/PM marker.
            string expires = "Expires " + DateTimeOffset.FromUnixTimeSeconds(validTo).UtcDateTime.ToString("hh:mm:ss tt MMM dd, yyyy");
            // One wait covers both the policy name and a row carrying the name, the expiry and the
            // root authority type.
            Assert.True(Until(() => Text(certs, "policyLbl") == "Cert Policy 4"
                && RowTexts(table).Any(r => r.Contains("Test Root CA") && r.Contains(expires) && r.Contains("Root certificate authority"))),
                string.Join("\n", RowTexts(table)));
            // Both policy-update labels must be fully visible and as tall as their text.
            AssertReadable(certs, "policyUpdateTxtLbl", "policyUpdateLbl");
            // A certificate row is as high as its icon, so its three lines stay together.
            Control icon = Part(certs, "certIconLbl");
            // The row may be no higher than the icon plus its vertical margins.
            Assert.True(m_win.OnUi(() => icon.Parent.Height <= icon.Height + icon.Margin.Vertical), m_win.OnUi(() => icon.Parent.Height.ToString()));
            // The table must repaint once its screen is selected.
            Assert.True(Repaints("TRUSTED CERTIFICATES", table));
        }

        // ----- PolicyFrm -----

        [Fact]
        public void PolicyScreenShowsAppliedPoliciesFetchesOnRequestAndJumpsToThreatProtection()
        {
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "PolicyName", "Client Policy 6"));
            TestData.SetGeneral("agents.db", TestData.With(TestData.ProtectedAgents, "NextGenAvPolicyName", "Threat Policy 6", "SSLPolicyName", "Cert Policy 6"));
            PolicyFrm pol = Screen<PolicyFrm>();
            // With this config, the web filtering row reads Not Licensed.
            AssertShows(pol, "clientPolicyLbl", "Client Policy 6", "threatProtLbl", "Threat Policy 6", "trustedCertLbl", "Cert Policy 6",
                "webCFLbl", "Not Licensed");

            int before = MainWindow.Requests().Length;
            m_win.Click(Button(pol, "UpdatePolicyBtn"));
            // UpdatePolicyBtn must send the update-policy request.
            Assert.True(Until(() => RequestsAfter(before).Contains("com.pritavio.CaptureClient.updatePolicy")));

            ListBox nav = m_win.Find<ListBox>();
            m_win.Click(Part(pol, "threatProtLbl"));
            // Clicking the threat protection policy name switches the navigation to that screen.
            Assert.True(Until(() => m_win.OnUi(() => (string)nav.SelectedItem) == "THREAT PROTECTION"));
            // Returns to the dashboard for later tests.
            m_win.OnUi(() => nav.SelectedIndex = 0);
        }

        // ----- SummaryFrm -----

        [Fact]
        public void SummaryShowsRegistrationAndLicenceFacts()
        {
            m_win.Show();
            const long expiry = 1900000000L;
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TenantName", "Summary Tenant", "TenantID", "t-sum-9",
                "DeviceID", "d-sum-9", "LicenseExpiration", expiry, "LicenseLevel", "premium"));

            // Tenant and device IDs are expected in upper case, and level "premium" as "Capture
            // Client Premier".
            AssertShows(Screen<SummaryFrm>(), "tentantNameLbl", "Summary Tenant", "tenantIDLbl", "T-SUM-9", "deviceIDLbl", "D-SUM-9",
                "licTypeLbl", "Capture Client Premier",
                "licStatusLbl", "Valid through " + DateTimeOffset.FromUnixTimeSeconds(expiry).LocalDateTime.ToString("hh:mm:ss tt MMM dd, yyyy"));
            AssertReadable(Screen<SummaryFrm>(), "licTypeLbl", "licStatusLbl", "MgmtSrvLbl", "tentantNameLbl", "deviceIDLbl", "installTokenLbl");
        }

        [Fact]
        public void SummaryLinkOpensTheManagementServer()
        {
            // The opener is set up before the click, so the program finds it on PATH.
            string opened = Opener();
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "BaseUri", "https://override.link.example"));
            LinkLabel link = (LinkLabel)Part(Screen<SummaryFrm>(), "MgmtSrvLbl");
            // BaseUri from config.db is the link's text.
            AssertShows(Screen<SummaryFrm>(), "MgmtSrvLbl", "https://override.link.example");

            // The user's click, raised on the UI thread: what it throws reaches the test.
            MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            // Called through reflection, so an exception from the handler comes back wrapped in a
            // TargetInvocationException.
            m_win.OnUi(() => onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
            // The opener must have been given exactly the management server address.
            Assert.True(Until(() => File.Exists(opened) && File.ReadAllText(opened).Trim() == "https://override.link.example"));
            // The window must survive the click.
            Assert.True(m_win.OnUi(() => !m_win.Form.IsDisposed));
        }

        // ----- SupportForm -----

        [Fact]
        public void SupportShowsVersionAndMessageAndSendsADiagnosticReport()
        {
            m_win.Show();
            SupportForm support = Screen<SupportForm>();
            Version v = typeof(Program).Assembly.GetName().Version;
            // Version format: major.minor.build, then the revision in parentheses.
            Assert.Equal(string.Format("Version {0}.{1}.{2} ({3})", v.Major, v.Minor, v.Build, v.Revision), Text(support, "VersionLbl"));
            AssertReadable(support, "eulaLbl");
            // The report button must sit directly below its description text.
            AssertFollows(support, "TSRTxtLbl", "sendReportBtn");

            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "CustomSupportInfo", "<p>Call the <b>help desk</b> on 555</p>"));
            // The outer paragraph tags are dropped while the bold tags stay in the text, as the
            // assertion expects.
            AssertShows(support, "customerMsgLbl", "Call the <b>help desk</b> on 555");

            int before = MainWindow.Requests().Length;
            m_win.Click(Button(support, "sendReportBtn"));
            // Sending a report starts the request named startTSR.
            Assert.True(Until(() => RequestsAfter(before).Contains("com.pritavio.CaptureClient.startTSR")));
        }

        // ----- GuiAgentLogs -----

        [Fact]
        public void ArchiveLogsAsksFirstAndArchivesOnlyWhenConfirmed()
        {
            CaptureClientBtn archive = Button(Screen<GuiAgentLogs>(), "archiveLogsBtn");
            int before = MainWindow.Requests().Length;

            m_win.Click(archive);
            ccMessageBox box = OpenDialog();
            Assert.NotNull(box);
            // The dialog's text is its title.
            Assert.Equal("Archive Logs Confirmation", m_win.TextOf(box));
            m_win.Click(Button(box, "noBtn"));
            // Waits for the dialog to close before checking requests.
            Assert.True(Until(() => !m_win.OnUi(() => box.Visible)));
            // Assert.False on a one-second wait means no request at all was sent after No.
            Assert.False(Until(() => RequestsAfter(before).Length > 0, 1), "archived although the user said no");

            m_win.Click(archive);
            box = OpenDialog();
            Assert.NotNull(box);
            m_win.Click(Button(box, "yesBtn"));
            Assert.True(Until(() => RequestsAfter(before).Length > 0));
            // After Yes, exactly one request has been sent since the count: archiveLogs.
            Assert.Equal(new[] { "com.pritavio.CaptureClient.archiveLogs" }, RequestsAfter(before));
        }

        // A stand-in for the desktop's opener, first on PATH, writes down what it is given in the
        // file whose path this gives.
        static string Opener()
        {
            // A new directory for each call, so separate tests do not share one opened.txt.
            string bin = Path.Combine(Path.GetTempPath(), "opener-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(bin, "opened.txt");
            // The script writes its first argument into opened.txt.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            // Waits for chmod, so the script can run before the program looks for it.
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            // Prepends with ':' as on Unix. The change lasts for the rest of the test process, and
            // each call adds another directory in front.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        [Fact]
        public void ViewLogsOpensTheLogFile()
        {
            string opened = Opener();
            Directory.CreateDirectory(CaptureUtils.GuiLogsDir);
            // AppendAllText creates the log file when it is missing and leaves any content in
            // place, so the path exists to be opened.
            File.AppendAllText(CaptureUtils.getGuiLogFile(), "");

            m_win.Click(Button(Screen<GuiAgentLogs>(), "viewLogsBtn"));
            // The opener must be given the log file's full path.
            Assert.True(Until(() => File.Exists(opened) && File.ReadAllText(opened).Trim() == CaptureUtils.getGuiLogFile()));
        }

        // ----- ccMessageBox -----

        [Fact]
        public void MessageBoxOffersTheChosenButtonsAndReturnsThePressedOne()
        {
            m_win.Show();
            ccMessageBox box = m_win.OnUi(() =>
            {
                // Created on the UI thread, which owns the dialog's controls.
                ccMessageBox b = new ccMessageBox();
                b.setMsgText("Proceed?");
                // The assertion below checks which buttons this choice shows: No and Yes.
                b.setButtons(true, true, false, false);
                return b;
            });
            // BeginInvoke queues the modal ShowDialog on the UI thread without blocking the test.
            // OnUi calls still run while the dialog is open, because its own loop keeps handling
            // messages.
            m_win.Form.BeginInvoke((MethodInvoker)(() => box.ShowDialog()));
            Assert.True(Until(() => m_win.OnUi(() => box.Visible)));
            // The visible buttons' texts are read before the click closes the dialog.
            string[] offered = m_win.OnUi(() => MainWindow.All(box).OfType<CaptureClientBtn>().Where(b => b.Visible).Select(b => b.buttonText).ToArray());

            m_win.Click(Button(box, "yesBtn"));
            Assert.True(Until(() => !m_win.OnUi(() => box.Visible)));
            // The result is read after the dialog has closed.
            Assert.Equal(DialogResult.Yes, box.getMsgResult());
            // Sorted, so the check does not depend on the order of the buttons.
            Assert.Equal(new[] { "No", "Yes" }, offered.OrderBy(t => t));
        }
    }
}
