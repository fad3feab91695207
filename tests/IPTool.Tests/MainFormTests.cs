using System;
using System.Diagnostics;
using System.Linq;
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

        static MainForm Start()
        {
            Program.getNetsh();
            var form = new MainForm();
            form.Show();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Pick(Form form, string adapter)
        {
            Find<ComboBox>(form, "adapterBox").SelectedItem = adapter;
        }

        static string Run(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void StartListsTheAdapters()
        {
            using (var form = Start())
            {
                Assert.NotNull(Program.computersAddress);
                var items = Find<ComboBox>(form, "adapterBox").Items.Cast<string>().ToList();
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
    }
}
