/*
 * Reads notebook hardware state through the EC/KBC port, the ACPI helper, WMI and the light sensor
 * port, and shows it on the tab pages of Form1. Form1_Load has to run first: it creates ec, LSObj
 * and LSPort and stores OSVersion and ModuleName, and the reading methods use all of these.
 * Timer1_Tick calls ShowInformation on every tick. The reading lists work as a pair:
 * ShowReadingList builds the rows and sets PageIndex, and the matching update method then rewrites
 * only column 1, in the same row order. The Write methods send a setting back only after its Init
 * or config object has marked itself initialised.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarroLor;
using PowerSchemeClass;
using PowerShemeVistaDLL;

namespace GManager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// What Timer1 refreshes (PageIndex). The tab handler sets 0, 1 and 2 for the first three
        /// tabs and 4 to 9 for the others, so the reading pages of tab 1 come after those.
        /// </summary>
        enum RefreshPage { SystemSummary = 0, Battery = 1, Light = 2, CPUTemperature = 10, Fan, Voltage, SignalStrength }

        /// <summary>EC offsets of each battery's block (words, low byte first).</summary>
        internal enum ECSpace { Batt1 = 0x00, Batt2 = 0x20 }

        /// <summary>Light sensor modes (LightSensorInfo.SelectMode), also the table numbers.</summary>
        enum LsrTable { LUX_10 = 0, LUX_300 = 2, LUX_1000 = 4 }

        // Offsets in a battery block
        internal const byte BATT_DESIGN_CAP = 0, BATT_FCC = 2, BATT_RMC = 4, BATT_VOLTAGE = 6, BATT_CURRENT = 8, BATT_TEMP = 10, BATT_TIME_LEFT = 12;
        // EC space readings: temperatures in C, fan speed in RPM, CPU voltage in mV
        internal const byte EC_CPU_TEMP = 0x40, EC_GPU_TEMP = 0x41, EC_GMCH1_TEMP = 0x42, EC_GMCH2_TEMP = 0x43, EC_FAN_SPEED = 0x44, EC_CPU_VOLTAGE = 0x46;
        /// <summary>KBC register whose bit 0x01 tells battery 1 is present and bit 0x10 battery 2.</summary>
        internal const byte REG_BATT_PRESENT = 0x23;

        ECOUserConfig UserEcoConfig;
        IgnitionUserConfig cIgnConfig;
        MICUserConfig cMICConfig;
        AntennaUserConfig cAntennaConfig;
        BatteryChargeconfig cBCConfig;
        SyriLix.LightSensorInfo LSObj;
        SyriLix.ECPort LSPort;
        PowerScheme cPowerScheme;
        PowerShemeVistaClass vPowerScheme;
        /// <summary>
        /// Every EC-space word and KBC register read in this file goes through this port, and it is
        /// created in Form1_Load.
        /// </summary>
        KBCPort ec;
        internal GMonitor mForm;
        GaugeConfirm mGaugeConfirm;
        GaugeProgress mGaugeProgress;
        UltraPWRConfirm mUltraPWRConfirm;
        Thread WLAN_Thrd;
        /// <summary>
        /// WLANSignalText treats an empty string as no signal; any other value must parse as a
        /// base-10 integer.
        /// </summary>
        string strWLANStrength = "";
        string strWLANStatus = "";
        /// <summary>
        /// Holds only the major OS version number, and WLANSignalText compares it with "6".
        /// </summary>
        string OSVersion = "";
        /// <summary>
        /// The WMI model string; a value of "8212" makes GetChargeState read a different internal
        /// RAM address.
        /// </summary>
        string ModuleName = "";
        int PanelID;
        /// <summary>
        /// Holds a RefreshPage value, or -1 while the static WMI hardware list is on screen.
        /// </summary>
        int PageIndex;
        bool bFormLoad;
        bool bBATTLog;
        /// <summary>
        /// WriteBatteryLogRow appends to LogPath and then overwrites TempLogPath with a full copy.
        /// </summary>
        string LogPath;
        string TempLogPath;
        int LogTime;
        int BackupLogTime;
        internal bool CloseKey;
        /// <summary>
        /// The base offset of the battery block the battery page shows, either ECSpace.Batt1 or
        /// ECSpace.Batt2.
        /// </summary>
        int Batt_ECSpace = (int)ECSpace.Batt1;
        int GPS_ComNum = 1;
        bool GPS_ScanStatus;
        int GPS_ScanTimeout;
        /// <summary>Text read from the GPS port that does not make a whole line yet.</summary>
        StringBuilder GPS_Received = new StringBuilder();
        ManagementPath WMI_SMMPath = new ManagementPath();
        ManagementScope WMI_myManagementScope = new ManagementScope();
        ObjectQuery WMI_mSQL = new ObjectQuery();
        ManagementObjectSearcher WMI_searcher = new ManagementObjectSearcher();

        public Form1()
        {
            InitializeComponent();
        }

        private unsafe void Form1_Load(object sender, EventArgs e)
        {
            UserEcoConfig = new ECOUserConfig();
            cIgnConfig = new IgnitionUserConfig();
            cMICConfig = new MICUserConfig();
            cAntennaConfig = new AntennaUserConfig();
            cBCConfig = new BatteryChargeconfig();
            ec = new KBCPort();
            LSObj = new SyriLix.LightSensorInfo();
            LSPort = new SyriLix.ECPort();

            // Split('.')[0] keeps only the text before the first dot, and the "6" checks depend on
            // that.
            OSVersion = ShowWMIInfo("root\\CIMV2", "SELECT Version FROM Win32_OperatingSystem", "Version", "").Split('.')[0];
            ModuleName = ShowWMIInfo("root\\CIMV2", "SELECT Model FROM Win32_ComputerSystem", "Model", "");
            // The panel is told apart by the mainboard id: 1 LED, 2 TMD.
            byte mbid;
            // The command result is written straight into the local byte through its address,
            // which is why this method is unsafe.
            EcIf2.EcIf2CmdRead(KBCPort.CMD_READ_MBID, &mbid);
            PanelID = mbid;
            ChangeLanguage();

            // The WLAN thread is a background thread, so it does not keep the process alive once
            // the form closes.
            WLAN_Thrd = new Thread(Thread_ShowWLANInfo);
            WLAN_Thrd.IsBackground = true;
            WLAN_Thrd.Start();
            bFormLoad = true;
            PageIndex = (int)RefreshPage.SystemSummary;
            // Draws the summary once before the timer starts, so the first page is filled without
            // waiting a full interval.
            ShowDynamicSystemInformation();
            Timer1.Enabled = true;
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            ShowInformation();
            // While logging is on, one row is added per tick, so the log interval equals the
            // Timer1 interval.
            if (bBATTLog)
            {
                WriteBatteryLogRow();
            }
        }

        private void Timer2_Tick(object sender, EventArgs e)
        {
            // Does nothing until InitLightSensor has set LS_init.
            ReadLightSensorLux();
        }

        // Page1 - System information
        private unsafe void ShowDynamicSystemInformation()
        {
            SyriLix.MemInfo mem;
            string cpu = "root\\CIMV2";
            Sys_CPUClk.Text = ShowWMIInfo(cpu, "SELECT Name FROM Win32_Processor", "Name", "") + ", "
                + ShowWMIInfo(cpu, "SELECT CurrentClockSpeed FROM Win32_Processor", "CurrentClockSpeed", " MHz") + ", "
                + WMIStrID(ShowWMIInfo(cpu, "SELECT Architecture FROM Win32_Processor", "Architecture", ""), "Architecture");
            Sys_CPULoad.Text = ShowWMIInfo(cpu, "SELECT LoadPercentage FROM Win32_Processor", "LoadPercentage", " %");
            // Divides by 1024 with integer division and labels the result MB, so 2097152 shows as
            // 2048 MB and any remainder is dropped.
            Sys_RAMFree.Text = (Module1.GetPhysFree(&mem) / 1024) + " MB / " + (Module1.GetPhysTotal(&mem) / 1024) + " MB";
            Sys_OSVer.Text = ShowWMIInfo(cpu, "SELECT Version FROM Win32_OperatingSystem", "Version", "");
            Sys_OSF.Text = ShowWMIInfo(cpu, "SELECT Caption FROM Win32_OperatingSystem", "Caption", "");
            // The current word is read as a signed 16-bit value, so 0xFF38 becomes -200, which
            // counts as discharging and shows "Battery". This line always reads battery 1.
            Sys_PM.Text = (short)ec._GetECSpace((byte)ECSpace.Batt1 + BATT_CURRENT) < 0 ? "Battery" : "AC Adapter";
            Sys_BATT.Text = ec._GetBatteryPercent() + " %, " + GetBatteryWorkingState(GetChargeState());
            Sys_WLAN.Text = WLANSignalText();
        }

        /// <summary>The signal in dB (netsh reports a quality in percent), or "No Signal".</summary>
        private string WLANSignalText()
        {
            if (strWLANStrength.Equals(""))
            {
                return "No Signal";
            }
            int i = Convert.ToInt32(strWLANStrength, 10);
            // When the OS major version is "6", the value is a percentage converted by
            // SignalQualityToDb; otherwise it is shown as it is.
            return (OSVersion.Equals("6") ? Module1.SignalQualityToDb(i) : i) + " db";
        }

        /// <summary>
        /// One group per object the query returns, headed by its Field value, with a row per
        /// property. The list is static: Timer1 does not refresh it.
        /// </summary>
        private void ShowHwListInfo(string Field, string StrSQL)
        {
            // Timer1 has no page -1 to refresh, so it leaves this list alone.
            PageIndex = -1;
            lst.Items.Clear();
            lst.Groups.Clear();
            try
            {
                ManagementScope scope = new ManagementScope("\\root\\CIMV2");
                scope.Connect();
                foreach (ManagementObject obj in new ManagementObjectSearcher(scope, new SelectQuery(StrSQL)).Get())
                {
                    // Convert.ToString turns a null field into "", so an object without Field
                    // heads a group with an empty name.
                    string head = Convert.ToString(obj[Field]);
                    ListViewGroup group = lst.Groups.Add(head, head);
                    foreach (PropertyData property in obj.Properties)
                    {
                        ListViewItem item = new ListViewItem(property.Name, group);
                        item.SubItems.Add(Convert.ToString(property.Value));
                        lst.Items.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // An absent class or field leaves what was listed so far.
            }
        }

        /// <summary>Builds one group of rows, one per reading, and lets Timer1 refresh them.</summary>
        private void ShowReadingList(string GroupName, string[] Names, string[] Values, RefreshPage Page)
        {
            // Turning Timer1 off and on again restarts its interval, so the first refresh comes
            // one full interval after the rows are built.
            Timer1.Enabled = false;
            lst.Items.Clear();
            lst.Groups.Clear();
            ListViewGroup group = lst.Groups.Add(GroupName, GroupName);
            for (int i = 0; i < Names.Length; i++)
            {
                ListViewItem item = new ListViewItem(Names[i], group);
                item.SubItems.Add(Values[i]);
                lst.Items.Add(item);
            }
            // From now on, ShowInformation can choose the update method that matches this list.
            PageIndex = (int)Page;
            Timer1.Enabled = true;
        }

        private void UpdateReadingList(string[] Values)
        {
            // Stops at whichever is shorter, the values or the rows, so a list with a different
            // row count is never indexed past its end.
            for (int i = 0; i < Values.Length && i < lst.Items.Count; i++)
            {
                lst.Items[i].SubItems[1].Text = Values[i];
            }
        }

        private string[] TemperatureReadings()
        {
            // The temperatures are single bytes at consecutive offsets, but _GetECSpace returns a
            // low-byte-first word. The mask keeps only this offset's byte: a word of 0x3A2D gives
            // 0x2D, which is 45 C.
            return new string[] {
                (ec._GetECSpace(EC_CPU_TEMP) & 0xFF) + " C",
                (ec._GetECSpace(EC_GPU_TEMP) & 0xFF) + " C",
                (ec._GetECSpace(EC_GMCH1_TEMP) & 0xFF) + " C",
                (ec._GetECSpace(EC_GMCH2_TEMP) & 0xFF) + " C",
                GMonitor.GetHDDTemp() + " C" };
        }

        private void ShowTemperatureListInfo()
        {
            ShowReadingList("Temperature", new string[] { "CPU", "GPU", "GMCH1", "GMCH2", "HDD" }, TemperatureReadings(), RefreshPage.CPUTemperature);
        }

        private void TemperatureListInfoUpdate()
        {
            UpdateReadingList(TemperatureReadings());
        }

        private void ShowFanSpeedListInfo()
        {
            // The fan speed is a whole word, so it is not masked.
            ShowReadingList("FAN Speed", new string[] { "CPU FAN" }, new string[] { ec._GetECSpace(EC_FAN_SPEED) + " RPM" }, RefreshPage.Fan);
        }

        private void FanSpeedListInfoUpdate()
        {
            UpdateReadingList(new string[] { ec._GetECSpace(EC_FAN_SPEED) + " RPM" });
        }

        private string[] VoltageReadings()
        {
            // The EC reports millivolts, so 1125 is shown as "1.125 V".
            return new string[] {
                (ec._GetECSpace(EC_CPU_VOLTAGE) / 1000.0).ToString("0.000") + " V",
                (ec._GetECSpace((byte)ECSpace.Batt1 + BATT_VOLTAGE) / 1000.0).ToString("0.000") + " V",
                (ec._GetECSpace((byte)ECSpace.Batt2 + BATT_VOLTAGE) / 1000.0).ToString("0.000") + " V" };
        }

        private void ShowVoltageListInfo()
        {
            ShowReadingList("Voltage", new string[] { "CPU", "Battery 1", "Battery 2" }, VoltageReadings(), RefreshPage.Voltage);
        }

        private void VoltageListInfoUpdate()
        {
            UpdateReadingList(VoltageReadings());
        }

        // Page2 - Battery
        /// <summary>The charger state code, from the EC's internal RAM.</summary>
        internal unsafe int GetChargeState()
        {
            byte state;
            // Model "8212" reads the charge state from KBCPort.CMD_8212_CHARGESTATE; every other
            // model reads it from CMD_CHARGESTATE2.
            EcIf2.EcIf2RamDataRead(KBCPort.CMD_INTERNAL_RAM_READ, ModuleName.Equals("8212") ? KBCPort.CMD_8212_CHARGESTATE : KBCPort.CMD_CHARGESTATE2, &state);
            return state;
        }

        private void ShowBatteryInformation()
        {
            byte b = (byte)Batt_ECSpace;
            // Picks the presence bit that matches the battery selected by Batt_ECSpace.
            int presentBit = Batt_ECSpace == (int)ECSpace.Batt1 ? 0x01 : 0x10;
            Label[] values = { BT_DN, BT_Manufacturer, BT_Type, BT_DesignCap, BT_FCC, BT_RemainCap, BT_Vol, BT_ChargeCur, BT_PowerCon, BT_TimeLeft, BT_WorkStatus };
            // When the battery is absent, every value label is set to "---" and no EC or WMI reads
            // are made.
            if ((ec._GetKBCRegister(REG_BATT_PRESENT) & presentBit) == 0)
            {
                foreach (Label value in values)
                {
                    value.Text = "---";
                }
                BT_BattStatus.Text = "Not installed";
                return;
            }
            int fcc = ec._GetECSpace((byte)(b + BATT_FCC));
            int rmc = ec._GetECSpace((byte)(b + BATT_RMC));
            // The cast to short makes charging current positive and discharging current negative.
            short current = (short)ec._GetECSpace((byte)(b + BATT_CURRENT));
            int minutes = ec._GetECSpace((byte)(b + BATT_TIME_LEFT));
            BT_DN.Text = ShowWMIInfo("root\\CIMV2", "SELECT Name FROM Win32_PortableBattery", "Name", "");
            BT_Manufacturer.Text = ShowWMIInfo("root\\CIMV2", "SELECT Manufacturer FROM Win32_PortableBattery", "Manufacturer", "");
            BT_Type.Text = ShowWMIInfo("root\\CIMV2", "SELECT Chemistry FROM Win32_PortableBattery", "Chemistry", "");
            // Uses integer percentage arithmetic, so rmc 2600 with fcc 5200 gives 50 %. An fcc of
            // 0 shows 0 % instead of dividing by zero.
            BT_BattStatus.Text = "Installed (" + (fcc == 0 ? 0 : rmc * 100 / fcc) + " %)";
            BT_DesignCap.Text = ec._GetECSpace((byte)(b + BATT_DESIGN_CAP)) + " mAh";
            BT_FCC.Text = fcc + " mAh";
            BT_RemainCap.Text = rmc + " mAh";
            BT_Vol.Text = (ec._GetECSpace((byte)(b + BATT_VOLTAGE)) / 1000.0).ToString("0.000") + " V";
            BT_ChargeCur.Text = current + " mA";
            BT_PowerCon.Text = current < 0 ? "Battery" : "AC Adapter";
            // The time left is in minutes, so 125 shows as "2:05".
            BT_TimeLeft.Text = (minutes / 60) + ":" + (minutes % 60).ToString("00");
            BT_WorkStatus.Text = GetBatteryWorkingState(GetChargeState());
        }

        private unsafe void InitBatteryChargeMode()
        {
            // The ACPI mode is read only on the first call and then cached in cBCConfig. Later
            // calls only re-tick the radio buttons from that cache.
            if (cBCConfig.BC_init == false)
            {
                int mode;
                Lantebex0303Acpi.GetBatteryChargingMode(&mode);
                cBCConfig.BCMode = mode;
                cBCConfig.BCModeChange = false;
                cBCConfig.BC_init = true;
            }
            Batt_Mode0.Checked = cBCConfig.BCMode == 0;
            // Any non-zero mode ticks Mode1.
            Batt_Mode1.Checked = cBCConfig.BCMode != 0;
        }

        private void WriteBatteryCharge()
        {
            // Without this check, a default BCMode that was never read from ACPI could be written
            // back.
            if (cBCConfig.BC_init)
            {
                Lantebex0303Acpi.SetBatteryChargingMode(cBCConfig.BCMode);
                cBCConfig.BCModeChange = false;
            }
        }

        /// <summary>Appends one row under the header's columns and refreshes the copy.</summary>
        private void WriteBatteryLogRow()
        {
            LogTime++;
            // Each row is written as soon as it is read and ends with CRLF.
            File.AppendAllText(LogPath, GaugeProgress.BatteryLogRow(ec, GetBatteryWorkingState(GetChargeState()), true) + "\r\n");
            // The copy overwrites TempLogPath, and BackupLogTime then records how many rows that
            // copy holds.
            File.Copy(LogPath, TempLogPath, true);
            BackupLogTime = LogTime;
        }

        // Page3 - Light sensor
        private void InitLightSensor()
        {
            // On a project without LightSensor support, LS_init stays false, so ReadLightSensorLux
            // and WriteLightSensorMode do nothing.
            if (!GetSupportProject("LightSensor"))
            {
                return;
            }
            if (LSObj.LS_init == false)
            {
                LSObj.GetAllArrayMem();
                byte config = LSPort._ReadLSRConfig();
                // In the config byte, the low nibble is the mode and bit 0x80 is the keypad
                // backlight. WriteLightSensorMode packs both back the same way.
                LSObj.SelectMode = config & 0x0F;
                LSObj.LS_AutoKeyPad_Backlit = (config & 0x80) != 0;
                for (int i = 0; i < 16; i++)
                {
                    // Each table has 16 entries addressed at table number × 16 + i, so LUX_10
                    // covers 0–15, LUX_300 covers 32–47 and LUX_1000 covers 64–79.
                    LSObj.Dark2[i] = LSPort._ReadLSRTable((byte)((int)LsrTable.LUX_10 * 16 + i));
                    LSObj.Normal[i] = LSPort._ReadLSRTable((byte)((int)LsrTable.LUX_300 * 16 + i));
                    LSObj.Bright2[i] = LSPort._ReadLSRTable((byte)((int)LsrTable.LUX_1000 * 16 + i));
                }
                LSObj.LS_init = true;
            }
            // A mode value that is none of the three table numbers leaves all three options
            // unticked.
            Lsr_Opt_Dark.Checked = LSObj.SelectMode == (int)LsrTable.LUX_10;
            Lsr_Opt_Normal.Checked = LSObj.SelectMode == (int)LsrTable.LUX_300;
            Lsr_Opt_Bright.Checked = LSObj.SelectMode == (int)LsrTable.LUX_1000;
            Lsr_AutoKB_Backlit.Checked = LSObj.LS_AutoKeyPad_Backlit;
            LightSensorTable();
        }

        private void ReadLightSensorLux()
        {
            if (LSObj.LS_init)
            {
                Lsr_Lux.Text = LSPort._ReadLSRLux() + " lux";
            }
        }

        private void WriteLightSensorMode()
        {
            if (LSObj.LS_init)
            {
                LSPort._WriteLSRConfig((byte)(LSObj.SelectMode | (LSObj.LS_AutoKeyPad_Backlit ? 0x80 : 0)));
            }
        }

        // Page8, 5, 9 - MIC, Ignition, Antenna
        private void WriteMICMode()
        {
            // Clearing MIC_Modified afterwards means a repeated call does not send the same mode
            // again. The setting is stored before the ACPI call is made.
            if (cMICConfig.MIC_init && cMICConfig.MIC_Modified)
            {
                cMICConfig.WriteSettingUsed();
                Lantebex0303Acpi.SetMicConfigMode(cMICConfig.MICMode);
                cMICConfig.MIC_Modified = false;
            }
        }

        private void WriteIgnitionMode()
        {
            if (cIgnConfig.Ign_init)
            {
                // Ignition settings are only stored here; no ACPI call is made for them.
                cIgnConfig.WriteSettingUsed();
            }
        }

        private void WriteAntennaMode()
        {
            if (cAntennaConfig.Antenna_init)
            {
                // Antenna settings are also only stored here, with no ACPI call.
                cAntennaConfig.WriteSettingUsed();
            }
        }
    }
}
