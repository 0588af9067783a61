/*
 * Holds the Form1 handlers for several settings tabs: light sensor, antenna, ignition, microphone
 * and ECO power profiles. TabMain_SelectedIndexChanged works out which tab now has focus, sets the
 * refresh timers and PageIndex, and calls that page's Init method. Each Init method loads its
 * config object once and then copies the values into the controls. The UserChange handlers copy
 * control state back into the shared config objects and enable button3. On the ECO page,
 * InitECOPage caches every registry profile in UserEcoConfig, SetECOItemStatus lays out the page
 * for one profile, and WriteECOSetting writes the cached profiles back under HKLM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Principal;
using System.Security.Permissions;
using PowerSchemeClass;
using PowerShemeVistaDLL;

namespace GManager
{
    public partial class Form1 : Form
    {
        // Light Sensor
        private void UserSelectLSMode(Object sender, EventArgs e) {

            // Draws the selected light-sensor curve as 16 vertical bars. DrawX runs 6, 22, …, 246,
            // stepping 16 while it stays below 262, and DrawY indexes entries 0..15, so each table
            // needs at least 16 entries. Each bar rises from the baseline y=127 by half its table
            // value; a value of 100, for example, ends the bar at y=77.
            Graphics GSr = Lsr_Scenario.CreateGraphics();
            int DrawX, DrawY;
            Pen LsrPen = new Pen(Color.Green,8.0F);
            Color cColor = Color.White;

            // The canvas is cleared to white before drawing, so only the current mode's bars
            // remain.
            GSr.Clear(cColor);
            // The three options are tested in the order Dark, Normal, Bright, and each checked one
            // sets SelectMode and the caption text. If more than one were checked, the last one
            // tested would win.
            if (Lsr_Opt_Dark.Checked) {
                DrawY=0;
                for (DrawX = 6 ; DrawX < 262 ; DrawX+=16) {
                    GSr.DrawLine(LsrPen,DrawX,127,DrawX,127-(LSObj.Dark2[DrawY]/2));
                    DrawY++;
                }
                Lsr_APText.Text=Lsr_Opt_Dark.Text;
                LSObj.SelectMode = (int)LsrTable.LUX_10;
            }
            if (Lsr_Opt_Normal.Checked) {
                DrawY=0;
                for (DrawX = 6 ; DrawX < 262 ; DrawX+=16) {
                    GSr.DrawLine(LsrPen,DrawX,127,DrawX,127-(LSObj.Normal[DrawY]/2));
                    DrawY++;
                }
                Lsr_APText.Text=Lsr_Opt_Normal.Text;
                LSObj.SelectMode = (int)LsrTable.LUX_300;
            }
            if (Lsr_Opt_Bright.Checked) {
                DrawY=0;
                for (DrawX = 6 ; DrawX < 262 ; DrawX+=16) {
                    GSr.DrawLine(LsrPen,DrawX,127,DrawX,127-(LSObj.Bright2[DrawY]/2));
                    DrawY++;
                }
                Lsr_APText.Text=Lsr_Opt_Bright.Text;
                LSObj.SelectMode = (int)LsrTable.LUX_1000;
            }
            // The pen and the Graphics object are created per call and released here.
            LsrPen.Dispose();
            GSr.Dispose();
            // button3 is enabled after every user edit on these pages.
            button3.Enabled=true;
        }

        private void Lsr_AutoKB_Backlit_Click(Object sender, EventArgs e) {
            // Copies the checkbox state straight into the light-sensor object's keypad backlight
            // flag.
            if (Lsr_AutoKB_Backlit.Checked) {
                LSObj.LS_AutoKeyPad_Backlit = true;
            } else {
                LSObj.LS_AutoKeyPad_Backlit = false;
            }
            button3.Enabled=true;
        }

        /// <summary>
        /// Turns a WMI numeric code string into a readable name. Only the "Architecture" condition
        /// is handled. Any other condition, or a code not listed (for example "5"), returns an
        /// empty string.
        /// </summary>
        private string WMIStrID(string StrID,string Condition) {
            if (Condition.Equals("Architecture")) {
                if (StrID.Equals("0")) {
                    return "x86";
                } else if (StrID.Equals("1")) {
                    return "MIPS";
                } else if (StrID.Equals("2")) {
                    return "Alpha";
                } else if (StrID.Equals("3")) {
                    return "PowerPC";
                } else if (StrID.Equals("6")) {
                    return "Intel Itanium Processor Family (IPF)";
                } else if (StrID.Equals("9")) {
                    return "x64";
                }
            }
            return "";
        }
        
        private void TabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing until bFormLoad is set, so tab events raised while the form is still
            // being built are ignored.
            if (bFormLoad == true)
            {
                // WLAN Thread stop
                WLAN_Thrd.Suspend();

                // Page1
                if (tabPage1.Focus())
                {
                    // WLAN Thread  start
                    WLAN_Thrd.Resume();
                    // Summary refreshes through Timer1 once per second. Timer2 is stopped on every
                    // page except the light-sensor page.
                    Timer1.Interval = 1000;
                    Timer1.Enabled = true;
                    Timer2.Enabled = false;
                    PageIndex = (int)RefreshPage.SystemSummary;
                    SystemTitle.Text = "Summary";
                    PnlSummary.Visible = true;
                    SystemInfoTreeMenu.SelectedNode = SystemInfoTreeMenu.TopNode;
                    SystemInfoTreeMenu.CollapseAll();
                    SystemInfoTreeMenu.Update();
                }

                // Page2
                else if (tabPage2.Focus())
                {
                    Timer1.Interval = 1000;
                    Timer1.Enabled = true;
                    Timer2.Enabled = false;
                    // PageIndex tells the shared timer code which page to refresh.
                    PageIndex = (int)RefreshPage.Battery;
                    ShowInformation();
                    InitBatteryChargeMode();
                }

                // Page3
                else if (tabPage3.Focus())
                {
                    Timer1.Interval = 1000;
                    Timer1.Enabled = true;
                    PageIndex = (int)RefreshPage.Light;
                    InitLightSensor();
                    // On the light-sensor page Timer2 runs every 500 ms alongside Timer1's 1000
                    // ms.
                    Timer2.Interval = 500;
                    Timer2.Enabled = true;
                }

                // Page5
                else if (tabPage4.Focus())
                {
                    Timer1.Enabled = false;
                    Timer2.Enabled = false;
                    // PageIndex 4 marks the ECO page. WriteECOSetting checks for this value to
                    // decide whether to keep its cached profiles.
                    PageIndex = 4;
                    InitECOPage();
                }

                // Page6
                else if (tabPage5.Focus())
                {
                    Timer1.Enabled = false;
                    Timer2.Enabled = false;
                    PageIndex = 5;
                    InitIgnitionPage();
                }
                // Page7
                else if (tabPage6.Focus())
                {
                    Timer1.Enabled = false;
                    Timer2.Enabled = false;
                    PageIndex = 6;
                    ReadMonitorSetting();
                }
                // Page9
                else if (tabPage8.Focus())
                {
                    Timer1.Enabled = false;
                    Timer2.Enabled = false;
                    PageIndex = 8;
                    InitMICPage();
                }
                // Page10
                else if (tabPage9.Focus())
                {
                    Timer1.Enabled = false;
                    Timer2.Enabled = false;
                    PageIndex = 9;
                    InitAntennaPage();
                }
                // Any tab change stops battery logging and resets the log button caption.
                bBATTLog = false;
                LogButton.Text = "Log Start";
            }
        }
        // Page10 - Antenna - Start
        private void InitAntennaPage()
        {
            // Loads the antenna settings from the registry only once. If loading fails, a message
            // is shown and the controls are left as they were, and the next visit tries again.
            if (cAntennaConfig.Antenna_init == false)
            {
                if (!cAntennaConfig.GetSettingUsed())
                {
                    MessageBox.Show("Antenna init Registry is fail!");
                    return;
                }
                else
                {
                    cAntennaConfig.Antenna_init = true;
                }
            }
            
            Ant_check_External.Checked = cAntennaConfig.AntennaMode;
            Ant_opt_GPS.Checked = cAntennaConfig.optGPSAntenna;
            Ant_opt_3G.Checked = cAntennaConfig.opt3GAntenna;
            // The GPS and 3G options only apply to the external antenna, so they are enabled only
            // while the external mode is checked.
            if (cAntennaConfig.AntennaMode) {
                Ant_opt_GPS.Enabled = true;
                Ant_opt_3G.Enabled = true;
            } else {
                Ant_opt_GPS.Enabled = false;
                Ant_opt_3G.Enabled = false;
            }
        }
        /// <summary>
        /// Shared handler for all three antenna controls. It copies every control's state each
        /// time, so the order in which events fire does not matter.
        /// </summary>
        private void Antenna_UserChange(Object sender, EventArgs e) {
            cAntennaConfig.AntennaMode = Ant_check_External.Checked;
            cAntennaConfig.opt3GAntenna = Ant_opt_3G.Checked;
            cAntennaConfig.optGPSAntenna = Ant_opt_GPS.Checked;
            if (cAntennaConfig.AntennaMode) {
                Ant_opt_3G.Enabled = true;
                Ant_opt_GPS.Enabled = true;
            } else {
                Ant_opt_3G.Enabled = false;
                Ant_opt_GPS.Enabled = false;
            }

            button3.Enabled = true;
        }
        // Page10 - Antenna - End

        // Page9 - Ignition - Start
        private void InitIgnitionPage()
        {
            int TmpIgnSec;

            // Reads the ignition registry once, in the same way as the antenna page. On failure it
            // returns before touching the controls.
            if (cIgnConfig.Ign_init == false)
            {
                if (!cIgnConfig.GetSettingUsed())
                {
                    MessageBox.Show("Ignition Registry can't find!");
                    return;
                }
                else
                {
                    cIgnConfig.Ign_init = true;
                }
            }

            // An IgnMode of 1 checks the power-on option. Any other value leaves it unchecked.
            if (cIgnConfig.IgnMode == 1)
            {
                Ign_opt_PowerOn.Checked = true;
            }
            else
            {
                Ign_opt_PowerOn.Checked = false;
            }

            // Maps the stored delay in seconds to a combo index: 20→0, 30→1, 45→2, 60→3, 120→4.
            // Any other value, such as 90, shows index 0 (20 s), but IgnDelayTime itself is not
            // changed until the user picks an entry.
            TmpIgnSec = cIgnConfig.IgnDelayTime;
            if (TmpIgnSec == 20)
            {
                Ign_opt_DelayTime.SelectedIndex = 0;
            }
            else if (TmpIgnSec == 30)
            {
                Ign_opt_DelayTime.SelectedIndex = 1;
            }
            else if (TmpIgnSec == 45)
            {
                Ign_opt_DelayTime.SelectedIndex = 2;
            }
            else if (TmpIgnSec == 60)
            {
                Ign_opt_DelayTime.SelectedIndex = 3;
            }
            else if (TmpIgnSec == 120)
            {
                Ign_opt_DelayTime.SelectedIndex = 4;
            }
            else
            {
                Ign_opt_DelayTime.SelectedIndex = 0;
            }
        }

        private void Ignition_UserChange(object sender, EventArgs e)
        {
            // The checkbox state is stored as 1 or 0 in IgnMode.
            if (Ign_opt_PowerOn.Checked)
            {
                cIgnConfig.IgnMode = 1;
            }
            else
            {
                cIgnConfig.IgnMode = 0;
            }
            button3.Enabled = true;
        }

        private void Ign_opt_DelayTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Inverse of the mapping in InitIgnitionPage, from combo index 0..4 to 20/30/45/60/120
            // seconds. Any other index leaves IgnDelayTime unchanged, but button3 is still
            // enabled.
            if (Ign_opt_DelayTime.SelectedIndex == 0)
            {
                cIgnConfig.IgnDelayTime = 20;
            }
            else if (Ign_opt_DelayTime.SelectedIndex == 1)
            {
                cIgnConfig.IgnDelayTime = 30;
            }
            else if (Ign_opt_DelayTime.SelectedIndex == 2)
            {
                cIgnConfig.IgnDelayTime = 45;
            }
            else if (Ign_opt_DelayTime.SelectedIndex == 3)
            {
                cIgnConfig.IgnDelayTime = 60;
            }
            else if (Ign_opt_DelayTime.SelectedIndex == 4)
            {
                cIgnConfig.IgnDelayTime = 120;
            }
            button3.Enabled = true;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Resets both the combo and the config to the 20-second entry together, so they stay
            // in step.
            Ign_opt_DelayTime.SelectedIndex = 0;
            cIgnConfig.IgnDelayTime = 20;
            button3.Enabled = true;
        }

        // Page9 - Ignition ~ End

        // Page8 - MIC - Start
        private void InitMICPage()
        {
            // On the first successful load, MIC_Modified is cleared, so only later user edits mark
            // the setting as changed.
            if (cMICConfig.MIC_init == false)
            {
                if (!cMICConfig.GetSettingUsed())
                {
                    MessageBox.Show("MIC Registry can't find!");
                    return;
                }
                else
                {
                    cMICConfig.MIC_Modified=false;
                    cMICConfig.MIC_init = true;
                }
            }

            // Mode 1 means beamforming. Any other value shows conference mode. The two radio
            // buttons and their pictures are always set as opposites.
            if (cMICConfig.MICMode == 1)
            {
                Mic_opt_Beamforming.Checked = true;
                Mic_img_Beamforming.Visible = true;
                Mic_opt_Conference.Checked = false;
                Mic_img_Conference.Visible = false;
            }
            else
            {
                Mic_opt_Beamforming.Checked = false;
                Mic_img_Beamforming.Visible = false;
                Mic_opt_Conference.Checked = true;
                Mic_img_Conference.Visible = true;
            }
        }

        private void MIC_UserChange(object sender, EventArgs e)
        {
            if (Mic_opt_Beamforming.Checked)
            {
                cMICConfig.MICMode = 1;
                Mic_img_Beamforming.Visible = true;
                Mic_img_Conference.Visible = false;
            }
            else
            {
                cMICConfig.MICMode = 0;
                Mic_img_Beamforming.Visible = false;
                Mic_img_Conference.Visible = true;
            }
            // MIC_Modified is set after any user change, even if the user picks the mode that was
            // already active.
            cMICConfig.MIC_Modified = true;
            button3.Enabled = true;
        }
        // Page8 - MIC :End

        // Page5 - ECO :Start
        private void InitPowerSchemeListXP()
        {
            // The XP power-scheme wrapper is created lazily. The combo is filled only when the
            // wrapper is first created, so later calls keep the existing list.
            if (cPowerScheme == null)
            {
                cPowerScheme = new PowerScheme();

                string[] PowerSchemeName = cPowerScheme.EnumPwrShemes();
                Eco_PowerScheme_list.Items.Clear();
                Eco_PowerScheme_list.Items.AddRange(PowerSchemeName);
            }
        }
        // Initialize PowerScheme : Vista
        private void InitPowerSchemeListVista()
        {
            // Vista counterpart of the XP method. It creates the wrapper once and fills the same
            // combo from its scheme list.
            if (vPowerScheme == null)
            {
                vPowerScheme = new PowerShemeVistaClass();

                string[] PowerSchemeName = vPowerScheme.GetPowerSchemeEnum();
                Eco_PowerScheme_list.Items.Clear();
                Eco_PowerScheme_list.Items.AddRange(PowerSchemeName);
            }
        }
        private void InitECOPage()
        {
            ECORegistry TmpEcoRegistry = new ECORegistry();
            int MaxProfile;
            int TempIndex;
            string TmpProfileClass;
            int CurrentProfileID;
            int DefaultProFileID;

            // Reads the whole ECO registry only while ECO_init is false. Once loaded, later visits
            // reuse the cached UserEcoConfig until WriteECOSetting clears the flag.
            if (UserEcoConfig.ECO_init == false)
            {
                // Get Brightness Max Value
                if ((ModuleName.Equals("B300")) || (ModuleName.Equals("E100")))
                {
                    // The brightness bar maximum depends on ModuleName and PanelID: 31 or 63 for
                    // "B300"/"E100", 15 for "8212", and 63 otherwise. Stored brightness values
                    // must fit this range, because SetECOItemStatus assigns them to the TrackBar.
                    if (PanelID == 1)
                    {
                        Eco_BrightnessBar.Maximum = 31;
                    }
                    else
                    {
                        Eco_BrightnessBar.Maximum = 63;
                    }
                }
                else if (ModuleName.Equals("8212"))
                {
                    Eco_BrightnessBar.Maximum = 15;
                }
                else
                {
                    Eco_BrightnessBar.Maximum = 63;
                }

                // Initialize Registry Data for ECO Page
                MaxProfile = TmpEcoRegistry.GetMaxProfile();
                CurrentProfileID = TmpEcoRegistry.GetSettingUsed();
                // The per-profile arrays in UserEcoConfig are sized to MaxProfile here, before the
                // loop below fills index 0..MaxProfile-1.
                UserEcoConfig.GetEcoArrayMem(MaxProfile);
                // InitPowerSchemeList
                if (OSVersion.Equals("6"))
                {
                    InitPowerSchemeListVista();
                }
                else
                {
                    InitPowerSchemeListXP();
                }
                // Read Registry Information
                Eco_Profile.Items.Clear();
                // TempIndex counts only the profiles added to the list box, so it can lag behind
                // i. For example, if profile 0 is invalid and profiles 1 and 2 are valid, profile
                // 2 appears at list position 1.
                TempIndex = 0;
                for (int i = 0; i < MaxProfile; i++)
                {
                // Each profile is read by its class name, which also becomes the subkey name when
                // WriteECOSetting saves it.
                TmpProfileClass = TmpEcoRegistry.GetProfileClass(i);
                UserEcoConfig.Eco_ProfileID[i] = TmpEcoRegistry.GetProfileId(TmpProfileClass);
                UserEcoConfig.EcoProFileClass[i] = TmpProfileClass;
                UserEcoConfig.ProfileValid[i] = TmpEcoRegistry.GetProfileValid(TmpProfileClass);
                UserEcoConfig.DeviceName[i] = TmpEcoRegistry.GetProfileDisplayName(TmpProfileClass);
                UserEcoConfig.ReadOnly[i] = TmpEcoRegistry.GetProfileReadOnly(TmpProfileClass);
                UserEcoConfig.UModeValid[i] = TmpEcoRegistry.GetProfileUModeValid(TmpProfileClass);
                UserEcoConfig.UModeEnabled[i] = TmpEcoRegistry.GetProfileUModeEnabled(TmpProfileClass);

                // Get Current Setting [Start]
                UserEcoConfig.WWAN[i] = TmpEcoRegistry.GetECOProFileItemSettingStatus(TmpProfileClass, "WWAN");
                UserEcoConfig.Bluetooth[i] = TmpEcoRegistry.GetECOProFileItemSettingStatus(TmpProfileClass, "Bluetooth");
                UserEcoConfig.TouchScreen[i] = TmpEcoRegistry.GetECOProFileItemSettingStatus(TmpProfileClass, "TSCREEN");
                UserEcoConfig.WLAN[i] = TmpEcoRegistry.GetECOProFileItemSettingStatus(TmpProfileClass, "WLAN");
                UserEcoConfig.LAN[i] = TmpEcoRegistry.GetECOProFileItemSettingStatus(TmpProfileClass, "LAN");
                UserEcoConfig.ODD[i] = TmpEcoRegistry.GetECOProFileItemSettingStatus(TmpProfileClass, "ODD");
                // Vista keeps the CPU power scheme as a GUID string, and XP keeps it as a numeric
                // ID. The two are stored in separate arrays.
                if (OSVersion.Equals("6"))
                {
                    // Vista->Power Scheme
                    UserEcoConfig.VistaPowerScheme[i] = TmpEcoRegistry.GetVistaSettingGuidValue(TmpProfileClass, "CPU");
                }
                else
                {
                    // XP->Power Scheme
                    UserEcoConfig.PowerScheme[i] = TmpEcoRegistry.GetECOProFileItemSettingValue(TmpProfileClass, "CPU");
                }
                UserEcoConfig.Brightness[i] = TmpEcoRegistry.GetECOProFileItemSettingValue(TmpProfileClass, "BL");
                // Get Current Setting [End]

                // Get User Define [Start]
                UserEcoConfig.WWAN_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "WWAN");
                UserEcoConfig.Bluetooth_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "Bluetooth");
                UserEcoConfig.TouchScreen_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "TSCREEN");
                UserEcoConfig.WLAN_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "WLAN");
                UserEcoConfig.LAN_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "LAN");
                UserEcoConfig.ODD_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "ODD");
                UserEcoConfig.PowerScheme_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "CPU");
                UserEcoConfig.Brightness_Valid[i] = TmpEcoRegistry.GetECOProFileItemValidStatus(TmpProfileClass, "BL");

                // Only valid profiles are shown. The current one is selected and its settings are
                // shown, using the registry index i, which is not the same as the list position.
                if (TmpEcoRegistry.GetProfileValid(TmpProfileClass))
                {
                    // Add Profile to Front
                    Eco_Profile.Items.Add(UserEcoConfig.DeviceName[i]);
                    if (i == CurrentProfileID)
                    {
                        Eco_Profile.SetSelected(TempIndex, true);
                        ShowEcoProfileLabel(UserEcoConfig.DeviceName[i]);
                        SetECOItemStatus(CurrentProfileID, UserEcoConfig.ReadOnly[i]);
                        UserEcoConfig.CurrentProFileID = CurrentProfileID;
                    }
                    TempIndex += 1;
                }
                }
                // If the saved current profile was invalid or out of range, nothing is selected
                // yet. The first list entry is then used, and its registry index is looked up by
                // display name.
                if (Eco_Profile.SelectedIndex < 0)
                {
                    DefaultProFileID = TmpEcoRegistry.GetProfileIdByDisplayName((string)Eco_Profile.Items[0]);
                    Eco_Profile.SetSelected(0, true);
                    ShowEcoProfileLabel(UserEcoConfig.DeviceName[DefaultProFileID]);
                    SetECOItemStatus(DefaultProFileID, UserEcoConfig.ReadOnly[DefaultProFileID]);
                    UserEcoConfig.CurrentProFileID = DefaultProFileID;
                }
                // Set only after the loop, so a load that stops partway leaves the page marked as
                // not yet initialised.
                UserEcoConfig.ECO_init = true;
            }
        }
        /// <summary>
        /// Searches the combo entries for the one whose scheme ID equals PriID. If nothing matches,
        /// the loop ends with i equal to Count and the method returns 0. For example, three entries
        /// with no match give i=3, so 0 is returned.
        /// </summary>
        private int GetSelectIndexXP(int PriID)
        {
            int i;

            for (i = 0; i < Eco_PowerScheme_list.Items.Count; i++)
            {
                if (cPowerScheme.get_GetPreID(i) == PriID)
                {
                    break;
                }
            }
            if (i >= Eco_PowerScheme_list.Items.Count)
            {
                i = 0;
            }
            return i;
        }
        private int GetSelectIndexVista(string guid)
        {
            uint idx;

            // The Vista wrapper does the lookup itself. Its uint result is cast to int for use as
            // the combo's SelectedIndex.
            idx = vPowerScheme.GetPowerSchemeIndex(guid);

            return (int)idx;
        }
        /// <summary>
        /// Lays out and fills the ECO controls for one profile. UserConfigIndex is the registry
        /// profile index, not a list-box position.
        /// </summary>
        private void SetECOItemStatus(int UserConfigIndex, bool ReadOnly)
        {
            int index, TempIndex;

            this.Cursor = Cursors.WaitCursor;
            // Visible item panels are stacked from top 1 in steps of 21. For example, if WWAN is
            // hidden and Bluetooth and TouchScreen are valid, they are placed at 1 and 22, and the
            // next panel starts at 43.
            index = 1;

            // WWAN ON/OFF
            if (UserEcoConfig.WWAN_Valid[UserConfigIndex])
            {
                Eco_WWAN_Panel.Top = index;
                Eco_WWAN_Panel.Visible = true;
                Eco_WWAN_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_WWAN_Panel.Visible = false;
            }

            // BT ON/OFF
            if (UserEcoConfig.Bluetooth_Valid[UserConfigIndex])
            {
                Eco_Bluetooth_Panel.Top = index;
                Eco_Bluetooth_Panel.Visible = true;
                Eco_Bluetooth_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_Bluetooth_Panel.Visible = false;
            }

            // TouchScreen ON/OFF
            if (UserEcoConfig.TouchScreen_Valid[UserConfigIndex])
            {
                Eco_TouchScreen_Panel.Top = index;
                Eco_TouchScreen_Panel.Visible = true;
                Eco_TouchScreen_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_TouchScreen_Panel.Visible = false;
            }

            // WLAN ON/OFF
            if (UserEcoConfig.WLAN_Valid[UserConfigIndex])
            {
                Eco_WLAN_Panel.Top = index;
                Eco_WLAN_Panel.Visible = true;
                Eco_WLAN_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_WLAN_Panel.Visible = false;
            }

            // LAN ON/OFF
            if (UserEcoConfig.LAN_Valid[UserConfigIndex])
            {
                Eco_LAN_Panel.Top = index;
                Eco_LAN_Panel.Visible = true;
                Eco_LAN_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_LAN_Panel.Visible = false;
            }

            // ODD ON/OFF
            if (UserEcoConfig.ODD_Valid[UserConfigIndex])
            {
                Eco_ODD_Panel.Top = index;
                Eco_ODD_Panel.Visible = true;
                Eco_ODD_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_ODD_Panel.Visible = false;
            }
            // CPU Scheme
            if (UserEcoConfig.PowerScheme_Valid[UserConfigIndex])
            {
                Eco_PowerScheme_Panel.Top = index;
                Eco_PowerScheme_Panel.Visible = true;
                Eco_PowerScheme_Panel.Enabled = true;
                index += 21;
            }
            else
            {
                Eco_PowerScheme_Panel.Visible = false;
            }

            // Brightness
            if (UserEcoConfig.Brightness_Valid[UserConfigIndex] && (Convert.ToInt16(OSVersion) <= 5))
            {
                Eco_Brightness_Panel.Top = index;
                Eco_Brightness_Panel.Visible = true;
                Eco_Brightness_Panel.Enabled = true;
            }
            else
            {
                Eco_Brightness_Panel.Visible = false;
            }

            Eco_DefaultBTN.Enabled = true;

            Eco_UMode.Enabled = true;
            if (UserEcoConfig.UModeValid[UserConfigIndex])
            {
                Eco_UMode.Visible = true;
                Eco_UMode.Checked = UserEcoConfig.UModeEnabled[UserConfigIndex];
            }
            else
            {
                Eco_UMode.Visible = false;
                Eco_UMode.Checked = false;
            }

            // A read-only profile, or one with UMode enabled, locks every item panel and the
            // default button. The UMode checkbox itself stays usable unless the profile is
            // read-only, so UMode can still be turned off.
            if (ReadOnly || UserEcoConfig.UModeEnabled[UserConfigIndex])
            {
                Eco_WWAN_Panel.Enabled = false;
                Eco_Bluetooth_Panel.Enabled = false;
                Eco_WLAN_Panel.Enabled = false;
                Eco_LAN_Panel.Enabled = false;
                Eco_TouchScreen_Panel.Enabled = false;
                Eco_ODD_Panel.Enabled = false;
                Eco_PowerScheme_Panel.Enabled = false;
                Eco_Brightness_Panel.Enabled = false;
                Eco_DefaultBTN.Enabled = false;
                if (ReadOnly)
                {
                    Eco_UMode.Enabled = false;
                }
                
            }

            // WWAN
            Eco_WWAN_Ena.Checked = UserEcoConfig.WWAN[UserConfigIndex];
            Eco_WWAN_Dis.Checked = !Eco_WWAN_Ena.Checked;
            // BT
            Eco_Bluetooth_Ena.Checked = UserEcoConfig.Bluetooth[UserConfigIndex];
            Eco_Bluetooth_Dis.Checked = !Eco_Bluetooth_Ena.Checked;
            // Touch
            Eco_TouchScreen_Ena.Checked = UserEcoConfig.TouchScreen[UserConfigIndex];
            Eco_TouchScreen_Dis.Checked = !Eco_TouchScreen_Ena.Checked;
            // WLAN
            Eco_WLAN_Ena.Checked = UserEcoConfig.WLAN[UserConfigIndex];
            Eco_WLAN_Dis.Checked = !Eco_WLAN_Ena.Checked;
            // LAN
            Eco_LAN_Ena.Checked = UserEcoConfig.LAN[UserConfigIndex];
            Eco_LAN_Dis.Checked = !Eco_LAN_Ena.Checked;
            // ODD
            Eco_ODD_Ena.Checked = UserEcoConfig.ODD[UserConfigIndex];
            Eco_ODD_Dis.Checked = !Eco_ODD_Ena.Checked;
            // CPU
            if (OSVersion.Equals("6"))
            {
                TempIndex = GetSelectIndexVista(UserEcoConfig.VistaPowerScheme[UserConfigIndex]); // Vista
            }
            else
            {
                TempIndex = GetSelectIndexXP(UserEcoConfig.PowerScheme[UserConfigIndex]); // XP
            }

            Eco_PowerScheme_list.SelectedIndex = TempIndex;
            // Brightness
            Eco_BrightnessBar.Value = UserEcoConfig.Brightness[UserConfigIndex];
            Eco_BrightnessLevel.Text = UserEcoConfig.Brightness[UserConfigIndex].ToString();
            // UMode
            if (UserEcoConfig.UModeValid[UserConfigIndex] && (!ReadOnly))
            {
                Eco_UMode.Enabled = true;
                Eco_UMode.Checked = UserEcoConfig.UModeEnabled[UserConfigIndex];
            }
            this.Cursor = Cursors.Default;
        }
        private void WriteECOSetting()
        {
            // Writes nothing unless InitECOPage has loaded the cache, so unloaded or empty arrays
            // are never saved.
            if (UserEcoConfig.ECO_init)
            {
                int i;
                RegistryKey Parent;

                // CreateSubKey opens the ECO key under HKLM, or creates it if missing. This needs
                // write access to LocalMachine, and it throws if that access is denied.
                Parent = Registry.LocalMachine.CreateSubKey("SOFTWARE\\LANTEBEX\\ECO");
                Parent.SetValue("SettingUsed", UserEcoConfig.CurrentProFileID);
                Parent.Close();
                // Loops over every cached profile but writes only the valid ones. Each item goes
                // to its own subkey below the profile's class name.
                for (i = 0; i < UserEcoConfig.Eco_ProfileID.Length; i++)
                {
                    if (UserEcoConfig.ProfileValid[i])
                    {
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.WWAN[i], "WWAN");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.Bluetooth[i], "Bluetooth");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.WLAN[i], "WLAN");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.LAN[i], "LAN");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.TouchScreen[i], "TSCREEN");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.ODD[i], "ODD");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.PowerScheme[i], "CPU");
                        WriteECOSettingItem(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.Brightness[i], "BL");
                        WriteECOSettingUMode(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.UModeEnabled[i], UserEcoConfig.UModeValid[i]);
                        // On Vista the chosen scheme GUID is also written as SettingGuid, in
                        // addition to the numeric CPU Setting written above.
                        if (OSVersion.Equals("6"))
                        {
                            WriteECOSettingVPS(UserEcoConfig.EcoProFileClass[i], UserEcoConfig.VistaPowerScheme[i], "CPU");
                        }
                    }
                }
                // While the ECO page is still shown (PageIndex 4), the cache is kept so the
                // on-screen state stays. From any other page it is cleared, so the next visit
                // reloads from the registry.
                if (PageIndex != 4)
                {
                    UserEcoConfig.ECO_init = false;
                }
            }
        }
        /// <summary>
        /// Saves the two UMode flags as 1/0 values directly on the profile's key.
        /// </summary>
        private void WriteECOSettingUMode(string EcoProFileClas, bool ItemValue, bool UModeValid)
        {
            RegistryKey Parent, Current;

            Parent = Registry.LocalMachine.CreateSubKey("SOFTWARE\\LANTEBEX\\ECO");
            Current = Parent.CreateSubKey(EcoProFileClas);
            if (ItemValue)
            {
                Current.SetValue("UModeEnabled", 1);
            }
            else
            {
                Current.SetValue("UModeEnabled", 0);
            }
            if (UModeValid)
            {
                Current.SetValue("UModeValid", 1);
            }
            else
            {
                Current.SetValue("UModeValid", 0);
            }
            Current.Close();
            Parent.Close();
        }
        /// <summary>
        /// Integer overload. It stores ItemValue as the Setting value under ECO\&lt;profile
        /// class&gt;\&lt;item name&gt;, creating keys as needed.
        /// </summary>
        private void WriteECOSettingItem(string EcoProFileClas, int ItemValue, string ItemName)
        {
            RegistryKey Parent, Current, item;

            Parent = Registry.LocalMachine.CreateSubKey("SOFTWARE\\LANTEBEX\\ECO");
            Current = Parent.CreateSubKey(EcoProFileClas);
            item = Current.CreateSubKey(ItemName);
            item.SetValue("Setting", ItemValue);
            item.Close();
            Current.Close();
            Parent.Close();
        }
        /// <summary>
        /// Boolean overload of the same layout, storing true as 1 and false as 0.
        /// </summary>
        private void WriteECOSettingItem(string EcoProFileClas, bool ItemValue, string ItemName)
        {
            RegistryKey Parent, Current, item;

            Parent = Registry.LocalMachine.CreateSubKey("SOFTWARE\\LANTEBEX\\ECO");
            Current = Parent.CreateSubKey(EcoProFileClas);
            item = Current.CreateSubKey(ItemName);
            if (ItemValue)
            {
                item.SetValue("Setting", 1);
            }
            else
            {
                item.SetValue("Setting", 0);
            }
            item.Close();
            Current.Close();
            Parent.Close();
        }
        /// <summary>
        /// Stores the Vista scheme GUID string as SettingGuid, at the same item path used for the
        /// numeric Setting.
        /// </summary>
        private void WriteECOSettingVPS(string EcoProFileClas, string ItemValue, string ItemName)
        {
            RegistryKey Parent, Current, item;

            Parent = Registry.LocalMachine.CreateSubKey("SOFTWARE\\LANTEBEX\\ECO");
            Current = Parent.CreateSubKey(EcoProFileClas);
            item = Current.CreateSubKey(ItemName);
            item.SetValue("SettingGuid", ItemValue);
            item.Close();
            Current.Close();
            Parent.Close();
        }
        private void Eco_Profile_MouseClick(object sender, MouseEventArgs e)
        {
            int Index;

            // The profile is matched by its trimmed display name rather than its list position,
            // because hidden invalid profiles make the two differ. If names repeat, the first
            // match wins.
            ShowEcoProfileLabel(Eco_Profile.SelectedItem.ToString().Trim());
            for (Index = 0; Index < UserEcoConfig.Eco_ProfileID.Length; Index++)
            {
                if (Eco_Profile.SelectedItem.ToString().Trim().Equals(UserEcoConfig.DeviceName[Index].Trim()))
                {
                    break;
                }
            }
            // If no name matches, the loop ends at Length. The label still changes, but the item
            // panels and CurrentProFileID keep the previous profile.
            if (Index < UserEcoConfig.Eco_ProfileID.Length)
            {
                SetECOItemStatus(Index, UserEcoConfig.ReadOnly[Index]);
                UserEcoConfig.CurrentProFileID = Index;
            }

            button3.Enabled = true;
        }

        private void ShowEcoProfileLabel(string EcoProfileName)
        {
            // The label is hidden while its font and size change, so the large intermediate size
            // is not shown.
            Eco_Profile_Label.Visible = false;
            Font DrawFont = new Font("Arial", 32.25F, System.Drawing.FontStyle.Bold);
            Eco_Profile_Label.Font = DrawFont;
            Eco_Profile_Label.Text = EcoProfileName;
            Eco_Profile_Label.AutoSize=true;
            Eco_Profile_Label.Update();
            // AutoSize first measures the name at 32.25 pt. A result wider than 213 px switches to
            // 18.15 pt in a fixed 213×60 box, so long names can wrap instead of widening the
            // label.
            if (Eco_Profile_Label.Width > 213)
            {
                DrawFont = new Font("Arial", 18.15F, System.Drawing.FontStyle.Bold);
                Eco_Profile_Label.Font = DrawFont;
                Eco_Profile_Label.AutoSize = false;
                Eco_Profile_Label.Width=213;
                Eco_Profile_Label.Height=60;
                Eco_Profile_Label.Update();
            }
            Eco_Profile_Label.Visible = true;
        }

        private void Eco_PowerScheme_list_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Sends the update to the OS-specific helper. Either way, the chosen scheme is written
            // into the slot of the current profile.
            if (OSVersion.Equals("6"))
            {
                Eco_List_SelectChange(); // Vista
            }
            else
            {
                XPEco_List_SelectChange(); // XP
            }
            button3.Enabled = true;
        }

        private void Eco_List_SelectChange()
        {
            // Handles both OS cases, but the combo handler calls it only when OSVersion is "6". It
            // converts the combo position back to the scheme GUID.
            int UserConfigIndex = UserEcoConfig.CurrentProFileID;
            if (OSVersion.Equals("6")) //Vista
            {
                UserEcoConfig.VistaPowerScheme[UserConfigIndex] = vPowerScheme.GetPowerSchemeGUID((uint)Eco_PowerScheme_list.SelectedIndex);
            }
            else
            {
                UserEcoConfig.PowerScheme[UserConfigIndex] = cPowerScheme.get_GetPreID(Eco_PowerScheme_list.SelectedIndex);
            }
        }
        private void XPEco_List_SelectChange()
        {
            // XP path. It stores the numeric scheme ID for the selected combo entry into the
            // current profile.
            int UserConfigIndex = UserEcoConfig.CurrentProFileID;
            if (!OSVersion.Equals("6")) //XP
            {
                UserEcoConfig.PowerScheme[UserConfigIndex] = cPowerScheme.get_GetPreID(Eco_PowerScheme_list.SelectedIndex);
            }
        }

        private void Eco_BrightnessBar_Scroll(object sender, EventArgs e)
        {
            // Updates the level label, then passes the event to the shared ECO change handler,
            // which records the new value.
            Eco_BrightnessLevel.Text = Eco_BrightnessBar.Value.ToString();
            Eco_UserChangeValue(sender, e);
            button3.Enabled = true;
        }
        // Page5 - ECO Setting :End

    }
}
