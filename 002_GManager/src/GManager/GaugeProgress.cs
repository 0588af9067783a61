/*
 * Runs a battery gauge reset as a modal progress window. On load it uses powercfg to turn off the
 * critical and low battery actions, reads the starting battery percent from the EC, starts the
 * battery-learn command, disables the battery-low SMI and writes a header to the log. A 500 ms
 * timer then polls the percent through four discharge and charge steps, updating labels, lamps and
 * bar and appending one log row per tick, with a .tmp copy refreshed each time. Closing before the
 * run ends asks for confirmation through GaugeCancel; an accepted close restores the saved SMI
 * value, stops the timer and sends the stop command.
 */
using System;
using System.Drawing.Imaging;
using System.Security;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Management;
using System.IO;

namespace GManager
{
    public partial class GaugeProgress : Form
    {
        /// <summary>
        /// Confirmation dialog, created anew for each close attempt made before the run finishes
        /// and disposed once it returns.
        /// </summary>
        GaugeCancel mGaugeCancel;
        /// <summary>
        /// EC access object, created in Load and used by the tick, the row builder and the close
        /// handler.
        /// </summary>
        GarroLor.KBCPort ec;
        /// <summary>
        /// Battery percent at start, which counts as 100% of step 1; it is forced to at least 1 so
        /// the step 1 division never divides by zero.
        /// </summary>
        int Step1Gap;
        /// <summary>
        /// Per-step progress from 0 to 100; each value only grows, because the tick keeps the
        /// larger of the old value and the new reading.
        /// </summary>
        int Step1Process;
        int Step2Process;
        int Step3Process;

        /// <summary>
        /// Both paths are relative to the working directory; the .tmp file is a full copy of the
        /// log.
        /// </summary>
        String LogPath;
        String TempLogPath;
        /// <summary>
        /// LogTime counts ticks, and BackupLogTime takes the tick count at which the .tmp copy was
        /// last refreshed.
        /// </summary>
        int LogTime;
        int BackupLogTime;

        /// <summary>
        /// Value returned by _DisableBatteryLowSMI, passed back to _EnableBatteryLowSMI when the
        /// form closes.
        /// </summary>
        byte RestoreSMIReg;

