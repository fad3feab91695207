/*
 * Drives MainForm the way the running program does and checks each search and action against the
 * test network's adapter. Start is the common entry: it calls Program.getNetsh before building the
 * form, then shows it. Find, Pick and Rows read and set controls by name. Launch captures browser
 * opens through a log file named in an environment variable. Run executes command-line tools for
 * setup, cleanup and checks. Tests also share Program's static fields and the single adapter, so
 * the order of one test's changes and restores matters to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IPTool.Tests
{
    /// <summary>
    /// The jobs, through MainForm as Program.Main joins it. They need stubs/ on PATH, a display,
    /// and the test network up (stubs/testnet up); they touch only its adapter, iptest0.
    /// </summary>
    public class MainFormTests
    {
        const string TestAdapter = "iptest0";
        const string TestAddress = "10.213.47.1";

        /// <summary>
        /// Program.getNetsh runs before the form is built, so the form starts from the state
        /// getNetsh leaves in Program's static fields.
        /// </summary>
        static MainForm Start()
        {
            Program.getNetsh();
            var form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// The search covers nested containers too. Single throws when no control or more than one
        /// has that name, so a renamed control fails loudly.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Pick(Form form, string adapter)
        {
            Find<ComboBox>(form, "adapterBox").SelectedItem = adapter;
        }

        static List<string> Rows(Form form, string table)
        {
            return Find<DataGridView>(form, table).Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells[0].Value + " " + row.Cells[1].Value).ToList();
        }

        /// <summary>Clicks the button and returns what the browser stand-in was asked to open.</summary>
        static string[] Launch(Form form, string button)
        {
            // A fresh empty temp file per call, so an empty result means nothing was opened during
            // this click.
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("IPTOOL_BROWSER_LOG", log);
            Find<Button>(form, button).PerformClick();
            // Polls for up to about two seconds (20 waits of 100 ms) until something is written.
            // If nothing ever is, the loop ends and an empty array comes back, which the
            // empty-table test relies on.
            for (int wait = 0; wait < 20 && new FileInfo(log).Length == 0; wait++)
                Thread.Sleep(100);
            // The extra pause lets any further lines land, so a duplicate open would show up as a
            // second entry.
            Thread.Sleep(200);
            string[] opened = File.ReadAllLines(log);
            File.Delete(log);
            return opened;
        }

        internal static string Run(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so a child that fills the pipe
                // buffer cannot block while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void StartListsTheAdapters()
        {
            // as at a fresh start; netsh.exe lists the loopback first, as this machine orders it
            typeof(Program).GetField("LocalIPAddress", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, "000.000.000.000");
            using (var form = Start())
            {
                Assert.NotEqual("000.000.000.000", Program.computersAddress);
                var items = Find<ComboBox>(form, "adapterBox").Items.Cast<string>().ToList();
                // The combo box must list exactly Program.returnedName in the same order, not just
                // contain the test adapter.
                Assert.Equal(Program.returnedName, items);
                Assert.Contains(TestAdapter, items);
            }
        }

        [Fact]
        public void PickingAnAdapterFillsItsAddress()
        {
            using (var form = Start())
            {
                Pick(form, TestAdapter);
                Assert.Equal(TestAddress, Find<TextBox>(form, "PCaddress").Text);
                // The four octet boxes must hold the address split on dots, for example "10",
                // "213", "47" and "1".
                Assert.Equal(TestAddress.Split('.'),
                    new[] { "IPAdd1", "IPAdd2", "IPAdd3", "IPAdd4" }.Select(box => Find<TextBox>(form, box).Text));
            }
        }

        [Fact]
        public void ChangeMyIPSetsTheAdaptersAddress()
        {
            using (var form = Start())
            {
                try
                {
                    Pick(form, TestAdapter);
                    Find<TextBox>(form, "IPAdd4").Text = " 9 ";
                    Find<Button>(form, "IPAddButton").PerformClick();
                    Assert.Contains("inet 10.213.47.9/24 ", Run("ip", "-4 addr show dev " + TestAdapter));
                    Assert.Equal("10.213.47.9", Find<TextBox>(form, "PCaddress").Text);
                    Assert.Equal("", Find<Label>(form, "ErrorBox").Text);
                }
                finally
                {
                    Run("ip", "-4 addr flush dev " + TestAdapter);
                    Run("ip", "addr add " + TestAddress + "/24 dev " + TestAdapter);
                }
            }
        }

        [Fact]
        public void ChangeMyIPWithNoAdapterAsksForOne()
        {
            using (var form = Start())
            {
                Find<Button>(form, "IPAddButton").PerformClick();
                Assert.Equal("Please select a valid adapter", Find<Label>(form, "ErrorBox").Text);
            }
        }

        [Fact]
        public void FindIPModuleListsTheModuleAndLaunchBrowserOpensIt()
        {
            using (var form = Start())
            {
                Pick(form, TestAdapter);
                Find<Button>(form, "IPModuleButton").PerformClick();
                Assert.Equal(new[] { "10.213.47.20 4c-78-97-00-00-20" }, Rows(form, "ModuleTable"));
                Assert.Equal(new[] { "HTTP://10.213.47.20" }, Launch(form, "BrowserLaunch"));
            }
        }

        [Fact]
        public void FindIPCameraListsTheCamerasAndLaunchBrowserOpensThePickedOne()
        {
            using (var form = Start())
            {
                Pick(form, TestAdapter);
                Find<Button>(form, "IPCamButton").PerformClick();
                Assert.Equal(new[] { "10.213.47.30 00-2a-2b-00-00-30", "10.213.47.31 00-2a-2a-00-00-31",
                                     "10.213.47.32 e0-61-b2-00-00-32" }, Rows(form, "CAMTable"));
                var table = Find<DataGridView>(form, "CAMTable");
                table.CurrentCell = table.Rows[1].Cells[0];
                Assert.Equal(new[] { "HTTP://10.213.47.31" }, Launch(form, "LaunchBrowser1"));
            }
        }

        [Fact]
        public void SearchesWithNoAdapterAskForANetwork()
        {
            using (var form = Start())
            {
                Find<Button>(form, "IPModuleButton").PerformClick();
                Find<Button>(form, "IPCamButton").PerformClick();
                Assert.Equal("Please select a valid network", Find<Label>(form, "ModuleError").Text);
                Assert.Equal("Please select a valid network", Find<Label>(form, "CamError").Text);
            }
        }

        [Fact]
        public void LaunchBrowserWithAnEmptyTableOpensNothing()
        {
            using (var form = Start())
            {
                Pick(form, TestAdapter);
                // Both tables are still empty because no search ran, so each launch is expected to
                // write an error label and open nothing.
                Assert.Empty(Launch(form, "BrowserLaunch"));
                Assert.Equal("No Module!", Find<Label>(form, "ModuleError").Text);
                Assert.Empty(Launch(form, "LaunchBrowser1"));
                Assert.Equal("No camera!", Find<Label>(form, "CamError").Text);
            }
        }
    }
}
