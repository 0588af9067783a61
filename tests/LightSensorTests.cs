/*
 * Checks that the light-sensor tab loads the brightness tables, mode and keyboard backlight
 * setting from the device, refreshes the lux reading on each timer tick, and that applying a new
 * mode and backlight setting writes them back so a fresh init reads them.
 */
using System.Windows.Forms;
using GManager;
using Xunit;

namespace Tests
{
    public class LightSensorTests
    {
        [Fact]
        public void PageReadsTablesModeAndLuxAndApplyLeavesTheNewConfigInTheDevice()
        {
            Env.Device("lux", "120");
            Env.Device("lsconfig", "0x82");
            Form1 form = Env.Open();
            Env.Tab(form, 2);
            SyriLix.LightSensorInfo ls = Env.Get<SyriLix.LightSensorInfo>(form, "LSObj");
            Assert.Equal(new[] { 0x10, 0x18, 0x20, 0x28, 0x30, 0x38, 0x40, 0x48, 0x50, 0x58, 0x60, 0x68, 0x70, 0x78, 0x80, 0x88 }, ls.Dark2);
            Assert.Equal(0xFE, ls.Normal[15]);
            Assert.Equal(0x40, ls.Bright2[0]);
            Assert.Equal(new int[16], ls.Dark1);
            Assert.Equal(new int[16], ls.Bright1);
            Assert.True(Env.Get<RadioButton>(form, "Lsr_Opt_Normal").Checked);
            Assert.True(Env.Get<CheckBox>(form, "Lsr_AutoKB_Backlit").Checked);
            Assert.Equal("Normal", Env.Text(form, "Lsr_APText"));
            Env.Handler(form, "Timer2_Tick");
            Assert.Equal("120 lux", Env.Text(form, "Lsr_Lux"));
            Env.Device("lux", "200");
            Env.Handler(form, "Timer2_Tick");
            Assert.Equal("200 lux", Env.Text(form, "Lsr_Lux"));

            Env.Get<RadioButton>(form, "Lsr_Opt_Bright").PerformClick();
            Env.Click(Env.Get<CheckBox>(form, "Lsr_AutoKB_Backlit"));
            Env.Handler(form, "button3_Click");
            // Clearing LS_init and SelectMode means the values that follow can only come from the
            // device.
            ls.LS_init = false;
            ls.SelectMode = 0;
            Env.Call(form, "InitLightSensor");
            // Mode 4 is what the Bright option stores.
            Assert.Equal(4, ls.SelectMode);
            Assert.False(ls.LS_AutoKeyPad_Backlit);
            Assert.True(Env.Get<RadioButton>(form, "Lsr_Opt_Bright").Checked);
            Env.Exit(form);
        }
    }
}
