using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SATProcess.Tests
{
    /// <summary>The tests' database and user: the program's settings pointed at satprocess_test.</summary>
    public static class TestDb
    {
        /// <summary>
        /// SATPROCESS_TEST_DATABASE overrides the database name. The server and credentials are
        /// fixed.
        /// </summary>
        public static readonly string ConnectionString = "Server=localhost;Port=5432;Database=" + (Environment.GetEnvironmentVariable("SATPROCESS_TEST_DATABASE") ?? "satprocess_test") + ";User Id=postgres;Password=postgres";

        /// <summary>A project's own eBook database, apart from the central one: the schema proyecto of the tests' database.</summary>
        public static readonly string ProjectConnectionString = ConnectionString + ";Search Path=proyecto";

        public static void Reset()
        {
            // The program reads its connection from CONFIG, and its current user from gUsuario.
            // The initials TST must match the holders given to AddProject.
            CONFIG.SystemConnectionString = ConnectionString;
            gUsuario.Iniciales = "TST";
            // The schema is created first so that its tables are included. RESTART IDENTITY makes
            // generated IDs start over in every test, and CASCADE lets tables with foreign keys be
            // emptied together.
            SqlHelper.ExecuteNonQuery(ConnectionString, @"CREATE SCHEMA IF NOT EXISTS proyecto;
                DO $$ BEGIN EXECUTE (SELECT 'TRUNCATE ' || string_agg(format('%I.%I', schemaname, tablename), ', ') || ' RESTART IDENTITY CASCADE'
                FROM pg_tables WHERE schemaname IN ('public', 'proyecto')); END $$");
        }

        public static void Execute(string sql, params object[] values)
        {
            // Values bind by position as @p0, @p1 and so on.
            SqlHelper.ExecuteNonQuery(ConnectionString, sql, values.Select((v, i) => SqlHelper.Parameter("p" + i, v)).ToArray());
        }

        public static System.Data.DataTable Query(string sql, params object[] values)
        {
            return SqlHelper.ExecuteDataTable(ConnectionString, sql, values.Select((v, i) => SqlHelper.Parameter("p" + i, v)).ToArray());
        }

        public static void AddProject(int id, string name, params string[] holders)
        {
            // Each project's eBook connection points at the central test database.
            Execute(@"INSERT INTO ""Projects"" (""Id"", ""Name"", ""EbookConnectionString"") VALUES (@p0, @p1, @p2)", id, name, ConnectionString);
            foreach (string user in holders)
                Execute(@"INSERT INTO ""ProjectPermissions"" VALUES (@p0, @p1)", user, id);
        }
    }

    /// <summary>
    /// One UI thread for the whole run, with its message loop (Application.Run) on the program's main window;
    /// tests act on the forms through <see cref="Run{T}"/>, as a user's clicks would arrive.
    /// </summary>
    public static class Ui
    {
        private static SATProcessWinForm.MainForm mainForm;
        private static readonly object startLock = new object();

        public static SATProcessWinForm.MainForm MainForm
        {
            get
            {
                // The lock means only one UI thread is ever started, even if several threads ask
                // at once.
                lock (startLock)
                {
                    if (mainForm == null)
                    {
                        ManualResetEventSlim ready = new ManualResetEventSlim();
                        Thread thread = new Thread(() =>
                        {
                            mainForm = new SATProcessWinForm.MainForm();
                            // Mono has one hover timer for all threads, started when the pointer enters a window: a
                            // window that a screen opens on a thread of its own (Cuadre diario) took it from the main
                            // thread's timers while that thread read them. The pointer waits in a corner, outside the
                            // windows that are not maximized.
                            Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
                            mainForm.Shown += (s, e) => ready.Set();
                            Application.Run(mainForm);
                        }) { IsBackground = true };
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        // Returns once the main window has been shown, or after 60 seconds.
                        ready.Wait(TimeSpan.FromSeconds(60));
                    }
                    return mainForm;
                }
            }
        }

        public static T Run<T>(Func<T> action)
        {
            // Invoke blocks until the UI thread has run the action, so its result can be read
            // here.
            return (T)MainForm.Invoke(action);
        }

        public static void Run(Action action)
        {
            MainForm.Invoke(action);
        }

        /// <summary>Queues the action on the UI thread without waiting (for actions that show a modal dialog).</summary>
        public static void Post(Action action)
        {
            MainForm.BeginInvoke(action);
        }

        /// <summary>Clicks the main window's entry and returns the form it opened.</summary>
        public static TForm OpenFromMainWindow<TForm>(string entry) where TForm : Form
        {
            return Run(() =>
            {
                // The entry's text must match exactly one item in the main window's tool strips.
                ToolStripItem item = MainForm.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == entry);
                item.PerformClick();
                // The newest owned form of that type is the one the click just opened.
                return MainForm.OwnedForms.OfType<TForm>().Last();
            });
        }

        /// <summary>Waits, letting the UI thread work, until the condition (checked on the UI thread) holds.</summary>
        public static void WaitUntil(Func<bool> condition, int seconds = 30)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            // The condition runs on the UI thread. The sleep runs on the test thread, so the UI
            // keeps handling messages between checks.
            while (!Run(condition))
            {
                if (DateTime.Now > limit)
                    throw new TimeoutException("The form did not reach the expected state.");
                Thread.Sleep(50);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Only fields declared on the object's own class are found. An unknown name ends in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Close(Form form)
        {
            Run(() => form.Close());
        }
    }
}
