/*
 * Drives the main window through its system information views. Each test edits the device and WMI
 * input files, opens the form, and reads labels or the list named lst through Env's reflection
 * helpers. It then changes the inputs and runs the timer handler directly to check that the view
 * follows. The last test puts a wrapping netsh script ahead of the others on PATH and restores
 * PATH in a finally block, so later tests see the usual commands again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GManager;
using Xunit;

namespace Tests
{
    public class SystemInfoTests
    {
        /// <summary>
        /// Returns the second column of the first list item whose text equals name; First throws if
        /// no such item exists, which fails the calling test.
        /// </summary>
        static string Row(Form1 form, string name)
        {
            ListView lst = Env.Get<ListView>(form, "lst");
            return lst.Items.Cast<ListViewItem>().First(i => i.Text == name).SubItems[1].Text;
        }

        [Fact]
        public void SummaryShowsTheWmiAndDeviceFiguresAndFollowsTheirChanges()
        {
            // Both inputs are written before Open because the form reads them while loading.
            Env.Device("cmd 0x30", "4B");
            Env.Set("wmi.txt", "LoadPercentage", "12");
            Form1 form = Env.Open();
            Assert.Equal("Intel(R) Core(TM)2 Duo CPU L9400 @ 1.86GHz, 1862 MHz, x64", Env.Text(form, "Sys_CPUClk"));
            Assert.Equal("12 %", Env.Text(form, "Sys_CPULoad"));
            Assert.Equal("Microsoft Windows 7 Professional", Env.Text(form, "Sys_OSF"));
            Assert.Equal("75 %, Charging...", Env.Text(form, "Sys_BATT"));
            Assert.Matches("^[0-9]+ MB / [0-9]+ MB$", Env.Text(form, "Sys_RAMFree"));

            // The timer handler is called directly rather than waiting for the timer, so the new
            // figures are read at once and the assertions do not depend on timing.
            Env.Device("cmd 0x30", "32");
            Env.Set("wmi.txt", "LoadPercentage", "40");
            Env.Handler(form, "Timer1_Tick");
            Assert.Equal("50 %, Charging...", Env.Text(form, "Sys_BATT"));
            Assert.Equal("40 %", Env.Text(form, "Sys_CPULoad"));
            Env.Exit(form);
        }

        [Fact]
        public void HardwareListsGroupEachObjectsPropertiesAndAnAbsentClassGivesAnEmptyList()
        {
            Form1 form = Env.Open();
            Env.SelectNode(form, "CPU");
            ListView lst = Env.Get<ListView>(form, "lst");
            // Single throws unless the list holds exactly one group, so this also checks that one
            // object gives one group.
            Assert.Equal("Intel(R) Core(TM)2 Duo CPU L9400 @ 1.86GHz", lst.Groups.Cast<ListViewGroup>().Single().Header);
            Assert.Equal("1862", Row(form, "CurrentClockSpeed"));
            Assert.Equal(4, lst.Items.Count);

            // The same lst reference is checked again, so selecting a class with no objects must
            // empty that control rather than replace it.
            Env.SelectNode(form, "Sound");
            Assert.Empty(lst.Items);
            Env.Exit(form);
        }

        [Fact]
        public void ReadingPagesShowTheEcFiguresAndFollowTheDeviceFile()
        {
            Env.Device("ec 0x40", "37 30 2D 2C B8 0B 4C 04");
            Form1 form = Env.Open();
            Env.SelectNode(form, "Temperature");
            Assert.Equal("55 C", Row(form, "CPU"));
            Assert.Equal("44 C", Row(form, "GMCH2"));
            Assert.Equal("38 C", Row(form, "HDD"));
            Env.Device("ec 0x40", "3C 30 2D 2C D0 07 B0 04");
            Env.Handler(form, "Timer1_Tick");
            Assert.Equal("60 C", Row(form, "CPU"));

            Env.SelectNode(form, "FAN Speed");
            Assert.Equal("2000 RPM", Row(form, "CPU FAN"));
            Env.SelectNode(form, "Voltage");
            Assert.Equal("1.200 V", Row(form, "CPU"));
            Assert.Equal("11.100 V", Row(form, "Battery 1"));
            Env.Exit(form);
        }

        [Fact]
        public void SignalStrengthComesFromNetshOnVersion6AndFromWmiOtherwise()
        {
            Env.Device("wlan", "80");
            Form1 form = Env.Open();
            // The field is filled after Open returns, so the test polls with WaitFor instead of
            // reading it once.
            Assert.True(Env.WaitFor(() => Env.Get<string>(form, "strWLANStrength") == "80"));
            Env.SelectNode(form, "Signal Strength");
            Assert.Equal("-60 db", Row(form, "Wireless"));
            Env.Device("wlan", "40");
            // Each poll runs the tick handler again, so the refresh is retried until the new
            // reading reaches the list or ten seconds pass.
            Assert.True(Env.WaitFor(() => { Env.Handler(form, "Timer1_Tick"); return Row(form, "Wireless") == "-80 db"; }));
            Env.Exit(form);

            // Version is old only while the form opens and is switched back at once; the test
            // still expects the WMI figure, so the source chosen at open must hold.
            Env.Set("wmi.txt", "Version", "5.1.2600");
            form = Env.Open();
            Env.Set("wmi.txt", "Version", "6.1.7601");
            Assert.True(Env.WaitFor(() => Env.Get<string>(form, "strWLANStrength") == "-58"));
            Env.SelectNode(form, "Signal Strength");
            Assert.Equal("-58 db", Row(form, "Wireless"));
            Env.Exit(form);

            // A report with one line more (a Band line) puts the transmit rate "866.7" at line 19:
            // no reading, where it used to stop the program.
            string netsh = Path.Combine(Env.Dir, "band", "netsh"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(Path.GetDirectoryName(netsh));
            // The wrapper marks that it ran by touching a file beside itself, then pipes the usual
            // netsh script through sed, which adds a Band line after the Radio type line and turns
            // the ": 54" value into ": 866.7".
            File.WriteAllText(netsh, "#!/bin/sh\ntouch \"$0.ran\"\n\"" + Path.Combine(Env.Root, "stubs/commands/netsh")
                + "\" | sed 's/^\\( *Radio type.*\\)\\r$/\\1\\r\\n    Band : 5 GHz\\r/; s/: 54\\r$/: 866.7\\r/'\n");
            Process.Start("chmod", "+x " + netsh).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(netsh) + ":" + path);
            try
            {
                form = Env.Open();
                // The marker file proves that the wrapper, not the usual script, produced the
                // report before the status is checked.
                Assert.True(Env.WaitFor(() => File.Exists(netsh + ".ran") && Env.Get<string>(form, "strWLANStatus") != "1"));
                Env.SelectNode(form, "Signal Strength");
                Assert.Equal("No Signal", Row(form, "Wireless"));
                Env.Exit(form);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
