/*
 * Shows a borderless, always-on-top window at 90% opacity that holds one graph control per
 * hardware or system reading, plus a label for each graph whose resource text becomes that graph's
 * title. Areas painted in the system Control colour become see-through because of the
 * TransparencyKey. timer1 ticks every 1000 ms into timer1_Tick, and releasing the mouse over the
 * form or any graph turns that timer on. Two endless background loops poll on their own and leave
 * their latest results as strings in shared fields: one reads disk size and free space from WMI,
 * the other reads Wi-Fi signal strength from netsh output or from WMI. Closing from the context
 * menu clears Module1.MonitorOpen, and closing the form aborts both threads.
 */
#define TRACE

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using GarroLor;

namespace GManager
{
	public partial class GMonitor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Column index of the next item placed by AdjustMonitorItemPosition.
		/// </summary>
		private int MICX = 0;
        /// <summary>
        /// Row index of the next item; AdjustMonitorItemPosition wraps it back to 0 once it passes
        /// 4, so each column holds five items.
        /// </summary>
        private int MICY = 0;
        private System.Diagnostics.PerformanceCounter CpuTotalCounter;
        private GarroLor.KBCPort ec;
        private float GMCHTemp1;
        private float GMCHTemp2;
        private float CPUTEMP;
        private double FormOpacity;
        private int MousePreX;
        private int MousePreY;
        private string ModuleName;
        /// <summary>
        /// Aborted together with HDD_Thrd when the form closes.
        /// </summary>
        private System.Threading.Thread WLAN_Thrd;
        /// <summary>
        /// Latest Wi-Fi signal reading as text; empty when no reading could be parsed or queried.
        /// </summary>
        private string strWLANStrength;
        /// <summary>
        /// Its meaning depends on the branch Thread_ShowWLANInfo takes: a flag set by netsh
        /// parsing, or the raw Ndis80211WEPStatus value from WMI, which keeps its last value when a
        /// query fails.
        /// </summary>
        private string strWLANStatus;
        private System.Threading.Thread HDD_Thrd;
        /// <summary>
        /// Text of the Size property of the first logical disk WMI returns, or "0" after a failed
        /// pass.
        /// </summary>
        private string HDDSpace;
        /// <summary>
        /// Text of the FreeSpace property of the first row of its own query, or "0" after a failed
        /// pass.
        /// </summary>
        private string HDDFreeSpace;
        /// <summary>
        /// Compared with "6" in Thread_ShowWLANInfo to choose between the netsh and WMI branches.
        /// </summary>
        private string OSVersion;
        private C2DPushDraw.C2DPushDraw CPU_Clk_M;
        private C2DPushDraw.C2DPushDraw CPU_Load_M;
        private C2DPushDraw.C2DPushDraw CPU_Voltage_M;
        private C2DPushDraw.C2DPushDraw CPU_Temp_M;
        private C2DPushDraw.C2DPushDraw GPU_Temp_M;
        private C2DPushDraw.C2DPushDraw GMCH1_Temp_M;
        private C2DPushDraw.C2DPushDraw GMCH2_Temp_M;
        private C2DPushDraw.C2DPushDraw BATT_LeftTime_M;
        private C2DPushDraw.C2DPushDraw BATT_LeftPer_M;
        private C2DPushDraw.C2DPushDraw HDD_Temp_M;
        private C2DPushDraw.C2DPushDraw HDD_FreeSpace_M;
        private C2DPushDraw.C2DPushDraw FAN_SPEED_M;
        private C2DPushDraw.C2DPushDraw FAN_Speed_M;
        private C2DPushDraw.C2DPushDraw RAM_Free_M;
        private C2DPushDraw.C2DPushDraw RAM_VirtualFree_M;
        private C2DPushDraw.C2DPushDraw WLAN_Signal_M;
        private C2DPushDraw.C2DPushDraw LightSensor_M;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private Label MT_BATT_Left_Per;
        private Label MT_BATT_Left_Time;
        private Label MT_CPU_Clock;
        private Label MT_CPU_Load;
        private Label MT_CPU_Temp;
        private Label MT_CPU_Voltage;
        private Label MT_ELL;
        private Label MT_FAN_Speed;
        private Label MT_GMCH1_Temp;
        private Label MT_GMCH2_Temp;
        private Label MT_GPU_Temp;
        private Label MT_HDD_Free_Space;
        private Label MT_HDD_Temp;
        private Label MT_RAM_Free;
        private Label MT_Virtual_RAM_Free;
        private Label MT_WLAN;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        [DllImport("HDSmartdll.dll")]
        public static extern int GetHDDTemp();

