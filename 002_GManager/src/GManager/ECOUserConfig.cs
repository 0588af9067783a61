/*
 * Holds per-profile ECO settings in parallel arrays indexed by profile position, and fills one
 * position from defaults in an XML file beside the executable. GetEcoArrayMem must run first to
 * allocate the arrays. The caller must then set EcoProFileClass and ProfileValid at the chosen
 * index before calling GetEcoProfileDefault. That method walks from the ECO root (VER 1.0) to the
 * Config with the given Model, then to the Profile whose Name equals the class name, and hands
 * that Profile subtree to ProfileLoadDefault, which copies each recognized Item's Setting into the
 * matching array. Any failure is shown in a message box and otherwise ignored.
 */
using System;
using GManager;
using System.Windows.Forms;
using System.Management;
using System.Xml;
using Microsoft.Win32;

namespace GManager
{
    public class ECOUserConfig
    {
        //Profile ID
        public int[] Eco_ProfileID;
        /// <summary>
        /// The arrays are parallel: index i in each one describes the same profile, and all are
        /// null until GetEcoArrayMem runs.
        /// </summary>
        public string[] EcoProFileClass;
        public string[] DeviceName;
        public bool[] ReadOnly;
        public bool[] ProfileValid;

        /// <summary>
        /// Device flags and values that ProfileLoadDefault fills from XML Items; an Item absent
        /// from the file leaves its slot unchanged.
        /// </summary>
        public bool[] WWAN;
        public bool[] Bluetooth;
        public bool[] TouchScreen;
        public bool[] WLAN;
        public bool[] LAN;
        public bool[] ODD;
        public int[] PowerScheme;
        public string[] VistaPowerScheme;
        public int[] Brightness;

        public bool[] WWAN_Valid;
        public bool[] Bluetooth_Valid;
        public bool[] TouchScreen_Valid;
        public bool[] WLAN_Valid;
        public bool[] LAN_Valid;
        public bool[] ODD_Valid;
        public bool[] PowerScheme_Valid;
        public bool[] Brightness_Valid;

        public bool[] UModeValid;
        public bool[] UModeEnabled;

        public int CurrentProFileID;
        public bool ECO_init;

        private string DefaultFile;

        public ECOUserConfig()
        {
            // Resolved once at construction from Application.StartupPath, so the file is read from
            // the executable's folder whatever the working directory is.
            DefaultFile = Application.StartupPath + @"\ECO.XML";
        }

        /// <summary>
        /// Replaces every array with a new one of ArrayLength elements, so earlier contents are
        /// lost and all slots reset to false, 0 or null; a negative length throws
        /// OverflowException.
        /// </summary>
        public void GetEcoArrayMem(int ArrayLength)
        {
            Eco_ProfileID = new int[ArrayLength];
            EcoProFileClass = new string[ArrayLength];
            DeviceName = new string[ArrayLength];
            ReadOnly = new bool[ArrayLength];
            ProfileValid = new bool[ArrayLength];
            WWAN = new bool[ArrayLength];
            Bluetooth = new bool[ArrayLength];
            TouchScreen = new bool[ArrayLength];
            WLAN = new bool[ArrayLength];
            LAN = new bool[ArrayLength];
            ODD = new bool[ArrayLength];
            PowerScheme = new int[ArrayLength];
            VistaPowerScheme = new string[ArrayLength];
            Brightness = new int[ArrayLength];

            WWAN_Valid = new bool[ArrayLength];
            Bluetooth_Valid = new bool[ArrayLength];
            TouchScreen_Valid = new bool[ArrayLength];
            WLAN_Valid = new bool[ArrayLength];
            LAN_Valid = new bool[ArrayLength];
            ODD_Valid = new bool[ArrayLength];
            PowerScheme_Valid = new bool[ArrayLength];
            Brightness_Valid = new bool[ArrayLength];

            UModeValid = new bool[ArrayLength];
            UModeEnabled = new bool[ArrayLength];
        }

