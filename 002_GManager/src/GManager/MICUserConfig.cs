/*
 * Loads and saves one microphone mode integer under the same OSD key the ignition settings use,
 * under its own value name so neither overwrites the other. Both methods show the exception text
 * and return false on failure.
 */
using System;
using GManager;
using System.Windows.Forms;
using Microsoft.Win32;


namespace GManager
{
    /// <summary>
    /// Microphone mode, kept as the MICmode value under HKLM\SoftWare\LANTEBEX\OSD.
    /// </summary>
    public class MICUserConfig
    {
        public bool MIC_init;
        public bool MIC_Modified;
        public int MICMode;


        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetSettingUsed()
        {
            RegistryKey key = null;

            try
            {
                key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\OSD");
                // A missing MICmode value converts to 0, so its absence reads as mode 0 with a
                // true return.
                MICMode = Convert.ToInt32(key.GetValue("MICmode"));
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
                key = Registry.LocalMachine.CreateSubKey("SoftWare\\LANTEBEX\\OSD");
                // Stores MICMode as a DWORD, creating the key first if it does not exist.
                key.SetValue("MICmode", MICMode);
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