        [DllImport("user32.dll")]
        public static extern unsafe IntPtr FindWindowA(char* lpClassName, char* lpWindowName);

		/// <summary>
		/// Only builds the controls; timer1 comes out disabled with a 1000 ms interval, and no
		/// background thread is created here.
		/// </summary>
		public GMonitor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are disposed only on an explicit Dispose; components owns timer1 and
            // contextMenuStrip1, which were created with it as their container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Base disposal also disposes the graph and label controls held in Controls.
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMonitor));
            this.CPU_Clk_M = new C2DPushDraw.C2DPushDraw();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.CPU_Load_M = new C2DPushDraw.C2DPushDraw();
            this.CPU_Voltage_M = new C2DPushDraw.C2DPushDraw();
            this.CPU_Temp_M = new C2DPushDraw.C2DPushDraw();
            this.FAN_Speed_M = new C2DPushDraw.C2DPushDraw();
            this.GPU_Temp_M = new C2DPushDraw.C2DPushDraw();
            this.GMCH1_Temp_M = new C2DPushDraw.C2DPushDraw();
            this.GMCH2_Temp_M = new C2DPushDraw.C2DPushDraw();
            this.BATT_LeftTime_M = new C2DPushDraw.C2DPushDraw();
            this.BATT_LeftPer_M = new C2DPushDraw.C2DPushDraw();
            this.HDD_Temp_M = new C2DPushDraw.C2DPushDraw();
            this.HDD_FreeSpace_M = new C2DPushDraw.C2DPushDraw();
            this.RAM_Free_M = new C2DPushDraw.C2DPushDraw();
            this.RAM_VirtualFree_M = new C2DPushDraw.C2DPushDraw();
            this.WLAN_Signal_M = new C2DPushDraw.C2DPushDraw();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LightSensor_M = new C2DPushDraw.C2DPushDraw();
            this.MT_BATT_Left_Per = new System.Windows.Forms.Label();
            this.MT_BATT_Left_Time = new System.Windows.Forms.Label();
            this.MT_CPU_Clock = new System.Windows.Forms.Label();
            this.MT_CPU_Load = new System.Windows.Forms.Label();
            this.MT_CPU_Temp = new System.Windows.Forms.Label();
            this.MT_CPU_Voltage = new System.Windows.Forms.Label();
            this.MT_ELL = new System.Windows.Forms.Label();
            this.MT_FAN_Speed = new System.Windows.Forms.Label();
            this.MT_GMCH1_Temp = new System.Windows.Forms.Label();
            this.MT_GMCH2_Temp = new System.Windows.Forms.Label();
            this.MT_GPU_Temp = new System.Windows.Forms.Label();
            this.MT_HDD_Free_Space = new System.Windows.Forms.Label();
            this.MT_HDD_Temp = new System.Windows.Forms.Label();
            this.MT_RAM_Free = new System.Windows.Forms.Label();
            this.MT_Virtual_RAM_Free = new System.Windows.Forms.Label();
            this.MT_WLAN = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CPU_Clk_M
            // 
            resources.ApplyResources(this.CPU_Clk_M, "CPU_Clk_M");
            this.CPU_Clk_M.ContextMenuStrip = this.contextMenuStrip1;
            this.CPU_Clk_M.GraphColorOpacity = 0.7058823529411765D;
            this.CPU_Clk_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CPU_Clk_M.Name = "CPU_Clk_M";
            this.CPU_Clk_M.ShowLabel = true;
            this.CPU_Clk_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.CPU_Clk_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // CPU_Load_M
            // 
            resources.ApplyResources(this.CPU_Load_M, "CPU_Load_M");
            this.CPU_Load_M.ContextMenuStrip = this.contextMenuStrip1;
            this.CPU_Load_M.GraphColorOpacity = 0.7058823529411765D;
            this.CPU_Load_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CPU_Load_M.Name = "CPU_Load_M";
            this.CPU_Load_M.ShowLabel = true;
            this.CPU_Load_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.CPU_Load_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // CPU_Voltage_M
            // 
            resources.ApplyResources(this.CPU_Voltage_M, "CPU_Voltage_M");
            this.CPU_Voltage_M.ContextMenuStrip = this.contextMenuStrip1;
            this.CPU_Voltage_M.GraphColorOpacity = 0.7058823529411765D;
            this.CPU_Voltage_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CPU_Voltage_M.Name = "CPU_Voltage_M";
            this.CPU_Voltage_M.ShowLabel = true;
            this.CPU_Voltage_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.CPU_Voltage_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // CPU_Temp_M
            // 
            resources.ApplyResources(this.CPU_Temp_M, "CPU_Temp_M");
            this.CPU_Temp_M.ContextMenuStrip = this.contextMenuStrip1;
            this.CPU_Temp_M.GraphColorOpacity = 0.7058823529411765D;
            this.CPU_Temp_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CPU_Temp_M.Name = "CPU_Temp_M";
            this.CPU_Temp_M.ShowLabel = true;
            this.CPU_Temp_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.CPU_Temp_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // FAN_Speed_M
            // 
            resources.ApplyResources(this.FAN_Speed_M, "FAN_Speed_M");
            this.FAN_Speed_M.ContextMenuStrip = this.contextMenuStrip1;
            this.FAN_Speed_M.GraphColorOpacity = 0.7058823529411765D;
            this.FAN_Speed_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.FAN_Speed_M.Name = "FAN_Speed_M";
            this.FAN_Speed_M.ShowLabel = true;
            this.FAN_Speed_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.FAN_Speed_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // GPU_Temp_M
            // 
            resources.ApplyResources(this.GPU_Temp_M, "GPU_Temp_M");
            this.GPU_Temp_M.ContextMenuStrip = this.contextMenuStrip1;
            this.GPU_Temp_M.GraphColorOpacity = 0.7058823529411765D;
            this.GPU_Temp_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.GPU_Temp_M.Name = "GPU_Temp_M";
            this.GPU_Temp_M.ShowLabel = true;
            this.GPU_Temp_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.GPU_Temp_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // GMCH1_Temp_M
            // 
            resources.ApplyResources(this.GMCH1_Temp_M, "GMCH1_Temp_M");
            this.GMCH1_Temp_M.ContextMenuStrip = this.contextMenuStrip1;
            this.GMCH1_Temp_M.GraphColorOpacity = 0.7058823529411765D;
            this.GMCH1_Temp_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.GMCH1_Temp_M.Name = "GMCH1_Temp_M";
            this.GMCH1_Temp_M.ShowLabel = true;
            this.GMCH1_Temp_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.GMCH1_Temp_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // GMCH2_Temp_M
            // 
            resources.ApplyResources(this.GMCH2_Temp_M, "GMCH2_Temp_M");
            this.GMCH2_Temp_M.ContextMenuStrip = this.contextMenuStrip1;
            this.GMCH2_Temp_M.GraphColorOpacity = 0.7058823529411765D;
            this.GMCH2_Temp_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.GMCH2_Temp_M.Name = "GMCH2_Temp_M";
            this.GMCH2_Temp_M.ShowLabel = true;
            this.GMCH2_Temp_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.GMCH2_Temp_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // BATT_LeftTime_M
            // 
            resources.ApplyResources(this.BATT_LeftTime_M, "BATT_LeftTime_M");
            this.BATT_LeftTime_M.ContextMenuStrip = this.contextMenuStrip1;
            this.BATT_LeftTime_M.GraphColorOpacity = 0.7058823529411765D;
            this.BATT_LeftTime_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.BATT_LeftTime_M.Name = "BATT_LeftTime_M";
            this.BATT_LeftTime_M.ShowLabel = true;
            this.BATT_LeftTime_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.BATT_LeftTime_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // BATT_LeftPer_M
            // 
            resources.ApplyResources(this.BATT_LeftPer_M, "BATT_LeftPer_M");
            this.BATT_LeftPer_M.ContextMenuStrip = this.contextMenuStrip1;
            this.BATT_LeftPer_M.GraphColorOpacity = 0.7058823529411765D;
            this.BATT_LeftPer_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.BATT_LeftPer_M.Name = "BATT_LeftPer_M";
            this.BATT_LeftPer_M.ShowLabel = true;
            this.BATT_LeftPer_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.BATT_LeftPer_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // HDD_Temp_M
            // 
            resources.ApplyResources(this.HDD_Temp_M, "HDD_Temp_M");
            this.HDD_Temp_M.ContextMenuStrip = this.contextMenuStrip1;
            this.HDD_Temp_M.GraphColorOpacity = 0.7058823529411765D;
            this.HDD_Temp_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.HDD_Temp_M.Name = "HDD_Temp_M";
            this.HDD_Temp_M.ShowLabel = true;
            this.HDD_Temp_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.HDD_Temp_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // HDD_FreeSpace_M
            // 
            resources.ApplyResources(this.HDD_FreeSpace_M, "HDD_FreeSpace_M");
            this.HDD_FreeSpace_M.ContextMenuStrip = this.contextMenuStrip1;
            this.HDD_FreeSpace_M.GraphColorOpacity = 0.7058823529411765D;
            this.HDD_FreeSpace_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.HDD_FreeSpace_M.Name = "HDD_FreeSpace_M";
            this.HDD_FreeSpace_M.ShowLabel = true;
            this.HDD_FreeSpace_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.HDD_FreeSpace_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // RAM_Free_M
            // 
            resources.ApplyResources(this.RAM_Free_M, "RAM_Free_M");
            this.RAM_Free_M.ContextMenuStrip = this.contextMenuStrip1;
            this.RAM_Free_M.GraphColorOpacity = 0.7058823529411765D;
            this.RAM_Free_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.RAM_Free_M.Name = "RAM_Free_M";
            this.RAM_Free_M.ShowLabel = true;
            this.RAM_Free_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.RAM_Free_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // RAM_VirtualFree_M
            // 
            resources.ApplyResources(this.RAM_VirtualFree_M, "RAM_VirtualFree_M");
            this.RAM_VirtualFree_M.ContextMenuStrip = this.contextMenuStrip1;
            this.RAM_VirtualFree_M.GraphColorOpacity = 0.7058823529411765D;
            this.RAM_VirtualFree_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.RAM_VirtualFree_M.Name = "RAM_VirtualFree_M";
            this.RAM_VirtualFree_M.ShowLabel = true;
            this.RAM_VirtualFree_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.RAM_VirtualFree_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // WLAN_Signal_M
            // 
            resources.ApplyResources(this.WLAN_Signal_M, "WLAN_Signal_M");
            this.WLAN_Signal_M.ContextMenuStrip = this.contextMenuStrip1;
            this.WLAN_Signal_M.GraphColorOpacity = 0.7058823529411765D;
            this.WLAN_Signal_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.WLAN_Signal_M.Name = "WLAN_Signal_M";
            this.WLAN_Signal_M.ShowLabel = true;
            this.WLAN_Signal_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.WLAN_Signal_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LightSensor_M
            // 
            resources.ApplyResources(this.LightSensor_M, "LightSensor_M");
            this.LightSensor_M.GraphColorOpacity = 0.7058823529411765D;
            this.LightSensor_M.GraphDataColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LightSensor_M.Name = "LightSensor_M";
            this.LightSensor_M.ShowLabel = true;
            this.LightSensor_M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.LightSensor_M.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            // 
            // MT_BATT_Left_Per
            // 
            resources.ApplyResources(this.MT_BATT_Left_Per, "MT_BATT_Left_Per");
            this.MT_BATT_Left_Per.Name = "MT_BATT_Left_Per";
            // 
            // MT_BATT_Left_Time
            // 
            resources.ApplyResources(this.MT_BATT_Left_Time, "MT_BATT_Left_Time");
            this.MT_BATT_Left_Time.Name = "MT_BATT_Left_Time";
            // 
            // MT_CPU_Clock
            // 
            resources.ApplyResources(this.MT_CPU_Clock, "MT_CPU_Clock");
            this.MT_CPU_Clock.Name = "MT_CPU_Clock";
            // 
            // MT_CPU_Load
            // 
            resources.ApplyResources(this.MT_CPU_Load, "MT_CPU_Load");
            this.MT_CPU_Load.Name = "MT_CPU_Load";
            // 
            // MT_CPU_Temp
            // 
            resources.ApplyResources(this.MT_CPU_Temp, "MT_CPU_Temp");
            this.MT_CPU_Temp.Name = "MT_CPU_Temp";
            // 
            // MT_CPU_Voltage
            // 
            resources.ApplyResources(this.MT_CPU_Voltage, "MT_CPU_Voltage");
            this.MT_CPU_Voltage.Name = "MT_CPU_Voltage";
            // 
            // MT_ELL
            // 
            resources.ApplyResources(this.MT_ELL, "MT_ELL");
            this.MT_ELL.Name = "MT_ELL";
            // 
            // MT_FAN_Speed
            // 
            resources.ApplyResources(this.MT_FAN_Speed, "MT_FAN_Speed");
            this.MT_FAN_Speed.Name = "MT_FAN_Speed";
            // 
            // MT_GMCH1_Temp
            // 
            resources.ApplyResources(this.MT_GMCH1_Temp, "MT_GMCH1_Temp");
            this.MT_GMCH1_Temp.Name = "MT_GMCH1_Temp";
            // 
            // MT_GMCH2_Temp
            // 
            resources.ApplyResources(this.MT_GMCH2_Temp, "MT_GMCH2_Temp");
            this.MT_GMCH2_Temp.Name = "MT_GMCH2_Temp";
            // 
            // MT_GPU_Temp
            // 
            resources.ApplyResources(this.MT_GPU_Temp, "MT_GPU_Temp");
            this.MT_GPU_Temp.Name = "MT_GPU_Temp";
            // 
            // MT_HDD_Free_Space
            // 
            resources.ApplyResources(this.MT_HDD_Free_Space, "MT_HDD_Free_Space");
            this.MT_HDD_Free_Space.Name = "MT_HDD_Free_Space";
            // 
            // MT_HDD_Temp
            // 
            resources.ApplyResources(this.MT_HDD_Temp, "MT_HDD_Temp");
            this.MT_HDD_Temp.Name = "MT_HDD_Temp";
            // 
            // MT_RAM_Free
            // 
            resources.ApplyResources(this.MT_RAM_Free, "MT_RAM_Free");
            this.MT_RAM_Free.Name = "MT_RAM_Free";
            // 
            // MT_Virtual_RAM_Free
            // 
            resources.ApplyResources(this.MT_Virtual_RAM_Free, "MT_Virtual_RAM_Free");
            this.MT_Virtual_RAM_Free.Name = "MT_Virtual_RAM_Free";
            // 
            // MT_WLAN
            // 
            resources.ApplyResources(this.MT_WLAN, "MT_WLAN");
            this.MT_WLAN.Name = "MT_WLAN";
            // 
            // GMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.MT_WLAN);
            this.Controls.Add(this.MT_Virtual_RAM_Free);
            this.Controls.Add(this.MT_RAM_Free);
            this.Controls.Add(this.MT_HDD_Temp);
            this.Controls.Add(this.MT_HDD_Free_Space);
            this.Controls.Add(this.MT_GPU_Temp);
            this.Controls.Add(this.MT_GMCH2_Temp);
            this.Controls.Add(this.MT_GMCH1_Temp);
            this.Controls.Add(this.MT_FAN_Speed);
            this.Controls.Add(this.MT_ELL);
            this.Controls.Add(this.MT_CPU_Voltage);
            this.Controls.Add(this.MT_CPU_Temp);
            this.Controls.Add(this.MT_CPU_Load);
            this.Controls.Add(this.MT_CPU_Clock);
            this.Controls.Add(this.MT_BATT_Left_Time);
            this.Controls.Add(this.MT_BATT_Left_Per);
            this.Controls.Add(this.WLAN_Signal_M);
            this.Controls.Add(this.LightSensor_M);
            this.Controls.Add(this.RAM_VirtualFree_M);
            this.Controls.Add(this.RAM_Free_M);
            this.Controls.Add(this.HDD_FreeSpace_M);
            this.Controls.Add(this.HDD_Temp_M);
            this.Controls.Add(this.BATT_LeftPer_M);
            this.Controls.Add(this.BATT_LeftTime_M);
            this.Controls.Add(this.GMCH2_Temp_M);
            this.Controls.Add(this.GMCH1_Temp_M);
            this.Controls.Add(this.GPU_Temp_M);
            this.Controls.Add(this.FAN_Speed_M);
            this.Controls.Add(this.CPU_Temp_M);
            this.Controls.Add(this.CPU_Voltage_M);
            this.Controls.Add(this.CPU_Load_M);
            this.Controls.Add(this.CPU_Clk_M);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GMonitor";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GMonitor_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMonitor_MouseMove);
            this.Load += new System.EventHandler(this.GMonitor_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Advances the grid slot for the next monitor item: a visible item moves down one row, and
        /// once the row passes 4 the next column starts at row 0. From (0,0), five visible calls
        /// raise the row to 5, and the fifth call wraps to column 1, row 0. A hidden item leaves
        /// the slot unchanged.
        /// </summary>
        private void AdjustMonitorItemPosition(bool ObjectVisible)
        {
            if (ObjectVisible)
            { 
                MICY = MICY + 1;
            }

            if (MICY > 4)
            {
                MICX = MICX + 1;
                MICY = 0;
            }
		}

        /// <summary>
        /// The form and every graph control share this handler, so releasing the mouse anywhere on
        /// the window resumes the one-second refresh.
        /// </summary>
        private void GMonitor_MouseUp(object sender, MouseEventArgs e)
        {
            timer1.Enabled = true;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The flag is cleared first; Close then raises GMonitor_FormClosing, which stops the
            // polling threads.
            Module1.MonitorOpen = false;
            Close();
        }

        private void GMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Thread.Abort throws ThreadStateException for some thread states; the exception is
            // swallowed so the form still closes.
            try
            {
                WLAN_Thrd.Abort();
                HDD_Thrd.Abort();
            }
            catch (ThreadStateException)
            {
            }
        }

        /// <summary>
        /// Polls forever on its own thread, refreshing HDDSpace and HDDFreeSpace on each pass with
        /// Module1.Sleep(1500) between passes. The scope and both searchers are built once and
        /// reused.
        /// </summary>
        private void Thread_ShowHDDInfo()
        {
            ManagementScope Scope = new ManagementScope(@"\root\CIMV2");

            // Connect sits outside the loop's try, so an exception here ends the thread before any
            // value is written.
            Scope.Connect();

            ManagementObjectSearcher searcher1 = new ManagementObjectSearcher(Scope, new SelectQuery("SELECT Size FROM Win32_LogicalDisk"));

            ManagementObjectSearcher searcher2 = new ManagementObjectSearcher(Scope, new SelectQuery("SELECT FreeSpace FROM Win32_LogicalDisk"));

            while (true)
            {
                try
                {
                    // Only the first logical disk returned is used. Each query takes its first row
                    // independently, and each pass's results are released at once.
                    using (ManagementObjectCollection sizes = searcher1.Get())
                    {
                        foreach (ManagementObject obj in sizes)
                        {
                            // If a disk reports a null Size, ToString throws, and the catch sets
                            // both values to "0".
                            HDDSpace = obj["Size"].ToString();
                            break;
                        }
                    }

                    using (ManagementObjectCollection freeSpaces = searcher2.Get())
                    {
                        foreach (ManagementObject obj in freeSpaces)
                        {
                            HDDFreeSpace = obj["FreeSpace"].ToString();
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure in either query resets both strings, so after an error they never
                    // pair a fresh value with a stale one.
                    HDDSpace = "0";
                    HDDFreeSpace = "0";
                }
                Module1.Sleep(1500);
            }
        }

        /// <summary>
        /// Runs forever on its own thread. OSVersion picks the source once at start, and each
        /// branch waits Module1.Sleep(1500) between passes.
        /// </summary>
        private void Thread_ShowWLANInfo()
        {
            if (OSVersion.Equals("6"))
            {
                // One Process object is configured once and started again on each pass. Standard
                // output is redirected so its text can be read, which requires UseShellExecute to
                // be false.
                Process netshProcess = new Process();
                netshProcess.StartInfo.CreateNoWindow = true;
                netshProcess.StartInfo.FileName = "netsh";
                netshProcess.StartInfo.Arguments = "Wlan show interface";
                netshProcess.StartInfo.RedirectStandardOutput = true;
                netshProcess.StartInfo.UseShellExecute = false;
                strWLANStrength = "";
                strWLANStatus = "1";

                while (true)
                {
                    netshProcess.Start();
                    // ReadToEnd returns only after netsh closes its output, so each pass waits for
                    // the command to finish.
                    string netshOutput = netshProcess.StandardOutput.ReadToEnd();

                    // Splitting on '\r' leaves a '\n' at the start of each later row; it lands
                    // before the colon, in the part that is discarded.
                    string[] rows = netshOutput.Split('\r');

                    try
                    {
                        // The reading is taken from row 18 by position. Output with fewer rows, or
                        // a row without a colon, throws and is caught; a different layout or
                        // language can put another line at that index.
                        string[] RStrength = rows[18].Split(':');
                        // Keeps only the number, e.g. " 87%" becomes "87"; other text throws. Status
                        // "0" marks a parsed reading and "1" marks no reading.
                        strWLANStrength = Convert.ToInt32(RStrength[1].Trim(' ').Trim('%'), 10).ToString();
                        strWLANStatus = "0";
                    }
                    catch (Exception)
                    {
                        strWLANStrength = "";
                        strWLANStatus = "1";
                    }
                    // Releases this run's process resources before the next Start on the same
                    // object.
                    netshProcess.Close();
                    Module1.Sleep(1500);
                }
            }
            else
            {
                // Used for any OSVersion other than exactly "6". Reads the NDIS 802.11
                // signal-strength and WEP-status classes from root\WMI.
                ManagementScope WLANScope = new ManagementScope(@"\root\WMI");

                WLANScope.Connect();
                ManagementObjectSearcher searcher1 = new ManagementObjectSearcher(WLANScope, new SelectQuery("SELECT Ndis80211ReceivedSignalStrength FROM MSNdis_80211_ReceivedSignalStrength"));
                ManagementObjectSearcher searcher2 = new ManagementObjectSearcher(WLANScope, new SelectQuery("SELECT Ndis80211WEPStatus FROM MSNdis_80211_WEPStatus"));
                // Both start empty here, unlike in the netsh branch, so strWLANStatus stays empty
                // until the first status query succeeds.
                strWLANStrength = "";
                strWLANStatus = "";

                while (true)
                {
                    try
                    {
                        // When there are several adapters, the last object returned wins. Each
                        // pass's results are released at once.
                        using (ManagementObjectCollection strengths = searcher1.Get())
                        {
                            foreach (ManagementObject obj in strengths)
                            {
                                strWLANStrength = obj["Ndis80211ReceivedSignalStrength"].ToString();
                            }
                        }

                        using (ManagementObjectCollection statuses = searcher2.Get())
                        {
                            foreach (ManagementObject obj in statuses)
                            {
                                strWLANStatus = obj["Ndis80211WEPStatus"].ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Only the strength is cleared on failure; strWLANStatus keeps its last
                        // value.
                        strWLANStrength = "";
                    }
                    Module1.Sleep(1500);
                }
            }
        }

        /// <summary>
        /// Reloads the label texts for the current UI culture, then copies each label's text into
        /// the title of its graph.
        /// </summary>
        public void ChangeLanguage()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMonitor));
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
            resources.ApplyResources(MT_Virtual_RAM_Free, "MT_Virtual_RAM_Free");
            resources.ApplyResources(MT_WLAN, "MT_WLAN");
            // Runs after every ApplyResources call so the titles pick up the new texts;
            // LightSensor_M takes its title from MT_ELL.
            BATT_LeftPer_M.SetTitle(MT_BATT_Left_Per.Text);
            BATT_LeftTime_M.SetTitle(MT_BATT_Left_Time.Text);
            CPU_Clk_M.SetTitle(MT_CPU_Clock.Text);
            CPU_Load_M.SetTitle(MT_CPU_Load.Text);
            CPU_Temp_M.SetTitle(MT_CPU_Temp.Text);
            CPU_Voltage_M.SetTitle(MT_CPU_Voltage.Text);
            LightSensor_M.SetTitle(MT_ELL.Text);
            FAN_Speed_M.SetTitle(MT_FAN_Speed.Text);
            GMCH1_Temp_M.SetTitle(MT_GMCH1_Temp.Text);
            GMCH2_Temp_M.SetTitle(MT_GMCH2_Temp.Text);
            GPU_Temp_M.SetTitle(MT_GPU_Temp.Text);
            HDD_FreeSpace_M.SetTitle(MT_HDD_Free_Space.Text);
            HDD_Temp_M.SetTitle(MT_HDD_Temp.Text);
            RAM_Free_M.SetTitle(MT_RAM_Free.Text);
            RAM_VirtualFree_M.SetTitle(MT_Virtual_RAM_Free.Text);
            WLAN_Signal_M.SetTitle(MT_WLAN.Text);
            // The manager is disposed only if its type implements IDisposable.
            var disposable = resources as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
	}
}
