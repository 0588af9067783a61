/*
 * Holds the main form's settings handlers: eco profiles, the monitor overlay options, the
 * light-sensor chart, the battery log and the GPS serial port. button3 works as the
 * pending-changes flag. Most handlers enable it after an edit, and button3_Click or button1_Click
 * write every settings group and disable it again. Monitor options round-trip through the
 * Monitor_Config registry key under HKLM via ReadMonitorSetting and WriteMonitorSetting. When
 * Module1.MonitorRunning is set, several handlers also push a change straight to the running
 * monitor form mForm. A user close normally only hides the form and suspends the WLAN thread,
 * unless CloseKey is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Management;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace GManager
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Reacts to any eco control change for the profile UserEcoConfig.CurrentProFileID.
        /// Checking U mode first asks for confirmation: Yes locks every device panel and the
        /// default button, and any other answer unchecks the box again. With U mode off, the valid
        /// panels are restacked and re-enabled. In both cases the radio and slider state is then
        /// copied into the profile arrays.
        /// </summary>
        private void Eco_UserChangeValue(object sender, EventArgs e)
        {
            int iStart;
            // i picks the slot in every per-profile UserEcoConfig array read or written below.
            int i = UserEcoConfig.CurrentProFileID;

            if(Eco_UMode.Checked)
            {
                // A new dialog is created each time, and only DialogResult.Yes counts as
                // confirmation.
                mUltraPWRConfirm=new UltraPWRConfirm();
                if (mUltraPWRConfirm.ShowDialog() == DialogResult.Yes)
                {
                    // Eco_UMode itself is left enabled here, so the user can still uncheck it and
                    // bring the panels back.
                    Eco_WWAN_Panel.Enabled = false;
                    Eco_Bluetooth_Panel.Enabled = false;
                    Eco_WLAN_Panel.Enabled = false;
                    Eco_LAN_Panel.Enabled = false;
                    Eco_TouchScreen_Panel.Enabled = false;
                    Eco_ODD_Panel.Enabled = false;
                    Eco_PowerScheme_Panel.Enabled = false;
                    Eco_Brightness_Panel.Enabled = false;
                    Eco_DefaultBTN.Enabled = false;
                }
                else
                {
                    // The user refused, so the box is reverted; the copy at the end then records
                    // UModeEnabled as false.
                    Eco_UMode.Checked = false;
                }
            }
            else
            {
                // Panels are packed from the top and invalid ones are skipped. The first shown
                // sits at Top 1, the next at 22, and each later one 21 pixels lower. Example: with
                // WWAN and Bluetooth invalid, TouchScreen lands at 1 and WLAN at 22.
                iStart = 1;
                if (UserEcoConfig.WWAN_Valid[i])
                {
                    Eco_WWAN_Panel.Top = 1;
                    Eco_WWAN_Panel.Visible = true;
                    Eco_WWAN_Panel.Enabled = true;
                    // Set outright rather than added, because WWAN is always first when present: 1
                    // + 21 = 22.
                    iStart = 22;
                }
                else
                    Eco_WWAN_Panel.Visible = false;

                if (UserEcoConfig.Bluetooth_Valid[i])
                {
                    Eco_Bluetooth_Panel.Top = iStart;
                    Eco_Bluetooth_Panel.Visible = true;
                    Eco_Bluetooth_Panel.Enabled = true;
                    iStart += 21;
                }
                else
                    Eco_Bluetooth_Panel.Visible = false;

                if (UserEcoConfig.TouchScreen_Valid[i])
                {
                    Eco_TouchScreen_Panel.Top = iStart;
                    Eco_TouchScreen_Panel.Visible = true;
                    Eco_TouchScreen_Panel.Enabled = true;
                    iStart += 21;
                }
                else
                    Eco_TouchScreen_Panel.Visible = false;

                if (UserEcoConfig.WLAN_Valid[i])
                {
                    Eco_WLAN_Panel.Top = iStart;
                    Eco_WLAN_Panel.Visible = true;
                    Eco_WLAN_Panel.Enabled = true;
                    iStart += 21;
                }
                else
                    Eco_WLAN_Panel.Visible = false;

                if (UserEcoConfig.LAN_Valid[i])
                {
                    Eco_LAN_Panel.Top = iStart;
                    Eco_LAN_Panel.Visible = true;
                    Eco_LAN_Panel.Enabled = true;
                    iStart += 21;
                }
                else
                    Eco_LAN_Panel.Visible = false;

                if (UserEcoConfig.ODD_Valid[i])
                {
                    Eco_ODD_Panel.Top = iStart;
                    Eco_ODD_Panel.Visible = true;
                    Eco_ODD_Panel.Enabled = true;
                    iStart += 21;
                }
                else
                    Eco_ODD_Panel.Visible = false;

                if (UserEcoConfig.PowerScheme_Valid[i])
                {
                    Eco_PowerScheme_Panel.Top = iStart;
                    Eco_PowerScheme_Panel.Visible = true;
                    Eco_PowerScheme_Panel.Enabled = true;
                    iStart += 21;
                }
                else
                    Eco_PowerScheme_Panel.Visible = false;

                // Brightness also needs OSVersion to parse as a number no greater than 5, so the
                // panel is hidden whenever a higher version is reported.
                if (UserEcoConfig.Brightness_Valid[i] && Convert.ToInt16(OSVersion) <= 5)
                {
                    Eco_Brightness_Panel.Top = iStart;
                    Eco_Brightness_Panel.Visible = true;
                    // Brightness is the last panel, so iStart is not advanced.
                    Eco_Brightness_Panel.Enabled = true;
                }
                else
                    Eco_Brightness_Panel.Visible = false;

                Eco_DefaultBTN.Enabled = true;
                Eco_UMode.Enabled = true;
            }

            // Runs on both branches, so the profile follows the controls even while the panels are
            // locked. The power scheme is not copied here.
            UserEcoConfig.WWAN[i] = Eco_WWAN_Ena.Checked;
            UserEcoConfig.Bluetooth[i] = Eco_Bluetooth_Ena.Checked;
            UserEcoConfig.TouchScreen[i] = Eco_TouchScreen_Ena.Checked;
            UserEcoConfig.WLAN[i] = Eco_WLAN_Ena.Checked;
            UserEcoConfig.LAN[i] = Eco_LAN_Ena.Checked;
            UserEcoConfig.ODD[i] = Eco_ODD_Ena.Checked;
            UserEcoConfig.Brightness[i] = Eco_BrightnessBar.Value;
            UserEcoConfig.UModeEnabled[i] = Eco_UMode.Checked;
            // Marks unsaved changes, which button3_Click or button1_Click later write.
            this.button3.Enabled = true;
        }

        /// <summary>
        /// Loads the overlay options from the Monitor_Config key into the MT_ controls. Any
        /// exception lands in the catch, which writes a full set of defaults and calls this method
        /// again to load them. The usual cause is a missing key in the chain, since OpenSubKey
        /// returns null and the next call on it throws.
        /// </summary>
        private void ReadMonitorSetting()
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = Registry.LocalMachine
                    .OpenSubKey("SOFTWARE")
                    .OpenSubKey("LANTEBEX")
                    .OpenSubKey("GManager")
                    .OpenSubKey("Monitor_Config");

                // Convert.ToBoolean accepts both the integer 0 of the defaults and the
                // "True"/"False" text that WriteMonitorSetting stores for bool values. A missing
                // value (null) reads as false.
                MT_CPU_Clock.Checked = Convert.ToBoolean(key.GetValue("CPU_Clock"));
                MT_CPU_Load.Checked = Convert.ToBoolean(key.GetValue("CPU_Load"));
                MT_CPU_Voltage.Checked = Convert.ToBoolean(key.GetValue("CPU_Voltage"));
                MT_CPU_Temp.Checked = Convert.ToBoolean(key.GetValue("CPU_Temp"));
                MT_FAN_Speed.Checked = Convert.ToBoolean(key.GetValue("FAN_Speed"));
                MT_GPU_Temp.Checked = Convert.ToBoolean(key.GetValue("GPU_Temp"));
                MT_GMCH1_Temp.Checked = Convert.ToBoolean(key.GetValue("GMCH1_Temp"));
                MT_GMCH2_Temp.Checked = Convert.ToBoolean(key.GetValue("GMCH2_Temp"));
                MT_BATT_Left_Time.Checked = Convert.ToBoolean(key.GetValue("BATT_Left_Time"));
                MT_BATT_Left_Per.Checked = Convert.ToBoolean(key.GetValue("BATT_Left_Per"));
                MT_HDD_Temp.Checked = Convert.ToBoolean(key.GetValue("HDD_Temp"));
                MT_HDD_Free_Space.Checked = Convert.ToBoolean(key.GetValue("HDD_Free_Space"));
                MT_RAM_Free.Checked = Convert.ToBoolean(key.GetValue("RAM_Free"));
                MT_Virtual_RAM_Free.Checked = Convert.ToBoolean(key.GetValue("Virtual_RAM_Free"));
                MT_WLAN.Checked = Convert.ToBoolean(key.GetValue("WLAN"));
                MT_ELL.Checked = Convert.ToBoolean(key.GetValue("ELL"));
                MT_TopMost.Checked = Convert.ToBoolean(key.GetValue("TopMost"));
                // Stored inverted: BGNull true means the background option is off.
                MT_RequestBG.Checked = !Convert.ToBoolean(key.GetValue("BGNull"));
                // Each component must be 0–255 or FromArgb throws, which sends the whole load into
                // the default-reset path.
                System.Drawing.Color c = Color.FromArgb(Convert.ToInt32(key.GetValue("BGColor_R")),
                                                        Convert.ToInt32(key.GetValue("BGColor_G")),
                                                        Convert.ToInt32(key.GetValue("BGColor_B")));
                MT_BGColor.BackColor = c;
                // A value outside the trackbar's range also throws into the reset path. The label
                // then shows the value as a percentage, for example 50 becomes "50%".
                MT_TransBar.Value = Convert.ToInt32(key.GetValue("Transparency"));
                int i = MT_TransBar.Value;
                MT_TransText.Text = i.ToString() + "%";
                int t;
                t = Convert.ToInt32(key.GetValue("Interval"));
                // Maps seconds to list positions: 1, 3, 5, 10, 30, 60, 300 and 1800 become 0 to 7.
                // Any other stored value leaves the current selection as it was.
                // WriteMonitorSetting and MT_Interval_SelectedIndexChanged use the inverse table,
                // so all three must stay in step.
                if (t == 1)
                    MT_Interval.SelectedIndex = 0;
                else if (t == 3)
                    MT_Interval.SelectedIndex = 1;
                else if (t == 5)
                    MT_Interval.SelectedIndex = 2;
                else if (t == 10)
                    MT_Interval.SelectedIndex = 3;
                else if (t == 30)
                    MT_Interval.SelectedIndex = 4;
                else if (t == 60)
                    MT_Interval.SelectedIndex = 5;
                else if (t == 300)
                    MT_Interval.SelectedIndex = 6;
                else if (t == 1800)
                    MT_Interval.SelectedIndex = 7;

                // Per-model overrides run after loading. Stored values for sensors a model lacks
                // are cleared and the boxes locked, and the cleared state is saved at the next
                // write.
                if (ModuleName.Equals("P470"))
                {
                    MT_ELL.Enabled = false;
                    MT_ELL.Checked=false;
                }

                if (ModuleName.Equals("E100") || ModuleName.Equals("B300"))
                {
                    MT_GPU_Temp.Enabled = false;
                    MT_FAN_Speed.Enabled = false;
                    MT_GPU_Temp.Checked = false;
                    MT_FAN_Speed.Checked = false;
                }

                if (ModuleName.Equals("8212"))
                {
                    MT_GPU_Temp.Enabled = false;
                    MT_ELL.Enabled = false;
                    MT_GPU_Temp.Checked = false;
                    MT_ELL.Checked = false;
                }
                // Closed here only on the success path; the catch closes it separately.
                key.Close();
            }
            catch (Exception)
            {
                // key may still be null, or may be an opened key if a later read threw.
                if (key != null)
                    key.Close();
                // CreateSubKey opens existing keys and creates missing ones, so this chain does
                // not return null the way OpenSubKey can. Writing under HKLM normally needs
                // administrative rights.
                key = Registry.LocalMachine
                  .CreateSubKey("SOFTWARE")
                  .CreateSubKey("LANTEBEX")
                  .CreateSubKey("GManager")
                  .CreateSubKey("Monitor_Config");
                key.SetValue("CPU_Clock", 0);
                key.SetValue("CPU_Load", 0);
                key.SetValue("CPU_Voltage", 0);
                key.SetValue("CPU_Temp", 0);
                key.SetValue("FAN_Speed", 0);
                key.SetValue("GPU_Temp", 0);
                key.SetValue("GMCH1_Temp", 0);
                key.SetValue("GMCH2_Temp", 0);
                key.SetValue("BATT_Left_Time", 0);
                key.SetValue("BATT_Left_Per", 0);
                key.SetValue("HDD_Temp", 0);
                key.SetValue("HDD_Free_Space", 0);
                key.SetValue("RAM_Free", 0);
                key.SetValue("Virtual_RAM_Free", 0);
                key.SetValue("WLAN", 0);
                key.SetValue("ELL", 0);
                key.SetValue("TopMost", 0);
                key.SetValue("BGColor_R", 0);
                key.SetValue("BGColor_G", 0);
                key.SetValue("BGColor_B", 0);
                // Defaults are all sensors off, black background, 50% transparency and a 1-second
                // interval.
                key.SetValue("Transparency", 50);
                key.SetValue("Interval", 1);
                key.SetValue("BGNull", 0);
                key.Close();
                // Rereads the key just written, and the reread also applies the per-model
                // overrides.
                ReadMonitorSetting();
            }


        }

        /// <summary>
        /// Saves the current MT_ controls under Monitor_Config, creating the key if needed. Bool
        /// values go in as their text form, which ReadMonitorSetting parses back with
        /// Convert.ToBoolean. The background colour is not written here, because MT_BGColor_Click
        /// stores it as soon as a colour is picked.
        /// </summary>
        private void WriteMonitorSetting()
        {
            Microsoft.Win32.RegistryKey key = Registry.LocalMachine
                              .CreateSubKey("SOFTWARE")
                              .CreateSubKey("LANTEBEX")
                              .CreateSubKey("GManager")
                              .CreateSubKey("Monitor_Config");
            key.SetValue("CPU_Clock", MT_CPU_Clock.Checked);
            key.SetValue("CPU_Load", MT_CPU_Load.Checked);
            key.SetValue("CPU_Voltage", MT_CPU_Voltage.Checked);
            key.SetValue("CPU_Temp", MT_CPU_Temp.Checked);
            key.SetValue("FAN_Speed", MT_FAN_Speed.Checked);
            key.SetValue("GPU_Temp", MT_GPU_Temp.Checked);
            key.SetValue("GMCH1_Temp", MT_GMCH1_Temp.Checked);
            key.SetValue("GMCH2_Temp", MT_GMCH2_Temp.Checked);
            key.SetValue("BATT_Left_Time", MT_BATT_Left_Time.Checked);
            key.SetValue("BATT_Left_Per", MT_BATT_Left_Per.Checked);
            key.SetValue("HDD_Temp", MT_HDD_Temp.Checked);
            key.SetValue("HDD_Free_Space", MT_HDD_Free_Space.Checked);
            key.SetValue("RAM_Free", MT_RAM_Free.Checked);
            key.SetValue("Virtual_RAM_Free", MT_Virtual_RAM_Free.Checked);
            key.SetValue("WLAN", MT_WLAN.Checked);
            key.SetValue("ELL", MT_ELL.Checked);
            key.SetValue("TopMost", MT_TopMost.Checked);
            // Inverted to match the BGNull meaning read back by ReadMonitorSetting.
            key.SetValue("BGNull", !MT_RequestBG.Checked);
            key.SetValue("Transparency", MT_TransBar.Value);

            // Inverse of the table in ReadMonitorSetting. With no selection (-1) no Interval is
            // written, and the stored value remains.
            if (MT_Interval.SelectedIndex == 0)
                key.SetValue("Interval", 1);
            else if (MT_Interval.SelectedIndex == 1)
                key.SetValue("Interval", 3);
            else if (MT_Interval.SelectedIndex == 2)
                key.SetValue("Interval", 5);
            else if (MT_Interval.SelectedIndex == 3)
                key.SetValue("Interval", 10);
            else if (MT_Interval.SelectedIndex == 4)
                key.SetValue("Interval", 30);
            else if (MT_Interval.SelectedIndex == 5)
                key.SetValue("Interval", 60);
            else if (MT_Interval.SelectedIndex == 6)
                key.SetValue("Interval", 300);
            else if (MT_Interval.SelectedIndex == 7)
                key.SetValue("Interval", 1800);
            key.Close();
        }


        /// <summary>
        /// Applies the opacity live while dragging: a value of 50 becomes 0.5, and 100 is fully
        /// opaque. The stored value changes only when the settings are written.
        /// </summary>
        private void MT_TransBar_Scroll(object sender, EventArgs e)
        {
            if (Module1.MonitorRunning == true)
            {
                mForm.Opacity = (double)MT_TransBar.Value / 100.0;

            }
            int i = MT_TransBar.Value;
            MT_TransText.Text = i.ToString() + "%";
            this.button3.Enabled = true;

        }

        /// <summary>
        /// Saves first, so the stored settings match the checkboxes before the running monitor is
        /// asked to reload.
        /// </summary>
        private void MT_Reload_Monitor(object sender, EventArgs e)
        {
            WriteMonitorSetting();
            if (Module1.MonitorRunning == true)
            {
                mForm.ReloadObject();
            }
            this.button3.Enabled = true;
        }

        /// <summary>
        /// Only user closes are intercepted; other close reasons pass straight through. With
        /// CloseKey false the form hides instead of closing. The WLAN thread is suspended, the
        /// per-tab init flags are cleared and the timers stop. The first tab is selected again, and
        /// pending changes are dropped by disabling button3.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (CloseKey == false)
                {
                    WLAN_Thrd.Suspend();
                    UserEcoConfig.ECO_init = false;
                    cMICConfig.MIC_init = false;
                    cIgnConfig.Ign_init = false;
                    cBCConfig.BC_init = false;
                    cAntennaConfig.Antenna_init = false;
                    // LSObj is touched only on models for which GetSupportProject reports
                    // light-sensor support.
                    if (GetSupportProject("LightSensor"))
                    {
                        LSObj.LS_init = false;
                    }
                    Timer1.Enabled = false;
                    Timer2.Enabled = false;
                    this.Visible = false;
                    this.button3.Enabled = false;
                    this.TabMain.SelectedIndex = 0;
                    // Cancels the close, so the process keeps running with the form hidden.
                    e.Cancel = true;
                }
                else
                {
                    try
                    {
                        // Abort on a suspended thread throws ThreadStateException, and the hide
                        // path above leaves the thread suspended. Resuming it first lets the
                        // second Abort go through.
                        WLAN_Thrd.Abort();
                    }
                    catch (System.Threading.ThreadStateException)
                    {
                        WLAN_Thrd.Resume();
                        WLAN_Thrd.Abort();
                    }
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Saves the picked colour straight to the registry instead of waiting for button3. It then
        /// reloads a running monitor and previews the colour on the button.
        /// </summary>
        private void MT_BGColor_Click(object sender, EventArgs e)
        {
            if (this.MonitorColorDialog.ShowDialog() == DialogResult.OK)
            {
                Microsoft.Win32.RegistryKey key;
                byte R, G, B;
                Color c;
                R = this.MonitorColorDialog.Color.R;
                G = this.MonitorColorDialog.Color.G;
                B = this.MonitorColorDialog.Color.B;
                key = Registry.LocalMachine
                       .CreateSubKey("SOFTWARE")
                       .CreateSubKey("LANTEBEX")
                       .CreateSubKey("GManager")
                       .CreateSubKey("Monitor_Config");
                // ReadMonitorSetting reads these three values back with Convert.ToInt32 and
                // rebuilds the colour from them.
                key.SetValue("BGColor_R", R);
                key.SetValue("BGColor_G", G);
                key.SetValue("BGColor_B", B);
                key.Close();
                if (Module1.MonitorRunning == true)
                {
                    this.mForm.ReloadObject();
                }
                c = Color.FromArgb(R, G, B);
                MT_BGColor.BackColor = c;
                this.button3.Enabled = true;
            }
        }

        /// <summary>
        /// Apply: writes every settings group in a fixed order, then clears the pending-changes
        /// flag.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            WriteECOSetting();
            WriteMonitorSetting();
            WriteMICMode();
            WriteIgnitionMode();
            this.WriteBatteryCharge();
            this.WriteAntennaMode();
            WriteLightSensorMode();
            this.button3.Enabled = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Close goes through Form1_FormClosing, which decides whether the form only hides.
            this.Close();
        }

        /// <summary>
        /// Saves everything only when changes are pending (button3 enabled), then closes the same
        /// way as button2.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.button3.Enabled)
            {
                WriteECOSetting();
                WriteMonitorSetting();
                WriteMICMode();
                WriteIgnitionMode();
                this.WriteBatteryCharge();
                this.WriteAntennaMode();
                WriteLightSensorMode();
                this.button3.Enabled = false;
            }
            this.Close();
        }

        private void button8_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// "LightSensor" is the only feature name checked, and it is true for just two ModuleName
        /// values. Any other name returns false.
        /// </summary>
        private bool GetSupportProject(string FName)
        {
            if (FName.Equals("LightSensor"))
            {
                if (ModuleName.Equals("B300") || ModuleName.Equals("E100"))
                    return true;
                else
                    return false;
            }
            return false;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed web address with the shell's default handler.
            Process.Start("http://www.vendor.example");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is looked up in the startup folder as ModuleName followed by
                // "_GM_HelpFile.chm". If it cannot be opened, the exception text is shown in a
                // message box.
                Process.Start(Application.StartupPath + "\\" + ModuleName + "_GM_HelpFile.chm");
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message);
            }
        }

        /// <summary>
        /// Restores the current profile's defaults and marks the change as pending.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            Get_ECO_Default();
            this.button3.Enabled = true;
        }

        /// <summary>
        /// Loads defaults for the current profile into UserEcoConfig, then mirrors that profile
        /// onto the eco controls. The default set is picked by a name built from ModuleName and
        /// PanelID. On the first model checked, PanelID 1 adds "LED" and 2 adds "TMD"; on the
        /// second, PanelID 1 adds "LED". Every other case uses ModuleName alone.
        /// </summary>
        private void Get_ECO_Default()
        {
            int i = UserEcoConfig.CurrentProFileID;
            int a;

            if (ModuleName.Equals("B300"))
            {
                switch (PanelID)
                {
                    case 1:
                        UserEcoConfig.GetEcoProfileDefault(ModuleName + "LED", i);
                        break;
                    case 2:
                        UserEcoConfig.GetEcoProfileDefault(ModuleName + "TMD", i);
                        break;
                    default:
                        UserEcoConfig.GetEcoProfileDefault(ModuleName, i);
                        break;
                }
            }
            else if (ModuleName.Equals("E100"))
            {
                if (PanelID == 1)
                {
                    UserEcoConfig.GetEcoProfileDefault(ModuleName + "LED", i);
                }
                else
                    UserEcoConfig.GetEcoProfileDefault(ModuleName, i);
            }
            else
                UserEcoConfig.GetEcoProfileDefault(ModuleName, i);

            // Each device has an enable/disable radio pair, and the disable button is always set
            // to the opposite of enable, so exactly one of the pair ends up checked.
            this.Eco_WWAN_Ena.Checked = UserEcoConfig.WWAN[i];
            this.Eco_WWAN_Dis.Checked = !this.Eco_WWAN_Ena.Checked;

            this.Eco_Bluetooth_Ena.Checked = UserEcoConfig.Bluetooth[i];
            this.Eco_Bluetooth_Dis.Checked = !this.Eco_Bluetooth_Ena.Checked;

            this.Eco_TouchScreen_Ena.Checked = UserEcoConfig.TouchScreen[i];
            this.Eco_TouchScreen_Dis.Checked = !this.Eco_TouchScreen_Ena.Checked;

            this.Eco_WLAN_Ena.Checked = UserEcoConfig.WLAN[i];
            this.Eco_WLAN_Dis.Checked = !this.Eco_WLAN_Ena.Checked;

            this.Eco_LAN_Ena.Checked = UserEcoConfig.LAN[i];
            this.Eco_LAN_Dis.Checked = !this.Eco_LAN_Ena.Checked;

            this.Eco_ODD_Ena.Checked = UserEcoConfig.ODD[i];
            this.Eco_ODD_Dis.Checked = !this.Eco_ODD_Ena.Checked;


            // Update the Vista PowerScheme index from the UserEcoConfig related the Current Profile
            if (OSVersion.Equals("6"))
                a = GetSelectIndexVista(UserEcoConfig.VistaPowerScheme[i]);
            else
                a = GetSelectIndexXP(UserEcoConfig.PowerScheme[i]);

            // Each helper maps the stored scheme to a list position. OSVersion "6" uses the Vista
            // table and any other value the XP table.
            this.Eco_PowerScheme_list.SelectedIndex = a;


            // The brightness bar and its number label are set from the same stored level.
            this.Eco_BrightnessBar.Value = UserEcoConfig.Brightness[i];
            int c = UserEcoConfig.Brightness[i];
            this.Eco_BrightnessLevel.Text = c.ToString();

            // U mode is hidden on profiles where it isn't valid, but its checked state is still
            // loaded.
            this.Eco_UMode.Visible = UserEcoConfig.UModeValid[i];
            this.Eco_UMode.Checked = UserEcoConfig.UModeEnabled[i];
        }

        /// <summary>
        /// Redraws the light-sensor chart for whichever mode option is checked, and also records
        /// that mode in LSObj.SelectMode and the caption. Bars are 8-pixel green lines rising from
        /// y = 127, and j runs 6, 22, … 246, which is 16 steps. Each table therefore needs at least
        /// 16 entries. Height is value / 2 with integer division, so 100 gives a bar from y 127 up
        /// to 77.
        /// </summary>
        private void Lsr_Scenario_Paint(object sender, PaintEventArgs e)
        {
            int i = 0;
            int j = 6;
            // Create graphics object for drawing
            Graphics g = Lsr_Scenario.CreateGraphics();
            Pen pen = new Pen(Color.Green, 8);

            // The three blocks are independent. If more than one option were checked, each would
            // draw over the same area and the last one would set SelectMode.
            if (Lsr_Opt_Dark.Checked)
            {
                do
                {
                    g.DrawLine(pen, j, 127, j, 127 - LSObj.Dark2[i] / 2);
                    i++;
                    j = j + 16;
                }
                while (j < 262);
                Lsr_APText.Text = Lsr_Opt_Dark.Text;
                LSObj.SelectMode = (int)LsrTable.LUX_10;
            }

            if (Lsr_Opt_Normal.Checked)
            {
                i = 0;
                j = 6;
                do
                {
                    g.DrawLine(pen, j, 127, j, 127 - LSObj.Normal[i] / 2);
                    i++;
                    j = j + 16;
                }
                while (j < 262);
                Lsr_APText.Text = Lsr_Opt_Normal.Text;
                LSObj.SelectMode = (int)LsrTable.LUX_300;
            }

            if (Lsr_Opt_Bright.Checked)
            {
                i = 0;
                j = 6;
                do
                {
                    g.DrawLine(pen, j, 127, j, 127 - LSObj.Bright2[i] / 2);
                    i++;
                    j = j + 16;
                }
                while (j < 262);
                Lsr_APText.Text = Lsr_Opt_Bright.Text;
                LSObj.SelectMode = (int)LsrTable.LUX_1000;
            }
            // Both are released here because they come from CreateGraphics and a new Pen, not from
            // the paint arguments.
            pen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Saves the interval at once, retimes a running monitor and marks changes as pending. i
        /// carries the seconds: index 4 gives 30, so the timer gets 30000 ms.
        /// </summary>
        private void MT_Interval_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i=0;
            Microsoft.Win32.RegistryKey key;
            key = Registry.LocalMachine
          .CreateSubKey("SOFTWARE")
          .CreateSubKey("LANTEBEX")
          .CreateSubKey("GManager")
          .CreateSubKey("Monitor_Config");
            // Same index-to-seconds table as WriteMonitorSetting and the reverse of the one in
            // ReadMonitorSetting.
            if (MT_Interval.SelectedIndex == 0)
            {
                key.SetValue("Interval", 1);
                i = 1;
            }
            else if (MT_Interval.SelectedIndex == 1)
            {
                key.SetValue("Interval", 3);
                i = 3;
            }
            else if (MT_Interval.SelectedIndex == 2)
            {
                key.SetValue("Interval", 5);
                i = 5;
            }
            else if (MT_Interval.SelectedIndex == 3)
            {
                key.SetValue("Interval", 10);
                i = 10;
            }
            else if (MT_Interval.SelectedIndex == 4)
            {
                key.SetValue("Interval", 30);
                i = 30;
            }
            else if (MT_Interval.SelectedIndex == 5)
            {
                key.SetValue("Interval", 60);
                i = 60;
            }
            else if (MT_Interval.SelectedIndex == 6)
            {
                key.SetValue("Interval", 300);
                i = 300;
            }
            else if (MT_Interval.SelectedIndex == 7)
            {
                key.SetValue("Interval", 1800);
                i = 1800;
            }
            key.Close();
            if (Module1.MonitorRunning == true)
            {
                // The timer is disabled before the new Interval is set and re-enabled afterwards,
                // so it restarts with the new period. The setting is in seconds, the timer counts
                // milliseconds.
                this.mForm.timer1.Enabled = false;
                this.mForm.timer1.Interval = i * 1000;
                this.mForm.timer1.Enabled = true;
            }
            button3.Enabled = true;        
        }

        /// <summary>
        /// Each time the form becomes visible, it is brought to the front and the selected tab's
        /// handler runs again to refresh its contents.
        /// </summary>
        private void Form1_VisibleChanged(object sender, EventArgs e)
        {           
            if (this.Visible == true)
            {
                this.Activate();
                this.Visible = true;
                TabMain_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Toggles battery logging through bBATTLog. Starting writes a header block to
        /// BatteryLog.txt in the working directory: a timestamp and the full-charge reading for
        /// each battery. The file is appended to if it exists, and a copy is left in
        /// BatteryLog.tmp. Stopping only clears the flag and resets the button text.
        /// </summary>
        private void BatteryLog_Click(object sender, EventArgs e)
        {
            UInt16 unData16LA, unData16LB;
            DateTime now;

            if (bBATTLog == false)
            {
                bBATTLog = true;
                this.LogButton.Text = "Log Stop";

                LogPath = ".\\BatteryLog.txt";
                TempLogPath = ".\\BatteryLog.tmp";
                // Both log time counters restart at zero for each new session.
                LogTime = 0;
                BackupLogTime = 0;

                if (!File.Exists(LogPath))
                {

                    // New-file branch. It differs from the append branch below only in the text
                    // written for an absent battery.
                    StreamWriter FileWriter = File.CreateText(LogPath);

                    try
                    {
                        FileWriter.WriteLine("---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                        FileWriter.WriteLine("G-Manager Guage Reset Log File");
                        now = System.DateTime.Now;

                        FileWriter.WriteLine("Build Time:" + Convert.ToString(now));

                        // Bit 0x01 of REG_BATT_PRESENT gates the BATT1 read, and bit 0x10 gates BATT2.
                        // The register is read again for each test.
                        if ((ec._GetKBCRegister(REG_BATT_PRESENT) & 0x01) == 0x01)
                        {
                            // The address is the battery block base plus the BATT_FCC offset, and
                            // the 16-bit reading is logged as is.
                            unData16LA = ec._GetECSpace((byte)ECSpace.Batt1 + BATT_FCC);
                            FileWriter.WriteLine("BATT1:" + unData16LA.ToString() + "mhA");
                        }
                        else
                        {
                            FileWriter.WriteLine("BATT1:Not Plug in!");
                        }

                        if ((ec._GetKBCRegister(REG_BATT_PRESENT) & 0x10) == 0x10)
                        {
                            unData16LB = ec._GetECSpace((byte)ECSpace.Batt2 + BATT_FCC);
                            FileWriter.WriteLine("BATT2:" + unData16LB.ToString() + "mhA");
                        }
                        else
                        {
                            FileWriter.WriteLine("BATT2:Not Plug in!");
                        }

                        FileWriter.WriteLine("---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                        FileWriter.WriteLine("Log Time\t\tGuage Status\tBATT1 TEMP\tBATT1 Vol(AD)\tBATT1 Vol(BQ)\tBATT1 RMC\tBATT1 CUR\tBATT1 CAP\tBATT2 TEMP\tBATT2 Vol(AD)\tBATT2 Vol(BQ)\tBATT2 RMC\tBATT2 CUR\tBATT2 CAP");
                        FileWriter.Close();
                        // File.Copy without overwrite would throw on an existing temp copy, so
                        // that copy is deleted first. File.Delete does nothing when the file is
                        // absent.
                        File.Delete(TempLogPath);
                        File.Copy(LogPath, TempLogPath);
                    }
                    finally
                    {
                        // Close has already run on success, so this Dispose is what releases the
                        // file if a write threw.
                        if (FileWriter != null)                        
                            FileWriter.Dispose();                        
                    }
                }
                else
                {
                    // The true argument opens for append, so each session's header follows the
                    // earlier log contents.
                    StreamWriter FileWriter = new StreamWriter(LogPath, true);
                    try
                    {
                        FileWriter.WriteLine("---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                        FileWriter.WriteLine("G-Manager Guage Reset Log File");
                        now = System.DateTime.Now;

                        FileWriter.WriteLine("Build Time:" + Convert.ToString(now));

                        if ((ec._GetKBCRegister(REG_BATT_PRESENT) & 0x01) == 0x01)
                        {
                            unData16LA = ec._GetECSpace((byte)ECSpace.Batt1 + BATT_FCC);                           
                            FileWriter.WriteLine("BATT1:" + unData16LA.ToString() + "mhA");
                        }
                        else
                        {
                            FileWriter.WriteLine("BATT1:-----");
                        }

                        if ((ec._GetKBCRegister(REG_BATT_PRESENT) & 0x10) == 0x10)
                        {
                            unData16LB = ec._GetECSpace((byte)ECSpace.Batt2 + BATT_FCC);
                            FileWriter.WriteLine("BATT2:" + unData16LB.ToString() + "mhA");
                        }
                        else
                        {
                            FileWriter.WriteLine("BATT2:-----");
                        }

                        FileWriter.WriteLine("---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                        FileWriter.WriteLine("Log Time\t\tGuage Status\tBATT1 TEMP\tBATT1 Vol(AD)\tBATT1 Vol(BQ)\tBATT1 RMC\tBATT1 CUR\tBATT1 CAP\tBATT2 TEMP\tBATT2 Vol(AD)\tBATT2 Vol(BQ)\tBATT2 RMC\tBATT2 CUR\tBATT2 CAP");
                        FileWriter.Close();
                        File.Delete(TempLogPath);
                        File.Copy(LogPath, TempLogPath);
                    }
                    finally
                    {
                        if (FileWriter != null)
                            FileWriter.Dispose();
                    }
                }
            }
            else
            {
                bBATTLog = false;
                this.LogButton.Text = "Log Start";
            }
        }

        /// <summary>
        /// One button cycles the GPS port through three cases. If Timer4 is running, it stops
        /// everything. If the port is closed, it opens COM plus GPS_ComNum at 4800 baud, 8 data
        /// bits, no parity and one stop bit, then starts Timer4. If the port is open while Timer4
        /// is stopped, it just closes the port.
        /// </summary>
        private void GPS_Open_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset on every click, whichever branch runs.
                GPS_ScanTimeout = 0;
                if (Timer4.Enabled == true)
                {
                    SerialPort.Close();
                    GPS_COMStatus.Text = GPS_ComInactive_txt.Text;
                    this.GPS_Open.Text = GPS_Open_txt.Text;
                    GPS_txt.Text = "";
                    Timer4.Enabled = false;
                    GPS_ScanStatus = false;
                }
                else if (SerialPort.IsOpen == false)
                {
                    // Port settings are applied before Open, since they describe the connection
                    // Open creates.
                    SerialPort.PortName = "COM" + GPS_ComNum;
                    SerialPort.BaudRate = 4800;
                    SerialPort.Parity = System.IO.Ports.Parity.None;
                    SerialPort.DataBits = 8;
                    SerialPort.StopBits = System.IO.Ports.StopBits.One;
                    SerialPort.Open();

                    GPS_Info_Clear();
                    GPS_txt.Text = "Scan COM" + GPS_ComNum + "...";
                    this.GPS_Open.Text = GPS_Opening_txt.Text;
                    GPS_COMStatus.Text = GPS_ComAcquiring_txt.Text;
                    GPS_ScanStatus = false;
                    Timer4.Enabled = true;
                    GPS_txt.Text = "Scan COM" + GPS_ComNum + "...";
                }
                else
                {
                    SerialPort.Close();
                    GPS_COMStatus.Text = GPS_ComInactive_txt.Text;
                    this.GPS_Open.Text = GPS_Open_txt.Text;
                    Timer4.Enabled = false;
                }
            }
            catch (Exception)
            {
                // If any step fails, for example when that COM number does not exist, the port
                // number is reset to 1 and the port closed. Timer4 is started anyway, and the
                // status shows acquiring on COM1.
                this.GPS_Open.Text = GPS_Opening_txt.Text;
                GPS_COMStatus.Text = GPS_ComAcquiring_txt.Text;
                GPS_ComNum = 1;
                SerialPort.Close();
                GPS_ScanStatus = false;
                Timer4.Enabled = true;
                GPS_txt.Text = "Scan COM" + GPS_ComNum + "...";
            }
        }
    }
}