        public GaugeProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button only closes the form; FormClosing decides whether to ask for confirmation and
        /// what to restore.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GaugeProgress_Load(object sender, EventArgs e)
        {
            try
            {
                // One Process object is started twice with changed arguments. The critical and low
                // battery actions stay off for the run and are switched back on only after a
                // confirmed cancel.
                Process mProcess = new Process();
                mProcess.StartInfo.FileName = "powercfg.exe";
                mProcess.StartInfo.Arguments = " /B critical /Activate off";
                mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                mProcess.Start();

                mProcess.StartInfo.FileName = "powercfg.exe";
                mProcess.StartInfo.Arguments = " /B low /Activate off";
                mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                mProcess.Start();
            }
            catch (Exception ex)
            {
                // A failure to start powercfg only shows the exception, and the reset goes on.
                MessageBox.Show(ex.ToString());

            }

            // A WinForms timer ticks from the message loop, so the first tick comes after Load has
            // created ec.
            Step1Gap = 0;
            Step1Process = 0;
            Step2Process = 0;
            timer1.Interval = 500;
            timer1.Enabled = true;
            ec = new GarroLor.KBCPort();
            Step1Gap = ec._GetBatteryPercent();
            // Load writes 0x01 to the battery-learn command and every accepted close writes 0xff;
            // keep the two writes paired.
            GarroLor.EcIf2.EcIf2CmdWrite(GarroLor.KBCPort.CMD_START_BATTLEARN, 0x01);
            // With a starting reading of 0, step 1 would divide by zero. With 1 instead, a percent
            // of 0 gives (1-0)*100/1 = 100, and step 1 completes on the first tick.
            if (Step1Gap == 0){ Step1Gap = 1; }

            // Must stay paired with the _EnableBatteryLowSMI(RestoreSMIReg) calls in FormClosing.
            RestoreSMIReg = ec._DisableBatteryLowSMI();

            ushort BIF2 = 0;

            //LogFile init
            LogPath = ".\\GaugeResetLog.txt";
            TempLogPath = ".\\GaugeResetLog.tmp";
            LogTime = 0;
            BackupLogTime = 0;
            // A new log gets a header that marks an absent battery "Not Plug in!". An existing log
            // gets the same header appended with "-----", so each run adds its own header block.
            if (!File.Exists(LogPath))
            {
                StreamWriter sw = File.CreateText(LogPath);
                try
                {
                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    sw.WriteLine("G-Manager Guage Reset Log File");
                    DateTime now = System.DateTime.Now;
                    sw.WriteLine("Build Time:" + System.Convert.ToString(now));

                    // Bit 0x01 of the present register marks battery 1 and bit 0x10 marks battery
                    // 2; BatteryLogRow tests the same bits.
                    if ((ec._GetKBCRegister(Form1.REG_BATT_PRESENT) & 0x01) == 0x01)    //BIF1 Battery Present?
                    {
                        BIF2 = ec._GetECSpace((byte)Form1.ECSpace.Batt1 + Form1.BATT_FCC);      //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT1:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT1:Not Plug in!");
                    }
                    if ((ec._GetKBCRegister(Form1.REG_BATT_PRESENT) & 0x10) == 0x10)   //BAT2 Battery Present?
                    {
                        BIF2 = ec._GetECSpace((byte)Form1.ECSpace.Batt2 + Form1.BATT_FCC);           //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT2:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT2:Not Plug in!");
                    }

                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    // Five columns per battery, matching BatteryLogRow as the tick calls it, with
                    // temperature false.
                    sw.WriteLine("Log Time\t\tGuage Status\tBATT1 Vol(AD)\tBATT1 Vol(BQ)\tBATT1 RMC\tBATT1 CUR\tBATT1 CAP\tBATT2 Vol(AD)\tBATT2 Vol(BQ)\tBATT2 RMC\tBATT2 CUR\tBATT2 CAP");
                    sw.Close();

                    // File.Copy without overwrite throws if the target exists, so the old .tmp is
                    // deleted first.
                    File.Delete(TempLogPath);
                    File.Copy(LogPath, TempLogPath);
                }
                finally
                {
                    if (sw != null)
                        sw.Dispose();
                }
            }
            else
            {
                // Opens the existing log in append mode, so earlier runs are kept.
                StreamWriter sw = new StreamWriter(LogPath, true);

                try
                {
                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    sw.WriteLine("G-Manager Guage Reset Log File");
                    DateTime now = System.DateTime.Now;
                    sw.WriteLine("Build Time:" + System.Convert.ToString(now));

                    if ((ec._GetKBCRegister(Form1.REG_BATT_PRESENT) & 0x01) == 0x01)    //BIF1 Battery Present?
                    {
                        BIF2 = ec._GetECSpace((byte)Form1.ECSpace.Batt1 + Form1.BATT_FCC);      //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT1:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT1:-----");
                    }
                    if ((ec._GetKBCRegister(Form1.REG_BATT_PRESENT) & 0x10) == 0x10)    //BAT2 Battery Present?
                    {
                        BIF2 = ec._GetECSpace((byte)Form1.ECSpace.Batt2 + Form1.BATT_FCC);           //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT2:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT2:-----");
                    }

                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    sw.WriteLine("Log Time\t\tGuage Status\tBATT1 Vol(AD)\tBATT1 Vol(BQ)\tBATT1 RMC\tBATT1 CUR\tBATT1 CAP\tBATT2 Vol(AD)\tBATT2 Vol(BQ)\tBATT2 RMC\tBATT2 CUR\tBATT2 CAP");
                    sw.Close();

                    File.Delete(TempLogPath);
                    File.Copy(LogPath, TempLogPath);
                }
                finally
                {
                    if (sw != null)
                        sw.Dispose();
                }
            }


        }

