/*
 * The program's start as the host stand-in joins it (stubs/PosFront Program): the main window is
 * the program's MainForm, showing it runs the module's mainEntrance, which builds the database
 * through the SQL Server stand-in, and each item of its menu opens its screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Xunit;

namespace Tests.PosFront
{
    [Collection("Comic forms")]
    public class HostStartTests
    {
        /// <summary>
        /// OBJECT_ID is NULL when no object has that name, so Found is 0 or 1. Exists is also false
        /// when no row is read.
        /// </summary>
        private static bool Exists(string name)
        {
            using (var sql = new SQLCtrl())
            {
                sql.AddParam(name, "@name");
                sql.ReaderQuery("SELECT CASE WHEN OBJECT_ID(@name) IS NULL THEN 0 ELSE 1 END AS Found");
                return sql.sqlReader.Read() && sql.sqlReader["Found"].ToString() == "1";
            }
        }

        [Fact]
        public void StartBuildsTheDatabaseAndEachMenuItemOpensItsScreen()
        {
            // The procedure is dropped first, so finding it after start-up can only come from the
            // start building the database.
            using (var sql = new SQLCtrl()) sql.ExecuteNonQuery("DROP PROCEDURE db_getSeasons");
            Assert.False(Exists("db_getSeasons"));

            var opened = new List<string>();
            // This is the Windows Forms Timer, so Tick runs on the UI thread during DoEvents and
            // inside modal loops. Every 200 ms it records and closes each modal form, which lets
            // ShowDialog return instead of hanging the test.
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        opened.Add(form.GetType().Name);
                        form.Close();
                    }
                };
                closer.Start();
                Form main = global::PosFront.Program.CreateMainWindow();
                Assert.Same(main, Defaults.MainForm);
                main.Show();
                // DoEvents processes the Show, so the start-up work has run before the checks
                // below.
                Application.DoEvents();
                Assert.True(Exists("db_getSeasons"));
                // No modal form appears while the main window starts.
                Assert.Empty(opened);

                var screens = new List<string>();
                foreach (ToolStripItem item in ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems)
                {
                    // opened is cleared for each item, so each entry lists only the screens that
                    // this click opened. "Create Order for Web" opened no modal form.
                    opened.Clear();
                    item.PerformClick();
                    screens.Add(item.Text + ": " + string.Join(",", opened));
                }
                main.Close();
                Assert.Equal(new[] { "Comic Module: frmQuariRel", "Customer Dashboard: frmCustomerDashboard",
                    "Create Order for Web: ", "Check for GCID Data: frmAddLicense",
                    "Primary Distributor Selection: frmPrimaryDistributorSelection" }, screens);
            }
        }
    }
}
