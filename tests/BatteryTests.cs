/*
 * Drives the battery tab and the gauge-reset window through the Env helpers, with the controller's
 * answers set first, and checks the labels, the ACPI charging mode, and the tab-separated logs and
 * their .tmp copies.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarroLor;
using GManager;
using Xunit;

namespace Tests
{
    public class BatteryTests
    {
        [Fact]
        public void Battery1ShowsItsEcFiguresAndTheAbsentBattery2ShowsSo()
        {
            // The EC answer 4B is hex for 75, the percentage the battery 1 status must show.
            Env.Device("cmd 0x30", "4B");
            Form1 form = Env.Open();
            Env.Tab(form, 1);
            Assert.Equal("Installed (75 %)", Env.Text(form, "BT_BattStatus"));
            Assert.Equal("4400 mAh", Env.Text(form, "BT_DesignCap"));
            Assert.Equal("4200 mAh", Env.Text(form, "BT_FCC"));
            Assert.Equal("3150 mAh", Env.Text(form, "BT_RemainCap"));
            Assert.Equal("11.100 V", Env.Text(form, "BT_Vol"));
            Assert.Equal("1200 mA", Env.Text(form, "BT_ChargeCur"));
            Assert.Equal("2:30", Env.Text(form, "BT_TimeLeft"));
            Assert.Equal("Charging...", Env.Text(form, "BT_WorkStatus"));

            // Battery 2 is absent in this setup, so its page shows not-installed text and dashes.
            Env.Handler(form, "Batt2_Button_Click");
            Assert.Equal("Not installed", Env.Text(form, "BT_BattStatus"));
            Assert.Equal("---", Env.Text(form, "BT_FCC"));
            Env.Exit(form);
        }

        [Fact]
        public unsafe void ApplyStoresTheChargingModeInTheAcpi()
        {
            Form1 form = Env.Open();
            Env.Tab(form, 1);
            // Mode1 must store charging mode 1 and Mode0 mode 0; each is applied, then read
            // straight back.
            RadioButton extended = Env.Get<RadioButton>(form, "Batt_Mode1"), normal = Env.Get<RadioButton>(form, "Batt_Mode0");
            int mode;
            foreach (RadioButton choice in new[] { extended, normal })
            {
                choice.PerformClick();
                Env.Handler(form, "button3_Click");
                Lantebex0303Acpi.GetBatteryChargingMode(&mode);
                Assert.Equal(choice == extended ? 1 : 0, mode);
            }
            Env.Exit(form);
        }

        [Fact]
        public void LoggingAppendsARowPerTickAndRefreshesTheCopy()
        {
            File.Delete("BatteryLog.txt");
            Env.Device("cmd 0x30", "4B");
            Form1 form = Env.Open();
            Env.Tab(form, 1);
            Env.Handler(form, "BatteryLog_Click");
            Env.Handler(form, "Timer1_Tick");
            Env.Handler(form, "Timer1_Tick");
            string[] lines = File.ReadAllLines("BatteryLog.txt");
            Assert.Equal("BATT2:Not Plug in!", lines[4]);
            Assert.Equal(lines[6].Split('\t').Length, lines[8].Split('\t').Length);
            // Battery 1 fills the known figures (11100 mV for 11.100 V, 3150 mAh, 1200 mA, 75 %),
            // and absent battery 2 leaves six dashed columns.
            Assert.EndsWith("\t31\t111\t11100\t3150\t1200\t75\t-----\t-----\t-----\t-----\t-----\t-----", lines[8]);
            Assert.Equal(9, lines.Length);
            Assert.Equal(lines, File.ReadAllLines("BatteryLog.tmp"));
            Env.Exit(form);
        }

        [Fact]
        public void GaugeResetRunsItsFourStepsFromTheEcPercentAndLogsThem()
        {
            File.Delete("GaugeResetLog.txt");
            Env.Device("cmd 0x30", "28");
            GaugeProgress gauge = new GaugeProgress();
            gauge.Show();
            Application.DoEvents();
            ProgressBar bar = Env.Get<ProgressBar>(gauge, "progressBar1");
            // The gauge must first switch the low-battery alarm off, which shows up as a
            // device.txt.low-alarm file holding off.
            Assert.True(Env.WaitFor(() => File.Exists("device.txt.low-alarm") && File.ReadAllText("device.txt.low-alarm") == "off\n"));
            // As hex these are 20, 0, 50, 100, 50, 0, 50 and 100 percent: eight ticks that carry
            // the four steps through two falls and two climbs and log eight rows, the first at 20,
            // the last at 100.
            foreach (string percent in new[] { "14", "00", "32", "64", "32", "00", "32", "64" })
            {
                Env.Device("cmd 0x30", percent);
                Env.Handler(gauge, "timer1_Tick");
            }
            Assert.Equal("Discharging (100%)", Env.Text(gauge, "ProcessShow1"));
            Assert.Equal("Charging (100%)", Env.Text(gauge, "ProcessShow2"));
            Assert.Equal("Discharging (100%)", Env.Text(gauge, "ProcessShow3"));
            Assert.Equal("Finish (100%)", Env.Text(gauge, "ProcessShow4"));
            Assert.True(Env.Get<PictureBox>(gauge, "pbLight4").Visible);
            Assert.Equal(100, bar.Value);
            Assert.Equal("Exit", Env.Text(gauge, "EGR_CancelBTN"));

            // The log's first seven lines are its heading.
            string[] rows = File.ReadAllLines("GaugeResetLog.txt").Skip(7).ToArray();
            Assert.Equal(8, rows.Length);
            Assert.Contains("\t\tStep 1\t111\t11100\t3150\t1200\t20\t", rows[0]);
            Assert.Contains("\t\tStep 4\t111\t11100\t3150\t1200\t100\t", rows[7]);
            Assert.Equal(File.ReadAllLines("GaugeResetLog.txt"), File.ReadAllLines("GaugeResetLog.tmp"));
            gauge.Close();
            Assert.True(gauge.IsDisposed);
        }
    }
}
