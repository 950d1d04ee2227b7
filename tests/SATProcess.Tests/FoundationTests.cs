/*
 * Exercises permissions, connection checking and background callbacks against a test database that
 * the constructor resets before every test. The shared UI collection keeps these tests from
 * running in parallel with the other tests in that collection.
 */
using NASA.PROCNASA.BackgroundTask;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.Global;
using System.Linq;
using System.Threading;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>The rules every screen rests on: permissions, connections, background work.</summary>
    [Collection("UI")]
    public class FoundationTests
    {
        public FoundationTests()
        {
            // xUnit builds a new instance for each test, so every test starts from a reset
            // database.
            TestDb.Reset();
        }

        [Fact]
        public void A_user_sees_only_the_projects_they_hold()
        {
            // Project 3 is added for OTRO and must not appear for TST.
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.AddProject(3, "Ajena", "OTRO");
            IPermissions permissions = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();

            Assert.Equal(new[] { "Acme" }, permissions.GetByUserInitials("TST").Projects.Select(p => p.Name));
            Assert.Equal(new[] { 1 }, permissions.GetTableProjects("TST", "").Rows.Cast<System.Data.DataRow>().Select(r => (int)r["PROJECTID"]));
            // Initials with no rows give an empty list, not null.
            Assert.Empty(permissions.GetByUserInitials("NADIE", "").Projects);
        }

        [Fact]
        public void A_save_of_permissions_that_fails_keeps_those_held()
        {
            TestDb.AddProject(1, "Acme", "TST");
            IPermissions permissions = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
            ProjectPermission held = permissions.GetByUserInitials("TST");
            // Putting this project first means it is handled right after the delete, so its
            // expected failure shows the rollback restoring the deleted Acme permission.
            held.Projects.Insert(0, new Project { Id = 2 });

            Assert.ThrowsAny<System.Exception>(() => permissions.Save(held));
            Assert.Equal(new[] { "Acme" }, permissions.GetByUserInitials("TST").Projects.Select(p => p.Name));
        }

        [Fact]
        public void VerifyConnection_reports_a_database_it_cannot_open()
        {
            // An empty string means the connection opened; any returned text is an error report.
            Assert.Equal("", Funciones.VerifyConnection(true, true, true, TestDb.ConnectionString));
            Assert.NotEmpty(Funciones.VerifyConnection(true, true, true, TestDb.ConnectionString.Replace("satprocess_test", "no_existe")));
        }

        [Fact]
        public void The_background_callback_delivers_on_the_ui_thread()
        {
            int uiThread = Ui.Run(() => Thread.CurrentThread.ManagedThreadId);
            int deliveredOn = 0;
            string step = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // The callback object is created on the UI thread, and its event is raised from a
                // separate thread.
                Ui.Run(() =>
                {
                    CLS_BackgroundCallBack callBack = new CLS_BackgroundCallBack();
                    callBack.GralCallBack += (s, e) =>
                    {
                        deliveredOn = Thread.CurrentThread.ManagedThreadId;
                        step = e.Response.StepCustom;
                        done.Set();
                    };
                    callBack.RunMethod(new Thread(() => callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "LOAD_DATA" })));
                });
                // The ten-second limit makes a lost delivery fail the test instead of hanging it.
                Assert.True(done.Wait(10000));
            }

            // Matching thread ids show that the event was delivered back on the UI thread.
            Assert.Equal(uiThread, deliveredOn);
            Assert.Equal("LOAD_DATA", step);
        }
    }
}
