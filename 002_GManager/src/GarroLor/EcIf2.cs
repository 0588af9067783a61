/*
 * Declares P/Invoke entry points into ecif.dll as static methods of EcIf2, with no managed state
 * or logic of its own; each call goes straight to the native library and returns its bool result.
 * Pointer parameters mean callers must use unsafe code and pass memory, fixed or on the stack,
 * whose raw address the native side receives.
 */
using System;
using System.Runtime.InteropServices;


namespace GarroLor
{
    
    /// <summary>
	/// Classe de acesso ao EC.
	/// </summary>
	public class EcIf2
	{
		/// <summary>
		/// Function to initial ec interface
		/// </summary>
		[DllImport("ecif.dll")]
		public static extern bool Init ();

		/// <summary>
		/// Function to confirm is device open.
		/// </summary>
		[DllImport("ecif.dll")]
		public  static extern  bool IsDeviceConnected();

		[DllImportAttribute("ecif.dll")]
		public static extern  bool EcIf2SendCommand (byte Cmd);

        /// <summary>
        /// Data must point to memory the caller owns and keeps pinned for the whole call, since
        /// only the raw address crosses into ecif.dll.
        /// </summary>
        [DllImportAttribute("ecif.dll")]
		public static extern unsafe bool EcIf2CmdRead(byte Cmd, byte* Data);

        [DllImport("ecif.dll")]
		public static extern bool EcIf2CmdWrite(byte Cmd, byte Data);

        [DllImportAttribute("ecif.dll")]
		public static extern  bool EcIf2RamDataWrite(byte Cmd, ushort Addr16, byte Data);

        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2RamDataRead(byte Cmd, UInt16 Addr16, byte* Data);

        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2TwoByteAddressRead(byte Cmd, UInt16* Addr16);

        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2EcSpaecRead(byte Cmd, byte index, byte* Data);

        [DllImportAttribute("ecif.dll")]
		public static extern  bool EcIf2EcSpaecWrite(byte Cmd, byte index, byte Data);

        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2EcVersion(byte *buffer);

        /// <summary>
        /// size is a byte, so one cascade transfer covers at most 255 bytes, and DataBuffer must
        /// hold at least size bytes.
        /// </summary>
        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2CascadeRead(byte Cmd, byte SubCmd, byte* DataBuffer, byte size);

        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2CascadeWrite(byte Cmd, byte SubCmd, byte* DataBuffer, byte size);

        [DllImportAttribute("ecif.dll")]
		public unsafe static extern  bool EcIf2CascadeSerial(byte Cmd, byte SubCmd, byte *DataBuffer, byte* ioCtrl, byte size);


	}

}