        /// <summary>
        /// The tick sets the text to "Exit" only when step 4 reaches 100%, so a finished run closes
        /// without asking.
        /// </summary>
        private void GaugeProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (EGR_CancelBTN.Text.Equals("Exit"))
            {
                // Undoes Load's SMI change and battery-learn start, and stops polling before the
                // form goes.
                ec._EnableBatteryLowSMI(RestoreSMIReg);
                timer1.Enabled = false;
                GarroLor.EcIf2.EcIf2CmdWrite(GarroLor.KBCPort.CMD_STOP_BATTLEARN, 0xff);
                e.Cancel = false;
            }
            else
            {
                // While the run is still going, including a close from the title bar, the user is
                // asked first. Yes undoes the setup, and any other answer keeps the form and the
                // run going.
                mGaugeCancel = new GaugeCancel();
                if (mGaugeCancel.ShowDialog() == DialogResult.Yes)
                {
                    ec._EnableBatteryLowSMI(RestoreSMIReg);
                    timer1.Enabled = false;
                    GarroLor.EcIf2.EcIf2CmdWrite(GarroLor.KBCPort.CMD_STOP_BATTLEARN, 0xff);
                    e.Cancel = false;

                    try
                    {
                        Process mProcess = new Process();
                        mProcess.StartInfo.FileName = "powercfg.exe";
                        mProcess.StartInfo.Arguments = " /B critical /Activate on";
                        mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        mProcess.Start();

                        mProcess.StartInfo.FileName = "powercfg.exe";
                        mProcess.StartInfo.Arguments = " /B low /Activate on";
                        mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        mProcess.Start();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                }
                else
                {
                    // The timer stays enabled, so polling and logging continue.
                    e.Cancel = true;
                }
                mGaugeCancel.Dispose();
            }
        }


        /// <summary>
        /// The four steps of the reset, from the battery percent the EC reports: discharge from the
        /// starting level (Step1Gap) to empty, charge to full, discharge to empty, charge to full.
        /// Each tick lights the step's lamp, moves the bar and logs a row.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The first step whose progress is below 100 is the current one.
            int percent = ec._GetBatteryPercent();
            int step;
            if (Step1Process < 100)
            {
                // Example: Step1Gap 80 and percent 60 give (80-60)*100/80 = 25. A percent above
                // the start gives a negative value, which Max discards; a percent of 0 gives 100.
                Step1Process = Math.Max(Step1Process, Math.Min(100, (Step1Gap - percent) * 100 / Step1Gap));
                step = 1;
            }
            else if (Step2Process < 100)
            {
                // A step reaches 100 on one tick, and the next step is taken on the following
                // tick; pinning the earlier value keeps its label at 100.
                Step1Process = 100;
                // Step 2 shows the percent itself and step 3 shows 100 minus it. A battery at 30%
                // therefore shows 30 in step 2 and 70 in step 3.
                Step2Process = Math.Max(Step2Process, percent);
                step = 2;
            }
            else if (Step3Process < 100)
            {
                Step2Process = 100;
                Step3Process = Math.Max(Step3Process, 100 - percent);
                step = 3;
            }
            else
            {
                step = 4;
            }
            // Step 4 shows the live percent, which is not kept at its maximum, and shows 0 before
            // step 4.
            int step4Process = step == 4 ? percent : 0;
            ProcessShow1.Text = "Discharging (" + Step1Process + "%)";
            ProcessShow2.Text = "Charging (" + Step2Process + "%)";
            ProcessShow3.Text = "Discharging (" + Step3Process + "%)";
            ProcessShow4.Text = "Finish (" + step4Process + "%)";
            System.Windows.Forms.Label[] texts = { ProcessShow1, ProcessShow2, ProcessShow3, ProcessShow4 };
            for (int i = 0; i < 4; i++)
            {
                // The current step's label is black and the others are white.
                texts[i].ForeColor = i + 1 == step ? System.Drawing.Color.Black : System.Drawing.Color.White;
            }
            // Lamp 1 is always shown. Lamps 2 to 4 and their _bk images appear once their step is
            // reached, and they stay shown because the step never goes back.
            pbLight2.Visible = pbLight2_bk.Visible = step >= 2;
            pbLight3.Visible = pbLight3_bk.Visible = step >= 3;
            pbLight4.Visible = pbLight4_bk.Visible = step >= 4;
            // Each step fills a quarter of the bar. Step 2 at 40 gives (100+40)/4 = 35, and step 4
            // at 100 gives (300+100)/4 = 100.
            progressBar1.Value = ((step - 1) * 100 + new int[] { Step1Process, Step2Process, Step3Process, step4Process }[step - 1]) / 4;

