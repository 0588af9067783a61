using System.Collections.Generic;
using Microsoft.Win32;

namespace PowerShemeVistaDLL
{
    /// <summary>
    /// The power schemes as Windows Vista keeps them: one subkey per scheme GUID under
    /// HKLM\SYSTEM\CurrentControlSet\Control\Power\User\PowerSchemes, holding its FriendlyName.
    /// A FriendlyName of the form "@file,-id,Name" shows its last part.
    /// </summary>
    public class PowerShemeVistaClass
    {
        private readonly List<string> guids = new List<string>();

        public string[] GetPowerSchemeEnum()
        {
            List<string> names = new List<string>();
            guids.Clear();
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Power\User\PowerSchemes");
            if (key == null)
            {
                return names.ToArray();
            }
            foreach (string guid in key.GetSubKeyNames())
            {
                RegistryKey scheme = key.OpenSubKey(guid);
                string name = (string)scheme.GetValue("FriendlyName", guid);
                scheme.Close();
                guids.Add(guid);
                names.Add(name.Substring(name.LastIndexOf(',') + 1));
            }
            key.Close();
            return names.ToArray();
        }

        public string GetPowerSchemeGUID(uint index)
        {
            return index < guids.Count ? guids[(int)index] : null;
        }

        /// <summary>The list position of a scheme; 0 when the GUID is not listed.</summary>
        public uint GetPowerSchemeIndex(string guid)
        {
            int i = guids.FindIndex(g => string.Equals(g, guid, System.StringComparison.OrdinalIgnoreCase));
            return i < 0 ? 0 : (uint)i;
        }
    }
}
