/*
 * Checks the floating monitor window against the main form: only ticked items get a graph and EC
 * readings, and the settings tab's new item, transparency and interval reach the open monitor; it
 * also covers dragging, which pauses updates, and closing from the menu, which clears the module's
 * monitor flags.
 */
using System.Linq;
using System.Windows.Forms;
using GManager;
using Xunit;

namespace Tests
{
    public class MonitorTests
    {
        static float[] Readings(GMonitor monitor, string graph)
        {
            // Reads the recorded values straight from the graph's m_Magnitude line.
            return Env.Get<C2DPushDraw.Line>(Env.Get<C2DPushDraw.C2DPushDraw>(monitor, graph), "m_Magnitude").m_DataList.ToArray();
        }

        static bool Shown(GMonitor monitor, string graph) { return Env.Get<Control>(monitor, graph).Visible; }

        [Fact]
        public void MonitorShowsTheTickedItemsFollowsTheDeviceAndTheSettingsTab()
        {
            Env.Device("ec 0x40", "37 30 2D 2C B8 0B 4C 04");
            Form1 form = Env.Open();
            Env.Tab(form, 5);
            foreach (CheckBox item in Env.Get<GroupBox>(form, "BG_MoItem").Controls.OfType<CheckBox>())
                if (item.Checked != (item.Name == "MT_CPU_Temp" || item.Name == "MT_HDD_Temp")) Env.Click(item);
            Env.Tray("ToggleMonitor", form);
            GMonitor monitor = Env.Get<GMonitor>(form, "mForm");
            Assert.True(Shown(monitor, "CPU_Temp_M") && Shown(monitor, "HDD_Temp_M"));
            Assert.False(Shown(monitor, "CPU_Load_M") || Shown(monitor, "FAN_Speed_M"));

            Env.Handler(monitor, "timer1_Tick");
            // Only the first byte changes, hex 37 to 3C, so the CPU graph gets 55 then 60 while
            // HDD keeps 38.
            Env.Device("ec 0x40", "3C 30 2D 2C B8 0B 4C 04");
            Env.Handler(monitor, "timer1_Tick");
            Assert.Equal(new float[] { 55, 60 }, Readings(monitor, "CPU_Temp_M"));
            Assert.Equal(new float[] { 38, 38 }, Readings(monitor, "HDD_Temp_M"));
            Assert.Empty(Readings(monitor, "GPU_Temp_M"));

            Env.Click(Env.Get<CheckBox>(form, "MT_CPU_Load"));
            Assert.True(Shown(monitor, "CPU_Load_M"));
            Assert.Equal(new System.Drawing.Point(0, 16), Env.Get<Control>(monitor, "CPU_Load_M").Location);
            TrackBar transparency = Env.Get<TrackBar>(form, "MT_TransBar");
            transparency.Value = 40;
            Env.Handler(form, "MT_TransBar_Scroll");
            Assert.Equal(0.4, monitor.Opacity, 2);
            Env.Get<ComboBox>(form, "MT_Interval").SelectedIndex = 2;
            // Interval index 2 must become a 5000 ms timer.
            Assert.Equal(5000, monitor.timer1.Interval);

            int left = monitor.Left;
            // The first move sets the grab point at x 10; the left-button move to 30 shifts the
            // window 20 pixels and stops the timer until the button is released.
            Env.Call(monitor, "GMonitor_MouseMove", monitor, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
            Env.Call(monitor, "GMonitor_MouseMove", monitor, new MouseEventArgs(MouseButtons.Left, 0, 30, 10, 0));
            Assert.Equal(left + 20, monitor.Left);
            Assert.False(monitor.timer1.Enabled);
            Env.Call(monitor, "GMonitor_MouseUp", monitor, new MouseEventArgs(MouseButtons.Left, 1, 30, 10, 0));
            Assert.True(monitor.timer1.Enabled);

            Env.Handler(monitor, "toolStripMenuItem1_Click");
            Assert.True(monitor.IsDisposed);
            Assert.False((bool)Env.Module1.GetField("MonitorOpen").GetValue(null));
            Assert.False((bool)Env.Module1.GetField("MonitorRunning").GetValue(null));
            Env.Tab(form, 0);
            // A main-form tick after the monitor is gone must run without error.
            Env.Handler(form, "Timer1_Tick");
            Env.Exit(form);
        }
    }
}
