using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace GManager
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.TabMain = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabPage5 = new TabPage();
            this.tabPage6 = new TabPage();
            this.tabPage7 = new TabPage();
            this.tabPage8 = new TabPage();
            this.tabPage9 = new TabPage();
            this.Sys_SelectItem = new Label();
            this.SystemInfoTreeMenu = new TreeView();
            this.Sys_Desc = new Label();
            this.GB_SysInfo = new GroupBox();
            this.SystemTitle = new Label();
            this.PnlSummary = new Panel();
            this.GB_SM = new GroupBox();
            this.Sys_CPUClk_Txt = new Label();
            this.Sys_CPUClk = new Label();
            this.Sys_CPULoad_txt = new Label();
            this.Sys_CPULoad = new Label();
            this.Sys_RAMFree_txt = new Label();
            this.Sys_RAMFree = new Label();
            this.Sys_OSVer_txt = new Label();
            this.Sys_OSVer = new Label();
            this.Sys_OSF_txt = new Label();
            this.Sys_OSF = new Label();
            this.Sys_PM_txt = new Label();
            this.Sys_PM = new Label();
            this.Sys_BATT_txt = new Label();
            this.Sys_BATT = new Label();
            this.Sys_WLAN_txt = new Label();
            this.Sys_WLAN = new Label();
            this.lst = new ListView();
            this.Batt1_Button = new Button();
            this.Batt2_Button = new Button();
            this.GB_BATTInfo = new GroupBox();
            this.BT_DN_txt = new Label();
            this.BT_DN = new Label();
            this.BT_Manufacturer_txt = new Label();
            this.BT_Manufacturer = new Label();
            this.BT_Type_txt = new Label();
            this.BT_Type = new Label();
            this.BT_BattStatus_txt = new Label();
            this.BT_BattStatus = new Label();
            this.BT_DesignCap_txt = new Label();
            this.BT_DesignCap = new Label();
            this.BT_FCC_txt = new Label();
            this.BT_FCC = new Label();
            this.BT_RemainCap_txt = new Label();
            this.BT_RemainCap = new Label();
            this.BT_Vol_txt = new Label();
            this.BT_Vol = new Label();
            this.BT_ChargeCur_txt = new Label();
            this.BT_ChargeCur = new Label();
            this.BT_PowerCon_txt = new Label();
            this.BT_PowerCon = new Label();
            this.BT_TimeLeft_txt = new Label();
            this.BT_TimeLeft = new Label();
            this.BT_WorkStatus_txt = new Label();
            this.BT_WorkStatus = new Label();
            this.GB_ChargingMode = new GroupBox();
            this.Batt_Mode0 = new RadioButton();
            this.BT_NM_desc = new Label();
            this.Batt_Mode1 = new RadioButton();
            this.BT_EM_desc = new Label();
            this.GB_GaugeReset = new GroupBox();
            this.BT_GR_desc = new Label();
            this.Batt_GR_Start = new RadioButton();
            this.LogButton = new Button();
            this.LS_Envir_txt = new Label();
            this.Lsr_Opt_Dark = new RadioButton();
            this.LS_Dark_desc = new Label();
            this.Lsr_Opt_Normal = new RadioButton();
            this.LS_Normal_desc = new Label();
            this.Lsr_Opt_Bright = new RadioButton();
            this.LS_Bright_desc = new Label();
            this.LS_AKB_txt = new Label();
            this.Lsr_AutoKB_Backlit = new CheckBox();
            this.LS_AP_txt = new Label();
            this.Lsr_APText = new Label();
            this.Lsr_LuxText = new Label();
            this.Lsr_Lux = new Label();
            this.LS_Gaphic_desc = new Label();
            this.Lsr_Scenario = new Panel();
            this.LS_Weak_txt = new Label();
            this.LS_Bright_txt = new Label();
            this.Eco_AP_txt = new Label();
            this.Eco_Profile = new ListBox();
            this.Eco_Desc = new Label();
            this.GB_EcoInfo = new GroupBox();
            this.Eco_Profile_Label = new Label();
            this.Eco_PS_txt = new Label();
            this.Eco_ItemPanel = new Panel();
            this.Eco_WWAN_Panel = new Panel();
            this.Eco_WWAN_Label = new Label();
            this.Eco_WWAN_Ena = new RadioButton();
            this.Eco_WWAN_Dis = new RadioButton();
            this.Eco_Bluetooth_Panel = new Panel();
            this.Eco_Bluetooth_Label = new Label();
            this.Eco_Bluetooth_Ena = new RadioButton();
            this.Eco_Bluetooth_Dis = new RadioButton();
            this.Eco_TouchScreen_Panel = new Panel();
            this.Eco_TouchScreen_Label = new Label();
            this.Eco_TouchScreen_Ena = new RadioButton();
            this.Eco_TouchScreen_Dis = new RadioButton();
            this.Eco_WLAN_Panel = new Panel();
            this.Eco_WLAN_Label = new Label();
            this.Eco_WLAN_Ena = new RadioButton();
            this.Eco_WLAN_Dis = new RadioButton();
            this.Eco_LAN_Panel = new Panel();
            this.Eco_LAN_Label = new Label();
            this.Eco_LAN_Ena = new RadioButton();
            this.Eco_LAN_Dis = new RadioButton();
            this.Eco_ODD_Panel = new Panel();
            this.Eco_ODD_Label = new Label();
            this.Eco_ODD_Ena = new RadioButton();
            this.Eco_ODD_Dis = new RadioButton();
            this.Eco_PowerScheme_Panel = new Panel();
            this.Eco_PowerScheme_Label = new Label();
            this.Eco_PowerScheme_list = new ComboBox();
            this.Eco_Brightness_Panel = new Panel();
            this.Eco_Brightness_Label = new Label();
            this.Eco_BrightnessBar = new TrackBar();
            this.Eco_BrightnessLevel = new Label();
            this.Eco_UMode = new CheckBox();
            this.Eco_DefaultBTN = new Button();
            this.Ign_SI_txt = new Label();
            this.BG_IgnitionControl = new GroupBox();
            this.Ign_Ignition_txt = new Label();
            this.Ign_opt_PowerOn = new CheckBox();
            this.Ign_Desc = new Label();
            this.BG_DelayTime = new GroupBox();
            this.Ign_opt_DelayTime = new ComboBox();
            this.Ign_DT_Desc = new Label();
            this.Ign_DefaultBTN = new Button();
            this.Mo_Moni_txt = new Label();
            this.BG_MoItem = new GroupBox();
            this.MT_CPU_Clock = new CheckBox();
            this.MT_CPU_Load = new CheckBox();
            this.MT_CPU_Voltage = new CheckBox();
            this.MT_CPU_Temp = new CheckBox();
            this.MT_FAN_Speed = new CheckBox();
            this.MT_GPU_Temp = new CheckBox();
            this.MT_GMCH1_Temp = new CheckBox();
            this.MT_GMCH2_Temp = new CheckBox();
            this.MT_BATT_Left_Time = new CheckBox();
            this.MT_BATT_Left_Per = new CheckBox();
            this.MT_HDD_Temp = new CheckBox();
            this.MT_HDD_Free_Space = new CheckBox();
            this.MT_RAM_Free = new CheckBox();
            this.MT_Virtual_RAM_Free = new CheckBox();
            this.MT_WLAN = new CheckBox();
            this.MT_ELL = new CheckBox();
            this.Mo_MI_txt = new Label();
            this.BG_MoOpt = new GroupBox();
            this.MT_TopMost = new CheckBox();
            this.MT_RequestBG = new CheckBox();
            this.MT_BGColor = new Button();
            this.Mo_Trans_txt = new Label();
            this.MT_TransBar = new TrackBar();
            this.MT_TransText = new Label();
            this.Mo_IntervalText = new Label();
            this.MT_Interval = new ComboBox();
            this.GPS_SI = new Label();
            this.GPS_SM = new Label();
            this.GPS_COMStatus = new Label();
            this.GPS_Open = new Button();
            this.GPS_SelectItem = new Label();
            this.GPS_ViewInfo = new Label();
            this.GPS_M1 = new Label();
            this.GPS_V1 = new Label();
            this.GPS_M2 = new Label();
            this.GPS_V2 = new Label();
            this.GPS_M3 = new Label();
            this.GPS_V3 = new Label();
            this.GPS_M4 = new Label();
            this.GPS_V4 = new Label();
            this.GPS_M5 = new Label();
            this.GPS_V5 = new Label();
            this.GPS_M6 = new Label();
            this.GPS_V6 = new Label();
            this.GPS_M7 = new Label();
            this.GPS_V7 = new Label();
            this.GPS_DS = new Label();
            this.GPS_MLog = new Label();
            this.GPS_txt = new TextBox();
            this.GPS_txt1 = new Label();
            this.GPS_Open_txt = new Label();
            this.GPS_Opening_txt = new Label();
            this.GPS_Close_txt = new Label();
            this.GPS_ComAcquired_txt = new Label();
            this.GPS_ComAcquiring_txt = new Label();
            this.GPS_ComInactive_txt = new Label();
            this.Mic_SI_txt = new Label();
            this.BG_MICSetting = new GroupBox();
            this.Mic_MA_txt = new Label();
            this.Mic_opt_Beamforming = new RadioButton();
            this.Mic_Desc_1 = new Label();
            this.Mic_opt_Conference = new RadioButton();
            this.Mic_Desc_2 = new Label();
            this.Mic_img_Beamforming = new PictureBox();
            this.Mic_img_Conference = new PictureBox();
            this.AS_SI_txt = new Label();
            this.BG_AntennaSettings = new GroupBox();
            this.AS_Antenna_txt = new Label();
            this.Ant_check_External = new CheckBox();
            this.Ant_opt_GPS = new RadioButton();
            this.Ant_opt_3G = new RadioButton();
            this.pictureBox2 = new PictureBox();
            this.linkLabel1 = new LinkLabel();
            this.CopyRight = new Label();
            this.LoadIndicate = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.Timer1 = new Timer(this.components);
            this.Timer2 = new Timer(this.components);
            this.Timer4 = new Timer(this.components);
            this.SerialPort = new SerialPort(this.components);
            this.MonitorColorDialog = new ColorDialog();
            this.SuspendLayout();
            // TabMain
            this.TabMain.Location = new Point(4, 4);
            this.TabMain.Size = new Size(632, 436);
            this.TabMain.Name = "TabMain";
            this.TabMain.SelectedIndexChanged += new EventHandler(this.TabMain_SelectedIndexChanged);
            this.TabMain.TabPages.Add(this.tabPage1);
            this.TabMain.TabPages.Add(this.tabPage2);
            this.TabMain.TabPages.Add(this.tabPage3);
            this.TabMain.TabPages.Add(this.tabPage4);
            this.TabMain.TabPages.Add(this.tabPage5);
            this.TabMain.TabPages.Add(this.tabPage6);
            this.TabMain.TabPages.Add(this.tabPage7);
            this.TabMain.TabPages.Add(this.tabPage8);
            this.TabMain.TabPages.Add(this.tabPage9);
            // tabPage1
            this.tabPage1.Text = "System Information";
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Size = new Size(624, 410);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.Sys_SelectItem);
            this.tabPage1.Controls.Add(this.SystemInfoTreeMenu);
            this.tabPage1.Controls.Add(this.Sys_Desc);
            this.tabPage1.Controls.Add(this.GB_SysInfo);
            // tabPage2
            this.tabPage2.Text = "Battery";
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Size = new Size(624, 410);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.Batt1_Button);
            this.tabPage2.Controls.Add(this.Batt2_Button);
            this.tabPage2.Controls.Add(this.GB_BATTInfo);
            this.tabPage2.Controls.Add(this.GB_ChargingMode);
            this.tabPage2.Controls.Add(this.GB_GaugeReset);
            // tabPage3
            this.tabPage3.Text = "Light Sensor";
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Size = new Size(624, 410);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Paint += new PaintEventHandler(this.tabPage3_Paint);
            this.tabPage3.Controls.Add(this.LS_Envir_txt);
            this.tabPage3.Controls.Add(this.Lsr_Opt_Dark);
            this.tabPage3.Controls.Add(this.LS_Dark_desc);
            this.tabPage3.Controls.Add(this.Lsr_Opt_Normal);
            this.tabPage3.Controls.Add(this.LS_Normal_desc);
            this.tabPage3.Controls.Add(this.Lsr_Opt_Bright);
            this.tabPage3.Controls.Add(this.LS_Bright_desc);
            this.tabPage3.Controls.Add(this.LS_AKB_txt);
            this.tabPage3.Controls.Add(this.Lsr_AutoKB_Backlit);
            this.tabPage3.Controls.Add(this.LS_AP_txt);
            this.tabPage3.Controls.Add(this.Lsr_APText);
            this.tabPage3.Controls.Add(this.Lsr_LuxText);
            this.tabPage3.Controls.Add(this.Lsr_Lux);
            this.tabPage3.Controls.Add(this.LS_Gaphic_desc);
            this.tabPage3.Controls.Add(this.Lsr_Scenario);
            this.tabPage3.Controls.Add(this.LS_Weak_txt);
            this.tabPage3.Controls.Add(this.LS_Bright_txt);
            // tabPage4
            this.tabPage4.Text = "ECO";
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Size = new Size(624, 410);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Controls.Add(this.Eco_AP_txt);
            this.tabPage4.Controls.Add(this.Eco_Profile);
            this.tabPage4.Controls.Add(this.Eco_Desc);
            this.tabPage4.Controls.Add(this.GB_EcoInfo);
            // tabPage5
            this.tabPage5.Text = "Ignition";
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Size = new Size(624, 410);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Controls.Add(this.Ign_SI_txt);
            this.tabPage5.Controls.Add(this.BG_IgnitionControl);
            this.tabPage5.Controls.Add(this.BG_DelayTime);
            // tabPage6
            this.tabPage6.Text = "Monitor";
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Size = new Size(624, 410);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Controls.Add(this.Mo_Moni_txt);
            this.tabPage6.Controls.Add(this.BG_MoItem);
            this.tabPage6.Controls.Add(this.BG_MoOpt);
            // tabPage7
            this.tabPage7.Text = "GPS";
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Size = new Size(624, 410);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Controls.Add(this.GPS_SI);
            this.tabPage7.Controls.Add(this.GPS_SM);
            this.tabPage7.Controls.Add(this.GPS_COMStatus);
            this.tabPage7.Controls.Add(this.GPS_Open);
            this.tabPage7.Controls.Add(this.GPS_SelectItem);
            this.tabPage7.Controls.Add(this.GPS_ViewInfo);
            this.tabPage7.Controls.Add(this.GPS_M1);
            this.tabPage7.Controls.Add(this.GPS_V1);
            this.tabPage7.Controls.Add(this.GPS_M2);
            this.tabPage7.Controls.Add(this.GPS_V2);
            this.tabPage7.Controls.Add(this.GPS_M3);
            this.tabPage7.Controls.Add(this.GPS_V3);
            this.tabPage7.Controls.Add(this.GPS_M4);
            this.tabPage7.Controls.Add(this.GPS_V4);
            this.tabPage7.Controls.Add(this.GPS_M5);
            this.tabPage7.Controls.Add(this.GPS_V5);
            this.tabPage7.Controls.Add(this.GPS_M6);
            this.tabPage7.Controls.Add(this.GPS_V6);
            this.tabPage7.Controls.Add(this.GPS_M7);
            this.tabPage7.Controls.Add(this.GPS_V7);
            this.tabPage7.Controls.Add(this.GPS_DS);
            this.tabPage7.Controls.Add(this.GPS_MLog);
            this.tabPage7.Controls.Add(this.GPS_txt);
            this.tabPage7.Controls.Add(this.GPS_txt1);
            this.tabPage7.Controls.Add(this.GPS_Open_txt);
            this.tabPage7.Controls.Add(this.GPS_Opening_txt);
            this.tabPage7.Controls.Add(this.GPS_Close_txt);
            this.tabPage7.Controls.Add(this.GPS_ComAcquired_txt);
            this.tabPage7.Controls.Add(this.GPS_ComAcquiring_txt);
            this.tabPage7.Controls.Add(this.GPS_ComInactive_txt);
            // tabPage8
            this.tabPage8.Text = "MIC";
            this.tabPage8.Location = new Point(4, 22);
            this.tabPage8.Size = new Size(624, 410);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Controls.Add(this.Mic_SI_txt);
            this.tabPage8.Controls.Add(this.BG_MICSetting);
            // tabPage9
            this.tabPage9.Text = "Antenna";
            this.tabPage9.Location = new Point(4, 22);
            this.tabPage9.Size = new Size(624, 410);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Controls.Add(this.AS_SI_txt);
            this.tabPage9.Controls.Add(this.BG_AntennaSettings);
            // Sys_SelectItem
            resources.ApplyResources(this.Sys_SelectItem, "Sys_SelectItem");
            this.Sys_SelectItem.Location = new Point(8, 8);
            this.Sys_SelectItem.Size = new Size(190, 16);
            this.Sys_SelectItem.Name = "Sys_SelectItem";
            // SystemInfoTreeMenu
            this.SystemInfoTreeMenu.Location = new Point(8, 28);
            this.SystemInfoTreeMenu.Size = new Size(190, 336);
            this.SystemInfoTreeMenu.Name = "SystemInfoTreeMenu";
            this.SystemInfoTreeMenu.HideSelection = false;
            this.SystemInfoTreeMenu.Nodes.AddRange(new TreeNode[] {
                new TreeNode("Summary"),
                new TreeNode("Hardware", new TreeNode[] { new TreeNode("CPU"), new TreeNode("Chipset"), new TreeNode("GPU"), new TreeNode("Sound"), new TreeNode("Motherboard"), new TreeNode("Memory"), new TreeNode("BIOS"), new TreeNode("I/O Ports"), new TreeNode("NIC"), new TreeNode("Disk", new TreeNode[] { new TreeNode("Logical"), new TreeNode("Physical"), new TreeNode("Optical") }), new TreeNode("Battery"), new TreeNode("Display") }),
                new TreeNode("OS"),
                new TreeNode("Monitor", new TreeNode[] { new TreeNode("Temperature"), new TreeNode("FAN Speed"), new TreeNode("Voltage"), new TreeNode("Signal Strength") })});
            this.SystemInfoTreeMenu.AfterSelect += new TreeViewEventHandler(this.SystemInfoTreeMenu_Select);
            // Sys_Desc
            resources.ApplyResources(this.Sys_Desc, "Sys_Desc");
            this.Sys_Desc.Location = new Point(8, 368);
            this.Sys_Desc.Size = new Size(190, 36);
            this.Sys_Desc.Name = "Sys_Desc";
            // GB_SysInfo
            resources.ApplyResources(this.GB_SysInfo, "GB_SysInfo");
            this.GB_SysInfo.Location = new Point(206, 4);
            this.GB_SysInfo.Size = new Size(410, 400);
            this.GB_SysInfo.Name = "GB_SysInfo";
            this.GB_SysInfo.Controls.Add(this.SystemTitle);
            this.GB_SysInfo.Controls.Add(this.PnlSummary);
            this.GB_SysInfo.Controls.Add(this.lst);
            // SystemTitle
            this.SystemTitle.Text = "Summary";
            this.SystemTitle.Location = new Point(10, 18);
            this.SystemTitle.Size = new Size(233, 60);
            this.SystemTitle.Name = "SystemTitle";
            this.SystemTitle.Font = new Font("Arial", 32.5F, FontStyle.Bold);
            // PnlSummary
            this.PnlSummary.Location = new Point(10, 84);
            this.PnlSummary.Size = new Size(390, 306);
            this.PnlSummary.Name = "PnlSummary";
            this.PnlSummary.Controls.Add(this.GB_SM);
            // GB_SM
            resources.ApplyResources(this.GB_SM, "GB_SM");
            this.GB_SM.Location = new Point(0, 0);
            this.GB_SM.Size = new Size(390, 300);
            this.GB_SM.Name = "GB_SM";
            this.GB_SM.Controls.Add(this.Sys_CPUClk_Txt);
            this.GB_SM.Controls.Add(this.Sys_CPUClk);
            this.GB_SM.Controls.Add(this.Sys_CPULoad_txt);
            this.GB_SM.Controls.Add(this.Sys_CPULoad);
            this.GB_SM.Controls.Add(this.Sys_RAMFree_txt);
            this.GB_SM.Controls.Add(this.Sys_RAMFree);
            this.GB_SM.Controls.Add(this.Sys_OSVer_txt);
            this.GB_SM.Controls.Add(this.Sys_OSVer);
            this.GB_SM.Controls.Add(this.Sys_OSF_txt);
            this.GB_SM.Controls.Add(this.Sys_OSF);
            this.GB_SM.Controls.Add(this.Sys_PM_txt);
            this.GB_SM.Controls.Add(this.Sys_PM);
            this.GB_SM.Controls.Add(this.Sys_BATT_txt);
            this.GB_SM.Controls.Add(this.Sys_BATT);
            this.GB_SM.Controls.Add(this.Sys_WLAN_txt);
            this.GB_SM.Controls.Add(this.Sys_WLAN);
            // Sys_CPUClk_Txt
            resources.ApplyResources(this.Sys_CPUClk_Txt, "Sys_CPUClk_Txt");
            this.Sys_CPUClk_Txt.Location = new Point(10, 22);
            this.Sys_CPUClk_Txt.Size = new Size(120, 16);
            this.Sys_CPUClk_Txt.Name = "Sys_CPUClk_Txt";
            // Sys_CPUClk
            this.Sys_CPUClk.Text = "---";
            this.Sys_CPUClk.Location = new Point(136, 22);
            this.Sys_CPUClk.Size = new Size(248, 30);
            this.Sys_CPUClk.Name = "Sys_CPUClk";
            // Sys_CPULoad_txt
            resources.ApplyResources(this.Sys_CPULoad_txt, "Sys_CPULoad_txt");
            this.Sys_CPULoad_txt.Location = new Point(10, 54);
            this.Sys_CPULoad_txt.Size = new Size(120, 16);
            this.Sys_CPULoad_txt.Name = "Sys_CPULoad_txt";
            // Sys_CPULoad
            this.Sys_CPULoad.Text = "---";
            this.Sys_CPULoad.Location = new Point(136, 54);
            this.Sys_CPULoad.Size = new Size(248, 30);
            this.Sys_CPULoad.Name = "Sys_CPULoad";
            // Sys_RAMFree_txt
            resources.ApplyResources(this.Sys_RAMFree_txt, "Sys_RAMFree_txt");
            this.Sys_RAMFree_txt.Location = new Point(10, 86);
            this.Sys_RAMFree_txt.Size = new Size(120, 16);
            this.Sys_RAMFree_txt.Name = "Sys_RAMFree_txt";
            // Sys_RAMFree
            this.Sys_RAMFree.Text = "---";
            this.Sys_RAMFree.Location = new Point(136, 86);
            this.Sys_RAMFree.Size = new Size(248, 30);
            this.Sys_RAMFree.Name = "Sys_RAMFree";
            // Sys_OSVer_txt
            resources.ApplyResources(this.Sys_OSVer_txt, "Sys_OSVer_txt");
            this.Sys_OSVer_txt.Location = new Point(10, 118);
            this.Sys_OSVer_txt.Size = new Size(120, 16);
            this.Sys_OSVer_txt.Name = "Sys_OSVer_txt";
            // Sys_OSVer
            this.Sys_OSVer.Text = "---";
            this.Sys_OSVer.Location = new Point(136, 118);
            this.Sys_OSVer.Size = new Size(248, 30);
            this.Sys_OSVer.Name = "Sys_OSVer";
            // Sys_OSF_txt
            resources.ApplyResources(this.Sys_OSF_txt, "Sys_OSF_txt");
            this.Sys_OSF_txt.Location = new Point(10, 150);
            this.Sys_OSF_txt.Size = new Size(120, 16);
            this.Sys_OSF_txt.Name = "Sys_OSF_txt";
            // Sys_OSF
            this.Sys_OSF.Text = "---";
            this.Sys_OSF.Location = new Point(136, 150);
            this.Sys_OSF.Size = new Size(248, 30);
            this.Sys_OSF.Name = "Sys_OSF";
            // Sys_PM_txt
            resources.ApplyResources(this.Sys_PM_txt, "Sys_PM_txt");
            this.Sys_PM_txt.Location = new Point(10, 182);
            this.Sys_PM_txt.Size = new Size(120, 16);
            this.Sys_PM_txt.Name = "Sys_PM_txt";
            // Sys_PM
            this.Sys_PM.Text = "---";
            this.Sys_PM.Location = new Point(136, 182);
            this.Sys_PM.Size = new Size(248, 30);
            this.Sys_PM.Name = "Sys_PM";
            // Sys_BATT_txt
            resources.ApplyResources(this.Sys_BATT_txt, "Sys_BATT_txt");
            this.Sys_BATT_txt.Location = new Point(10, 214);
            this.Sys_BATT_txt.Size = new Size(120, 16);
            this.Sys_BATT_txt.Name = "Sys_BATT_txt";
            // Sys_BATT
            this.Sys_BATT.Text = "---";
            this.Sys_BATT.Location = new Point(136, 214);
            this.Sys_BATT.Size = new Size(248, 30);
            this.Sys_BATT.Name = "Sys_BATT";
            // Sys_WLAN_txt
            resources.ApplyResources(this.Sys_WLAN_txt, "Sys_WLAN_txt");
            this.Sys_WLAN_txt.Location = new Point(10, 246);
            this.Sys_WLAN_txt.Size = new Size(120, 16);
            this.Sys_WLAN_txt.Name = "Sys_WLAN_txt";
            // Sys_WLAN
            this.Sys_WLAN.Text = "---";
            this.Sys_WLAN.Location = new Point(136, 246);
            this.Sys_WLAN.Size = new Size(248, 30);
            this.Sys_WLAN.Name = "Sys_WLAN";
            // lst
            this.lst.Location = new Point(10, 84);
            this.lst.Size = new Size(390, 306);
            this.lst.Name = "lst";
            this.lst.View = View.Details;
            this.lst.FullRowSelect = true;
            this.lst.Columns.Add("Property", 160);
            this.lst.Columns.Add("Value", 210);
            // Batt1_Button
            resources.ApplyResources(this.Batt1_Button, "Batt1_Button");
            this.Batt1_Button.Location = new Point(8, 8);
            this.Batt1_Button.Size = new Size(90, 24);
            this.Batt1_Button.Name = "Batt1_Button";
            this.Batt1_Button.Click += new EventHandler(this.Batt1_Button_Click);
            // Batt2_Button
            resources.ApplyResources(this.Batt2_Button, "Batt2_Button");
            this.Batt2_Button.Location = new Point(104, 8);
            this.Batt2_Button.Size = new Size(90, 24);
            this.Batt2_Button.Name = "Batt2_Button";
            this.Batt2_Button.Click += new EventHandler(this.Batt2_Button_Click);
            // GB_BATTInfo
            resources.ApplyResources(this.GB_BATTInfo, "GB_BATTInfo");
            this.GB_BATTInfo.Location = new Point(8, 36);
            this.GB_BATTInfo.Size = new Size(608, 214);
            this.GB_BATTInfo.Name = "GB_BATTInfo";
            this.GB_BATTInfo.Controls.Add(this.BT_DN_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_DN);
            this.GB_BATTInfo.Controls.Add(this.BT_Manufacturer_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_Manufacturer);
            this.GB_BATTInfo.Controls.Add(this.BT_Type_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_Type);
            this.GB_BATTInfo.Controls.Add(this.BT_BattStatus_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_BattStatus);
            this.GB_BATTInfo.Controls.Add(this.BT_DesignCap_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_DesignCap);
            this.GB_BATTInfo.Controls.Add(this.BT_FCC_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_FCC);
            this.GB_BATTInfo.Controls.Add(this.BT_RemainCap_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_RemainCap);
            this.GB_BATTInfo.Controls.Add(this.BT_Vol_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_Vol);
            this.GB_BATTInfo.Controls.Add(this.BT_ChargeCur_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_ChargeCur);
            this.GB_BATTInfo.Controls.Add(this.BT_PowerCon_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_PowerCon);
            this.GB_BATTInfo.Controls.Add(this.BT_TimeLeft_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_TimeLeft);
            this.GB_BATTInfo.Controls.Add(this.BT_WorkStatus_txt);
            this.GB_BATTInfo.Controls.Add(this.BT_WorkStatus);
            // BT_DN_txt
            resources.ApplyResources(this.BT_DN_txt, "BT_DN_txt");
            this.BT_DN_txt.Location = new Point(10, 20);
            this.BT_DN_txt.Size = new Size(140, 16);
            this.BT_DN_txt.Name = "BT_DN_txt";
            // BT_DN
            this.BT_DN.Text = "---";
            this.BT_DN.Location = new Point(154, 20);
            this.BT_DN.Size = new Size(150, 16);
            this.BT_DN.Name = "BT_DN";
            // BT_Manufacturer_txt
            resources.ApplyResources(this.BT_Manufacturer_txt, "BT_Manufacturer_txt");
            this.BT_Manufacturer_txt.Location = new Point(10, 51);
            this.BT_Manufacturer_txt.Size = new Size(140, 16);
            this.BT_Manufacturer_txt.Name = "BT_Manufacturer_txt";
            // BT_Manufacturer
            this.BT_Manufacturer.Text = "---";
            this.BT_Manufacturer.Location = new Point(154, 51);
            this.BT_Manufacturer.Size = new Size(150, 16);
            this.BT_Manufacturer.Name = "BT_Manufacturer";
            // BT_Type_txt
            resources.ApplyResources(this.BT_Type_txt, "BT_Type_txt");
            this.BT_Type_txt.Location = new Point(10, 82);
            this.BT_Type_txt.Size = new Size(140, 16);
            this.BT_Type_txt.Name = "BT_Type_txt";
            // BT_Type
            this.BT_Type.Text = "---";
            this.BT_Type.Location = new Point(154, 82);
            this.BT_Type.Size = new Size(150, 16);
            this.BT_Type.Name = "BT_Type";
            // BT_BattStatus_txt
            resources.ApplyResources(this.BT_BattStatus_txt, "BT_BattStatus_txt");
            this.BT_BattStatus_txt.Location = new Point(10, 113);
            this.BT_BattStatus_txt.Size = new Size(140, 16);
            this.BT_BattStatus_txt.Name = "BT_BattStatus_txt";
            // BT_BattStatus
            this.BT_BattStatus.Text = "---";
            this.BT_BattStatus.Location = new Point(154, 113);
            this.BT_BattStatus.Size = new Size(150, 16);
            this.BT_BattStatus.Name = "BT_BattStatus";
            // BT_DesignCap_txt
            resources.ApplyResources(this.BT_DesignCap_txt, "BT_DesignCap_txt");
            this.BT_DesignCap_txt.Location = new Point(10, 144);
            this.BT_DesignCap_txt.Size = new Size(140, 16);
            this.BT_DesignCap_txt.Name = "BT_DesignCap_txt";
            // BT_DesignCap
            this.BT_DesignCap.Text = "---";
            this.BT_DesignCap.Location = new Point(154, 144);
            this.BT_DesignCap.Size = new Size(150, 16);
            this.BT_DesignCap.Name = "BT_DesignCap";
            // BT_FCC_txt
            resources.ApplyResources(this.BT_FCC_txt, "BT_FCC_txt");
            this.BT_FCC_txt.Location = new Point(10, 175);
            this.BT_FCC_txt.Size = new Size(140, 16);
            this.BT_FCC_txt.Name = "BT_FCC_txt";
            // BT_FCC
            this.BT_FCC.Text = "---";
            this.BT_FCC.Location = new Point(154, 175);
            this.BT_FCC.Size = new Size(150, 16);
            this.BT_FCC.Name = "BT_FCC";
            // BT_RemainCap_txt
            resources.ApplyResources(this.BT_RemainCap_txt, "BT_RemainCap_txt");
            this.BT_RemainCap_txt.Location = new Point(310, 20);
            this.BT_RemainCap_txt.Size = new Size(140, 16);
            this.BT_RemainCap_txt.Name = "BT_RemainCap_txt";
            // BT_RemainCap
            this.BT_RemainCap.Text = "---";
            this.BT_RemainCap.Location = new Point(454, 20);
            this.BT_RemainCap.Size = new Size(150, 16);
            this.BT_RemainCap.Name = "BT_RemainCap";
            // BT_Vol_txt
            resources.ApplyResources(this.BT_Vol_txt, "BT_Vol_txt");
            this.BT_Vol_txt.Location = new Point(310, 51);
            this.BT_Vol_txt.Size = new Size(140, 16);
            this.BT_Vol_txt.Name = "BT_Vol_txt";
            // BT_Vol
            this.BT_Vol.Text = "---";
            this.BT_Vol.Location = new Point(454, 51);
            this.BT_Vol.Size = new Size(150, 16);
            this.BT_Vol.Name = "BT_Vol";
            // BT_ChargeCur_txt
            resources.ApplyResources(this.BT_ChargeCur_txt, "BT_ChargeCur_txt");
            this.BT_ChargeCur_txt.Location = new Point(310, 82);
            this.BT_ChargeCur_txt.Size = new Size(140, 16);
            this.BT_ChargeCur_txt.Name = "BT_ChargeCur_txt";
            // BT_ChargeCur
            this.BT_ChargeCur.Text = "---";
            this.BT_ChargeCur.Location = new Point(454, 82);
            this.BT_ChargeCur.Size = new Size(150, 16);
            this.BT_ChargeCur.Name = "BT_ChargeCur";
            // BT_PowerCon_txt
            resources.ApplyResources(this.BT_PowerCon_txt, "BT_PowerCon_txt");
            this.BT_PowerCon_txt.Location = new Point(310, 113);
            this.BT_PowerCon_txt.Size = new Size(140, 16);
            this.BT_PowerCon_txt.Name = "BT_PowerCon_txt";
            // BT_PowerCon
            this.BT_PowerCon.Text = "---";
            this.BT_PowerCon.Location = new Point(454, 113);
            this.BT_PowerCon.Size = new Size(150, 16);
            this.BT_PowerCon.Name = "BT_PowerCon";
            // BT_TimeLeft_txt
            resources.ApplyResources(this.BT_TimeLeft_txt, "BT_TimeLeft_txt");
            this.BT_TimeLeft_txt.Location = new Point(310, 144);
            this.BT_TimeLeft_txt.Size = new Size(140, 16);
            this.BT_TimeLeft_txt.Name = "BT_TimeLeft_txt";
            // BT_TimeLeft
            this.BT_TimeLeft.Text = "---";
            this.BT_TimeLeft.Location = new Point(454, 144);
            this.BT_TimeLeft.Size = new Size(150, 16);
            this.BT_TimeLeft.Name = "BT_TimeLeft";
            // BT_WorkStatus_txt
            resources.ApplyResources(this.BT_WorkStatus_txt, "BT_WorkStatus_txt");
            this.BT_WorkStatus_txt.Location = new Point(310, 175);
            this.BT_WorkStatus_txt.Size = new Size(140, 16);
            this.BT_WorkStatus_txt.Name = "BT_WorkStatus_txt";
            // BT_WorkStatus
            this.BT_WorkStatus.Text = "---";
            this.BT_WorkStatus.Location = new Point(454, 175);
            this.BT_WorkStatus.Size = new Size(150, 16);
            this.BT_WorkStatus.Name = "BT_WorkStatus";
            // GB_ChargingMode
            resources.ApplyResources(this.GB_ChargingMode, "GB_ChargingMode");
            this.GB_ChargingMode.Location = new Point(8, 254);
            this.GB_ChargingMode.Size = new Size(300, 150);
            this.GB_ChargingMode.Name = "GB_ChargingMode";
            this.GB_ChargingMode.Controls.Add(this.Batt_Mode0);
            this.GB_ChargingMode.Controls.Add(this.BT_NM_desc);
            this.GB_ChargingMode.Controls.Add(this.Batt_Mode1);
            this.GB_ChargingMode.Controls.Add(this.BT_EM_desc);
            // Batt_Mode0
            resources.ApplyResources(this.Batt_Mode0, "Batt_Mode0");
            this.Batt_Mode0.Location = new Point(10, 20);
            this.Batt_Mode0.Size = new Size(280, 20);
            this.Batt_Mode0.Name = "Batt_Mode0";
            this.Batt_Mode0.Click += new EventHandler(this.BC_UserChange);
            // BT_NM_desc
            resources.ApplyResources(this.BT_NM_desc, "BT_NM_desc");
            this.BT_NM_desc.Location = new Point(28, 42);
            this.BT_NM_desc.Size = new Size(262, 36);
            this.BT_NM_desc.Name = "BT_NM_desc";
            // Batt_Mode1
            resources.ApplyResources(this.Batt_Mode1, "Batt_Mode1");
            this.Batt_Mode1.Location = new Point(10, 80);
            this.Batt_Mode1.Size = new Size(280, 20);
            this.Batt_Mode1.Name = "Batt_Mode1";
            this.Batt_Mode1.Click += new EventHandler(this.BC_UserChange);
            // BT_EM_desc
            resources.ApplyResources(this.BT_EM_desc, "BT_EM_desc");
            this.BT_EM_desc.Location = new Point(28, 102);
            this.BT_EM_desc.Size = new Size(262, 36);
            this.BT_EM_desc.Name = "BT_EM_desc";
            // GB_GaugeReset
            resources.ApplyResources(this.GB_GaugeReset, "GB_GaugeReset");
            this.GB_GaugeReset.Location = new Point(316, 254);
            this.GB_GaugeReset.Size = new Size(300, 150);
            this.GB_GaugeReset.Name = "GB_GaugeReset";
            this.GB_GaugeReset.Controls.Add(this.BT_GR_desc);
            this.GB_GaugeReset.Controls.Add(this.Batt_GR_Start);
            this.GB_GaugeReset.Controls.Add(this.LogButton);
            // BT_GR_desc
            resources.ApplyResources(this.BT_GR_desc, "BT_GR_desc");
            this.BT_GR_desc.Location = new Point(10, 20);
            this.BT_GR_desc.Size = new Size(280, 70);
            this.BT_GR_desc.Name = "BT_GR_desc";
            // Batt_GR_Start
            resources.ApplyResources(this.Batt_GR_Start, "Batt_GR_Start");
            this.Batt_GR_Start.Location = new Point(10, 100);
            this.Batt_GR_Start.Size = new Size(130, 28);
            this.Batt_GR_Start.Name = "Batt_GR_Start";
            this.Batt_GR_Start.Appearance = Appearance.Button;
            this.Batt_GR_Start.TextAlign = ContentAlignment.MiddleCenter;
            this.Batt_GR_Start.Click += new EventHandler(this.Batt_GR_Start_Click);
            // LogButton
            this.LogButton.Text = "Log Start";
            this.LogButton.Location = new Point(160, 100);
            this.LogButton.Size = new Size(130, 28);
            this.LogButton.Name = "LogButton";
            this.LogButton.Click += new EventHandler(this.BatteryLog_Click);
            // LS_Envir_txt
            resources.ApplyResources(this.LS_Envir_txt, "LS_Envir_txt");
            this.LS_Envir_txt.Location = new Point(8, 8);
            this.LS_Envir_txt.Size = new Size(300, 16);
            this.LS_Envir_txt.Name = "LS_Envir_txt";
            // Lsr_Opt_Dark
            resources.ApplyResources(this.Lsr_Opt_Dark, "Lsr_Opt_Dark");
            this.Lsr_Opt_Dark.Location = new Point(8, 30);
            this.Lsr_Opt_Dark.Size = new Size(120, 20);
            this.Lsr_Opt_Dark.Name = "Lsr_Opt_Dark";
            this.Lsr_Opt_Dark.Click += new EventHandler(this.UserSelectLSMode);
            // LS_Dark_desc
            resources.ApplyResources(this.LS_Dark_desc, "LS_Dark_desc");
            this.LS_Dark_desc.Location = new Point(130, 30);
            this.LS_Dark_desc.Size = new Size(180, 30);
            this.LS_Dark_desc.Name = "LS_Dark_desc";
            // Lsr_Opt_Normal
            resources.ApplyResources(this.Lsr_Opt_Normal, "Lsr_Opt_Normal");
            this.Lsr_Opt_Normal.Location = new Point(8, 64);
            this.Lsr_Opt_Normal.Size = new Size(120, 20);
            this.Lsr_Opt_Normal.Name = "Lsr_Opt_Normal";
            this.Lsr_Opt_Normal.Click += new EventHandler(this.UserSelectLSMode);
            // LS_Normal_desc
            resources.ApplyResources(this.LS_Normal_desc, "LS_Normal_desc");
            this.LS_Normal_desc.Location = new Point(130, 64);
            this.LS_Normal_desc.Size = new Size(180, 30);
            this.LS_Normal_desc.Name = "LS_Normal_desc";
            // Lsr_Opt_Bright
            resources.ApplyResources(this.Lsr_Opt_Bright, "Lsr_Opt_Bright");
            this.Lsr_Opt_Bright.Location = new Point(8, 98);
            this.Lsr_Opt_Bright.Size = new Size(120, 20);
            this.Lsr_Opt_Bright.Name = "Lsr_Opt_Bright";
            this.Lsr_Opt_Bright.Click += new EventHandler(this.UserSelectLSMode);
            // LS_Bright_desc
            resources.ApplyResources(this.LS_Bright_desc, "LS_Bright_desc");
            this.LS_Bright_desc.Location = new Point(130, 98);
            this.LS_Bright_desc.Size = new Size(180, 30);
            this.LS_Bright_desc.Name = "LS_Bright_desc";
            // LS_AKB_txt
            resources.ApplyResources(this.LS_AKB_txt, "LS_AKB_txt");
            this.LS_AKB_txt.Location = new Point(8, 140);
            this.LS_AKB_txt.Size = new Size(300, 16);
            this.LS_AKB_txt.Name = "LS_AKB_txt";
            // Lsr_AutoKB_Backlit
            resources.ApplyResources(this.Lsr_AutoKB_Backlit, "Lsr_AutoKB_Backlit");
            this.Lsr_AutoKB_Backlit.Location = new Point(8, 160);
            this.Lsr_AutoKB_Backlit.Size = new Size(300, 20);
            this.Lsr_AutoKB_Backlit.Name = "Lsr_AutoKB_Backlit";
            this.Lsr_AutoKB_Backlit.Click += new EventHandler(this.Lsr_AutoKB_Backlit_Click);
            // LS_AP_txt
            resources.ApplyResources(this.LS_AP_txt, "LS_AP_txt");
            this.LS_AP_txt.Location = new Point(8, 200);
            this.LS_AP_txt.Size = new Size(120, 16);
            this.LS_AP_txt.Name = "LS_AP_txt";
            // Lsr_APText
            this.Lsr_APText.Text = "---";
            this.Lsr_APText.Location = new Point(130, 200);
            this.Lsr_APText.Size = new Size(180, 16);
            this.Lsr_APText.Name = "Lsr_APText";
            // Lsr_LuxText
            this.Lsr_LuxText.Text = "Lux:";
            this.Lsr_LuxText.Location = new Point(8, 226);
            this.Lsr_LuxText.Size = new Size(120, 16);
            this.Lsr_LuxText.Name = "Lsr_LuxText";
            // Lsr_Lux
            this.Lsr_Lux.Text = "---";
            this.Lsr_Lux.Location = new Point(130, 226);
            this.Lsr_Lux.Size = new Size(180, 16);
            this.Lsr_Lux.Name = "Lsr_Lux";
            // LS_Gaphic_desc
            resources.ApplyResources(this.LS_Gaphic_desc, "LS_Gaphic_desc");
            this.LS_Gaphic_desc.Location = new Point(330, 8);
            this.LS_Gaphic_desc.Size = new Size(286, 30);
            this.LS_Gaphic_desc.Name = "LS_Gaphic_desc";
            // Lsr_Scenario
            this.Lsr_Scenario.Location = new Point(340, 44);
            this.Lsr_Scenario.Size = new Size(262, 128);
            this.Lsr_Scenario.Name = "Lsr_Scenario";
            this.Lsr_Scenario.BackColor = Color.White;
            this.Lsr_Scenario.Paint += new PaintEventHandler(this.Lsr_Scenario_Paint);
            // LS_Weak_txt
            resources.ApplyResources(this.LS_Weak_txt, "LS_Weak_txt");
            this.LS_Weak_txt.Location = new Point(340, 176);
            this.LS_Weak_txt.Size = new Size(100, 16);
            this.LS_Weak_txt.Name = "LS_Weak_txt";
            // LS_Bright_txt
            resources.ApplyResources(this.LS_Bright_txt, "LS_Bright_txt");
            this.LS_Bright_txt.Location = new Point(502, 176);
            this.LS_Bright_txt.Size = new Size(100, 16);
            this.LS_Bright_txt.Name = "LS_Bright_txt";
            this.LS_Bright_txt.TextAlign = ContentAlignment.TopRight;
            // Eco_AP_txt
            resources.ApplyResources(this.Eco_AP_txt, "Eco_AP_txt");
            this.Eco_AP_txt.Location = new Point(8, 8);
            this.Eco_AP_txt.Size = new Size(190, 16);
            this.Eco_AP_txt.Name = "Eco_AP_txt";
            // Eco_Profile
            this.Eco_Profile.Location = new Point(8, 28);
            this.Eco_Profile.Size = new Size(190, 300);
            this.Eco_Profile.Name = "Eco_Profile";
            this.Eco_Profile.MouseClick += new MouseEventHandler(this.Eco_Profile_MouseClick);
            // Eco_Desc
            resources.ApplyResources(this.Eco_Desc, "Eco_Desc");
            this.Eco_Desc.Location = new Point(8, 334);
            this.Eco_Desc.Size = new Size(190, 70);
            this.Eco_Desc.Name = "Eco_Desc";
            // GB_EcoInfo
            resources.ApplyResources(this.GB_EcoInfo, "GB_EcoInfo");
            this.GB_EcoInfo.Location = new Point(206, 4);
            this.GB_EcoInfo.Size = new Size(410, 400);
            this.GB_EcoInfo.Name = "GB_EcoInfo";
            this.GB_EcoInfo.Controls.Add(this.Eco_Profile_Label);
            this.GB_EcoInfo.Controls.Add(this.Eco_PS_txt);
            this.GB_EcoInfo.Controls.Add(this.Eco_ItemPanel);
            this.GB_EcoInfo.Controls.Add(this.Eco_UMode);
            this.GB_EcoInfo.Controls.Add(this.Eco_DefaultBTN);
            // Eco_Profile_Label
            this.Eco_Profile_Label.Text = "---";
            this.Eco_Profile_Label.Location = new Point(10, 18);
            this.Eco_Profile_Label.Size = new Size(213, 60);
            this.Eco_Profile_Label.Name = "Eco_Profile_Label";
            // Eco_PS_txt
            resources.ApplyResources(this.Eco_PS_txt, "Eco_PS_txt");
            this.Eco_PS_txt.Location = new Point(10, 84);
            this.Eco_PS_txt.Size = new Size(390, 16);
            this.Eco_PS_txt.Name = "Eco_PS_txt";
            // Eco_ItemPanel
            this.Eco_ItemPanel.Location = new Point(10, 104);
            this.Eco_ItemPanel.Size = new Size(390, 190);
            this.Eco_ItemPanel.Name = "Eco_ItemPanel";
            this.Eco_ItemPanel.Controls.Add(this.Eco_WWAN_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_Bluetooth_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_TouchScreen_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_WLAN_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_LAN_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_ODD_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_PowerScheme_Panel);
            this.Eco_ItemPanel.Controls.Add(this.Eco_Brightness_Panel);
            // Eco_WWAN_Panel
            this.Eco_WWAN_Panel.Location = new Point(0, 1);
            this.Eco_WWAN_Panel.Size = new Size(390, 21);
            this.Eco_WWAN_Panel.Name = "Eco_WWAN_Panel";
            this.Eco_WWAN_Panel.Controls.Add(this.Eco_WWAN_Label);
            this.Eco_WWAN_Panel.Controls.Add(this.Eco_WWAN_Ena);
            this.Eco_WWAN_Panel.Controls.Add(this.Eco_WWAN_Dis);
            // Eco_WWAN_Label
            resources.ApplyResources(this.Eco_WWAN_Label, "Eco_WWAN_Label");
            this.Eco_WWAN_Label.Location = new Point(0, 3);
            this.Eco_WWAN_Label.Size = new Size(150, 16);
            this.Eco_WWAN_Label.Name = "Eco_WWAN_Label";
            // Eco_WWAN_Ena
            resources.ApplyResources(this.Eco_WWAN_Ena, "Eco_WWAN_Ena");
            this.Eco_WWAN_Ena.Location = new Point(160, 0);
            this.Eco_WWAN_Ena.Size = new Size(100, 20);
            this.Eco_WWAN_Ena.Name = "Eco_WWAN_Ena";
            this.Eco_WWAN_Ena.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_WWAN_Dis
            resources.ApplyResources(this.Eco_WWAN_Dis, "Eco_WWAN_Dis");
            this.Eco_WWAN_Dis.Location = new Point(270, 0);
            this.Eco_WWAN_Dis.Size = new Size(100, 20);
            this.Eco_WWAN_Dis.Name = "Eco_WWAN_Dis";
            this.Eco_WWAN_Dis.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_Bluetooth_Panel
            this.Eco_Bluetooth_Panel.Location = new Point(0, 22);
            this.Eco_Bluetooth_Panel.Size = new Size(390, 21);
            this.Eco_Bluetooth_Panel.Name = "Eco_Bluetooth_Panel";
            this.Eco_Bluetooth_Panel.Controls.Add(this.Eco_Bluetooth_Label);
            this.Eco_Bluetooth_Panel.Controls.Add(this.Eco_Bluetooth_Ena);
            this.Eco_Bluetooth_Panel.Controls.Add(this.Eco_Bluetooth_Dis);
            // Eco_Bluetooth_Label
            resources.ApplyResources(this.Eco_Bluetooth_Label, "Eco_Bluetooth_Label");
            this.Eco_Bluetooth_Label.Location = new Point(0, 3);
            this.Eco_Bluetooth_Label.Size = new Size(150, 16);
            this.Eco_Bluetooth_Label.Name = "Eco_Bluetooth_Label";
            // Eco_Bluetooth_Ena
            resources.ApplyResources(this.Eco_Bluetooth_Ena, "Eco_Bluetooth_Ena");
            this.Eco_Bluetooth_Ena.Location = new Point(160, 0);
            this.Eco_Bluetooth_Ena.Size = new Size(100, 20);
            this.Eco_Bluetooth_Ena.Name = "Eco_Bluetooth_Ena";
            this.Eco_Bluetooth_Ena.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_Bluetooth_Dis
            resources.ApplyResources(this.Eco_Bluetooth_Dis, "Eco_Bluetooth_Dis");
            this.Eco_Bluetooth_Dis.Location = new Point(270, 0);
            this.Eco_Bluetooth_Dis.Size = new Size(100, 20);
            this.Eco_Bluetooth_Dis.Name = "Eco_Bluetooth_Dis";
            this.Eco_Bluetooth_Dis.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_TouchScreen_Panel
            this.Eco_TouchScreen_Panel.Location = new Point(0, 43);
            this.Eco_TouchScreen_Panel.Size = new Size(390, 21);
            this.Eco_TouchScreen_Panel.Name = "Eco_TouchScreen_Panel";
            this.Eco_TouchScreen_Panel.Controls.Add(this.Eco_TouchScreen_Label);
            this.Eco_TouchScreen_Panel.Controls.Add(this.Eco_TouchScreen_Ena);
            this.Eco_TouchScreen_Panel.Controls.Add(this.Eco_TouchScreen_Dis);
            // Eco_TouchScreen_Label
            resources.ApplyResources(this.Eco_TouchScreen_Label, "Eco_TouchScreen_Label");
            this.Eco_TouchScreen_Label.Location = new Point(0, 3);
            this.Eco_TouchScreen_Label.Size = new Size(150, 16);
            this.Eco_TouchScreen_Label.Name = "Eco_TouchScreen_Label";
            // Eco_TouchScreen_Ena
            resources.ApplyResources(this.Eco_TouchScreen_Ena, "Eco_TouchScreen_Ena");
            this.Eco_TouchScreen_Ena.Location = new Point(160, 0);
            this.Eco_TouchScreen_Ena.Size = new Size(100, 20);
            this.Eco_TouchScreen_Ena.Name = "Eco_TouchScreen_Ena";
            this.Eco_TouchScreen_Ena.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_TouchScreen_Dis
            resources.ApplyResources(this.Eco_TouchScreen_Dis, "Eco_TouchScreen_Dis");
            this.Eco_TouchScreen_Dis.Location = new Point(270, 0);
            this.Eco_TouchScreen_Dis.Size = new Size(100, 20);
            this.Eco_TouchScreen_Dis.Name = "Eco_TouchScreen_Dis";
            this.Eco_TouchScreen_Dis.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_WLAN_Panel
            this.Eco_WLAN_Panel.Location = new Point(0, 64);
            this.Eco_WLAN_Panel.Size = new Size(390, 21);
            this.Eco_WLAN_Panel.Name = "Eco_WLAN_Panel";
            this.Eco_WLAN_Panel.Controls.Add(this.Eco_WLAN_Label);
            this.Eco_WLAN_Panel.Controls.Add(this.Eco_WLAN_Ena);
            this.Eco_WLAN_Panel.Controls.Add(this.Eco_WLAN_Dis);
            // Eco_WLAN_Label
            resources.ApplyResources(this.Eco_WLAN_Label, "Eco_WLAN_Label");
            this.Eco_WLAN_Label.Location = new Point(0, 3);
            this.Eco_WLAN_Label.Size = new Size(150, 16);
            this.Eco_WLAN_Label.Name = "Eco_WLAN_Label";
            // Eco_WLAN_Ena
            resources.ApplyResources(this.Eco_WLAN_Ena, "Eco_WLAN_Ena");
            this.Eco_WLAN_Ena.Location = new Point(160, 0);
            this.Eco_WLAN_Ena.Size = new Size(100, 20);
            this.Eco_WLAN_Ena.Name = "Eco_WLAN_Ena";
            this.Eco_WLAN_Ena.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_WLAN_Dis
            resources.ApplyResources(this.Eco_WLAN_Dis, "Eco_WLAN_Dis");
            this.Eco_WLAN_Dis.Location = new Point(270, 0);
            this.Eco_WLAN_Dis.Size = new Size(100, 20);
            this.Eco_WLAN_Dis.Name = "Eco_WLAN_Dis";
            this.Eco_WLAN_Dis.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_LAN_Panel
            this.Eco_LAN_Panel.Location = new Point(0, 85);
            this.Eco_LAN_Panel.Size = new Size(390, 21);
            this.Eco_LAN_Panel.Name = "Eco_LAN_Panel";
            this.Eco_LAN_Panel.Controls.Add(this.Eco_LAN_Label);
            this.Eco_LAN_Panel.Controls.Add(this.Eco_LAN_Ena);
            this.Eco_LAN_Panel.Controls.Add(this.Eco_LAN_Dis);
            // Eco_LAN_Label
            this.Eco_LAN_Label.Text = "LAN";
            this.Eco_LAN_Label.Location = new Point(0, 3);
            this.Eco_LAN_Label.Size = new Size(150, 16);
            this.Eco_LAN_Label.Name = "Eco_LAN_Label";
            // Eco_LAN_Ena
            this.Eco_LAN_Ena.Text = "Enable";
            this.Eco_LAN_Ena.Location = new Point(160, 0);
            this.Eco_LAN_Ena.Size = new Size(100, 20);
            this.Eco_LAN_Ena.Name = "Eco_LAN_Ena";
            this.Eco_LAN_Ena.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_LAN_Dis
            this.Eco_LAN_Dis.Text = "Disable";
            this.Eco_LAN_Dis.Location = new Point(270, 0);
            this.Eco_LAN_Dis.Size = new Size(100, 20);
            this.Eco_LAN_Dis.Name = "Eco_LAN_Dis";
            this.Eco_LAN_Dis.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_ODD_Panel
            this.Eco_ODD_Panel.Location = new Point(0, 106);
            this.Eco_ODD_Panel.Size = new Size(390, 21);
            this.Eco_ODD_Panel.Name = "Eco_ODD_Panel";
            this.Eco_ODD_Panel.Controls.Add(this.Eco_ODD_Label);
            this.Eco_ODD_Panel.Controls.Add(this.Eco_ODD_Ena);
            this.Eco_ODD_Panel.Controls.Add(this.Eco_ODD_Dis);
            // Eco_ODD_Label
            resources.ApplyResources(this.Eco_ODD_Label, "Eco_ODD_Label");
            this.Eco_ODD_Label.Location = new Point(0, 3);
            this.Eco_ODD_Label.Size = new Size(150, 16);
            this.Eco_ODD_Label.Name = "Eco_ODD_Label";
            // Eco_ODD_Ena
            resources.ApplyResources(this.Eco_ODD_Ena, "Eco_ODD_Ena");
            this.Eco_ODD_Ena.Location = new Point(160, 0);
            this.Eco_ODD_Ena.Size = new Size(100, 20);
            this.Eco_ODD_Ena.Name = "Eco_ODD_Ena";
            this.Eco_ODD_Ena.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_ODD_Dis
            resources.ApplyResources(this.Eco_ODD_Dis, "Eco_ODD_Dis");
            this.Eco_ODD_Dis.Location = new Point(270, 0);
            this.Eco_ODD_Dis.Size = new Size(100, 20);
            this.Eco_ODD_Dis.Name = "Eco_ODD_Dis";
            this.Eco_ODD_Dis.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_PowerScheme_Panel
            this.Eco_PowerScheme_Panel.Location = new Point(0, 127);
            this.Eco_PowerScheme_Panel.Size = new Size(390, 21);
            this.Eco_PowerScheme_Panel.Name = "Eco_PowerScheme_Panel";
            this.Eco_PowerScheme_Panel.Controls.Add(this.Eco_PowerScheme_Label);
            this.Eco_PowerScheme_Panel.Controls.Add(this.Eco_PowerScheme_list);
            // Eco_PowerScheme_Label
            resources.ApplyResources(this.Eco_PowerScheme_Label, "Eco_PowerScheme_Label");
            this.Eco_PowerScheme_Label.Location = new Point(0, 3);
            this.Eco_PowerScheme_Label.Size = new Size(150, 16);
            this.Eco_PowerScheme_Label.Name = "Eco_PowerScheme_Label";
            // Eco_PowerScheme_list
            this.Eco_PowerScheme_list.Location = new Point(160, 0);
            this.Eco_PowerScheme_list.Size = new Size(210, 21);
            this.Eco_PowerScheme_list.Name = "Eco_PowerScheme_list";
            this.Eco_PowerScheme_list.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Eco_PowerScheme_list.SelectionChangeCommitted += new EventHandler(this.Eco_PowerScheme_list_SelectionChangeCommitted);
            // Eco_Brightness_Panel
            this.Eco_Brightness_Panel.Location = new Point(0, 148);
            this.Eco_Brightness_Panel.Size = new Size(390, 21);
            this.Eco_Brightness_Panel.Name = "Eco_Brightness_Panel";
            this.Eco_Brightness_Panel.Controls.Add(this.Eco_Brightness_Label);
            this.Eco_Brightness_Panel.Controls.Add(this.Eco_BrightnessBar);
            this.Eco_Brightness_Panel.Controls.Add(this.Eco_BrightnessLevel);
            // Eco_Brightness_Label
            resources.ApplyResources(this.Eco_Brightness_Label, "Eco_Brightness_Label");
            this.Eco_Brightness_Label.Location = new Point(0, 3);
            this.Eco_Brightness_Label.Size = new Size(150, 16);
            this.Eco_Brightness_Label.Name = "Eco_Brightness_Label";
            // Eco_BrightnessBar
            this.Eco_BrightnessBar.Location = new Point(160, 0);
            this.Eco_BrightnessBar.Size = new Size(180, 21);
            this.Eco_BrightnessBar.Name = "Eco_BrightnessBar";
            this.Eco_BrightnessBar.AutoSize = false;
            this.Eco_BrightnessBar.Maximum = 63;
            this.Eco_BrightnessBar.TickStyle = TickStyle.None;
            this.Eco_BrightnessBar.Scroll += new EventHandler(this.Eco_BrightnessBar_Scroll);
            // Eco_BrightnessLevel
            this.Eco_BrightnessLevel.Text = "0";
            this.Eco_BrightnessLevel.Location = new Point(346, 3);
            this.Eco_BrightnessLevel.Size = new Size(40, 16);
            this.Eco_BrightnessLevel.Name = "Eco_BrightnessLevel";
            // Eco_UMode
            resources.ApplyResources(this.Eco_UMode, "Eco_UMode");
            this.Eco_UMode.Location = new Point(10, 300);
            this.Eco_UMode.Size = new Size(250, 20);
            this.Eco_UMode.Name = "Eco_UMode";
            this.Eco_UMode.Click += new EventHandler(this.Eco_UserChangeValue);
            // Eco_DefaultBTN
            resources.ApplyResources(this.Eco_DefaultBTN, "Eco_DefaultBTN");
            this.Eco_DefaultBTN.Location = new Point(300, 364);
            this.Eco_DefaultBTN.Size = new Size(100, 26);
            this.Eco_DefaultBTN.Name = "Eco_DefaultBTN";
            this.Eco_DefaultBTN.Click += new EventHandler(this.button13_Click);
            // Ign_SI_txt
            resources.ApplyResources(this.Ign_SI_txt, "Ign_SI_txt");
            this.Ign_SI_txt.Location = new Point(8, 8);
            this.Ign_SI_txt.Size = new Size(600, 16);
            this.Ign_SI_txt.Name = "Ign_SI_txt";
            // BG_IgnitionControl
            resources.ApplyResources(this.BG_IgnitionControl, "BG_IgnitionControl");
            this.BG_IgnitionControl.Location = new Point(8, 30);
            this.BG_IgnitionControl.Size = new Size(608, 150);
            this.BG_IgnitionControl.Name = "BG_IgnitionControl";
            this.BG_IgnitionControl.Controls.Add(this.Ign_Ignition_txt);
            this.BG_IgnitionControl.Controls.Add(this.Ign_opt_PowerOn);
            this.BG_IgnitionControl.Controls.Add(this.Ign_Desc);
            // Ign_Ignition_txt
            resources.ApplyResources(this.Ign_Ignition_txt, "Ign_Ignition_txt");
            this.Ign_Ignition_txt.Location = new Point(10, 20);
            this.Ign_Ignition_txt.Size = new Size(580, 16);
            this.Ign_Ignition_txt.Name = "Ign_Ignition_txt";
            // Ign_opt_PowerOn
            resources.ApplyResources(this.Ign_opt_PowerOn, "Ign_opt_PowerOn");
            this.Ign_opt_PowerOn.Location = new Point(10, 44);
            this.Ign_opt_PowerOn.Size = new Size(580, 20);
            this.Ign_opt_PowerOn.Name = "Ign_opt_PowerOn";
            this.Ign_opt_PowerOn.Click += new EventHandler(this.Ignition_UserChange);
            // Ign_Desc
            resources.ApplyResources(this.Ign_Desc, "Ign_Desc");
            this.Ign_Desc.Location = new Point(10, 70);
            this.Ign_Desc.Size = new Size(580, 70);
            this.Ign_Desc.Name = "Ign_Desc";
            // BG_DelayTime
            resources.ApplyResources(this.BG_DelayTime, "BG_DelayTime");
            this.BG_DelayTime.Location = new Point(8, 190);
            this.BG_DelayTime.Size = new Size(608, 150);
            this.BG_DelayTime.Name = "BG_DelayTime";
            this.BG_DelayTime.Controls.Add(this.Ign_opt_DelayTime);
            this.BG_DelayTime.Controls.Add(this.Ign_DT_Desc);
            this.BG_DelayTime.Controls.Add(this.Ign_DefaultBTN);
            // Ign_opt_DelayTime
            this.Ign_opt_DelayTime.Location = new Point(10, 24);
            this.Ign_opt_DelayTime.Size = new Size(120, 21);
            this.Ign_opt_DelayTime.Name = "Ign_opt_DelayTime";
            this.Ign_opt_DelayTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Ign_opt_DelayTime.Items.AddRange(new object[] { "20 sec", "30 sec", "45 sec", "60 sec", "120 sec" });
            this.Ign_opt_DelayTime.SelectionChangeCommitted += new EventHandler(this.Ign_opt_DelayTime_SelectionChangeCommitted);
            // Ign_DT_Desc
            resources.ApplyResources(this.Ign_DT_Desc, "Ign_DT_Desc");
            this.Ign_DT_Desc.Location = new Point(10, 54);
            this.Ign_DT_Desc.Size = new Size(580, 60);
            this.Ign_DT_Desc.Name = "Ign_DT_Desc";
            // Ign_DefaultBTN
            resources.ApplyResources(this.Ign_DefaultBTN, "Ign_DefaultBTN");
            this.Ign_DefaultBTN.Location = new Point(490, 114);
            this.Ign_DefaultBTN.Size = new Size(100, 26);
            this.Ign_DefaultBTN.Name = "Ign_DefaultBTN";
            this.Ign_DefaultBTN.Click += new EventHandler(this.button7_Click);
            // Mo_Moni_txt
            resources.ApplyResources(this.Mo_Moni_txt, "Mo_Moni_txt");
            this.Mo_Moni_txt.Location = new Point(8, 8);
            this.Mo_Moni_txt.Size = new Size(600, 16);
            this.Mo_Moni_txt.Name = "Mo_Moni_txt";
            // BG_MoItem
            resources.ApplyResources(this.BG_MoItem, "BG_MoItem");
            this.BG_MoItem.Location = new Point(8, 30);
            this.BG_MoItem.Size = new Size(608, 190);
            this.BG_MoItem.Name = "BG_MoItem";
            this.BG_MoItem.Controls.Add(this.MT_CPU_Clock);
            this.BG_MoItem.Controls.Add(this.MT_CPU_Load);
            this.BG_MoItem.Controls.Add(this.MT_CPU_Voltage);
            this.BG_MoItem.Controls.Add(this.MT_CPU_Temp);
            this.BG_MoItem.Controls.Add(this.MT_FAN_Speed);
            this.BG_MoItem.Controls.Add(this.MT_GPU_Temp);
            this.BG_MoItem.Controls.Add(this.MT_GMCH1_Temp);
            this.BG_MoItem.Controls.Add(this.MT_GMCH2_Temp);
            this.BG_MoItem.Controls.Add(this.MT_BATT_Left_Time);
            this.BG_MoItem.Controls.Add(this.MT_BATT_Left_Per);
            this.BG_MoItem.Controls.Add(this.MT_HDD_Temp);
            this.BG_MoItem.Controls.Add(this.MT_HDD_Free_Space);
            this.BG_MoItem.Controls.Add(this.MT_RAM_Free);
            this.BG_MoItem.Controls.Add(this.MT_Virtual_RAM_Free);
            this.BG_MoItem.Controls.Add(this.MT_WLAN);
            this.BG_MoItem.Controls.Add(this.MT_ELL);
            this.BG_MoItem.Controls.Add(this.Mo_MI_txt);
            // MT_CPU_Clock
            resources.ApplyResources(this.MT_CPU_Clock, "MT_CPU_Clock");
            this.MT_CPU_Clock.Location = new Point(10, 20);
            this.MT_CPU_Clock.Size = new Size(190, 22);
            this.MT_CPU_Clock.Name = "MT_CPU_Clock";
            this.MT_CPU_Clock.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_CPU_Load
            resources.ApplyResources(this.MT_CPU_Load, "MT_CPU_Load");
            this.MT_CPU_Load.Location = new Point(10, 47);
            this.MT_CPU_Load.Size = new Size(190, 22);
            this.MT_CPU_Load.Name = "MT_CPU_Load";
            this.MT_CPU_Load.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_CPU_Voltage
            resources.ApplyResources(this.MT_CPU_Voltage, "MT_CPU_Voltage");
            this.MT_CPU_Voltage.Location = new Point(10, 74);
            this.MT_CPU_Voltage.Size = new Size(190, 22);
            this.MT_CPU_Voltage.Name = "MT_CPU_Voltage";
            this.MT_CPU_Voltage.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_CPU_Temp
            resources.ApplyResources(this.MT_CPU_Temp, "MT_CPU_Temp");
            this.MT_CPU_Temp.Location = new Point(10, 101);
            this.MT_CPU_Temp.Size = new Size(190, 22);
            this.MT_CPU_Temp.Name = "MT_CPU_Temp";
            this.MT_CPU_Temp.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_FAN_Speed
            resources.ApplyResources(this.MT_FAN_Speed, "MT_FAN_Speed");
            this.MT_FAN_Speed.Location = new Point(10, 128);
            this.MT_FAN_Speed.Size = new Size(190, 22);
            this.MT_FAN_Speed.Name = "MT_FAN_Speed";
            this.MT_FAN_Speed.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_GPU_Temp
            resources.ApplyResources(this.MT_GPU_Temp, "MT_GPU_Temp");
            this.MT_GPU_Temp.Location = new Point(10, 155);
            this.MT_GPU_Temp.Size = new Size(190, 22);
            this.MT_GPU_Temp.Name = "MT_GPU_Temp";
            this.MT_GPU_Temp.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_GMCH1_Temp
            resources.ApplyResources(this.MT_GMCH1_Temp, "MT_GMCH1_Temp");
            this.MT_GMCH1_Temp.Location = new Point(210, 20);
            this.MT_GMCH1_Temp.Size = new Size(190, 22);
            this.MT_GMCH1_Temp.Name = "MT_GMCH1_Temp";
            this.MT_GMCH1_Temp.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_GMCH2_Temp
            resources.ApplyResources(this.MT_GMCH2_Temp, "MT_GMCH2_Temp");
            this.MT_GMCH2_Temp.Location = new Point(210, 47);
            this.MT_GMCH2_Temp.Size = new Size(190, 22);
            this.MT_GMCH2_Temp.Name = "MT_GMCH2_Temp";
            this.MT_GMCH2_Temp.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_BATT_Left_Time
            resources.ApplyResources(this.MT_BATT_Left_Time, "MT_BATT_Left_Time");
            this.MT_BATT_Left_Time.Location = new Point(210, 74);
            this.MT_BATT_Left_Time.Size = new Size(190, 22);
            this.MT_BATT_Left_Time.Name = "MT_BATT_Left_Time";
            this.MT_BATT_Left_Time.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_BATT_Left_Per
            resources.ApplyResources(this.MT_BATT_Left_Per, "MT_BATT_Left_Per");
            this.MT_BATT_Left_Per.Location = new Point(210, 101);
            this.MT_BATT_Left_Per.Size = new Size(190, 22);
            this.MT_BATT_Left_Per.Name = "MT_BATT_Left_Per";
            this.MT_BATT_Left_Per.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_HDD_Temp
            resources.ApplyResources(this.MT_HDD_Temp, "MT_HDD_Temp");
            this.MT_HDD_Temp.Location = new Point(210, 128);
            this.MT_HDD_Temp.Size = new Size(190, 22);
            this.MT_HDD_Temp.Name = "MT_HDD_Temp";
            this.MT_HDD_Temp.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_HDD_Free_Space
            resources.ApplyResources(this.MT_HDD_Free_Space, "MT_HDD_Free_Space");
            this.MT_HDD_Free_Space.Location = new Point(210, 155);
            this.MT_HDD_Free_Space.Size = new Size(190, 22);
            this.MT_HDD_Free_Space.Name = "MT_HDD_Free_Space";
            this.MT_HDD_Free_Space.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_RAM_Free
            resources.ApplyResources(this.MT_RAM_Free, "MT_RAM_Free");
            this.MT_RAM_Free.Location = new Point(410, 20);
            this.MT_RAM_Free.Size = new Size(190, 22);
            this.MT_RAM_Free.Name = "MT_RAM_Free";
            this.MT_RAM_Free.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_Virtual_RAM_Free
            resources.ApplyResources(this.MT_Virtual_RAM_Free, "MT_Virtual_RAM_Free");
            this.MT_Virtual_RAM_Free.Location = new Point(410, 47);
            this.MT_Virtual_RAM_Free.Size = new Size(190, 22);
            this.MT_Virtual_RAM_Free.Name = "MT_Virtual_RAM_Free";
            this.MT_Virtual_RAM_Free.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_WLAN
            resources.ApplyResources(this.MT_WLAN, "MT_WLAN");
            this.MT_WLAN.Location = new Point(410, 74);
            this.MT_WLAN.Size = new Size(190, 22);
            this.MT_WLAN.Name = "MT_WLAN";
            this.MT_WLAN.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_ELL
            resources.ApplyResources(this.MT_ELL, "MT_ELL");
            this.MT_ELL.Location = new Point(410, 101);
            this.MT_ELL.Size = new Size(190, 22);
            this.MT_ELL.Name = "MT_ELL";
            this.MT_ELL.Click += new EventHandler(this.MT_Reload_Monitor);
            // Mo_MI_txt
            resources.ApplyResources(this.Mo_MI_txt, "Mo_MI_txt");
            this.Mo_MI_txt.Location = new Point(410, 128);
            this.Mo_MI_txt.Size = new Size(190, 50);
            this.Mo_MI_txt.Name = "Mo_MI_txt";
            // BG_MoOpt
            resources.ApplyResources(this.BG_MoOpt, "BG_MoOpt");
            this.BG_MoOpt.Location = new Point(8, 226);
            this.BG_MoOpt.Size = new Size(608, 178);
            this.BG_MoOpt.Name = "BG_MoOpt";
            this.BG_MoOpt.Controls.Add(this.MT_TopMost);
            this.BG_MoOpt.Controls.Add(this.MT_RequestBG);
            this.BG_MoOpt.Controls.Add(this.MT_BGColor);
            this.BG_MoOpt.Controls.Add(this.Mo_Trans_txt);
            this.BG_MoOpt.Controls.Add(this.MT_TransBar);
            this.BG_MoOpt.Controls.Add(this.MT_TransText);
            this.BG_MoOpt.Controls.Add(this.Mo_IntervalText);
            this.BG_MoOpt.Controls.Add(this.MT_Interval);
            // MT_TopMost
            resources.ApplyResources(this.MT_TopMost, "MT_TopMost");
            this.MT_TopMost.Location = new Point(10, 20);
            this.MT_TopMost.Size = new Size(290, 22);
            this.MT_TopMost.Name = "MT_TopMost";
            this.MT_TopMost.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_RequestBG
            resources.ApplyResources(this.MT_RequestBG, "MT_RequestBG");
            this.MT_RequestBG.Location = new Point(10, 48);
            this.MT_RequestBG.Size = new Size(200, 22);
            this.MT_RequestBG.Name = "MT_RequestBG";
            this.MT_RequestBG.Click += new EventHandler(this.MT_Reload_Monitor);
            // MT_BGColor
            this.MT_BGColor.Text = "";
            this.MT_BGColor.Location = new Point(220, 46);
            this.MT_BGColor.Size = new Size(40, 24);
            this.MT_BGColor.Name = "MT_BGColor";
            this.MT_BGColor.Click += new EventHandler(this.MT_BGColor_Click);
            // Mo_Trans_txt
            resources.ApplyResources(this.Mo_Trans_txt, "Mo_Trans_txt");
            this.Mo_Trans_txt.Location = new Point(10, 84);
            this.Mo_Trans_txt.Size = new Size(120, 16);
            this.Mo_Trans_txt.Name = "Mo_Trans_txt";
            // MT_TransBar
            this.MT_TransBar.Location = new Point(130, 78);
            this.MT_TransBar.Size = new Size(220, 30);
            this.MT_TransBar.Name = "MT_TransBar";
            this.MT_TransBar.Minimum = 10;
            this.MT_TransBar.Maximum = 100;
            this.MT_TransBar.Value = 50;
            this.MT_TransBar.TickFrequency = 10;
            this.MT_TransBar.Scroll += new EventHandler(this.MT_TransBar_Scroll);
            // MT_TransText
            this.MT_TransText.Text = "50%";
            this.MT_TransText.Location = new Point(356, 84);
            this.MT_TransText.Size = new Size(50, 16);
            this.MT_TransText.Name = "MT_TransText";
            // Mo_IntervalText
            this.Mo_IntervalText.Text = "Interval:";
            this.Mo_IntervalText.Location = new Point(10, 124);
            this.Mo_IntervalText.Size = new Size(120, 16);
            this.Mo_IntervalText.Name = "Mo_IntervalText";
            // MT_Interval
            this.MT_Interval.Location = new Point(130, 120);
            this.MT_Interval.Size = new Size(120, 21);
            this.MT_Interval.Name = "MT_Interval";
            this.MT_Interval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MT_Interval.Items.AddRange(new object[] { "1 sec", "3 sec", "5 sec", "10 sec", "30 sec", "1 min", "5 min", "30 min" });
            this.MT_Interval.SelectedIndexChanged += new EventHandler(this.MT_Interval_SelectedIndexChanged);
            // GPS_SI
            resources.ApplyResources(this.GPS_SI, "GPS_SI");
            this.GPS_SI.Location = new Point(8, 8);
            this.GPS_SI.Size = new Size(600, 16);
            this.GPS_SI.Name = "GPS_SI";
            // GPS_SM
            resources.ApplyResources(this.GPS_SM, "GPS_SM");
            this.GPS_SM.Location = new Point(8, 28);
            this.GPS_SM.Size = new Size(120, 16);
            this.GPS_SM.Name = "GPS_SM";
            // GPS_COMStatus
            this.GPS_COMStatus.Location = new Point(130, 28);
            this.GPS_COMStatus.Size = new Size(200, 16);
            this.GPS_COMStatus.Name = "GPS_COMStatus";
            // GPS_Open
            this.GPS_Open.Text = "Open";
            this.GPS_Open.Location = new Point(516, 22);
            this.GPS_Open.Size = new Size(100, 26);
            this.GPS_Open.Name = "GPS_Open";
            this.GPS_Open.Click += new EventHandler(this.GPS_Open_Click);
            // GPS_SelectItem
            resources.ApplyResources(this.GPS_SelectItem, "GPS_SelectItem");
            this.GPS_SelectItem.Location = new Point(8, 56);
            this.GPS_SelectItem.Size = new Size(300, 16);
            this.GPS_SelectItem.Name = "GPS_SelectItem";
            // GPS_ViewInfo
            resources.ApplyResources(this.GPS_ViewInfo, "GPS_ViewInfo");
            this.GPS_ViewInfo.Location = new Point(8, 76);
            this.GPS_ViewInfo.Size = new Size(300, 16);
            this.GPS_ViewInfo.Name = "GPS_ViewInfo";
            // GPS_M1
            resources.ApplyResources(this.GPS_M1, "GPS_M1");
            this.GPS_M1.Location = new Point(8, 100);
            this.GPS_M1.Size = new Size(130, 16);
            this.GPS_M1.Name = "GPS_M1";
            // GPS_V1
            this.GPS_V1.Text = "";
            this.GPS_V1.Location = new Point(140, 100);
            this.GPS_V1.Size = new Size(170, 16);
            this.GPS_V1.Name = "GPS_V1";
            // GPS_M2
            resources.ApplyResources(this.GPS_M2, "GPS_M2");
            this.GPS_M2.Location = new Point(8, 126);
            this.GPS_M2.Size = new Size(130, 16);
            this.GPS_M2.Name = "GPS_M2";
            // GPS_V2
            this.GPS_V2.Text = "";
            this.GPS_V2.Location = new Point(140, 126);
            this.GPS_V2.Size = new Size(170, 16);
            this.GPS_V2.Name = "GPS_V2";
            // GPS_M3
            resources.ApplyResources(this.GPS_M3, "GPS_M3");
            this.GPS_M3.Location = new Point(8, 152);
            this.GPS_M3.Size = new Size(130, 16);
            this.GPS_M3.Name = "GPS_M3";
            // GPS_V3
            this.GPS_V3.Text = "";
            this.GPS_V3.Location = new Point(140, 152);
            this.GPS_V3.Size = new Size(170, 16);
            this.GPS_V3.Name = "GPS_V3";
            // GPS_M4
            resources.ApplyResources(this.GPS_M4, "GPS_M4");
            this.GPS_M4.Location = new Point(8, 178);
            this.GPS_M4.Size = new Size(130, 16);
            this.GPS_M4.Name = "GPS_M4";
            // GPS_V4
            this.GPS_V4.Text = "";
            this.GPS_V4.Location = new Point(140, 178);
            this.GPS_V4.Size = new Size(170, 16);
            this.GPS_V4.Name = "GPS_V4";
            // GPS_M5
            resources.ApplyResources(this.GPS_M5, "GPS_M5");
            this.GPS_M5.Location = new Point(8, 204);
            this.GPS_M5.Size = new Size(130, 16);
            this.GPS_M5.Name = "GPS_M5";
            // GPS_V5
            this.GPS_V5.Text = "";
            this.GPS_V5.Location = new Point(140, 204);
            this.GPS_V5.Size = new Size(170, 16);
            this.GPS_V5.Name = "GPS_V5";
            // GPS_M6
            resources.ApplyResources(this.GPS_M6, "GPS_M6");
            this.GPS_M6.Location = new Point(8, 230);
            this.GPS_M6.Size = new Size(130, 16);
            this.GPS_M6.Name = "GPS_M6";
            // GPS_V6
            this.GPS_V6.Text = "";
            this.GPS_V6.Location = new Point(140, 230);
            this.GPS_V6.Size = new Size(170, 16);
            this.GPS_V6.Name = "GPS_V6";
            // GPS_M7
            resources.ApplyResources(this.GPS_M7, "GPS_M7");
            this.GPS_M7.Location = new Point(8, 256);
            this.GPS_M7.Size = new Size(130, 16);
            this.GPS_M7.Name = "GPS_M7";
            // GPS_V7
            this.GPS_V7.Text = "";
            this.GPS_V7.Location = new Point(140, 256);
            this.GPS_V7.Size = new Size(170, 16);
            this.GPS_V7.Name = "GPS_V7";
            // GPS_DS
            resources.ApplyResources(this.GPS_DS, "GPS_DS");
            this.GPS_DS.Location = new Point(8, 290);
            this.GPS_DS.Size = new Size(300, 40);
            this.GPS_DS.Name = "GPS_DS";
            // GPS_MLog
            resources.ApplyResources(this.GPS_MLog, "GPS_MLog");
            this.GPS_MLog.Location = new Point(320, 56);
            this.GPS_MLog.Size = new Size(296, 16);
            this.GPS_MLog.Name = "GPS_MLog";
            // GPS_txt
            this.GPS_txt.Location = new Point(320, 76);
            this.GPS_txt.Size = new Size(296, 250);
            this.GPS_txt.Name = "GPS_txt";
            this.GPS_txt.Multiline = true;
            this.GPS_txt.ReadOnly = true;
            this.GPS_txt.ScrollBars = ScrollBars.Vertical;
            // GPS_txt1
            resources.ApplyResources(this.GPS_txt1, "GPS_txt1");
            this.GPS_txt1.Location = new Point(320, 332);
            this.GPS_txt1.Size = new Size(296, 40);
            this.GPS_txt1.Name = "GPS_txt1";
            // GPS_Open_txt
            resources.ApplyResources(this.GPS_Open_txt, "GPS_Open_txt");
            this.GPS_Open_txt.Location = new Point(0, 0);
            this.GPS_Open_txt.Size = new Size(10, 10);
            this.GPS_Open_txt.Name = "GPS_Open_txt";
            this.GPS_Open_txt.Visible = false;
            // GPS_Opening_txt
            resources.ApplyResources(this.GPS_Opening_txt, "GPS_Opening_txt");
            this.GPS_Opening_txt.Location = new Point(0, 0);
            this.GPS_Opening_txt.Size = new Size(10, 10);
            this.GPS_Opening_txt.Name = "GPS_Opening_txt";
            this.GPS_Opening_txt.Visible = false;
            // GPS_Close_txt
            resources.ApplyResources(this.GPS_Close_txt, "GPS_Close_txt");
            this.GPS_Close_txt.Location = new Point(0, 0);
            this.GPS_Close_txt.Size = new Size(10, 10);
            this.GPS_Close_txt.Name = "GPS_Close_txt";
            this.GPS_Close_txt.Visible = false;
            // GPS_ComAcquired_txt
            resources.ApplyResources(this.GPS_ComAcquired_txt, "GPS_ComAcquired_txt");
            this.GPS_ComAcquired_txt.Location = new Point(0, 0);
            this.GPS_ComAcquired_txt.Size = new Size(10, 10);
            this.GPS_ComAcquired_txt.Name = "GPS_ComAcquired_txt";
            this.GPS_ComAcquired_txt.Visible = false;
            // GPS_ComAcquiring_txt
            resources.ApplyResources(this.GPS_ComAcquiring_txt, "GPS_ComAcquiring_txt");
            this.GPS_ComAcquiring_txt.Location = new Point(0, 0);
            this.GPS_ComAcquiring_txt.Size = new Size(10, 10);
            this.GPS_ComAcquiring_txt.Name = "GPS_ComAcquiring_txt";
            this.GPS_ComAcquiring_txt.Visible = false;
            // GPS_ComInactive_txt
            resources.ApplyResources(this.GPS_ComInactive_txt, "GPS_ComInactive_txt");
            this.GPS_ComInactive_txt.Location = new Point(0, 0);
            this.GPS_ComInactive_txt.Size = new Size(10, 10);
            this.GPS_ComInactive_txt.Name = "GPS_ComInactive_txt";
            this.GPS_ComInactive_txt.Visible = false;
            // Mic_SI_txt
            resources.ApplyResources(this.Mic_SI_txt, "Mic_SI_txt");
            this.Mic_SI_txt.Location = new Point(8, 8);
            this.Mic_SI_txt.Size = new Size(600, 16);
            this.Mic_SI_txt.Name = "Mic_SI_txt";
            // BG_MICSetting
            resources.ApplyResources(this.BG_MICSetting, "BG_MICSetting");
            this.BG_MICSetting.Location = new Point(8, 30);
            this.BG_MICSetting.Size = new Size(608, 370);
            this.BG_MICSetting.Name = "BG_MICSetting";
            this.BG_MICSetting.Controls.Add(this.Mic_MA_txt);
            this.BG_MICSetting.Controls.Add(this.Mic_opt_Beamforming);
            this.BG_MICSetting.Controls.Add(this.Mic_Desc_1);
            this.BG_MICSetting.Controls.Add(this.Mic_opt_Conference);
            this.BG_MICSetting.Controls.Add(this.Mic_Desc_2);
            this.BG_MICSetting.Controls.Add(this.Mic_img_Beamforming);
            this.BG_MICSetting.Controls.Add(this.Mic_img_Conference);
            // Mic_MA_txt
            resources.ApplyResources(this.Mic_MA_txt, "Mic_MA_txt");
            this.Mic_MA_txt.Location = new Point(10, 20);
            this.Mic_MA_txt.Size = new Size(580, 16);
            this.Mic_MA_txt.Name = "Mic_MA_txt";
            // Mic_opt_Beamforming
            resources.ApplyResources(this.Mic_opt_Beamforming, "Mic_opt_Beamforming");
            this.Mic_opt_Beamforming.Location = new Point(10, 44);
            this.Mic_opt_Beamforming.Size = new Size(250, 20);
            this.Mic_opt_Beamforming.Name = "Mic_opt_Beamforming";
            this.Mic_opt_Beamforming.Click += new EventHandler(this.MIC_UserChange);
            // Mic_Desc_1
            resources.ApplyResources(this.Mic_Desc_1, "Mic_Desc_1");
            this.Mic_Desc_1.Location = new Point(28, 66);
            this.Mic_Desc_1.Size = new Size(250, 60);
            this.Mic_Desc_1.Name = "Mic_Desc_1";
            // Mic_opt_Conference
            resources.ApplyResources(this.Mic_opt_Conference, "Mic_opt_Conference");
            this.Mic_opt_Conference.Location = new Point(10, 136);
            this.Mic_opt_Conference.Size = new Size(250, 20);
            this.Mic_opt_Conference.Name = "Mic_opt_Conference";
            this.Mic_opt_Conference.Click += new EventHandler(this.MIC_UserChange);
            // Mic_Desc_2
            resources.ApplyResources(this.Mic_Desc_2, "Mic_Desc_2");
            this.Mic_Desc_2.Location = new Point(28, 158);
            this.Mic_Desc_2.Size = new Size(250, 60);
            this.Mic_Desc_2.Name = "Mic_Desc_2";
            // Mic_img_Beamforming
            this.Mic_img_Beamforming.Location = new Point(300, 44);
            this.Mic_img_Beamforming.Size = new Size(290, 180);
            this.Mic_img_Beamforming.Name = "Mic_img_Beamforming";
            // Mic_img_Conference
            this.Mic_img_Conference.Location = new Point(300, 44);
            this.Mic_img_Conference.Size = new Size(290, 180);
            this.Mic_img_Conference.Name = "Mic_img_Conference";
            // AS_SI_txt
            resources.ApplyResources(this.AS_SI_txt, "AS_SI_txt");
            this.AS_SI_txt.Location = new Point(8, 8);
            this.AS_SI_txt.Size = new Size(600, 16);
            this.AS_SI_txt.Name = "AS_SI_txt";
            // BG_AntennaSettings
            resources.ApplyResources(this.BG_AntennaSettings, "BG_AntennaSettings");
            this.BG_AntennaSettings.Location = new Point(8, 30);
            this.BG_AntennaSettings.Size = new Size(608, 200);
            this.BG_AntennaSettings.Name = "BG_AntennaSettings";
            this.BG_AntennaSettings.Controls.Add(this.AS_Antenna_txt);
            this.BG_AntennaSettings.Controls.Add(this.Ant_check_External);
            this.BG_AntennaSettings.Controls.Add(this.Ant_opt_GPS);
            this.BG_AntennaSettings.Controls.Add(this.Ant_opt_3G);
            // AS_Antenna_txt
            resources.ApplyResources(this.AS_Antenna_txt, "AS_Antenna_txt");
            this.AS_Antenna_txt.Location = new Point(10, 20);
            this.AS_Antenna_txt.Size = new Size(580, 40);
            this.AS_Antenna_txt.Name = "AS_Antenna_txt";
            // Ant_check_External
            resources.ApplyResources(this.Ant_check_External, "Ant_check_External");
            this.Ant_check_External.Location = new Point(10, 66);
            this.Ant_check_External.Size = new Size(300, 20);
            this.Ant_check_External.Name = "Ant_check_External";
            this.Ant_check_External.Click += new EventHandler(this.Antenna_UserChange);
            // Ant_opt_GPS
            resources.ApplyResources(this.Ant_opt_GPS, "Ant_opt_GPS");
            this.Ant_opt_GPS.Location = new Point(30, 92);
            this.Ant_opt_GPS.Size = new Size(280, 20);
            this.Ant_opt_GPS.Name = "Ant_opt_GPS";
            this.Ant_opt_GPS.Click += new EventHandler(this.Antenna_UserChange);
            // Ant_opt_3G
            resources.ApplyResources(this.Ant_opt_3G, "Ant_opt_3G");
            this.Ant_opt_3G.Location = new Point(30, 118);
            this.Ant_opt_3G.Size = new Size(280, 20);
            this.Ant_opt_3G.Name = "Ant_opt_3G";
            this.Ant_opt_3G.Click += new EventHandler(this.Antenna_UserChange);
            // pictureBox2
            this.pictureBox2.Location = new Point(8, 446);
            this.pictureBox2.Size = new Size(24, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // linkLabel1
            this.linkLabel1.Text = "www.vendor.example";
            this.linkLabel1.Location = new Point(38, 450);
            this.linkLabel1.Size = new Size(120, 16);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // CopyRight
            resources.ApplyResources(this.CopyRight, "CopyRight");
            this.CopyRight.Location = new Point(160, 450);
            this.CopyRight.Size = new Size(200, 16);
            this.CopyRight.Name = "CopyRight";
            // LoadIndicate
            resources.ApplyResources(this.LoadIndicate, "LoadIndicate");
            this.LoadIndicate.Location = new Point(160, 450);
            this.LoadIndicate.Size = new Size(200, 16);
            this.LoadIndicate.Name = "LoadIndicate";
            this.LoadIndicate.Visible = false;
            // button1
            resources.ApplyResources(this.button1, "button1");
            this.button1.Location = new Point(384, 444);
            this.button1.Size = new Size(80, 26);
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click);
            // button2
            resources.ApplyResources(this.button2, "button2");
            this.button2.Location = new Point(470, 444);
            this.button2.Size = new Size(80, 26);
            this.button2.Name = "button2";
            this.button2.Click += new EventHandler(this.button2_Click);
            // button3
            resources.ApplyResources(this.button3, "button3");
            this.button3.Location = new Point(556, 444);
            this.button3.Size = new Size(80, 26);
            this.button3.Name = "button3";
            this.button3.Enabled = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // Timer1
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // Timer2
            this.Timer2.Interval = 500;
            this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
            // Timer4
            this.Timer4.Interval = 500;
            this.Timer4.Tick += new System.EventHandler(this.Timer4_Tick);
            // Form1
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(640, 476);
            this.Controls.Add(this.TabMain);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.CopyRight);
            this.Controls.Add(this.LoadIndicate);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "G-Manager";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.VisibleChanged += new System.EventHandler(this.Form1_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private TabControl TabMain;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private Label Sys_SelectItem;
        private TreeView SystemInfoTreeMenu;
        private Label Sys_Desc;
        private GroupBox GB_SysInfo;
        private Label SystemTitle;
        private Panel PnlSummary;
        private GroupBox GB_SM;
        private Label Sys_CPUClk_Txt;
        private Label Sys_CPUClk;
        private Label Sys_CPULoad_txt;
        private Label Sys_CPULoad;
        private Label Sys_RAMFree_txt;
        private Label Sys_RAMFree;
        private Label Sys_OSVer_txt;
        private Label Sys_OSVer;
        private Label Sys_OSF_txt;
        private Label Sys_OSF;
        private Label Sys_PM_txt;
        private Label Sys_PM;
        private Label Sys_BATT_txt;
        private Label Sys_BATT;
        private Label Sys_WLAN_txt;
        private Label Sys_WLAN;
        private ListView lst;
        private Button Batt1_Button;
        private Button Batt2_Button;
        private GroupBox GB_BATTInfo;
        private Label BT_DN_txt;
        private Label BT_DN;
        private Label BT_Manufacturer_txt;
        private Label BT_Manufacturer;
        private Label BT_Type_txt;
        private Label BT_Type;
        private Label BT_BattStatus_txt;
        private Label BT_BattStatus;
        private Label BT_DesignCap_txt;
        private Label BT_DesignCap;
        private Label BT_FCC_txt;
        private Label BT_FCC;
        private Label BT_RemainCap_txt;
        private Label BT_RemainCap;
        private Label BT_Vol_txt;
        private Label BT_Vol;
        private Label BT_ChargeCur_txt;
        private Label BT_ChargeCur;
        private Label BT_PowerCon_txt;
        private Label BT_PowerCon;
        private Label BT_TimeLeft_txt;
        private Label BT_TimeLeft;
        private Label BT_WorkStatus_txt;
        private Label BT_WorkStatus;
        private GroupBox GB_ChargingMode;
        private RadioButton Batt_Mode0;
        private Label BT_NM_desc;
        private RadioButton Batt_Mode1;
        private Label BT_EM_desc;
        private GroupBox GB_GaugeReset;
        private Label BT_GR_desc;
        private RadioButton Batt_GR_Start;
        private Button LogButton;
        private Label LS_Envir_txt;
        private RadioButton Lsr_Opt_Dark;
        private Label LS_Dark_desc;
        private RadioButton Lsr_Opt_Normal;
        private Label LS_Normal_desc;
        private RadioButton Lsr_Opt_Bright;
        private Label LS_Bright_desc;
        private Label LS_AKB_txt;
        private CheckBox Lsr_AutoKB_Backlit;
        private Label LS_AP_txt;
        private Label Lsr_APText;
        private Label Lsr_LuxText;
        private Label Lsr_Lux;
        private Label LS_Gaphic_desc;
        private Panel Lsr_Scenario;
        private Label LS_Weak_txt;
        private Label LS_Bright_txt;
        private Label Eco_AP_txt;
        private ListBox Eco_Profile;
        private Label Eco_Desc;
        private GroupBox GB_EcoInfo;
        private Label Eco_Profile_Label;
        private Label Eco_PS_txt;
        private Panel Eco_ItemPanel;
        private Panel Eco_WWAN_Panel;
        private Label Eco_WWAN_Label;
        private RadioButton Eco_WWAN_Ena;
        private RadioButton Eco_WWAN_Dis;
        private Panel Eco_Bluetooth_Panel;
        private Label Eco_Bluetooth_Label;
        private RadioButton Eco_Bluetooth_Ena;
        private RadioButton Eco_Bluetooth_Dis;
        private Panel Eco_TouchScreen_Panel;
        private Label Eco_TouchScreen_Label;
        private RadioButton Eco_TouchScreen_Ena;
        private RadioButton Eco_TouchScreen_Dis;
        private Panel Eco_WLAN_Panel;
        private Label Eco_WLAN_Label;
        private RadioButton Eco_WLAN_Ena;
        private RadioButton Eco_WLAN_Dis;
        private Panel Eco_LAN_Panel;
        private Label Eco_LAN_Label;
        private RadioButton Eco_LAN_Ena;
        private RadioButton Eco_LAN_Dis;
        private Panel Eco_ODD_Panel;
        private Label Eco_ODD_Label;
        private RadioButton Eco_ODD_Ena;
        private RadioButton Eco_ODD_Dis;
        private Panel Eco_PowerScheme_Panel;
        private Label Eco_PowerScheme_Label;
        private ComboBox Eco_PowerScheme_list;
        private Panel Eco_Brightness_Panel;
        private Label Eco_Brightness_Label;
        private TrackBar Eco_BrightnessBar;
        private Label Eco_BrightnessLevel;
        private CheckBox Eco_UMode;
        private Button Eco_DefaultBTN;
        private Label Ign_SI_txt;
        private GroupBox BG_IgnitionControl;
        private Label Ign_Ignition_txt;
        private CheckBox Ign_opt_PowerOn;
        private Label Ign_Desc;
        private GroupBox BG_DelayTime;
        private ComboBox Ign_opt_DelayTime;
        private Label Ign_DT_Desc;
        private Button Ign_DefaultBTN;
        private Label Mo_Moni_txt;
        private GroupBox BG_MoItem;
        private CheckBox MT_CPU_Clock;
        private CheckBox MT_CPU_Load;
        private CheckBox MT_CPU_Voltage;
        private CheckBox MT_CPU_Temp;
        private CheckBox MT_FAN_Speed;
        private CheckBox MT_GPU_Temp;
        private CheckBox MT_GMCH1_Temp;
        private CheckBox MT_GMCH2_Temp;
        private CheckBox MT_BATT_Left_Time;
        private CheckBox MT_BATT_Left_Per;
        private CheckBox MT_HDD_Temp;
        private CheckBox MT_HDD_Free_Space;
        private CheckBox MT_RAM_Free;
        private CheckBox MT_Virtual_RAM_Free;
        private CheckBox MT_WLAN;
        private CheckBox MT_ELL;
        private Label Mo_MI_txt;
        private GroupBox BG_MoOpt;
        private CheckBox MT_TopMost;
        private CheckBox MT_RequestBG;
        private Button MT_BGColor;
        private Label Mo_Trans_txt;
        private TrackBar MT_TransBar;
        private Label MT_TransText;
        private Label Mo_IntervalText;
        private ComboBox MT_Interval;
        private Label GPS_SI;
        private Label GPS_SM;
        private Label GPS_COMStatus;
        private Button GPS_Open;
        private Label GPS_SelectItem;
        private Label GPS_ViewInfo;
        private Label GPS_M1;
        private Label GPS_V1;
        private Label GPS_M2;
        private Label GPS_V2;
        private Label GPS_M3;
        private Label GPS_V3;
        private Label GPS_M4;
        private Label GPS_V4;
        private Label GPS_M5;
        private Label GPS_V5;
        private Label GPS_M6;
        private Label GPS_V6;
        private Label GPS_M7;
        private Label GPS_V7;
        private Label GPS_DS;
        private Label GPS_MLog;
        private TextBox GPS_txt;
        private Label GPS_txt1;
        private Label GPS_Open_txt;
        private Label GPS_Opening_txt;
        private Label GPS_Close_txt;
        private Label GPS_ComAcquired_txt;
        private Label GPS_ComAcquiring_txt;
        private Label GPS_ComInactive_txt;
        private Label Mic_SI_txt;
        private GroupBox BG_MICSetting;
        private Label Mic_MA_txt;
        private RadioButton Mic_opt_Beamforming;
        private Label Mic_Desc_1;
        private RadioButton Mic_opt_Conference;
        private Label Mic_Desc_2;
        private PictureBox Mic_img_Beamforming;
        private PictureBox Mic_img_Conference;
        private Label AS_SI_txt;
        private GroupBox BG_AntennaSettings;
        private Label AS_Antenna_txt;
        private CheckBox Ant_check_External;
        private RadioButton Ant_opt_GPS;
        private RadioButton Ant_opt_3G;
        private PictureBox pictureBox2;
        private LinkLabel linkLabel1;
        private Label CopyRight;
        private Label LoadIndicate;
        private Button button1;
        private Button button2;
        private Button button3;
        private Timer Timer1;
        private Timer Timer2;
        private Timer Timer4;
        private SerialPort SerialPort;
        private ColorDialog MonitorColorDialog;
    }
}
