using System;
using System. Text;
using System. Xml;
using System. Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System. IO;
using System.IO.Ports;
using Microsoft. Win32;

namespace GManager
{
    public class  AntennaUserConfig

    {

        public bool Antenna_init;    
        public bool AntennaMode;

        public bool opt3GAntenna;
        public bool optGPSAntenna;


        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetSettingUsed()
        {
            RegistryKey tmpRoot = null;
            RegistryKey subkey2 = null;
            RegistryKey subKey3 = null;
            RegistryKey subKey4 = null;

            try
            {
                tmpRoot = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                subkey2 = tmpRoot.OpenSubKey("LANTEBEX");
                subKey3 = subkey2.OpenSubKey("GManager");
                subKey4 = subKey3.OpenSubKey("Antenna_Config");

                // Convert.ToBoolean turns a missing value into false and parses the "True"/"False"
                // text that WriteSettingUsed stores.
                AntennaMode = Convert.ToBoolean(subKey4.GetValue("AntennaMode"));

                optGPSAntenna = Convert.ToBoolean(subKey4.GetValue("optGPSAntenna"));
                opt3GAntenna = Convert.ToBoolean(subKey4.GetValue("opt3GAntenna"));


                subKey4.Close();


                return true;
            }
            catch (Exception)
            {
                // Any failure above lands here, including a missing key that makes OpenSubKey
                // return null. Defaults (GPS on) are set and written so the next read finds them.
                AntennaMode = false;

                optGPSAntenna = true;
                opt3GAntenna = false;




                tmpRoot = Registry.LocalMachine.CreateSubKey("SOFTWARE");
                subkey2 = tmpRoot.CreateSubKey("LANTEBEX");
                subKey3 = subkey2.CreateSubKey("GManager");
                subKey4 = subKey3.CreateSubKey("Antenna_Config");


                subKey4.SetValue("AntennaMode", 0);
                subKey4.SetValue("optGPSAntenna", true);
                subKey4.SetValue("opt3GAntenna", 0);
                subKey4.Close();


                // False tells the caller defaults replaced stored settings.
                return false;
            }
            finally
            {
                if (subKey3 != null)
                    subKey3.Close();
                if (subkey2 != null)
                    subkey2.Close();
                if (tmpRoot != null)
                    tmpRoot.Close();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool WriteSettingUsed()
        {
            RegistryKey tmpRoot = null;
            RegistryKey subkey2 = null;
            RegistryKey subKey3 = null;
            RegistryKey subKey4 = null;

            Exception error2;

            try
            {
                tmpRoot = Registry.LocalMachine.CreateSubKey("SOFTWARE");
                subkey2 = tmpRoot.CreateSubKey("LANTEBEX");
                subKey3 = subkey2.CreateSubKey("GManager");
                subKey4 = subKey3.CreateSubKey("Antenna_Config");




                // SetValue stores a bool as the text "True" or "False".
                subKey4.SetValue("AntennaMode", AntennaMode);

                subKey4.SetValue("optGPSAntenna", optGPSAntenna);
                subKey4.SetValue("opt3GAntenna", opt3GAntenna);
                subKey4.Close();

             



                return true;
            }
            catch (Exception ex)
            {
                error2 = ex;
                MessageBox.Show(error2.ToString());


                // The fields keep their values; the caller only sees false.
                return false;
            }
            finally
            {
                if (subKey4 != null)
                    subKey4.Close();
                if (subKey3 != null)
                    subKey3.Close();
                if (subkey2 != null)
                    subkey2.Close();
                if (tmpRoot != null)
                    tmpRoot.Close();
            }
        }
    }




}
