/*
 * Flips the stored microphone, ignition and antenna settings through their tabs, presses OK and
 * checks that new config objects read the flipped values back, with the microphone mode also in
 * the ACPI; a second run changes the microphone and presses Cancel, which must hide the form and
 * leave the stored mode alone.
 */
using System.Windows.Forms;
using GarroLor;
using GManager;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public unsafe void IgnitionMicAndAntennaShowTheStoredValuesAndApplyStoresChanges()
        {
            Form1 form = Env.Open();
            MICUserConfig mic = new MICUserConfig();
            IgnitionUserConfig ignition = new IgnitionUserConfig();
            AntennaUserConfig antenna = new AntennaUserConfig();
            // The starting values are read before the form changes anything, so the later checks
            // can expect their opposites.
            mic.GetSettingUsed();
            ignition.GetSettingUsed();
            antenna.GetSettingUsed();
            Env.Tab(form, 7);
            Assert.Equal(mic.MICMode == 1, Env.Get<RadioButton>(form, "Mic_opt_Beamforming").Checked);
            Env.Get<RadioButton>(form, mic.MICMode == 1 ? "Mic_opt_Conference" : "Mic_opt_Beamforming").PerformClick();
            Env.Tab(form, 4);
            Assert.Equal(ignition.IgnMode == 1, Env.Get<CheckBox>(form, "Ign_opt_PowerOn").Checked);
            Env.Click(Env.Get<CheckBox>(form, "Ign_opt_PowerOn"));
            // Delay index 4 must be stored as 120.
            Env.Get<ComboBox>(form, "Ign_opt_DelayTime").SelectedIndex = 4;
            Env.Handler(form, "Ign_opt_DelayTime_SelectionChangeCommitted");
            Env.Tab(form, 8);
            Assert.Equal(antenna.AntennaMode, Env.Get<CheckBox>(form, "Ant_check_External").Checked);
            Env.Click(Env.Get<CheckBox>(form, "Ant_check_External"));
            // The GPS choice is enabled exactly when the external antenna box is now ticked.
            Assert.Equal(!antenna.AntennaMode, Env.Get<RadioButton>(form, "Ant_opt_GPS").Enabled);
            Env.Handler(form, "button1_Click");
            // OK stores all three tabs at once and leaves the form hidden.
            Assert.False(form.Visible);

            int acpi;
            Lantebex0303Acpi.GetMicConfigMode(&acpi);
            MICUserConfig micAfter = new MICUserConfig();
            IgnitionUserConfig ignitionAfter = new IgnitionUserConfig();
            AntennaUserConfig antennaAfter = new AntennaUserConfig();
            micAfter.GetSettingUsed();
            ignitionAfter.GetSettingUsed();
            antennaAfter.GetSettingUsed();
            Assert.Equal(1 - mic.MICMode, micAfter.MICMode);
            Assert.Equal(micAfter.MICMode, acpi);
            Assert.Equal(1 - ignition.IgnMode, ignitionAfter.IgnMode);
            Assert.Equal(120, ignitionAfter.IgnDelayTime);
            Assert.Equal(!antenna.AntennaMode, antennaAfter.AntennaMode);
            Env.Exit(form);

            form = Env.Open();
            Env.Tab(form, 7);
            Assert.Equal(micAfter.MICMode == 1, Env.Get<RadioButton>(form, "Mic_opt_Beamforming").Checked);
            Env.Get<RadioButton>(form, micAfter.MICMode == 1 ? "Mic_opt_Conference" : "Mic_opt_Beamforming").PerformClick();
            Env.Handler(form, "button2_Click");
            Assert.False(form.Visible);
            // Cancel hides the form but keeps it alive, and the stored mode stays as OK left it.
            Assert.False(form.IsDisposed);
            micAfter.GetSettingUsed();
            Assert.Equal(1 - mic.MICMode, micAfter.MICMode);
            Env.Exit(form);
        }
    }
}
