/*
 * Wraps read-only lookups on the ECO registry tree. GetECOProFile lists the profile class names,
 * the per-profile getters read one value from a class key, and the per-item getters read one value
 * from a class\item key. The two GetProfileClass overloads and GetProfileIdByDisplayName enumerate
 * classes through GetECOProFile and open each class key in turn until one matches. Class and item
 * names are trimmed before they are joined into a path, so padded names still resolve. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System;
using GManager;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GManager
{
    /// <summary>
    /// Reads ECO power-saving profiles from HKLM\SoftWare\LANTEBEX\ECO, where each subkey is one
    /// profile class and each profile subkey holds one subkey per device item. No method catches
    /// exceptions, so a missing key or value reaches the caller.
    /// </summary>
    public class ECORegistry
    {
        /// <summary>
        /// Returns the direct subkey names of the ECO key, which every other lookup treats as
        /// profile class names; an ECO key with no subkeys yields an empty array.
        /// </summary>
        public string[] GetECOProFile()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO");
            string[] strNameSubKeys = key.GetSubKeyNames();

            key.Close();

            return strNameSubKeys;
        }

        public int GetMaxProfile()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO");

            // This is a direct unboxing cast, so the value must be stored as a DWORD: a string
            // value throws InvalidCastException, and a missing value throws
            // NullReferenceException.
            int MaxProfile = (int)key.GetValue("MaxProfile");

            key.Close();

            return MaxProfile;
        }

        public int GetSettingUsed()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO");

            // Convert.ToInt32 accepts a DWORD or a numeric string such as "2", and a missing value
            // converts to 0 instead of throwing.
            int SettingUsed = Convert.ToInt32(key.GetValue("SettingUsed"));

            key.Close();

            return SettingUsed;
        }

        /// <summary>
        /// U1 marshals the bool as a single byte for native callers; each bool getter in this class
        /// carries the same attribute.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetProfileValid(string ProFileClass)
        {
            RegistryKey key;

            bool bipv = false;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim());
            // Comparing the text form makes a DWORD 1 and a string "1" both give true, while any
            // other value, such as 2 or "true", gives false; a missing value makes ToString throw.
            if (key.GetValue("ProfileValid").ToString().Equals("1"))
            {
                bipv = true;
            }
            key.Close();

            return bipv;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetProfileReadOnly(string ProFileClass)
        {
            RegistryKey key;

            bool bipv = false;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim());
            // Uses the same "1"-only rule as GetProfileValid, applied to the ReadOnly value.
            if (key.GetValue("ReadOnly").ToString().Equals("1"))
            {
                bipv = true;
            }
            key.Close();

            return bipv;
        }

        public string GetProfileDisplayName(string ProFileClass)
        {
            RegistryKey key;
            string strProfileDisplayName;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim());
            // A missing DisplayName returns null; a non-string value throws InvalidCastException.
            strProfileDisplayName = (string)key.GetValue("DisplayName");
            key.Close();

            return strProfileDisplayName;
        }

        public int GetProfileId(string ProFileClass)
        {
            RegistryKey key;
            int iProfileId;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim());
            // Unlike GetProfileIdByDisplayName, this converts the value, so a missing ProfileId
            // reads as 0 and a numeric string is accepted.
            iProfileId = Convert.ToInt32(key.GetValue("ProfileId"));
            key.Close();

            return iProfileId;
        }

        /// <summary>
        /// Reads the same Setting value as GetECOProFileItemSettingValue, but as a flag: only a
        /// text form of "1" is true, so a Setting of 70 reads false here and 70 there.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetECOProFileItemSettingStatus(string ProFileClass, string ItemClass)
        {
            RegistryKey key;
            bool bytestatus = false;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim() + "\\" + ItemClass.Trim());
            if (key.GetValue("Setting").ToString().Equals("1"))
                bytestatus = true;

            key.Close();
            return bytestatus;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetECOProFileItemValidStatus(string ProFileClass, string ItemClass)
        {
            RegistryKey key;
            bool bitvalid = false;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim() + "\\" + ItemClass.Trim());
            if (key.GetValue("ItemValid").ToString().Equals("1"))
                bitvalid = true;

            key.Close();
            return bitvalid;
        }

        public int GetECOProFileItemSettingValue(string ProFileClass, string ItemClass)
        {
            RegistryKey key;
            int itemvalue;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim() + "\\" + ItemClass.Trim());
            itemvalue = Convert.ToInt32(key.GetValue("Setting"));
            key.Close();
            return itemvalue;
        }

        /// <summary>
        /// Returns the raw SettingGuid string, or null when the value is absent; a non-string value
        /// throws InvalidCastException.
        /// </summary>
        public string GetVistaSettingGuidValue(string ProFileClass, string ItemClass)
        {
            RegistryKey key;
            string itemvalue;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim() + "\\" + ItemClass.Trim());
            itemvalue = (string)key.GetValue("SettingGuid");
            key.Close();
            return itemvalue;
        }

        /// <summary>
        /// Scans classes in the order GetECOProFile returns them and returns the first trimmed name
        /// whose ProfileId equals ProfileID, or null if none matches. A class without ProfileId
        /// converts to 0, so a request for 0 can match it.
        /// </summary>
        public string GetProfileClass(int ProfileID)
        {
            int i;
            string[] strECODeviceProFile;
            RegistryKey profilekey;
            string ProfileClass = null;

            strECODeviceProFile = GetECOProFile();
            for (i = 0; i < strECODeviceProFile.Length; i++)
            {
                profilekey = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + strECODeviceProFile[i].Trim());
                if (Convert.ToInt32(profilekey.GetValue("ProfileId")) == ProfileID)
                {
                    ProfileClass = strECODeviceProFile[i].Trim();
                    // The key is closed here because the break skips the Close that follows the
                    // if.
                    profilekey.Close();
                    break;
                }
                profilekey.Close();
            }

            return ProfileClass;
        }

        /// <summary>
        /// Matches on DisplayName. The argument is trimmed but the stored name is not, and the
        /// string comparison is ordinal and case-sensitive, so "Eco " finds "Eco" but "eco" does
        /// not. A class with no DisplayName throws and ends the scan.
        /// </summary>
        public string GetProfileClass(string ProfileDeviceName)
        {
            int i;
            string[] strECODeviceProFile;
            RegistryKey profilekey;
            string ProfileClass = null;

            strECODeviceProFile = GetECOProFile();
            for (i = 0; i < strECODeviceProFile.Length; i++)
            {
                profilekey = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + strECODeviceProFile[i].Trim());
                if (profilekey.GetValue("DisplayName").Equals(ProfileDeviceName.Trim()))
                {
                    ProfileClass = strECODeviceProFile[i].Trim();
                    profilekey.Close();
                    break;
                }
                profilekey.Close();
            }

            return ProfileClass;
        }

        /// <summary>
        /// Uses the same DisplayName match as GetProfileClass(string) but returns the ProfileId. A
        /// result of 0 means no match, which cannot be told apart from a profile whose id is 0.
        /// </summary>
        public int GetProfileIdByDisplayName(string ProfileDeviceName)
        {
            int ProfileId=0;
            int i;
            string[] strECODeviceProFile;
            RegistryKey profilekey=null;
            
            strECODeviceProFile = GetECOProFile();
            for (i = 0; i < strECODeviceProFile.Length; i++)
            {
                profilekey = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + strECODeviceProFile[i].Trim());
                if (profilekey.GetValue("DisplayName").Equals(ProfileDeviceName.Trim()))
                {
                    // A direct cast here, so ProfileId must be a DWORD for this lookup, while
                    // GetProfileId would also accept a numeric string.
                    ProfileId = (int)profilekey.GetValue("ProfileId");
                    profilekey.Close();
                    break;
                }
                profilekey.Close();
            }

            return ProfileId;
        }

        /// <summary>
        /// Uses the same "1"-only rule on UModeEnabled; GetProfileUModeValid below reads UModeValid
        /// the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetProfileUModeEnabled(string ProFileClass)
        {
            RegistryKey key;

            bool bipv = false;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim());
            if (key.GetValue("UModeEnabled").ToString().Equals("1"))
            {
                bipv = true;
            }
            key.Close();

            return bipv;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetProfileUModeValid(string ProFileClass)
        {
            RegistryKey key;

            bool bipv = false;

            key = Registry.LocalMachine.OpenSubKey("SoftWare\\LANTEBEX\\ECO\\" + ProFileClass.Trim());
            if (key.GetValue("UModeValid").ToString().Equals("1"))
            {
                bipv = true;
            }
            key.Close();

            return bipv;
        }
    }
}
