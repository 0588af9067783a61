/*
 * Opens the main form, visits all nine tabs, and checks the tray: closing only hides the window,
 * and the tray brings it back, opens and then disposes the monitor, and exits.
 */
using System.Windows.Forms;
using GManager;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// Read by reflection from Module1's static MonitorOpen field.
        /// </summary>
        static bool MonitorOpen { get { return (bool)Env.Module1.GetField("MonitorOpen").GetValue(null); } }

        [Fact]
        public void EveryTabOpensAndTheTrayMenuShowsTheWindowTogglesTheMonitorAndExits()
        {
            Form1 form = Env.Open();
            Assert.Equal("OK", Env.Text(form, "button1"));
            Assert.Equal("Always on top", Env.Text(form, "MT_TopMost"));
            for (int i = 0; i < 9; i++) Env.Tab(form, i);
            Env.Tab(form, 0);

            form.Close();
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
            Env.Tray("ShowMainWindow", form);
            Assert.True(form.Visible);

            Env.Tray("ToggleMonitor", form);
            GMonitor monitor = Env.Get<GMonitor>(form, "mForm");
            Assert.True(MonitorOpen);
            Assert.True(monitor.Visible);
            Env.Tray("ToggleMonitor", form);
            Assert.False(MonitorOpen);
            Assert.True(monitor.IsDisposed);

            Env.Exit(form);
            Assert.True(form.IsDisposed);
        }
    }
}
