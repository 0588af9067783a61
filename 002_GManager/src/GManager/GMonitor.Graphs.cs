/*
 * A floating window that draws a scrolling graph for each selected hardware reading. GMonitor_Load
 * creates the EC and light sensor ports, the CPU counter and the WLAN and HDD threads, and then
 * calls ReloadObject. ReloadObject reads the Monitor_Config registry key, places each ticked item
 * through PlaceItem using the shared MICX/MICY position, sizes the window and starts timer1. Every
 * timer1 tick feeds one new value to each visible graph. The readings use the EC offsets from
 * Form1, so both windows read the same words.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using C2DPushDraw;
using Microsoft.Win32;

namespace GManager
{
    public partial class GMonitor : System.Windows.Forms.Form
    {
        /// <summary>Size of one item: its label above its graph.</summary>
        private const int ItemWidth = 196, ItemHeight = 90, LabelHeight = 16;
        /// <summary>
        /// The light sensor port that the lux graph reads on each tick.
        /// </summary>
        private SyriLix.ECPort LSPort;

        private void GMonitor_Load(object sender, EventArgs e)
        {
            ec = new GarroLor.KBCPort();
            LSPort = new SyriLix.ECPort();
            // This is a rate counter: its first NextValue returns 0, so the first point on the
            // load graph is 0.
            CpuTotalCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
            ModuleName = FirstWMIValue("SELECT Model FROM Win32_ComputerSystem", "Model");
            OSVersion = FirstWMIValue("SELECT Version FROM Win32_OperatingSystem", "Version").Split('.')[0];
            WLAN_Thrd = new Thread(Thread_ShowWLANInfo);
            WLAN_Thrd.IsBackground = true;
            WLAN_Thrd.Start();
            HDD_Thrd = new Thread(Thread_ShowHDDInfo);
            HDD_Thrd.IsBackground = true;
            HDD_Thrd.Start();
            ReloadObject();
        }

        /// <summary>The first object's value, as Form1's ShowWMIInfo gives it; "" when absent.</summary>
        private static string FirstWMIValue(string query, string field)
        {
            try
            {
                ManagementScope scope = new ManagementScope("\\root\\CIMV2");
                scope.Connect();
                foreach (ManagementObject obj in new ManagementObjectSearcher(scope, new SelectQuery(query)).Get())
                {
                    // Returns on the first object. A null field throws on ToString, and that
                    // exception also ends up as "".
                    return obj[field].ToString().Trim();
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Applies the settings that Form1 keeps under Monitor_Config: the ticked items in columns
        /// of five, their ranges and titles, background, opacity, TopMost and the interval.
        /// </summary>
        public unsafe void ReloadObject()
        {
            // CreateSubKey opens the key or creates it. On a new empty key, every GetValue returns
            // null, which Convert.ToBoolean turns into false, so no item is shown.
            RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE").CreateSubKey("LANTEBEX").CreateSubKey("GManager").CreateSubKey("Monitor_Config");
            SyriLix.MemInfo mem;
            // The placement cursor is reset, so a reload lays the items out again from the
            // top-left corner.
            MICX = 0;
            MICY = 0;
            PlaceItem(key, "CPU_Clock", CPU_Clk_M, MT_CPU_Clock, 0, 4000, "MHz");
            PlaceItem(key, "CPU_Load", CPU_Load_M, MT_CPU_Load, 0, 100, "%");
            PlaceItem(key, "CPU_Voltage", CPU_Voltage_M, MT_CPU_Voltage, 0, 2, "V");
            PlaceItem(key, "CPU_Temp", CPU_Temp_M, MT_CPU_Temp, 0, 100, "C");
            PlaceItem(key, "FAN_Speed", FAN_Speed_M, MT_FAN_Speed, 0, 6000, "RPM");
            PlaceItem(key, "GPU_Temp", GPU_Temp_M, MT_GPU_Temp, 0, 100, "C");
            PlaceItem(key, "GMCH1_Temp", GMCH1_Temp_M, MT_GMCH1_Temp, 0, 100, "C");
            PlaceItem(key, "GMCH2_Temp", GMCH2_Temp_M, MT_GMCH2_Temp, 0, 100, "C");
            PlaceItem(key, "BATT_Left_Time", BATT_LeftTime_M, MT_BATT_Left_Time, 0, 300, "min");
            PlaceItem(key, "BATT_Left_Per", BATT_LeftPer_M, MT_BATT_Left_Per, 0, 100, "%");
            PlaceItem(key, "HDD_Temp", HDD_Temp_M, MT_HDD_Temp, 0, 100, "C");
            PlaceItem(key, "HDD_Free_Space", HDD_FreeSpace_M, MT_HDD_Free_Space, 0, 100, "%");
            // The top of the RAM graph's range is the total physical memory in MB.
            PlaceItem(key, "RAM_Free", RAM_Free_M, MT_RAM_Free, 0, Module1.GetPhysTotal(&mem) / 1024, "MB");
            PlaceItem(key, "Virtual_RAM_Free", RAM_VirtualFree_M, MT_Virtual_RAM_Free, 0, Module1.GetVirtualTotal(&mem) / 1024, "MB");
            PlaceItem(key, "WLAN", WLAN_Signal_M, MT_WLAN, -100, 0, "db");
            PlaceItem(key, "ELL", LightSensor_M, MT_ELL, 0, 255, "lux");
            // MICX counts full columns of five and MICY counts the items in the column being
            // filled, which adds one more column when it is non-zero. MICX 1 and MICY 2 give 2 ×
            // 196 = 392 wide and 5 × 90 = 450 high. With no items shown, the window is still 196 ×
            // 90.
            ClientSize = new Size(Math.Max(1, MICX + (MICY > 0 ? 1 : 0)) * ItemWidth, (MICX > 0 ? 5 : Math.Max(1, MICY)) * ItemHeight);

            if (Convert.ToBoolean(key.GetValue("BGNull")))
            {
                // Pixels that match TransparencyKey are drawn transparent, so the background
                // disappears.
                BackColor = TransparencyKey;
            }
            else
            {
                // Missing colour values convert to 0, which gives black.
                BackColor = Color.FromArgb(Convert.ToInt32(key.GetValue("BGColor_R")), Convert.ToInt32(key.GetValue("BGColor_G")), Convert.ToInt32(key.GetValue("BGColor_B")));
            }
            // The value is a percentage that defaults to 50, which gives an opacity of 0.5.
            FormOpacity = Convert.ToInt32(key.GetValue("Transparency", 50)) / 100.0;
            Opacity = FormOpacity;
            TopMost = Convert.ToBoolean(key.GetValue("TopMost"));
            // The value is stored in seconds. Zero or a negative value is raised to 1, so the
            // interval is never below 1000 ms.
            timer1.Interval = Math.Max(1, Convert.ToInt32(key.GetValue("Interval", 1))) * 1000;
            timer1.Enabled = true;
            key.Close();
        }

        private void PlaceItem(RegistryKey key, string name, C2DPushDraw.C2DPushDraw graph, Label label, float min, float max, string unit)
        {
            bool shown = Convert.ToBoolean(key.GetValue(name));
            // The range is passed as a PointF, with X as the minimum and Y as the maximum.
            graph.SetRange(new PointF(min, max));
            graph.SetUnit(unit);
            graph.SetTitle(label.Text);
            // Only shown items are moved; hidden items keep their old place while invisible.
            if (shown)
            {
                label.Location = new Point(MICX * ItemWidth, MICY * ItemHeight);
                label.Size = new Size(ItemWidth - 6, LabelHeight);
                graph.Location = new Point(MICX * ItemWidth, MICY * ItemHeight + LabelHeight);
                graph.Size = new Size(ItemWidth - 6, ItemHeight - LabelHeight - 4);
            }
            graph.Visible = shown;
            label.Visible = shown;
            AdjustMonitorItemPosition(shown);
        }

        /// <summary>One new reading into each shown graph.</summary>
        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            SyriLix.MemInfo mem;
            // This runs a WMI query on every tick, but only while the clock graph is visible.
            Push(CPU_Clk_M, () => Convert.ToSingle(FirstWMIValue("SELECT CurrentClockSpeed FROM Win32_Processor", "CurrentClockSpeed")));
            Push(CPU_Load_M, () => CpuTotalCounter.NextValue());
            Push(CPU_Voltage_M, () => ec._GetECSpace(Form1.EC_CPU_VOLTAGE) / 1000f);
            Push(CPU_Temp_M, () => ec._GetECSpace(Form1.EC_CPU_TEMP) & 0xFF);
            Push(FAN_Speed_M, () => ec._GetECSpace(Form1.EC_FAN_SPEED));
            Push(GPU_Temp_M, () => ec._GetECSpace(Form1.EC_GPU_TEMP) & 0xFF);
            Push(GMCH1_Temp_M, () => ec._GetECSpace(Form1.EC_GMCH1_TEMP) & 0xFF);
            Push(GMCH2_Temp_M, () => ec._GetECSpace(Form1.EC_GMCH2_TEMP) & 0xFF);
            // Always reads battery 1's time-left word, in minutes.
            Push(BATT_LeftTime_M, () => ec._GetECSpace((byte)Form1.ECSpace.Batt1 + Form1.BATT_TIME_LEFT));
            Push(BATT_LeftPer_M, () => ec._GetBatteryPercent());
            Push(HDD_Temp_M, () => GetHDDTemp());
            Push(HDD_FreeSpace_M, () => (float)(Convert.ToDouble(HDDFreeSpace) * 100 / Convert.ToDouble(HDDSpace)));
            // Both memory values are read on every tick, before the lambdas run, even when their
            // graphs are hidden.
            uint free = Module1.GetPhysFree(&mem) / 1024, virtualFree = Module1.GetVirtualFree(&mem) / 1024;
            Push(RAM_Free_M, () => free);
            Push(RAM_VirtualFree_M, () => virtualFree);
            // With no WLAN reading yet, the value is -100, the bottom of the graph's range.
            Push(WLAN_Signal_M, () => strWLANStrength.Equals("") ? -100 : (OSVersion.Equals("6") ? Module1.SignalQualityToDb(Convert.ToInt32(strWLANStrength)) : Convert.ToInt32(strWLANStrength)));
            Push(LightSensor_M, () => LSPort._ReadLSRLux());
        }

        /// <summary>A reading that can't be had this tick (no value yet) is left out.</summary>
        private static void Push(C2DPushDraw.C2DPushDraw graph, Func<float> reading)
        {
            // Returning here for hidden graphs also skips their WMI and EC reads.
            if (!graph.Visible)
            {
                return;
            }
            try
            {
                // The reading runs inside the try, so a failed conversion or port read only drops
                // this tick's point.
                graph.SetLastData(reading());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Dragging with the left button moves the window; the timer waits until MouseUp.</summary>
        private void GMonitor_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                timer1.Enabled = false;
                // The window moves by how far the cursor has moved since its last position with no
                // button held. A press at (20,30) dragged to (25,28) moves the window 5 right and
                // 2 up.
                Left += e.X - MousePreX;
                Top += e.Y - MousePreY;
            }
            else
            {
                // With no left button held, the cursor position is stored as the anchor for the
                // next drag.
                MousePreX = e.X;
                MousePreY = e.Y;
            }
        }
    }
}
