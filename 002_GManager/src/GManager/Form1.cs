/*
 * Handles part of the main window of a hardware-monitoring tool: battery selection and charging
 * mode, one-off WMI queries, a background poller for wireless signal data, the system-information
 * tree menu, re-localising controls, and a light-sensor bar chart. PageIndex is the shared state
 * that ties these together: the tree handler and the list builders set it, and ShowInformation
 * uses it to choose which page's refresh to run. Thread_ShowWLANInfo runs forever on WLAN_Thrd and
 * writes strWLANStrength and strWLANStatus, which the signal-strength page reads on the UI thread.
 * The tree handler suspends that thread for most hardware pages and resumes it for Summary and
 * Signal Strength.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using C2DPushDraw;
using DxVBLib;
using Microsoft.Win32;
using PowerSchemeClass;
using PowerShemeVistaDLL;
using System.Media;

namespace GManager {
	public partial class Form1 : Form {
		private void Batt1_Button_Click(object sender, EventArgs e) {
			// Picks the first battery's data space, then redraws whatever page is current, so the
			// choice shows at once if that page reads Batt_ECSpace.
			Batt_ECSpace = (int)ECSpace.Batt1;
			ShowInformation();
		}

		private void Batt2_Button_Click(object sender, EventArgs e) {
			// Same as Batt1_Button_Click, but for the second battery.
			Batt_ECSpace = (int)ECSpace.Batt2;
			ShowInformation();
		}

		/// <summary>
		/// Runs the refresh routine for the page named by PageIndex. A value that matches no case
		/// does nothing, so pages that list static hardware data have no periodic refresh from
		/// here.
		/// </summary>
		private void ShowInformation() {
			switch (PageIndex) {
				case (int)RefreshPage.SystemSummary:
					ShowDynamicSystemInformation();
					break;
				case (int)RefreshPage.Battery:
					ShowBatteryInformation();
					break;
				case (int)RefreshPage.Light:
					ReadLightSensorLux();
					break;
				case (int)RefreshPage.CPUTemperature:
					TemperatureListInfoUpdate();
					break;
				case (int)RefreshPage.Fan:
					FanSpeedListInfoUpdate();
					break;
				case (int)RefreshPage.Voltage:
					VoltageListInfoUpdate();
					break;
				case (int)RefreshPage.SignalStrength:
					SignalStrengthListInfoUpdate();
					break;
			}
		}

		/// <summary>
		/// Turns a numeric charger state into display text. Both 0 and any value outside 1 to 9
		/// give "---", so an unknown code from the controller never throws.
		/// </summary>
		private string GetBatteryWorkingState(int BatteryWorkingState) {
			switch (BatteryWorkingState) {
				case 0: return "---";
				case 1: return "Delay";
				case 2: return "Start fast charge";
				case 3: return "Charging...";
				case 4: return "Stop charge";
				case 5: return "Nothing";
				case 6: return "Charge init";
				case 7: return "Wait for temp";
				case 8: return "Trick Charging...";
				case 9: return "Wait for fast chargin";
				default: return "---";
			}
		}
		/// <summary>
		/// Only the switch to mode 0 raises BCModeChange. Choosing mode 1 changes BCMode but leaves
		/// the flag as it was. Either way button3 is enabled.
		/// </summary>
		private void BC_UserChange(object sender, EventArgs e) {
			if (this.Batt_Mode0.Checked == true) {
				this.cBCConfig.BCMode = 0;
				this.cBCConfig.BCModeChange = true;
			} else {
				this.cBCConfig.BCMode = 1;
			}
			button3.Enabled = true;
		}

		private void Batt_GR_Start_Click(object sender, EventArgs e) {
			// Gauge reset runs only when mode 0 is selected. Otherwise the user gets a message and
			// nothing else happens.
			if (Batt_Mode0.Checked == false) {
				MessageBox.Show("Please select Charging Mode to Normal Mode!");
			} else {
				// The main form stays TopMost while the modal dialogs are open and drops it
				// afterwards, on both the Yes and the No path.
				TopMost = true;
				mGaugeConfirm = new GaugeConfirm();
				// The progress dialog is shown only when the confirm dialog returns Yes. Each
				// dialog is disposed after its modal call returns.
				if (mGaugeConfirm.ShowDialog() == DialogResult.Yes) {
					mGaugeProgress = new GaugeProgress();
					mGaugeProgress.ShowDialog();
					mGaugeProgress.Dispose();
				}
				mGaugeConfirm.Dispose();
				TopMost = false;
			}
		}
		/// <summary>
		/// Returns the named field of the first object the query yields, followed by Unit and
		/// trimmed. For example, a field value "2400" with Unit " MHz" gives "2400 MHz". With no
		/// rows, or any failure (connect, query, missing field, null value), the result is "". This
		/// method reuses the shared WMI_* objects, so calls must not overlap.
		/// </summary>
		private string ShowWMIInfo(String ScopeName, string StrSQL, string Field, string Unit) {
			try {
				this.WMI_SMMPath.Path = ScopeName;
				this.WMI_myManagementScope.Path = WMI_SMMPath;
				this.WMI_myManagementScope.Connect();
				this.WMI_mSQL.QueryString = StrSQL;
				this.WMI_searcher.Scope = WMI_myManagementScope;
				this.WMI_searcher.Query = WMI_mSQL;
				using (ManagementObjectCollection.ManagementObjectEnumerator mng_enum = WMI_searcher.Get().GetEnumerator()) {
					if (mng_enum.MoveNext()) {
						ManagementObject managementObject = (ManagementObject)mng_enum.Current;
						return (managementObject[Field].ToString() + Unit).Trim();
					}
				}
			} catch (Exception) {
				// Some info maybe not existed in some system, give an empty string if query failed.
				return "";
			}
			return "";
		}

		/// <summary>
		/// Unlike the string overload, this one builds its own scope and searcher and catches
		/// nothing, so WMI errors reach the caller. Every returned object overwrites the label, so
		/// the last one wins. With no rows the label keeps its old text.
		/// </summary>
		private void ShowWMIInfo(String ScopeName, string StrSQL, string Field, Label Object, string Unit) {
			ManagementScope managementScope = new ManagementScope(ScopeName);
			managementScope.Connect();
			ManagementObject managementObject;
			SelectQuery objectQuery = new SelectQuery(StrSQL);
			using (ManagementObjectCollection.ManagementObjectEnumerator mng_enum = new ManagementObjectSearcher(managementScope, objectQuery).Get().GetEnumerator()) {
				while (mng_enum.MoveNext()) {
					managementObject = (ManagementObject)mng_enum.Current;
					Object.Text = managementObject[Field].ToString() + Unit;
				}
			}
		}

		/// <summary>
		/// Runs forever, polling every cycle and pausing with Module1.Sleep(1500) between polls. It
		/// publishes results only through the two string fields, with no locking. When OSVersion is
		/// "6" it parses the output of "netsh wlan show interface". Otherwise it reads two WMI
		/// classes.
		/// </summary>
		private void Thread_ShowWLANInfo() {
			if (OSVersion.Equals("6")) {
				Process netsh = new Process();
				netsh.StartInfo.CreateNoWindow = true;
				netsh.StartInfo.FileName = "netsh";
				netsh.StartInfo.Arguments = "Wlan show interface";

				netsh.StartInfo.RedirectStandardOutput = true;
				netsh.StartInfo.UseShellExecute = false;
				strWLANStrength = "";
				// Status starts at "1" here and becomes "0" after each successful parse, or ""
				// when a parse fails.
				strWLANStatus = "1";
				while (true) {
					// The same Process object is started, drained and closed on every pass.
					// Reading all of standard output before Close lets the child exit without
					// blocking on a full pipe.
					netsh.Start();
					string strNetSHMsg = netsh.StandardOutput.ReadToEnd();
					// Splitting on '\r' leaves each later row starting with '\n'. That part falls
					// before the ':', so the value text taken from index 1 is unaffected.
					string[] rows = strNetSHMsg.Split('\r');

					try {
						// Takes a fixed row of the output. If fewer rows come back, or the row has
						// no ':', the exception is caught and both fields are cleared.
						string[] RStrength = rows[18].Split(':');
						// Strips surrounding spaces and then the percent sign, so a line ending in
						// ": 87%" leaves "87". Text that is not a whole number, such as another
						// field's "866.7", throws here and lands in the catch as no reading.
						strWLANStrength = Convert.ToInt32(RStrength[1].Trim(' ').Trim('%'), 10).ToString();
						strWLANStatus = "0";

					} catch (Exception) {
						strWLANStrength = "";
						strWLANStatus = "";
					}
					netsh.Close();
					Module1.Sleep(1500);
				}
			} else {
				// The scope and both searchers are created once, outside the loop, and each Get()
				// re-runs its query on every pass.
				ManagementScope managementScope = new ManagementScope("\\root\\WMI");
				managementScope.Connect();
				SelectQuery objectQuery1 = new SelectQuery("SELECT Ndis80211ReceivedSignalStrength FROM MSNdis_80211_ReceivedSignalStrength");
				ManagementObjectSearcher managementObjectSearcher1 = new ManagementObjectSearcher(managementScope, objectQuery1);

				SelectQuery objectQuery2 = new SelectQuery("SELECT Ndis80211WEPStatus FROM MSNdis_80211_WEPStatus");
				ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(managementScope, objectQuery2);
				strWLANStrength = "";
				strWLANStatus = "";
				while (true) {
					try {
						// When several adapters report, the last one's value is kept. If a query
						// returns nothing, the previous value stays in place rather than being
						// cleared.
						using (ManagementObjectCollection.ManagementObjectEnumerator mng_enum = managementObjectSearcher1.Get().GetEnumerator()) {
							while (mng_enum.MoveNext()) {
								ManagementObject managementObject = (ManagementObject)mng_enum.Current;
								strWLANStrength = managementObject["Ndis80211ReceivedSignalStrength"].ToString();
							}
						}

						using (ManagementObjectCollection.ManagementObjectEnumerator mng_enum = managementObjectSearcher2.Get().GetEnumerator()) {
							while (mng_enum.MoveNext()) {
								ManagementObject managementObject = (ManagementObject)mng_enum.Current;
								strWLANStatus = managementObject["Ndis80211WEPStatus"].ToString();
							}
						}

					} catch (Exception) {
						// Any WMI error clears both fields, and the signal page shows "No Signal"
						// for that poll.
						strWLANStrength = "";
						strWLANStatus = "";
					}
					Module1.Sleep(1500);
				}
			}
		}

		private void ChangeLanguage() {
			// Reapplies each listed control's localised properties by resource name, using the
			// current UI culture. A control left out of this list keeps its old language.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			resources.ApplyResources(Ant_check_External, "Ant_check_External");
			resources.ApplyResources(Ant_opt_3G, "Ant_opt_3G");
			resources.ApplyResources(Ant_opt_GPS, "Ant_opt_GPS");
			resources.ApplyResources(AS_Antenna_txt, "AS_Antenna_txt");
			resources.ApplyResources(AS_SI_txt, "AS_SI_txt");
			resources.ApplyResources(Batt_GR_Start, "Batt_GR_Start");
			resources.ApplyResources(Batt_Mode0, "Batt_Mode0");
			resources.ApplyResources(Batt_Mode1, "Batt_Mode1");
			resources.ApplyResources(Batt1_Button, "Batt1_Button");
			resources.ApplyResources(Batt2_Button, "Batt2_Button");
			resources.ApplyResources(BG_AntennaSettings, "BG_AntennaSettings");
			resources.ApplyResources(BG_DelayTime, "BG_DelayTime");
			resources.ApplyResources(BG_IgnitionControl, "BG_IgnitionControl");
			resources.ApplyResources(BG_MICSetting, "BG_MICSetting");
			resources.ApplyResources(BG_MoItem, "BG_MoItem");
			resources.ApplyResources(BG_MoOpt, "BG_MoOpt");
			resources.ApplyResources(BT_BattStatus_txt, "BT_BattStatus_txt");
			resources.ApplyResources(BT_ChargeCur_txt, "BT_ChargeCur_txt");
			resources.ApplyResources(BT_DesignCap_txt, "BT_DesignCap_txt");
			resources.ApplyResources(BT_DN_txt, "BT_DN_txt");
			resources.ApplyResources(BT_EM_desc, "BT_EM_desc");
			resources.ApplyResources(BT_FCC_txt, "BT_FCC_txt");
			resources.ApplyResources(BT_GR_desc, "BT_GR_desc");
			resources.ApplyResources(BT_Manufacturer_txt, "BT_Manufacturer_txt");
			resources.ApplyResources(BT_NM_desc, "BT_NM_desc");
			resources.ApplyResources(BT_PowerCon_txt, "BT_PowerCon_txt");
			resources.ApplyResources(BT_RemainCap_txt, "BT_RemainCap_txt");
			resources.ApplyResources(BT_TimeLeft_txt, "BT_TimeLeft_txt");
			resources.ApplyResources(BT_Type_txt, "BT_Type_txt");
			resources.ApplyResources(BT_Vol_txt, "BT_Vol_txt");
			resources.ApplyResources(BT_WorkStatus_txt, "BT_WorkStatus_txt");
			resources.ApplyResources(button1, "button1");
			resources.ApplyResources(button2, "button2");
			resources.ApplyResources(button3, "button3");
			resources.ApplyResources(CopyRight, "CopyRight");
			resources.ApplyResources(Eco_AP_txt, "Eco_AP_txt");
			resources.ApplyResources(Eco_Bluetooth_Dis, "Eco_Bluetooth_Dis");
			resources.ApplyResources(Eco_Bluetooth_Ena, "Eco_Bluetooth_Ena");
			resources.ApplyResources(Eco_Bluetooth_Label, "Eco_Bluetooth_Label");
			resources.ApplyResources(Eco_Brightness_Label, "Eco_Brightness_Label");
			resources.ApplyResources(Eco_DefaultBTN, "Eco_DefaultBTN");
			resources.ApplyResources(Eco_Desc, "Eco_Desc");
			resources.ApplyResources(Eco_ODD_Dis, "Eco_ODD_Dis");
			resources.ApplyResources(Eco_ODD_Ena, "Eco_ODD_Ena");
			resources.ApplyResources(Eco_ODD_Label, "Eco_ODD_Label");
			resources.ApplyResources(Eco_PowerScheme_Label, "Eco_PowerScheme_Label");
			resources.ApplyResources(Eco_PS_txt, "Eco_PS_txt");
			resources.ApplyResources(Eco_TouchScreen_Dis, "Eco_TouchScreen_Dis");
			resources.ApplyResources(Eco_TouchScreen_Ena, "Eco_TouchScreen_Ena");
			resources.ApplyResources(Eco_TouchScreen_Label, "Eco_TouchScreen_Label");
			resources.ApplyResources(Eco_UMode, "Eco_UMode");
			resources.ApplyResources(Eco_WLAN_Dis, "Eco_WLAN_Dis");
			resources.ApplyResources(Eco_WLAN_Ena, "Eco_WLAN_Ena");
			resources.ApplyResources(Eco_WLAN_Label, "Eco_WLAN_Label");
			resources.ApplyResources(Eco_WWAN_Dis, "Eco_WWAN_Dis");
			resources.ApplyResources(Eco_WWAN_Ena, "Eco_WWAN_Ena");
			resources.ApplyResources(Eco_WWAN_Label, "Eco_WWAN_Label");
			resources.ApplyResources(GB_BATTInfo, "GB_BATTInfo");
			resources.ApplyResources(GB_ChargingMode, "GB_ChargingMode");
			resources.ApplyResources(GB_EcoInfo, "GB_EcoInfo");
			resources.ApplyResources(GB_GaugeReset, "GB_GaugeReset");
			resources.ApplyResources(GB_SM, "GB_SM");
			resources.ApplyResources(GB_SysInfo, "GB_SysInfo");
			resources.ApplyResources(GPS_Close_txt, "GPS_Close_txt");
			resources.ApplyResources(GPS_ComAcquired_txt, "GPS_ComAcquired_txt");
			resources.ApplyResources(GPS_ComAcquiring_txt, "GPS_ComAcquiring_txt");
			resources.ApplyResources(GPS_ComInactive_txt, "GPS_ComInactive_txt");
			resources.ApplyResources(GPS_DS, "GPS_DS");
			resources.ApplyResources(GPS_M1, "GPS_M1");
			resources.ApplyResources(GPS_M2, "GPS_M2");
			resources.ApplyResources(GPS_M3, "GPS_M3");
			resources.ApplyResources(GPS_M4, "GPS_M4");
			resources.ApplyResources(GPS_M5, "GPS_M5");
			resources.ApplyResources(GPS_M6, "GPS_M6");
			resources.ApplyResources(GPS_M7, "GPS_M7");
			resources.ApplyResources(GPS_MLog, "GPS_MLog");
			resources.ApplyResources(GPS_Open_txt, "GPS_Open_txt");
			resources.ApplyResources(GPS_Opening_txt, "GPS_Opening_txt");
			resources.ApplyResources(GPS_SelectItem, "GPS_SelectItem");
			resources.ApplyResources(GPS_SI, "GPS_SI");
			resources.ApplyResources(GPS_SM, "GPS_SM");
			resources.ApplyResources(GPS_txt1, "GPS_txt1");
			resources.ApplyResources(GPS_ViewInfo, "GPS_ViewInfo");
			resources.ApplyResources(Ign_DefaultBTN, "Ign_DefaultBTN");
			resources.ApplyResources(Ign_Desc, "Ign_Desc");
			resources.ApplyResources(Ign_DT_Desc, "Ign_DT_Desc");
			resources.ApplyResources(Ign_Ignition_txt, "Ign_Ignition_txt");
			resources.ApplyResources(Ign_opt_PowerOn, "Ign_opt_PowerOn");
			resources.ApplyResources(Ign_SI_txt, "Ign_SI_txt");
			resources.ApplyResources(LoadIndicate, "LoadIndicate");
			resources.ApplyResources(LS_AKB_txt, "LS_AKB_txt");
			resources.ApplyResources(LS_AP_txt, "LS_AP_txt");
			resources.ApplyResources(LS_Bright_desc, "LS_Bright_desc");
			resources.ApplyResources(LS_Bright_txt, "LS_Bright_txt");
			resources.ApplyResources(LS_Dark_desc, "LS_Dark_desc");
			resources.ApplyResources(LS_Envir_txt, "LS_Envir_txt");
			resources.ApplyResources(LS_Gaphic_desc, "LS_Gaphic_desc");
			resources.ApplyResources(LS_Normal_desc, "LS_Normal_desc");
			resources.ApplyResources(LS_Weak_txt, "LS_Weak_txt");
			resources.ApplyResources(Lsr_AutoKB_Backlit, "Lsr_AutoKB_Backlit");
			resources.ApplyResources(Lsr_Opt_Bright, "Lsr_Opt_Bright");
			resources.ApplyResources(Lsr_Opt_Dark, "Lsr_Opt_Dark");
			resources.ApplyResources(Lsr_Opt_Normal, "Lsr_Opt_Normal");
			resources.ApplyResources(Mic_Desc_1, "Mic_Desc_1");
			resources.ApplyResources(Mic_Desc_2, "Mic_Desc_2");
			resources.ApplyResources(Mic_MA_txt, "Mic_MA_txt");
			resources.ApplyResources(Mic_opt_Beamforming, "Mic_opt_Beamforming");
			resources.ApplyResources(Mic_opt_Conference, "Mic_opt_Conference");
			resources.ApplyResources(Mic_SI_txt, "Mic_SI_txt");
			resources.ApplyResources(Mo_MI_txt, "Mo_MI_txt");
			resources.ApplyResources(Mo_Moni_txt, "Mo_Moni_txt");
			resources.ApplyResources(Mo_Trans_txt, "Mo_Trans_txt");
			resources.ApplyResources(MT_BATT_Left_Per, "MT_BATT_Left_Per");
			resources.ApplyResources(MT_BATT_Left_Time, "MT_BATT_Left_Time");
			resources.ApplyResources(MT_CPU_Clock, "MT_CPU_Clock");
			resources.ApplyResources(MT_CPU_Load, "MT_CPU_Load");
			resources.ApplyResources(MT_CPU_Temp, "MT_CPU_Temp");
			resources.ApplyResources(MT_CPU_Voltage, "MT_CPU_Voltage");
			resources.ApplyResources(MT_ELL, "MT_ELL");
			resources.ApplyResources(MT_FAN_Speed, "MT_FAN_Speed");
			resources.ApplyResources(MT_GMCH1_Temp, "MT_GMCH1_Temp");
			resources.ApplyResources(MT_GMCH2_Temp, "MT_GMCH2_Temp");
			resources.ApplyResources(MT_GPU_Temp, "MT_GPU_Temp");
			resources.ApplyResources(MT_HDD_Free_Space, "MT_HDD_Free_Space");
			resources.ApplyResources(MT_HDD_Temp, "MT_HDD_Temp");
			resources.ApplyResources(MT_RAM_Free, "MT_RAM_Free");
			resources.ApplyResources(MT_RequestBG, "MT_RequestBG");
			resources.ApplyResources(MT_TopMost, "MT_TopMost");
			resources.ApplyResources(MT_Virtual_RAM_Free, "MT_Virtual_RAM_Free");
			resources.ApplyResources(MT_WLAN, "MT_WLAN");
			resources.ApplyResources(Sys_BATT_txt, "Sys_BATT_txt");
			resources.ApplyResources(Sys_CPUClk_Txt, "Sys_CPUClk_Txt");
			resources.ApplyResources(Sys_CPULoad_txt, "Sys_CPULoad_txt");
			resources.ApplyResources(Sys_Desc, "Sys_Desc");
			resources.ApplyResources(Sys_OSF_txt, "Sys_OSF_txt");
			resources.ApplyResources(Sys_OSVer_txt, "Sys_OSVer_txt");
			resources.ApplyResources(Sys_PM_txt, "Sys_PM_txt");
			resources.ApplyResources(Sys_RAMFree_txt, "Sys_RAMFree_txt");
			resources.ApplyResources(Sys_SelectItem, "Sys_SelectItem");
			resources.ApplyResources(Sys_WLAN_txt, "Sys_WLAN_txt");

			// While a language change is in progress, mForm is re-localised as well, so it
			// switches language together with this form.
			if (Module1.isLangChanging) {
				mForm.ChangeLanguage();
			}

			// The manager is disposed only if it implements IDisposable. Otherwise this does
			// nothing.
			IDisposable disposable = resources as IDisposable;
			if (disposable != null) disposable.Dispose();
		}

		private void SystemInfoTreeMenu_Select(object sender, TreeViewEventArgs e) {
			// Chooses the page by comparing the node's display text with fixed English strings, so
			// a node whose text differs from these literals matches no branch and nothing changes.
			if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Summary")) {
				PageIndex = (int)RefreshPage.SystemSummary;
				// Summary is the only branch here that both sets PageIndex and turns Timer1 on
				// directly.
				this.Timer1.Enabled = true;
				this.SystemTitle.Text = this.SystemInfoTreeMenu.SelectedNode.Text;
				this.PnlSummary.Visible = true;
				try {
					// Resume throws ThreadStateException when the thread is not suspended, for
					// example on the first visit. The empty catch makes resuming idempotent.
					WLAN_Thrd.Resume();
				} catch (ThreadStateException) {
				}
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("CPU")) {
				// Each hardware branch follows the same steps: set the title with a size that fits
				// the fixed label, repaint it at once, hide the summary panel, list the WMI rows
				// using the given display field, and pause the WLAN poller.
				ShowSysProfileLabel("CPU", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Name", "SELECT * FROM Win32_Processor");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Chipset")) {
				ShowSysProfileLabel("Chipset", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_IDEController");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("GPU")) {
				ShowSysProfileLabel("GPU", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_VideoController");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Sound")) {
				ShowSysProfileLabel("Sound", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_SoundDevice");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Motherboard")) {
				// Longer titles get smaller fonts so they fit the fixed 233 by 60 label: 24 for
				// "Motherboard", 28 for "I/O Ports", 20.5 for "Signal Strength", and 32.5 for
				// short names.
				ShowSysProfileLabel("Motherboard", 24.0f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_MotherboardDevice");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Memory")) {
				ShowSysProfileLabel("Memory", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_PhysicalMemory");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("BIOS")) {
				ShowSysProfileLabel("BIOS", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_BIOS");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("I/O Ports")) {
				ShowSysProfileLabel("I/O Ports", 28.0f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_SerialPort");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("NIC")) {
				ShowSysProfileLabel("NIC", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_NetworkAdapter");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Logical")) {
				ShowSysProfileLabel("Logical", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_LogicalDisk");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Physical")) {
				ShowSysProfileLabel("Physical", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_DiskDrive");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Optical")) {
				ShowSysProfileLabel("Optical", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_CDROMDrive");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Battery")) {
				ShowSysProfileLabel("Battery", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_Battery");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Display")) {
				ShowSysProfileLabel("Display", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_DisplayConfiguration");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("OS")) {
				ShowSysProfileLabel("OS", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowHwListInfo("Caption", "SELECT * FROM Win32_OperatingSystem");
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Temperature")) {
				ShowSysProfileLabel("Temperature", 24.0f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				// This branch leaves WLAN_Thrd as it is, so the poller keeps whatever running or
				// suspended state the previous page left it in.
				ShowTemperatureListInfo();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("FAN Speed")) {
				// The node text is "FAN Speed", but the title is shown as "Fan Speed".
				ShowSysProfileLabel("Fan Speed", 28.0f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowFanSpeedListInfo();
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Voltage")) {
				ShowSysProfileLabel("Voltage", 32.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				ShowVoltageListInfo();
				WLAN_Thrd.Suspend();
			} else if (this.SystemInfoTreeMenu.SelectedNode.Text.Equals("Signal Strength")) {
				ShowSysProfileLabel("Signal Strength", 20.5f);
				this.SystemTitle.Update();
				this.PnlSummary.Visible = false;
				// No Suspend here: ShowSignalStrengthListInfo resumes the poller itself, because
				// this page reads its output.
				ShowSignalStrengthListInfo();
			}
		}

		/// <summary>
		/// Replaces the title font and disposes the old one only after the label holds the new one,
		/// so the label never points at a disposed font. AutoSize is turned off and the size is
		/// fixed, so the font size chosen by the caller decides whether the text fits.
		/// </summary>
		private void ShowSysProfileLabel(String SystemName, float fontsize) {
			this.SystemTitle.Text = SystemName;
			this.SystemTitle.Refresh();
			Font fnt = new System.Drawing.Font("Arial", fontsize, FontStyle.Bold);
			Font old = this.SystemTitle.Font;
			this.SystemTitle.Font = fnt;
			old.Dispose();
			this.SystemTitle.AutoSize = false;
			this.SystemTitle.Width = 233;
			this.SystemTitle.Height = 60;
			this.SystemTitle.Visible = true;
			this.SystemTitle.Refresh();
		}

		private void ShowSignalStrengthListInfo() {
			// Timer1 stays off while the list is rebuilt. SignalStrengthListInfoUpdate writes
			// lst.Items[0].SubItems[1], so the row and its value column must exist before
			// PageIndex selects that update and the timer is re-enabled.
			this.Timer1.Enabled = false;
			this.lst.Items.Clear();
			this.lst.Update();
			ListViewItem listItem;
			string strGroupName = "Signal Strength";
			// The group key and header are both "Signal Strength", and the single "Wireless" row
			// is placed in it.
			listItem = new ListViewItem(lst.Groups.Add(strGroupName, strGroupName));
			listItem.Text = "Wireless";

			if (OSVersion.Equals("6")) {
				// strWLANStrength is written by the polling thread without locking. It holds a
				// whole number, or the empty string for no signal.
				if (!strWLANStrength.Equals("")) {
					// In this branch the poller stores a whole number parsed from netsh, and
					// Module1.SignalQualityToDb converts it before it is shown with a " db"
					// suffix.
					Int32 i = Module1.SignalQualityToDb(Convert.ToInt32(strWLANStrength, 10));
					listItem.SubItems.Add(i.ToString() + " db");
				} else {
					listItem.SubItems.Add("No Signal");
				}
				this.lst.Items.Add(listItem);
			} else {
				if (!strWLANStrength.Equals("")) {
					// In the WMI branch the stored reading is shown as a number with " db" added,
					// with no conversion.
					Int32 i = Convert.ToInt32(strWLANStrength, 10);
					listItem.SubItems.Add(i.ToString() + " db");
				} else {
					listItem.SubItems.Add("No Signal");
				}
				this.lst.Items.Add(listItem);
			}
			PageIndex = (int)RefreshPage.SignalStrength;
			this.Timer1.Enabled = true;
			try {
				// Restarts the poller if an earlier page suspended it. A thread that is already
				// running throws ThreadStateException, which is ignored.
				WLAN_Thrd.Resume();
			} catch (ThreadStateException) {
			}
		}

		/// <summary>
		/// Updates the one existing row in place, using the same rules as
		/// ShowSignalStrengthListInfo: an empty reading becomes "No Signal". It depends on that
		/// method having built the row first.
		/// </summary>
		private void SignalStrengthListInfoUpdate() {
			Int32 temp;
			if (OSVersion.Equals("6")) {
				if (!strWLANStrength.Equals("")) {
					Int32 i = Module1.SignalQualityToDb(Convert.ToInt32(strWLANStrength, 10));
					lst.Items[0].SubItems[1].Text = i.ToString() + " db";
				} else {
					lst.Items[0].SubItems[1].Text = "No Signal";
				}
			} else {
				if (!strWLANStrength.Equals("")) {
					temp = Convert.ToInt32(strWLANStrength, 10);
					lst.Items[0].SubItems[1].Text = temp.ToString() + " db";
				} else {
					lst.Items[0].SubItems[1].Text = "No Signal";
				}
			}
		}

		private void tabPage3_Paint(object sender, PaintEventArgs e) {

		}

		private void LightSensorTable() {
			int x, y, z;
			// Draws straight onto the control's surface. The Graphics and Pen objects are disposed
			// at the end, in the order they were created in reverse.
			System.Drawing.Graphics g = this.Lsr_Scenario.CreateGraphics();
			Pen pen = new Pen(Color.Green, 8);
			g.Clear(Color.White);
			switch (LSObj.SelectMode) {
				case (int)LsrTable.LUX_300:
					// x runs 6, 22, …, 246, so 16 bars are drawn from table entries 0 to 15. Each
					// bar rises from y=127 by half its value; for example, 200 reaches y=27.
					for (z = 0, x = 14 - 8; x < 262; z++, x += 16) {
						g.DrawLine(pen, x, 127, x, 127 - (LSObj.Normal[z] / 2));
					}
					// The caption copies the text of the matching option button, so it follows
					// whatever language ChangeLanguage applied.
					Lsr_APText.Text = this.Lsr_Opt_Normal.Text;
					break;
				case (int)LsrTable.LUX_10:
					for (y = 0, x = 14 - 8; x < 262; y++, x += 16) {
						g.DrawLine(pen, x, 127, x, 127 - (LSObj.Dark2[y] / 2));
					}
					Lsr_APText.Text = this.Lsr_Opt_Dark.Text;
					break;
				case (int)LsrTable.LUX_1000:
					for (y = 0, x = 14 - 8; x < 262; y++, x += 16) {
						g.DrawLine(pen, x, 127, x, 127 - (LSObj.Bright2[y] / 2));
					}
					Lsr_APText.Text = this.Lsr_Opt_Bright.Text;
					break;
			}
			pen.Dispose();
			g.Dispose();
			// Set even when SelectMode matches no case. In that case only the white clear was
			// drawn.
			LSObj.LSTableRead = true;
		}
	}
}
