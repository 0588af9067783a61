/*
 * Runs a scripted GPS feed that writes NMEA sentences to a COM3 file, then checks that the GPS
 * tab's scan settles on port 3, shows the fix of the valid sentences, skips a bad-checksum
 * sentence, and that a second click stops the timer and closes the port.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GManager;
using Xunit;

namespace Tests
{
    public class GpsTests
    {
        [Fact]
        public void ScanSettlesOnThePortWithValidSentencesShowsTheFixAndCloseStopsIt()
        {
            // setsid gives the feed a process group of its own, which the finally block signals as
            // a whole.
            Process feed = Process.Start(new ProcessStartInfo("setsid", Path.Combine(Env.Root, "stubs/commands/gps-feed") + " " + Path.Combine(Env.Root, "stubs/data/gps.nmea") + " COM3")
            {
                UseShellExecute = false,
                WorkingDirectory = Env.Dir
            });
            try
            {
                Assert.True(Env.WaitFor(() => File.Exists(Path.Combine(Env.Dir, "COM3"))));
                Form1 form = Env.Open();
                Env.Tab(form, 6);
                Env.Handler(form, "GPS_Open_Click");
                Assert.True(Env.Get<Timer>(form, "Timer4").Enabled);
                Assert.Equal("Opening...", Env.Text(form, "GPS_Open"));
                // The scan advances only on ticks, so each poll runs one tick until the date label
                // is filled.
                Assert.True(Env.WaitFor(() => { Env.Handler(form, "Timer4_Tick"); return Env.Text(form, "GPS_V7") != ""; }));
                Assert.Equal(3, Env.Get<int>(form, "GPS_ComNum"));
                Assert.True(Env.Get<bool>(form, "GPS_ScanStatus"));
                Assert.Equal("Close", Env.Text(form, "GPS_Open"));
                Assert.Equal("25.033963 N", Env.Text(form, "GPS_V1"));
                Assert.Equal("121.557520 E", Env.Text(form, "GPS_V2"));
                Assert.Equal("61.7 m", Env.Text(form, "GPS_V3"));
                Assert.Equal("18.5 km/h", Env.Text(form, "GPS_V4"));
                Assert.Equal("8", Env.Text(form, "GPS_V5"));
                Assert.Equal("09:27:50", Env.Text(form, "GPS_V6"));
                Assert.Equal("2026-06-14", Env.Text(form, "GPS_V7"));
                // The third line, sent a second later, has a wrong checksum.
                for (int i = 0; i < 25; i++) { Env.Handler(form, "Timer4_Tick"); System.Threading.Thread.Sleep(100); }
                Assert.DoesNotContain("092751", Env.Text(form, "GPS_txt"));

                Env.Handler(form, "GPS_Open_Click");
                Assert.False(Env.Get<Timer>(form, "Timer4").Enabled);
                Assert.False(Env.Get<System.IO.Ports.SerialPort>(form, "SerialPort").IsOpen);
                Assert.Equal("Open", Env.Text(form, "GPS_Open"));
                Env.Exit(form);
            }
            finally
            {
                // The negative id sends TERM to the whole group, so the feed and any process it
                // started end.
                Process.Start("kill", "-TERM -- -" + feed.Id).WaitForExit();
            }
        }
    }
}
