using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace PowerSchemeClass
{
    /// <summary>
    /// The user's power schemes as Windows XP keeps them: one subkey per scheme id under
    /// HKCU\Control Panel\PowerCfg\PowerPolicies, holding the scheme's Name. Schemes are listed in
    /// id order.
    /// </summary>
    public class PowerScheme
    {
        private readonly List<int> ids = new List<int>();

        public string[] EnumPwrShemes()
        {
            List<string> names = new List<string>();
            ids.Clear();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\PowerCfg\PowerPolicies");
            if (key == null)
            {
                return names.ToArray();
            }
            foreach (string sub in key.GetSubKeyNames())
            {
                ids.Add(Convert.ToInt32(sub));
            }
            ids.Sort();
            foreach (int id in ids)
            {
                RegistryKey scheme = key.OpenSubKey(id.ToString());
                names.Add(Convert.ToString(scheme.GetValue("Name")));
                scheme.Close();
            }
            key.Close();
            return names.ToArray();
        }

        /// <summary>The scheme id at a list position; -1 when there is none.</summary>
        public int get_GetPreID(int index)
        {
            if (index < 0 || index >= ids.Count)
            {
                return -1;
            }
            return ids[index];
        }
    }
}