            LogTime++;
            // One row is appended every half second, and the .tmp copy is then overwritten with
            // the whole log.
            File.AppendAllText(LogPath, BatteryLogRow(ec, "Step " + step, false) + "\r\n");
            File.Copy(LogPath, TempLogPath, true);
            BackupLogTime = LogTime;

            // On finish the timer stops, the bar is set full and the button becomes "Exit", so
            // FormClosing skips the confirmation.
            if (step == 4 && percent >= 100)
            {
                timer1.Enabled = false;
                progressBar1.Value = 100;
                EGR_CancelBTN.Text = "Exit";
            }
        }

        /// <summary>
        /// A log row under the log header's columns: time, status, then for each battery its
        /// temperature (when asked), voltage by AD and by gauge, remaining capacity, current and
        /// percent, or "-----" for an absent one.
        /// </summary>
        internal static unsafe string BatteryLogRow(GarroLor.KBCPort ec, string status, bool temperature)
        {
            string row = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\t\t" + status;
            // The present register is read once, and both batteries are tested against that one
            // value.
            byte present = ec._GetKBCRegister(Form1.REG_BATT_PRESENT);
            for (int n = 0; n < 2; n++)
            {
                byte b = (byte)(n == 0 ? Form1.ECSpace.Batt1 : Form1.ECSpace.Batt2);
                // An absent battery gets as many "-----" cells as a present one would fill, so the
                // columns stay aligned.
                int columns = temperature ? 6 : 5;
                if ((present & (n == 0 ? 0x01 : 0x10)) == 0)
                {
                    for (int i = 0; i < columns; i++) row += "\t-----";
                    continue;
                }
                byte ad, cap;
                // Both commands write one byte through a pointer to a local, which is why the
                // method is unsafe.
                GarroLor.EcIf2.EcIf2CmdRead(n == 0 ? GarroLor.KBCPort.CMD_BATT1_VOL : GarroLor.KBCPort.CMD_BATT2_VOL, &ad);
                GarroLor.EcIf2.EcIf2CmdRead(n == 0 ? GarroLor.KBCPort.CMD_BATT1_CAP : GarroLor.KBCPort.CMD_BATT2_CAP, &cap);
                if (temperature) row += "\t" + ec._GetECSpace((byte)(b + Form1.BATT_TEMP));
                // The current is cast to short and read as signed, so 65436 is logged as -100.
                row += "\t" + ad + "\t" + ec._GetECSpace((byte)(b + Form1.BATT_VOLTAGE)) + "\t" + ec._GetECSpace((byte)(b + Form1.BATT_RMC))
                    + "\t" + (short)ec._GetECSpace((byte)(b + Form1.BATT_CURRENT)) + "\t" + cap;
            }
            return row;
        }

        /// <summary>
        /// base.Dispose sits in finally, so it runs even if disposing the designer components
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try { if (components != null) components.Dispose(); }
                finally { base.Dispose(disposing); }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
