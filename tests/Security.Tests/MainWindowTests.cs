/*
 * Drives the one running main window, shared through the MainWindow collection fixture. Most tests
 * write rows into the databases with TestData and then read back labels, the tray icon's text,
 * open dialogs or requests from MainWindow.Requests(). Anything that touches controls goes through
 * m_win.OnUi. The tray icon and navigation list are private fields of Form1, so the tests reach
 * them by reflection. The last two tests instead start a copied program as its own mono process
 * and end it by writing "quit" into that copy's gui_com.txt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObmeRen;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share its fixture and do not run in parallel with one another,
    /// so every test here works on the same window one at a time.
    /// </summary>
    [Collection("MainWindow")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The fixture exposes the window's Form1 as m_win.Form, and its helpers find controls by
        /// type or name.
        /// </summary>
        readonly MainWindow m_win;

        /// <summary>
        /// xUnit passes in the collection's shared fixture; nothing here creates or disposes the
        /// window itself.
        /// </summary>
        public MainWindowTests(MainWindow win) { m_win = win; }

        /// <summary>
        /// Hides the window after each test, so every test starts with it in the tray; tests that
        /// need it on screen call m_win.Show() first.
        /// </summary>
        public void Dispose() { m_win.Hide(); }

        /// <summary>
        /// Reads a non-public instance field of Form1 by reflection. A wrong name leaves GetField
        /// returning null, so the call throws, and a field of another type makes the cast throw.
        /// Only the field's object is read here; its properties are read through OnUi.
        /// </summary>
        T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_win.Form);
        }

        /// <summary>
        /// The protected-agents rows with NextGenAvActiveThreat set to 0, used as the agents.db
        /// base wherever a test needs a state with no active threat.
        /// </summary>
        static readonly object[] QuietAgents = TestData.With(TestData.ProtectedAgents, "NextGenAvActiveThreat", 0);

        [Fact]
        public void DashboardAndTrayFollowConfig()
        {
            // agents.db is written before config.db, so the config change is what the status
            // labels react to last.
            TestData.SetGeneral("agents.db", QuietAgents);
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "TopLevelClientError", 1));

            Label status = m_win.Find<Label>("EndpointStatusUserLbl");
            // The first assertion waits, because the window picks up database changes on its own;
            // the labels checked after it are read once, directly.
            Assert.True(TestData.WaitFor(() => m_win.TextOf(status) == "No license"));
            Assert.Equal("CLIENT NOT LICENSED", m_win.TextOf(m_win.Find<Label>("HeaderLbl")));
            NotifyIcon tray = Field<NotifyIcon>("trayIcon");
            // NotifyIcon.Text is read on the UI thread and polled, because the tray text can
            // change after the status label has already changed.
            Assert.True(TestData.WaitFor(() => m_win.OnUi(() => tray.Text) == "No license"));
            Assert.Equal("No license", m_win.TextOf(m_win.Find<Label>("deviceStatusLbl")));
        }

        // A threat reported twice, then cleared, gives back the status, its level and the tray text.
        [Fact]
        public void ClearedThreatRestoresTheStatusAndTray()
        {
            TestData.SetGeneral("agents.db", QuietAgents);
            TestData.SetGeneral("config.db", TestData.RegisteredConfig);
            Label status = m_win.Find<Label>("EndpointStatusUserLbl");
            Assert.True(TestData.WaitFor(() => m_win.TextOf(status) == "Online and compliant"));
            DashboardHeaderStatus header = m_win.Find<DashboardHeaderStatus>();
            Panel band = m_win.Find<Panel>("RightHeaderColorPnl");
            m_win.OnUi(() =>
            {
                // Sets a known normal status and level first, so there is a definite status for
                // the later clear to bring back.
                header.updateEndpointStatusStringAndIcon("Online and compliant", agentGuiOptionLevel.Normal);
                // Two detections in a row: the assertions below check that a single clear still
                // brings back the compliant text rather than the threat text.
                header.setThreatDetected();
                header.setThreatDetected();
                header.setNoThreatDetected();
                // OnUi takes a function, so blocks that only act return a dummy 0.
                return 0;
            });
            Assert.Equal("Online and compliant", m_win.TextOf(status));
            Assert.Equal("Online and compliant", m_win.OnUi(() => Field<NotifyIcon>("trayIcon").Text));
            // The header's right band must go back to the style's normal colour along with the
            // text.
            Assert.Equal(CaptureClientStyle.Instance.Icon_Field_Normal, m_win.OnUi(() => band.BackColor));
        }

        [Fact]
        public void TrayTextIsCutToWhatTheTrayHolds()
        {
            // 80 characters, longer than the 63 the test expects the tray to keep.
            string text = new string('x', 80);
            // Called from the test thread rather than through OnUi, so the method has to get onto
            // the UI thread itself; the wait below allows for that hop.
            m_win.Form.updateStatusIconMenu(text, agentGuiOptionLevel.Critical);
            NotifyIcon tray = Field<NotifyIcon>("trayIcon");
            // Passes only when the tray text is exactly the first 63 characters of the input.
            Assert.True(TestData.WaitFor(() => m_win.OnUi(() => tray.Text) == text.Substring(0, 63)));
        }

        [Fact]
        public void NavigationHandlersBringTheirScreenUp()
        {
            ListBox nav = Field<ListBox>("navList");
            // check runs a navigation handler on the UI thread, waits for the expected screen
            // type, then compares the caption selected in navList.
            Action<Action, Type, string> check = (handler, screen, caption) =>
            {
                m_win.OnUi(() => { handler(); return 0; });
                // The screen sits one container deep: contentPnl's first child holds the screen as
                // its own first child.
                Assert.True(TestData.WaitFor(() => screen.IsInstanceOfType(m_win.OnUi(() => Field<Panel>("contentPnl").Controls[0].Controls[0]))));
                Assert.Equal(caption, m_win.OnUi(() => (string)nav.SelectedItem));
            };
            // The dashboard's certificate card opens the certificate screen.
            Label certCard = m_win.OnUi(() => MainWindow.All(m_win.Find<AgentGuiSSLControl>()).OfType<Label>().First(l => l.Name == "AgentGuiDescLbl"));
            // The label is looked up inside the SSL card on the UI thread, and the click goes
            // through the fixture.
            check(() => m_win.Click(certCard), typeof(TrustedCertFrm), "TRUSTED CERTIFICATES");
            check(m_win.Form.handleWCFClicked, typeof(WebCFForm), "WEB CONTENT FILTERING");
            check(m_win.Form.showAboutFrm, typeof(SupportForm), "SUPPORT");
            // Selecting index 0 returns to the dashboard, so later tests start from it.
            check(() => nav.SelectedIndex = 0, typeof(Dashboard), "DASHBOARD");
        }

        [Fact]
        public void OpenRequestShowsTheHiddenWindow()
        {
            // The form is hidden first, so the open request has something to undo.
            m_win.OnUi(() => { m_win.Form.Hide(); return 0; });
            // writeOpenGuiToComFile leaves an open request in the file that getGuiComFile names,
            // and the window picks it up from there.
            CaptureUtils.writeOpenGuiToComFile();
            Assert.True(TestData.WaitFor(() => m_win.OnUi(() => m_win.Form.Visible)));
            // The file must be emptied after it is handled, so the same request is not acted on
            // again.
            Assert.True(TestData.WaitFor(() => File.ReadAllText(CaptureUtils.getGuiComFile()) == ""));
            // Closing the window keeps the program in the tray.
            m_win.OnUi(() => { m_win.Form.Close(); return 0; });
            // Close leaves the form alive: it is hidden but not disposed.
            Assert.False(m_win.OnUi(() => m_win.Form.Visible));
            Assert.False(m_win.OnUi(() => m_win.Form.IsDisposed));
        }

        [Fact]
        public void RebootPromptsComeFromConfigAndFromThePendingRebootLine()
        {
            m_win.Show();
            TestData.SetGeneral("agents.db", QuietAgents);
            // With ThreatProtectionRebootNeed set to 1, the window raises a ccMessageBox prompt.
            TestData.SetGeneral("config.db", TestData.With(TestData.RegisteredConfig, "ThreatProtectionRebootNeed", 1));
            ccMessageBox prompt = WaitForPrompt();
            // Pressing okBtn is expected to send the user's reboot acknowledgement request.
            m_win.Click(m_win.OnUi(() => MainWindow.All(prompt).OfType<CaptureClientBtn>().First(b => b.Name == "okBtn")));
            Assert.True(TestData.WaitFor(() => MainWindow.Requests().Contains("com.pritavio.CaptureClient.userRebootAck")));

            ccImageAndTextLbl pending = m_win.Find<ccImageAndTextLbl>();
            Func<Label> line = () => m_win.OnUi(() => MainWindow.All(pending).OfType<Label>().FirstOrDefault(l => l.Text == "Pending Reboot!"));
            // Waits for three things together: the pending card is visible, its "Pending Reboot!"
            // line exists, and the first prompt has closed. Without that last part, WaitForPrompt
            // below could return the old prompt.
            Assert.True(TestData.WaitFor(() => m_win.OnUi(() => pending.Visible) && line() != null && OpenPrompt() == null));
            // The line has to be fully visible inside the window before it can be clicked the way
            // a user would.
            Assert.True(m_win.ShowsWhole(line()));
            m_win.Click(line());
            prompt = WaitForPrompt();
            // cancelBtn on the second prompt must send the cancel acknowledgement rather than the
            // reboot one.
            m_win.Click(m_win.OnUi(() => MainWindow.All(prompt).OfType<CaptureClientBtn>().First(b => b.Name == "cancelBtn")));
            Assert.True(TestData.WaitFor(() => MainWindow.Requests().Contains("com.pritavio.CaptureClient.userCancelRebootAck")));
        }

        /// <summary>
        /// Application.OpenForms is read on the UI thread. The result is null when no ccMessageBox
        /// is open.
        /// </summary>
        ccMessageBox OpenPrompt() { return m_win.OnUi(() => Application.OpenForms.OfType<ccMessageBox>().FirstOrDefault()); }

        ccMessageBox WaitForPrompt()
        {
            // Asserts that a prompt appears, then reads it again to return it.
            Assert.True(TestData.WaitFor(() => OpenPrompt() != null));
            return OpenPrompt();
        }

        [Fact]
        public void UserActionsShowOnTheThreatProtectionCard()
        {
            m_win.Show();
            TestData.SetGeneral("config.db", TestData.RegisteredConfig);
            // Two user actions are listed; the assertion looks only for the incompatible-OS text
            // in the line's controls.
            TestData.SetGeneral("agents.db", TestData.With(QuietAgents, "UserActionList", "incompatible_os, upgrade_needed"));
            ccImageAndTextLbl line = m_win.Find<ccImageAndTextLbl>();
            Assert.True(TestData.WaitFor(() => m_win.OnUi(() => line.Visible && MainWindow.All(line).Any(c =>
                c.Text == "The device's OS is incompatible.\nThe Threat Protection agent is incompatible with OS version."))));
        }

        [Fact]
        public void BlockedSiteRaisesATrayBalloonWhenThePolicyAsks()
        {
            TestData.SetGeneral("agents.db", TestData.With(QuietAgents, "WebCFCShowBlockHTTP_S_Notif", 1));
            // Waits until DBHandler has read the notification flag, so the blocked event below
            // arrives after the policy asks for balloons.
            Assert.True(TestData.WaitFor(() => DBHandler.Instance.cfcBlockHTTPsNotif));
            // @p0 takes the Time value, the current epoch second plus 60; the row is a blocked
            // http request for popup.example.
            TestData.Exec("cfcevents.db", "INSERT INTO cfe_events (Time, Reason, strData, scheme, Domain, Blocked) VALUES (@p0, 1, 'popup.example', 'http', 'popup.example', 1);",
                CaptureUtils.secondsSenseEpoch() + 60);
            NotifyIcon tray = Field<NotifyIcon>("trayIcon");
            // The balloon text must name the blocked domain.
            Assert.True(TestData.WaitForWebEvents(() => m_win.OnUi(() => tray.BalloonTipText).Contains("popup.example")));
        }

        /// <summary>
        /// The program as a user starts it, from a copy of the build with its own databases: it
        /// runs in the tray until a second launch's "quit" request ends it, cleanly even while
        /// config.db's change is still being read.
        /// </summary>
        [Fact]
        public void QuitRequestEndsTheProgramCleanlyRightAfterAConfigChange()
        {
            // A change of PolicyName with the window running; the log line "protection reboot =
            // False" shows that the change was read before quit is written.
            Assert.Equal(0, ExitCodeOfQuitAfter("PolicyName", "Quit Policy", "protection reboot = False"));
        }

        // The prompt is a modal dialog, with a message loop of its own; at start it comes up
        // before the program's loop runs.
        [Fact]
        public void QuitRequestEndsTheProgramWhileTheRebootPromptIsOpen()
        {
            // The first run sets the reboot flag while the program is already running.
            Assert.Equal(0, ExitCodeOfQuitAfter("ThreatProtectionRebootNeed", "1", "protection reboot = True"));
            // The second run sets the same flag before start, so the prompt is already up when
            // quit arrives.
            Assert.Equal(0, ExitCodeOfQuitAfter("ThreatProtectionRebootNeed", "1", "protection reboot = True", true));
        }

        // Sets the config.db value once the program runs (or before it starts), writes "quit" a
        // second after the log shows the line, and gives the exit code.
        static int ExitCodeOfQuitAfter(string key, string value, string logLine, bool beforeStart = false)
        {
            // A fresh directory under the temp path for each run, so runs never share databases,
            // logs or a request file.
            string dir = Path.Combine(Path.GetTempPath(), "gui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Only the top-level files of TestData.Dir are copied, so the res folder and its
            // language file are created separately below.
            foreach (string f in Directory.GetFiles(TestData.Dir))
            {
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            }
            Directory.CreateDirectory(Path.Combine(dir, "res"));
            File.Copy(Path.Combine(TestData.Dir, "res", "lang_EN.xml"), Path.Combine(dir, "res", "lang_EN.xml"));
            // Removes any copied gui_com.txt, so the new process does not start with a leftover
            // request. File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(dir, "gui_com.txt"));
            string log = Path.Combine(dir, "logs", "CaptureClientGui.log");
            // INSERT OR REPLACE lets the same statement add the key or overwrite it in the copy's
            // config.db.
            Action change = () => TestData.Exec(Path.Combine(dir, "config.db"), "INSERT OR REPLACE INTO general (key, value) VALUES (@p0, @p1);", key, value);
            if (beforeStart)
            {
                change();
            }

            // The executable's path is quoted for mono in case the temp path has spaces.
            // UseShellExecute is false, so the Process object is the mono process itself.
            using (Process gui = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Security.exe") + "\"") { UseShellExecute = false }))
            {
                try
                {
                    // A log mention of "protection reboot" within 60 seconds shows the program has
                    // started and read its config. It must still be running at that point.
                    Assert.True(TestData.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("protection reboot"), 60));
                    Assert.False(gui.HasExited);
                    if (!beforeStart)
                    {
                        change();
                    }
                    // The specific line shows which config value the program has acted on before
                    // quit is sent.
                    Assert.True(TestData.WaitFor(() => File.ReadAllText(log).Contains(logLine), 60));
                    Thread.Sleep(1000);
                    File.WriteAllText(Path.Combine(dir, "gui_com.txt"), "quit");
                    // The process gets 30 seconds to exit, and its exit code becomes the result.
                    Assert.True(gui.WaitForExit(30000));
                    return gui.ExitCode;
                }
                finally
                {
                    // Runs whether or not an assertion failed, so a hanging process is killed
                    // instead of outliving the test run.
                    if (!gui.HasExited)
                    {
                        gui.Kill();
                    }
                }
            }
        }
    }
}
