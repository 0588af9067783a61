/*
 * Wraps the EcIf2 calls in one object for reading and writing keyboard-controller registers, EC
 * RAM and battery commands. The constructor opens the interface when it is not yet connected and
 * caches the version string, and the other methods call EcIf2 directly without checking the
 * connection. Sixteen-bit EC space values move as two single-byte transfers in low-then-high
 * order. The SMI pair works as a save-and-restore: the disable call reads the status register
 * first, and the enable call writes it back before turning events on.
 */
using System;
using System.Runtime.InteropServices;



namespace GarroLor
{
    public class KBCPort: IDisposable
    {
        #region Variable
        string Version;
        #region Constant
        #region 8.5.1.	KBC Command
        //-------------------- KBC Command -----------------------
        /**
        * General Use Command
        */
        public static byte CMD_BASE_ADDR = 0x5A;
        /// <summary>
        /// These are public static fields, not constants, so any caller can reassign a code for
        /// every instance.
        /// </summary>
        public static byte CMD_REG_READ = 0x5D;
        public static byte CMD_REG_WRITE = 0x5E;
        public static byte CMD_ECRAM_READ = 0x85;
        public static byte CMD_ECRAM_WRITE = 0x86;
        public static byte CMD_INTERNAL_RAM_READ = 0x8D;
        public static byte CMD_CASCADE_LANTEBEX = 0x45;

        public static byte CMD_READ_LIGHTSENSOR_CONFIG = 0x14;
        public static byte CMD_WRITE_LIGHTSENSOR_CONFIG = 0x15;
        public static byte CMD_READ_LSTABLE = 0x16;
        public static byte CMD_READ_LIGHTSENSOR_LUX = 0x17;
        public static byte CMD_GET_GSENSOR = 0x42;

        /// <summary>
        /// Start and stop share command 0x47 and differ only in the data byte written: 0x01 starts,
        /// 0xFF stops.
        /// </summary>
        public static byte CMD_STOP_BATTLEARN = 0x47;
        public static byte CMD_START_BATTLEARN = 0x47;
        public static byte CMD_READ_MBID = 0x0B;
        public static byte CMD_AUTOKEYPADBLK_MODE = 0x031;
        public static byte CMD_CHARGESTATE1 = 0x0FF;
        public static UInt16 CMD_CHARGESTATE2 = 0x0100;
        public static UInt16 CMD_8212_CHARGESTATE = 0x09;
        public static byte CMD_BATT1_VOL = 0x028;
        public static byte CMD_BATT2_VOL = 0x029;
        public static byte CMD_BATT1_CAP = 0x030;
        public static byte CMD_BATT2_CAP = 0x031;

        /**
        * Context Specifier Command Stop and Start KBC_SMI Event
        */
        public static byte CMD_DISABLE_SMI = 0x53;
        public static byte CMD_ENABLE_SMI = 0x52;

        /**
        * SMI Status bit define
        */
        public static byte INX_SMISTATUS = 0x020;
        #endregion
        #endregion

        #region REGISTER
        static byte REG_CHARGE_MODE = 0x033;
        #endregion

        #endregion



        #region Function
        /// <summary>
        /// Opens the EC interface unless it is already open, and reads the EC version.
        /// </summary>
        public unsafe KBCPort()
        {
            if (EcIf2.IsDeviceConnected() == false)
            {
                EcIf2.Init();
            }
            // The string constructor reads up to the first zero byte, so the version must be
            // zero-terminated within these 64 bytes.
            byte* buffer = stackalloc byte[64];
            EcIf2.EcIf2EcVersion(buffer);
            Version = new string((sbyte*)buffer);
        }
        public unsafe byte _GetKBCRegister(byte index)
        {
            byte data;
            // Reads one byte at the given register index, for example INX_SMISTATUS (0x20) from
            // _DisableBatteryLowSMI.
            EcIf2.EcIf2RamDataRead(CMD_REG_READ, index, &data);
            return data;
        }
        /// <summary>
        /// Reads the little-endian pair that _SetECSpace writes: the low byte at ecIndex, the high
        /// byte at ecIndex + 1.
        /// </summary>
        public unsafe UInt16 _GetECSpace(byte ecIndex)
        {
            byte low, high;
            EcIf2.EcIf2EcSpaecRead(CMD_ECRAM_READ, ecIndex, &low);
            // The byte cast wraps, so ecIndex 0xFF reads its high byte from 0x00.
            EcIf2.EcIf2EcSpaecRead(CMD_ECRAM_READ, (byte)(ecIndex + 1), &high);
            // Example: low 0x34 and high 0x12 give 0x1234.
            return (UInt16)(low | (high << 8));
        }
        public unsafe int _GetBatteryPercent()
        {
            byte data;
            // The raw byte is returned unscaled, so the result is always in the range 0 to 255.
            EcIf2.EcIf2CmdRead(CMD_BATT1_CAP, &data);
            return data;
        }
        /// <summary>
        /// Stops the KBC SMI events (battery low among them) and returns the SMI status register
        /// as it was, for _EnableBatteryLowSMI to restore.
        /// </summary>
        public byte _DisableBatteryLowSMI()
        {
            byte status = _GetKBCRegister(INX_SMISTATUS);
            // The status is read before the disable command, so it holds the value from while
            // events were still enabled.
            EcIf2.EcIf2SendCommand(CMD_DISABLE_SMI);
            return status;
        }
        public void _EnableBatteryLowSMI(byte status)
        {
            // The saved status is written back before events are re-enabled, so events resume with
            // the earlier status in place.
            EcIf2.EcIf2RamDataWrite(CMD_REG_WRITE, INX_SMISTATUS, status);
            EcIf2.EcIf2SendCommand(CMD_ENABLE_SMI);
        }
        public string _GetKBCVersion()
        {
            return Version;
        }
        public void _StartBattLearn()
        {
            EcIf2.EcIf2CmdWrite( KBCPort.CMD_START_BATTLEARN, 0x01);
        }
        public void _StopBattLearn()
        {
            EcIf2.EcIf2CmdWrite( KBCPort.CMD_STOP_BATTLEARN, 0xFF);
        }
        public void _SetECSpace(byte ecIndex, UInt16 value)
        {
            // Example: value 0x1234 writes 0x34 at ecIndex and 0x12 at ecIndex + 1.
            EcIf2.EcIf2EcSpaecWrite(CMD_ECRAM_WRITE, ecIndex, (byte)value); /*low byte*/
            EcIf2.EcIf2EcSpaecWrite(CMD_ECRAM_WRITE, (byte)(ecIndex + 1), (byte)(value >> 8)); /*high byte*/
        }
        /// <summary>
        /// A byte argument selects this overload, which leaves ecIndex + 1 unchanged.
        /// </summary>
        public void _SetECSpace(byte ecIndex, byte value)
        {
            EcIf2.EcIf2EcSpaecWrite(CMD_ECRAM_WRITE, ecIndex, value); /*low byte*/
        }


        /// <summary>
        /// The result is marshaled as a one-byte bool and is always true, with no EC query.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool _IsSupportLightSensor()
        {
            return true;
        }
        #endregion
        #region IDisposable Code
        /// <summary>
        /// The body is empty, so Dispose does not close the EC interface opened in the constructor.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
