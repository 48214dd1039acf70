/*
 * Stand-in for the host point-of-sale program's start: the host loads the comic module
 * (QuariRel.dll beside the program) as a plug-in, hands it its main window, calls
 * PCMethods.mainEntrance once the window is up, and offers the module's hooks in its menu.
 * The settings (database server and port, login, database, store, web-service addresses) are read
 * by CustomControls from Settings.ini beside the program.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;

namespace PosFront
{
    public static class Program
    {
        /// <summary>The hooks of the module's PCMethods that the host's menu offers, with their captions.</summary>
        public static readonly string[][] MenuHooks =
        {
            new[] { "Comic Module", "mnuLoadQuariRel_Click" },
            new[] { "Customer Dashboard", "mnuLoadCustomerDashboard_Click" },
            new[] { "Create Order for Web", "mnuCreateOrderForWeb_Click" },
            new[] { "Check for GCID Data", "mnuCheckForGCIDData_Click" },
            new[] { "Primary Distributor Selection", "PrimaryDistributorSelection" },
        };

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateMainWindow());
        }

        /// <summary>
        /// Loads the module, makes the main window whose menu calls its hooks and sets it as
        /// Defaults.MainForm; mainEntrance runs when the window is first shown.
        /// </summary>
        public static Form CreateMainWindow()
        {
            Type module = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuariRel.dll")).GetType("QuariRel.PCMethods", true);
            var main = new Form { Text = Defaults.ProductShortName, Size = new System.Drawing.Size(1024, 700), IsMdiContainer = true };
            var menu = new MenuStrip();
            var comics = new ToolStripMenuItem("Comics");
            foreach (string[] hook in MenuHooks)
            {
                MethodInfo method = module.GetMethod(hook[1]);
                comics.DropDownItems.Add(hook[0], null, (s, e) =>
                    method.Invoke(null, method.GetParameters().Length == 0 ? null : new object[] { s, e }));
            }
            menu.Items.Add(comics);
            main.MainMenuStrip = menu;
            main.Controls.Add(menu);
            main.Shown += (s, e) => module.GetMethod("mainEntrance").Invoke(null, null);
            Defaults.MainForm = main;
            return main;
        }
    }
}