        /// <summary>
        /// An index outside the arrays throws inside the try and is reported like any other error,
        /// and Model must equal the Config attribute exactly.
        /// </summary>
        public void GetEcoProfileDefault(string model, int CurrentProfileIndex)
        {
            XmlReader reader = null;
            string RootNode = "ECO";
            string ECOVersionAttribute = "VER";
            string ConfigNode = "Config";
            string ModelAttribute = "Model";
            string ProfileNode = "Profile";
            string NameAttribute = "Name";

            try
            {
                reader = XmlReader.Create(DefaultFile);

                reader.MoveToContent();
                // MoveToContent skips the declaration and comments so that the root element is
                // current; a different root name loads nothing.
                if (reader.Name.Equals(RootNode))
                {
                    // Another version means nothing is loaded.
                    if (reader.GetAttribute(ECOVersionAttribute).Equals("1.0"))
                    {
                        // Config elements are visited in document order; a Config without a Model
                        // attribute makes GetAttribute return null, and the Equals call then
                        // throws.
                        if (reader.ReadToDescendant(ConfigNode))
                        {
                            do
                            {
                                if (reader.GetAttribute(ModelAttribute).Equals(model))
                                {
                                    if (reader.ReadToDescendant(ProfileNode))
                                    {
                                        do
                                        {
                                            if (reader.GetAttribute(NameAttribute).Equals(EcoProFileClass[CurrentProfileIndex]))
                                            {
                                                // ReadSubtree gives a reader limited to this Profile
                                                // element and its content, so ProfileLoadDefault
                                                // cannot read into later profiles.
                                                ProfileLoadDefault(reader.ReadSubtree(), CurrentProfileIndex);
                                                break;
                                            }
                                        } while (reader.ReadToNextSibling(ProfileNode));
                                    }
                                    // Stops after the first Config whose Model matches, even when
                                    // none of its profiles matched, so a later Config for the same
                                    // model is never searched.
                                    break;
                                }
                            } while (reader.ReadToNextSibling(ConfigNode));
                        }
                    }
                }
                // Reached only on success; on an exception the catch closes the reader.
                reader.Close();
            }
            catch (Exception ex)
            {
                if (reader != null)
                    reader.Close();
                // Only the message is shown, and the arrays keep whatever was written before the
                // failure, so a profile can end up partly loaded.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The subtree reader starts before its first node, so ReadToFollowing lands on the Profile
        /// element itself; when ProfileValid is false at this index, nothing is read.
        /// </summary>
        private void ProfileLoadDefault(XmlReader reader, int profileIndex)
        {
            if (reader.ReadToFollowing("Profile") && ProfileValid[profileIndex])
            {
                // A missing UmodeEn attribute throws, and any value other than "1" clears the
                // flag.
                if (reader.GetAttribute("UmodeEn").Equals("1"))
                    UModeEnabled[profileIndex] = true;
                else
                    UModeEnabled[profileIndex] = false;

                if (reader.Read())
                {
                    do
                    {
                        // Each pass jumps to the next Item anywhere below the profile and applies
                        // it, then Read steps past it. When no Item remains, ReadToFollowing
                        // leaves the subreader at its end and Read returns false, ending the loop.
                        // Item names that match no branch are ignored.
                        if (reader.ReadToFollowing("Item"))
                        {
                            // Numeric items convert the Setting text, so Setting="70" gives 70 and
                            // a missing Setting gives 0, while non-numeric text throws
                            // FormatException, which GetEcoProfileDefault catches.
                            if (reader.GetAttribute("Name").Equals("BL"))
                                Brightness[profileIndex] = Convert.ToInt32(reader.GetAttribute("Setting"));
                            else if (reader.GetAttribute("Name").Equals("BLUETOOTH"))
                            {
                                // Flag items are cleared first and set only for Setting "1", so
                                // "0" and "yes" both give false; a missing Setting throws.
                                Bluetooth[profileIndex] = false;
                                if (reader.GetAttribute("Setting").Equals("1"))
                                    Bluetooth[profileIndex] = true;
                            }
                            else if (reader.GetAttribute("Name").Equals("CPU"))
                                PowerScheme[profileIndex] = Convert.ToInt32(reader.GetAttribute("Setting"));
                            else if (reader.GetAttribute("Name").Equals("CPU_GUID"))
                                VistaPowerScheme[profileIndex] = reader.GetAttribute("Setting");
                            else if (reader.GetAttribute("Name").Equals("ODD"))
                            {
                                ODD[profileIndex] = false;
                                if (reader.GetAttribute("Setting").Equals("1"))
                                    ODD[profileIndex] = true;
                            }
                            else if (reader.GetAttribute("Name").Equals("TSCREEN"))
                            {
                                TouchScreen[profileIndex] = false;
                                if (reader.GetAttribute("Setting").Equals("1"))
                                    TouchScreen[profileIndex] = true;
                            }
                            else if (reader.GetAttribute("Name").Equals("WLAN"))
                            {
                                WLAN[profileIndex] = false;
                                if (reader.GetAttribute("Setting").Equals("1"))
                                    WLAN[profileIndex] = true;
                            }
                            else if (reader.GetAttribute("Name").Equals("LAN"))
                            {
                                LAN[profileIndex] = false;
                                if (reader.GetAttribute("Setting").Equals("1"))
                                    LAN[profileIndex] = true;
                            }
                            else if (reader.GetAttribute("Name").Equals("WWAN"))
                            {
                                WWAN[profileIndex] = false;
                                if (reader.GetAttribute("Setting").Equals("1"))
                                    WWAN[profileIndex] = true;
                            }
                        }
                    } while (reader.Read());
                }
            }
        }
    }
}
