/*
 * Loads and saves the ignition mode and delay as two values under the OSD key, keeping them in
 * public fields between calls. Callers set the fields before WriteSettingUsed, and read them after
 * GetSettingUsed. Both methods report failure through a message box and a false return.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace GManager
{
    /// <summary>
    /// Ignition mode and delay, stored beside the microphone mode under HKLM\SoftWare\LANTEBEX\OSD.
    /// </summary>
    public class IgnitionUserConfig
    {
        public bool Ign_init;
        public int IgnMode;
        public int IgnDelayTime;

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetSettingUsed()
        {
            RegistryKey key = null;

            try
            {
                key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\OSD");
                IgnMode = Convert.ToInt32(key.GetValue("IgnitionMode"));
                IgnDelayTime = Convert.ToInt32(key.GetValue("IgnitionDelayTime"));
                key.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool WriteSettingUsed()
        {
            RegistryKey key = null;

            try
            {
                // CreateSubKey opens the key for writing or creates it, and SetValue with an int
                // stores a DWORD that GetSettingUsed converts back.
                key = Registry.LocalMachine.CreateSubKey("SoftWare\\LANTEBEX\\OSD");
                key.SetValue("IgnitionMode", IgnMode);
                key.SetValue("IgnitionDelayTime", IgnDelayTime);
                key.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
        }
    }
}
