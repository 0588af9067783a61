/*
 * Holds antenna options and stores them in the registry under
 * HKLM\SOFTWARE\LANTEBEX\GManager\Antenna_Config. GetSettingUsed loads AntennaMode, optGPSAntenna
 * and opt3GAntenna from that key, and if any step throws it falls back to defaults, creates the
 * key path, writes those defaults and returns false. WriteSettingUsed creates or opens the same
 * path, stores the current field values and returns true, or shows the exception and returns
 * false. Keys opened along the way are closed in finally blocks.
 */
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


        /// <summary>
        /// Marshals the result as a one-byte boolean for interop callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetSettingUsed()
        {
            // Declared outside the try so the finally block can close whichever keys were opened.
            RegistryKey softwareKey = null;
            RegistryKey lantebexKey = null;
            RegistryKey gmanagerKey = null;
            RegistryKey antennaKey = null;

            try
            {
                // OpenSubKey returns null for a missing key, so a missing level shows up as a
                // NullReferenceException on the next call and lands in the catch.
                softwareKey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                lantebexKey = softwareKey.OpenSubKey("LANTEBEX");
                gmanagerKey = lantebexKey.OpenSubKey("GManager");
                antennaKey = gmanagerKey.OpenSubKey("Antenna_Config");

                // Convert.ToBoolean gives false for a missing (null) value or a DWORD 0, and true
                // for the string "True" that WriteSettingUsed stores.
                AntennaMode = Convert.ToBoolean(antennaKey.GetValue("AntennaMode"));

                optGPSAntenna = Convert.ToBoolean(antennaKey.GetValue("optGPSAntenna"));
                opt3GAntenna = Convert.ToBoolean(antennaKey.GetValue("opt3GAntenna"));


                antennaKey.Close();


                return true;
            }
            catch (Exception)
            {
                AntennaMode = false;

                optGPSAntenna = true;
                opt3GAntenna = false;




                // CreateSubKey opens existing levels and creates missing ones; it needs write
                // access to HKLM, and an exception here leaves the method.
                softwareKey = Registry.LocalMachine.CreateSubKey("SOFTWARE");
                lantebexKey = softwareKey.CreateSubKey("LANTEBEX");
                gmanagerKey = lantebexKey.CreateSubKey("GManager");
                antennaKey = gmanagerKey.CreateSubKey("Antenna_Config");


                // Writes an int as DWORD and a bool as its string form; both read back correctly
                // through Convert.ToBoolean.
                antennaKey.SetValue("AntennaMode", 0);
                antennaKey.SetValue("optGPSAntenna", true);
                antennaKey.SetValue("opt3GAntenna", 0);
                antennaKey.Close();


                return false;
            }
            finally
            {
                if (gmanagerKey != null)
                    gmanagerKey.Close();
                if (lantebexKey != null)
                    lantebexKey.Close();
                if (softwareKey != null)
                    softwareKey.Close();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool WriteSettingUsed()
        {
            RegistryKey softwareKey = null;
            RegistryKey lantebexKey = null;
            RegistryKey gmanagerKey = null;
            RegistryKey antennaKey = null;

            try
            {
                softwareKey = Registry.LocalMachine.CreateSubKey("SOFTWARE");
                lantebexKey = softwareKey.CreateSubKey("LANTEBEX");
                gmanagerKey = lantebexKey.CreateSubKey("GManager");
                antennaKey = gmanagerKey.CreateSubKey("Antenna_Config");




                // Bool values are stored as the strings "True" or "False".
                antennaKey.SetValue("AntennaMode", AntennaMode);

                antennaKey.SetValue("optGPSAntenna", optGPSAntenna);
                antennaKey.SetValue("opt3GAntenna", opt3GAntenna);
                antennaKey.Close();

             



                return true;
            }
            catch (Exception ex)
            {
                // ToString includes the exception type, message and stack trace.
                MessageBox.Show(ex.ToString());


                return false;
            }
            finally
            {
                if (antennaKey != null)
                    antennaKey.Close();
                if (gmanagerKey != null)
                    gmanagerKey.Close();
                if (lantebexKey != null)
                    lantebexKey.Close();
                if (softwareKey != null)
                    softwareKey.Close();
            }
        }
    }




}
