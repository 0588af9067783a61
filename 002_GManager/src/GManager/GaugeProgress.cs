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
        GaugeCancel mGaugeCancel;
        GarroLor.KBCPort ec;
        int Step1Gap;
        int Step1Process;
        int Step2Process;
        int Step3Process;

        String LogPath;
        String TempLogPath;
        int LogTime;
        int BackupLogTime;

        byte RestoreSMIReg;

        public GaugeProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close goes through GaugeProgress_FormClosing, which asks for confirmation unless the
        /// button reads "Exit".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GaugeProgress_Load(object sender, EventArgs e)
        {
            // A failure here is only shown; loading still continues with the alarms in whatever
            // state they were left.
            try
            {
                Process mProcess = new Process();
                mProcess.StartInfo.FileName = "powercfg.exe";
                mProcess.StartInfo.Arguments = " /B critical /Activate off";
                mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Start does not wait for powercfg to finish, so loading carries on while the
                // alarm changes may still be pending.
                mProcess.Start();

                // The same Process object is reused; the second Start launches a new powercfg run
                // with the changed arguments.
                mProcess.StartInfo.FileName = "powercfg.exe";
                mProcess.StartInfo.Arguments = " /B low /Activate off";
                mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                mProcess.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }

            Step1Gap = 0;
            Step1Process = 0;
            Step2Process = 0;
            // The timer ticks every 500 ms from load until a close is accepted.
            timer1.Interval = 500;
            timer1.Enabled = true;
            ec = new GarroLor.KBCPort();
            Step1Gap = ec._GetBatteryPercent();
            // Load writes 0x01 to EC command 0x47 and every accepted close writes 0xff; keep the
            // two writes paired.
            GarroLor.EcIf2.EcIf2CmdWrite(0x47, 0x01);
            // A zero reading is stored as 1, so Step1Gap is never zero once loading finishes.
            if (Step1Gap == 0){ Step1Gap = 1; }

            // The value returned here is the only copy of the pre-run setting; both closing paths
            // pass it back to _EnableBatteryLowSMI, so it must be captured before any close can
            // happen.
            RestoreSMIReg = ec._DisableBatteryLowSMI();

            ushort BIF2 = 0;

            //LogFile init
            LogPath = ".\\GaugeResetLog.txt";
            TempLogPath = ".\\GaugeResetLog.tmp";
            LogTime = 0;
            BackupLogTime = 0;
            // A new log gets a header that marks an absent battery "Not Plug in!"; an existing log
            // is appended to, with "-----" instead.
            if (!File.Exists(LogPath))
            {
                StreamWriter sw = File.CreateText(LogPath);
                try
                {
                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    sw.WriteLine("G-Manager Guage Reset Log File");
                    DateTime now = System.DateTime.Now;
                    sw.WriteLine("Build Time:" + System.Convert.ToString(now));

                    if ((ec._GetKBCRegister(0x23) & 0x01) == 0x01)    //BIF1 Battery Present?
                    {
                        BIF2 = ec._GetECSpace(0x02);      //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT1:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT1:Not Plug in!");
                    }
                    if ((ec._GetKBCRegister(0x23) & 0x10) == 0x10)   //BAT2 Battery Present?
                    {
                        BIF2 = ec._GetECSpace(0x22);           //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT2:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT2:Not Plug in!");
                    }

                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    sw.WriteLine("Log Time\t\tGuage Status\tBATT1 Vol(AD)\tBATT1 Vol(BQ)\tBATT1 RMC\tBATT1 CUR\tBATT1 CAP\tBATT2 Vol(AD)\tBATT2 Vol(BQ)\tBATT2 RMC\tBATT2 CUR\tBATT2 CAP");
                    // The writer is closed before the copy so the temp file holds the full header;
                    // the Dispose in finally then finds it already closed.
                    sw.Close();

                    // File.Copy without overwrite throws when the target exists, so the old temp
                    // file is deleted first; Delete does not throw when it is missing.
                    File.Delete(TempLogPath);
                    File.Copy(LogPath, TempLogPath);
                }
                finally
                {
                    if (sw != null)
                        ((IDisposable)sw).Dispose();
                }
            }
            else
            {
                StreamWriter sw = new StreamWriter(LogPath, true);

                try
                {
                    sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    sw.WriteLine("G-Manager Guage Reset Log File");
                    DateTime now = System.DateTime.Now;
                    sw.WriteLine("Build Time:" + System.Convert.ToString(now));

                    if ((ec._GetKBCRegister(0x23) & 0x01) == 0x01)    //BIF1 Battery Present?
                    {
                        BIF2 = ec._GetECSpace(0x02);      //BIF2 Full Charge Capacity(LSB)
                        sw.WriteLine("BATT1:" + BIF2.ToString() + "mhA");
                    }
                    else
                    {
                        sw.WriteLine("BATT1:-----");
                    }
                    if ((ec._GetKBCRegister(0x23) & 0x10) == 0x10)    //BAT2 Battery Present?
                    {
                        BIF2 = ec._GetECSpace(0x22);           //BIF2 Full Charge Capacity(LSB)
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
                        ((IDisposable)sw).Dispose();
                }
            }


        }

        private void GaugeProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The "Exit" path closes without asking; only the confirmed-cancel path below switches
            // the powercfg alarms back on.
            if (EGR_CancelBTN.Text.Equals("Exit"))
            {
                ec._EnableBatteryLowSMI(RestoreSMIReg);
                timer1.Enabled = false;
                GarroLor.EcIf2.EcIf2CmdWrite(0x47, 0xff);
                e.Cancel = false;
            }
            else
            {
                mGaugeCancel = new GaugeCancel();
                if (mGaugeCancel.ShowDialog() == DialogResult.Yes)
                {
                    ec._EnableBatteryLowSMI(RestoreSMIReg);
                    timer1.Enabled = false;
                    GarroLor.EcIf2.EcIf2CmdWrite(0x47, 0xff);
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
                    // Declining keeps the form open with the timer running and the low-battery SMI
                    // still disabled.
                    e.Cancel = true;
                }
            }
        }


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
