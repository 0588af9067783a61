/*
 * Exercises the Eco tab: the profile list and its registry selection, locked read-only profiles,
 * applying a changed item to the registry, reloading defaults from an XML file, the confirm dialog
 * of the U mode, and the power scheme and brightness controls chosen by the Windows version and
 * model the WMI data reports when the form opens.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GManager;
using Xunit;

namespace Tests
{
    public class EcoTests
    {
        static void Choose(Form1 form, int index)
        {
            ListBox list = Env.Get<ListBox>(form, "Eco_Profile");
            list.SelectedIndex = index;
            // The page acts on its MouseClick handler, so after the index is set the test raises
            // it with one left click.
            Env.Call(form, "Eco_Profile_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        static bool Checked(Form1 form, string radio) { return Env.Get<RadioButton>(form, radio).Checked; }

        [Fact]
        public void PageListsValidProfilesLocksReadOnlyStoresChangesAndLoadsDefaults()
        {
            ECORegistry registry = new ECORegistry();
            Form1 form = Env.Open();
            Env.Tab(form, 3);
            ListBox list = Env.Get<ListBox>(form, "Eco_Profile");
            Assert.Equal(new[] { "Performance", "Balanced", "Power Saver" }, list.Items.Cast<string>());
            Assert.Equal(registry.GetProfileDisplayName(registry.GetProfileClass(registry.GetSettingUsed())), list.SelectedItem);

            // Performance, index 0, locks its rows; Balanced leaves them editable but keeps the
            // LAN row hidden.
            Choose(form, 0);
            Assert.False(Env.Get<Panel>(form, "Eco_WWAN_Panel").Enabled);
            Choose(form, 1);
            Assert.True(Env.Get<Panel>(form, "Eco_WWAN_Panel").Enabled);
            Assert.False(Env.Get<Panel>(form, "Eco_LAN_Panel").Visible);
            bool wwan = Checked(form, "Eco_WWAN_Ena");
            // Whichever WWAN state is shown gets flipped, so the test works from any stored
            // starting value.
            Env.Get<RadioButton>(form, wwan ? "Eco_WWAN_Dis" : "Eco_WWAN_Ena").PerformClick();
            Env.Handler(form, "button3_Click");
            Assert.Equal(!wwan, registry.GetECOProFileItemSettingStatus("balanced", "WWAN"));
            // Applying also records Balanced, index 1, as the profile in use, which the reopened
            // form then selects.
            Assert.Equal(1, registry.GetSettingUsed());
            Env.Exit(form);

            form = Env.Open();
            Env.Tab(form, 3);
            Assert.Equal("Balanced", Env.Get<ListBox>(form, "Eco_Profile").SelectedItem);
            Assert.Equal(!wwan, Checked(form, "Eco_WWAN_Ena"));
            // Model B300 with the LED panel (mainboard id 1) takes the B300LED defaults.
            Env.SetField(Env.Get<ECOUserConfig>(form, "UserEcoConfig"), "DefaultFile", Path.Combine(Env.Root, "002_GManager/data/ECO.XML"));
            // button13 loads the defaults from that file into the page.
            Env.Handler(form, "button13_Click");
            Assert.True(Checked(form, "Eco_WWAN_Ena"));
            Assert.True(Checked(form, "Eco_Bluetooth_Dis"));
            Assert.Equal("18", Env.Text(form, "Eco_BrightnessLevel"));
            Env.Exit(form);
        }

        [Fact]
        public void UModeAsksAndLocksTheRows()
        {
            Form1 form = Env.Open();
            Env.Tab(form, 3);
            Choose(form, 2);
            CheckBox umode = Env.Get<CheckBox>(form, "Eco_UMode");
            Assert.True(umode.Visible);
            // The confirm dialog blocks the click, so a timer started beforehand answers it with
            // Yes; its stopping proves the dialog was shown.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    if (open is UltraPWRConfirm) { open.DialogResult = DialogResult.Yes; answer.Stop(); }
            };
            answer.Start();
            Env.Click(umode);
            Assert.False(answer.Enabled);
            Assert.False(Env.Get<Panel>(form, "Eco_WLAN_Panel").Enabled);
            Assert.False(Env.Get<Button>(form, "Eco_DefaultBTN").Enabled);
            Env.Exit(form);
        }

        [Fact]
        public void PowerSchemesAreListedOnTheVistaAndTheXpPath()
        {
            Form1 form = Env.Open();
            Env.Tab(form, 3);
            ComboBox schemes = Env.Get<ComboBox>(form, "Eco_PowerScheme_list");
            // Compared sorted, so the list order does not matter to this check.
            Assert.Equal(new[] { "Balanced", "High performance", "Power saver" }, schemes.Items.Cast<string>().OrderBy(s => s));
            Env.Exit(form);

            // The version is changed only around Open and restored right after, so just the form's
            // startup sees XP and takes the XP scheme path.
            Env.Set("wmi.txt", "Version", "5.1.2600");
            form = Env.Open();
            Env.Set("wmi.txt", "Version", "6.1.7601");
            Env.Tab(form, 3);
            schemes = Env.Get<ComboBox>(form, "Eco_PowerScheme_list");
            Assert.Equal(new[] { "Home/Office Desk", "Portable/Laptop", "Max Battery" }, schemes.Items.Cast<string>());
            // On XP the selected scheme is the CPU value stored for the profile in use.
            int stored = new ECORegistry().GetECOProFileItemSettingValue(new ECORegistry().GetProfileClass(new ECORegistry().GetSettingUsed()), "CPU");
            Assert.Equal(stored, schemes.SelectedIndex);
            Assert.True(Env.Get<Panel>(form, "Eco_Brightness_Panel").Visible);
            Assert.Equal(31, Env.Get<TrackBar>(form, "Eco_BrightnessBar").Maximum);
            Env.Exit(form);
        }

        [Fact]
        public void BrightnessOfAn8212OnXpShowsAndStoresTheProfileSetting()
        {
            // An 8212 on XP gets a 15-step brightness bar instead of 31, seeded from the profile's
            // BL value; lowering it by one and applying must store the new value.
            Env.Set("wmi.txt", "Model", "8212");
            Env.Set("wmi.txt", "Version", "5.1.2600");
            Form1 form = Env.Open();
            Env.Set("wmi.txt", "Model", "B300");
            Env.Set("wmi.txt", "Version", "6.1.7601");
            Env.Tab(form, 3);
            ECORegistry registry = new ECORegistry();
            string profile = registry.GetProfileClass(registry.GetSettingUsed());
            TrackBar bar = Env.Get<TrackBar>(form, "Eco_BrightnessBar");
            Assert.Equal(15, bar.Maximum);
            Assert.Equal(registry.GetECOProFileItemSettingValue(profile, "BL"), bar.Value);
            bar.Value = bar.Value - 1;
            Env.Handler(form, "Eco_BrightnessBar_Scroll");
            Env.Handler(form, "button3_Click");
            Assert.Equal(bar.Value, registry.GetECOProFileItemSettingValue(profile, "BL"));
            Env.Exit(form);
        }
    }
}
