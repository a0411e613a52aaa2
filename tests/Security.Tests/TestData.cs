using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObmeRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// Writes the service's databases in the GUI folder, as the service would.
    /// </summary>
    public static class TestData
    {
        public static string Dir { get { return CaptureUtils.getGuiDirectory(); } }

        public static void Exec(string db, string sql, params object[] values)
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Path.Combine(Dir, db)))
            {
                con.Open();
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(Dir, "schema.sql"));
                    cmd.ExecuteNonQuery();
                }
                if (sql == "")
                {
                    return;
                }
                using (SQLiteTransaction tr = con.BeginTransaction())
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    }
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Replaces the whole key/value table of config.db or agents.db in one transaction; the
        /// arguments are key, value pairs.
        /// </summary>
        public static void SetGeneral(string db, params object[] keyValues)
        {
            string sql = "DELETE FROM general;";
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                sql += string.Format(" INSERT INTO general (key, value) VALUES (@p{0}, @p{1});", i, i + 1);
            }
            Exec(db, sql, keyValues);
        }

        public static readonly object[] RegisteredConfig =
        {
            "TenantName", "Test Tenant", "TenantID", "T-100", "DeviceID", "D-200", "InstallToken", "tok",
            "PolicyName", "Default Policy", "TopLevelClientError", 0, "ConsoleOffline", 0, "WebsocketConnected", 1,
            "FailedRegister", 0, "LicenseExpiration", 32535215999L, "LastPolicyUpdateTime", 1700000000,
        };

        public static readonly object[] ProtectedAgents =
        {
            "EnforcedSentinelOneNextGenAVAgent", "Threat Agent 4.1", "NextGenAvInstalled", 1, "NextGenAvEnforcedSecurity", 1,
            "NextGenAvRunning", 1, "NextGenAvDisabled", 0, "NextGenAvSelfProtection", 1, "NextGenAvActiveThreat", 1,
            "MitigationMode", "protect", "MitigationModeSuspicious", "detect", "NextGenAvPolicyName", "Threat Policy",
            "NextGenAvPolicyTS", 1700000000, "TopLevelSSLError", 0, "SSLCertNameList", "Root CA", "SSLCertUpdateTS", "1700000000",
        };

        /// <summary>
        /// The key, value pairs with each changed key set to its new value, or added.
        /// </summary>
        public static object[] With(object[] pairs, params object[] changes)
        {
            var list = pairs.ToList();
            for (int i = 0; i < changes.Length; i += 2)
            {
                int at = list.IndexOf(changes[i]);
                if (at >= 0 && at % 2 == 0)
                {
                    list[at + 1] = changes[i + 1];
                }
                else
                {
                    list.Add(changes[i]);
                    list.Add(changes[i + 1]);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// As WaitFor, while the service goes on logging allowed sites (reason 8, never read): a
        /// read of cfcevents.db that meets the service's write in progress is not retried until
        /// the file is written again.
        /// </summary>
        public static bool WaitForWebEvents(Func<bool> condition)
        {
            for (int i = 0; i < 10; i++)
            {
                if (WaitFor(condition, 2))
                {
                    return true;
                }
                Exec("cfcevents.db", "INSERT INTO cfe_events (Time, Reason, Domain) VALUES (@p0, 8, 'allowed.example');", CaptureUtils.secondsSenseEpoch());
            }
            return false;
        }

        /// <summary>
        /// Polls until the condition holds, pumping this thread's messages; false after the timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.Elapsed.TotalSeconds < seconds)
            {
                try
                {
                    if (condition())
                    {
                        return true;
                    }
                }
                catch (Exception) { }
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return false;
        }
    }

    /// <summary>
    /// The main window as Program.Main builds it, running its own message loop, over databases
    /// that start as a registered device.
    /// </summary>
    public class MainWindow : IDisposable
    {
        public Form1 Form;

        public MainWindow()
        {
            foreach (string db in new[] { "config.db", "agents.db", "threats.db", "cfcevents.db", "gui_requests.txt", "gui_com.txt" })
            {
                File.Delete(Path.Combine(TestData.Dir, db));
            }
            TestData.SetGeneral("config.db", TestData.RegisteredConfig);
            TestData.SetGeneral("agents.db", TestData.ProtectedAgents);
            TestData.Exec("threats.db", "");
            TestData.Exec("cfcevents.db", "");

            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                // Text is measured and drawn as Program.Main sets it.
                Application.SetCompatibleTextRenderingDefault(false);
                Program.gMainForm = Form = new Form1();
                Form.setup(false);
                ready.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
        }

        public T OnUi<T>(Func<T> f) { return (T)Form.Invoke(f); }

        // The user opens the window from the tray, and closes it to the tray again. The program
        // starts in the tray, and the tests keep it there unless they look at what shows.
        public void Show()
        {
            CaptureUtils.writeOpenGuiToComFile();
            Assert.True(TestData.WaitFor(() => OnUi(() => Form.Visible)));
        }

        public void Hide() { OnUi(() => { Form.Hide(); return 0; }); }

        public T Find<T>(string name = null) where T : Control
        {
            return OnUi(() => All(Form).OfType<T>().FirstOrDefault(c => name == null || c.Name == name));
        }

        public string TextOf(Control c) { return OnUi(() => c.Text); }

        // Whether the whole control shows on screen inside each of its parents, up to the window.
        public bool ShowsWhole(Control c)
        {
            return OnUi(() =>
            {
                Rectangle r = c.RectangleToScreen(c.ClientRectangle);
                for (Control p = c.Parent; p != null; p = p.Parent)
                {
                    if (!p.RectangleToScreen(p.ClientRectangle).Contains(r))
                    {
                        return false;
                    }
                }
                return c.Visible;
            });
        }

        /// <summary>
        /// A user's clicks on the controls, raised one right after another on the UI thread.
        /// </summary>
        public void Click(params Control[] controls)
        {
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Form.BeginInvoke((MethodInvoker)(() => { foreach (Control c in controls) onClick.Invoke(c, new object[] { EventArgs.Empty }); }));
        }

        // The lines the program has sent to the service so far.
        public static string[] Requests()
        {
            string file = CaptureUtils.getGuiRequestFile();
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        public void Dispose() { }
    }

    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindow> { }
}
