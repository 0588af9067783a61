/*
 * Declares native entry points into Lantebex0303.dll and misc.dll, and wraps the misc.dll ones in
 * Misc. Lantebex0303Acpi passes int values or int pointers straight to its library. MiscNative
 * holds the raw misc.dll calls for MSRs, PCI configuration, physical memory and I/O space. Misc
 * initializes the misc.dll session on construction when it reports no connection, then forwards
 * each call, choosing byte, word or dword width from the overload's pointer or value type. Misc's
 * methods return void, so the bool results of misc.dll calls do not reach its callers.
 */
using System;
using System.Runtime.InteropServices;

namespace GarroLor
{
	/// <summary>
	/// Declared unsafe so each extern here can take int or byte pointers without its own modifier.
	/// Getters hand back their value through the pointer. All members are static with no managed
	/// state, so any session lives in the native library, and nothing in this class calls Init.
	/// </summary>
	public unsafe class Lantebex0303Acpi
	{
        [DllImport("Lantebex0303.dll")]
        public static extern bool Init();

        //Device support features
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetDeviceSupportFeature(int *feature);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetDisplayDevice(int *status);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetDisplayDevice(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetLcdBacklightLevel(int *level);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetLcdBacklightLevel(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetLcdBacklightSteps(int *steps);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetSunLightReadState(int* status);

        [DllImport("Lantebex0303.dll")]
        public static extern bool SetSunLightReadState(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetLightSensorState(int* status);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetLightSensorState(int setValue);
        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetEcoState(int* status);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetEcoState(int setValue);
        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetRfDeviceState(int* status);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetRfDeviceState(int setValue);
        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetDockingState(int* status);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetDockingState(int setValue);
        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetExtraPowerConfig(int* config);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetExtraPowerConfig(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetLcdRotatedState(int* status);
        /// <summary>
        /// Unlike the other setters, this takes the new value through a pointer, so callers pass
        /// the address of an int local rather than the value.
        /// </summary>
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetLcdRotatedState(int *pSetValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetBatteryChargingMode(int* mode);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetBatteryChargingMode(int setValue);
        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetMicConfigMode(int* mode);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetMicConfigMode(int setValue);
        
        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetDimmerState(int* state);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetDimmerState(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetTouchScreenExist(int* status);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetDigitizerExist(int* status);

        
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetRfSwitchState(int* state);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetRfSwitchState(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetHddProtectionMode(int* mode);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetHddProtectionMode(int setValue);

        /// <summary>
        /// numOfBattery is passed by value alongside a byte buffer the caller allocates; its
        /// required length is set by the native library.
        /// </summary>
        [DllImport("Lantebex0303.dll")]
        public static extern bool GetNumOfBatteryStatus(int numOfBattery, byte* data);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetOddDoorState(int* status);
        [DllImport("Lantebex0303.dll")]
        public static extern bool SetOddDoorState(int setValue);

        [DllImport("Lantebex0303.dll")]
        public static extern bool GetVehiclePowerStatus(int* status);

        [DllImport("Lantebex0303.dll")]
        public static extern bool SetApplicationHandled(int setValue);
        
        // ACPI
        [DllImport("Lantebex0303.dll")]
        public static extern bool DeviceEventHandler(int* retEvent);

    }

    /// <summary>
    /// Internal, so only code in this assembly reaches these raw calls and Misc is the public
    /// route. Each access width has its own entry point.
    /// </summary>
    internal class MiscNative
	{
		[DllImport("misc.dll")]
		public static extern  bool Init ();

		[DllImport("misc.dll")]
		public static extern  bool IsDeviceConnected ();

		/// <summary>
		/// value receives the full 64-bit register; WriteMSR takes the same 64-bit form.
		/// </summary>
		[DllImport("misc.dll")]
		public unsafe static extern  bool ReadMSR (uint MsrReg, ulong* value);

		[DllImport("misc.dll")]
		public static extern  bool WriteMSR (uint MsrReg, ulong value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool PciConfigReadByte (uint busNum, uint deviceNum, uint funcNum, uint regOffs, byte* value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool PciConfigReadWord (uint busNum, uint deviceNum, uint funcNum, uint regOffs, ushort* value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool PciConfigReadDword (uint busNum, uint deviceNum, uint funcNum, uint regOffs, uint* value);

		[DllImport("misc.dll")]
		public static extern  bool PciConfigWriteByte (uint busNum, uint deviceNum, uint funcNum, uint regOffs, byte value);

		[DllImport("misc.dll")]
		public static extern  bool PciConfigWriteWord (uint busNum, uint deviceNum, uint funcNum, uint regOffs, ushort value);

		[DllImport("misc.dll")]
		public static extern  bool PciConfigWriteDword (uint busNum, uint deviceNum, uint funcNum, uint regOffs, uint value);

		/// <summary>
		/// physicalAddress is a uint, so only addresses below 4 GiB can be named through these
		/// calls.
		/// </summary>
		[DllImport("misc.dll")]
		public unsafe static extern  bool PhysicalMemorySpaceReadByte (uint physicalAddress, byte* value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool PhysicalMemorySpaceReadWord (uint physicalAddress, ushort* value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool PhysicalMemorySpaceReadDword (uint physicalAddress, uint* value);

		[DllImport("misc.dll")]
		public static extern  bool PhysicalMemorySpaceWriteByte (uint physicalAddress, byte value);

		[DllImport("misc.dll")]
		public static extern  bool PhysicalMemorySpaceWriteWord (uint physicalAddress, ushort value);

		[DllImport("misc.dll")]
		public static extern  bool PhysicalMemorySpaceWriteDword (uint physicalAddress, uint value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool IoSpaceReadByte (uint ioAddress, byte* value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool IoSpaceReadWord (uint ioAddress, ushort* value);

		[DllImport("misc.dll")]
		public unsafe static extern  bool IoSpaceReadDword (uint ioAddress, uint* value);

		[DllImport("misc.dll")]
		public static extern  bool IoSpaceWriteByte (uint ioAddress, byte value);

		[DllImport("misc.dll")]
		public static extern  bool IoSpaceWriteWord (uint ioAddress, ushort value);

		[DllImport("misc.dll")]
		public static extern  bool IoSpaceWriteDword (uint ioAddress, uint value);
	}

	/// <summary>
	/// Instances share one native session because MiscNative is static; disposing a Misc closes
	/// nothing.
	/// </summary>
	public class Misc : IDisposable
	{
		public Misc ()
		{
			// Init runs only when IsDeviceConnected reports false, so a Misc built after a
			// successful Init reuses the open session. Init's result is not checked, so
			// construction completes even if it fails.
			if (MiscNative.IsDeviceConnected () == false) {
				MiscNative.Init ();
			}
		}

		/// <summary>
		/// Regs must point to a writable ulong; the native bool is not returned, so a failed read
		/// cannot be detected here.
		/// </summary>
		public unsafe void ReadCpuMsr(uint MsrIndex, ulong* Regs)
		{
			MiscNative.ReadMSR(MsrIndex, Regs);
		}

		/// <summary>
		/// Joins the halves with RegEdx as the high 32 bits: RegEdx 0x1 and RegEax 0x2 give
		/// 0x0000000100000002. The ulong literal widens RegEdx before multiplying, so 0xFFFFFFFF
		/// for both yields 0xFFFFFFFFFFFFFFFF without overflow.
		/// </summary>
		public void WriteCpuMsr(uint MsrIndex, uint RegEax, uint RegEdx)
		{
			MiscNative.WriteMSR(MsrIndex, RegEdx * 0x100000000UL + RegEax);
            
		}
		public  void WriteCpuMsr(uint MsrIndex, ulong Regs)
		{
			MiscNative.WriteMSR( MsrIndex, Regs );
		}

		/// <summary>
		/// The pointer's element type selects the width: uint* reads a dword, ushort* a word, byte*
		/// a byte.
		/// </summary>
		public  unsafe void PciConfigRead( uint busNum, uint deviceNum, uint funcNum, uint regOffs, uint *value)
		{
			MiscNative.PciConfigReadDword( busNum,  deviceNum,  funcNum,  regOffs,  value);
		}
		public  unsafe void PciConfigRead( uint busNum, uint deviceNum, uint funcNum, uint regOffs, ushort *value)
		{
			MiscNative.PciConfigReadWord( busNum,  deviceNum,  funcNum,  regOffs,  value) ;
		}
		public  unsafe void PciConfigRead( uint busNum, uint deviceNum, uint funcNum, uint regOffs, byte *value)
		{
			MiscNative.PciConfigReadByte( busNum,  deviceNum,  funcNum,  regOffs,  value) ;
		}
		/// <summary>
		/// An int constant argument binds to the narrowest overload it fits: 5 selects the byte
		/// write, 0x1234 the word write, 0x12345 the dword write. Cast to choose the width
		/// explicitly.
		/// </summary>
		public  void PciConfigWrite( uint busNum, uint deviceNum, uint funcNum, uint regOffs, uint value)
		{
			MiscNative.PciConfigWriteDword( busNum,  deviceNum,  funcNum,  regOffs,  value);
		}
		public  void PciConfigWrite( uint busNum, uint deviceNum, uint funcNum, uint regOffs, ushort value)
		{
			MiscNative.PciConfigWriteWord( busNum,  deviceNum,  funcNum,  regOffs,  value) ;
		}
		public void  PciConfigWrite( uint busNum, uint deviceNum, uint funcNum, uint regOffs, byte value)
		{
			MiscNative.PciConfigWriteByte( busNum,  deviceNum,  funcNum,  regOffs,  value) ;
		}

		public unsafe void PhyMemoryRead( uint PhyMemAddr, uint *Data)
		{
			MiscNative.PhysicalMemorySpaceReadDword( PhyMemAddr, Data);
		}
		public unsafe void PhyMemoryRead( uint PhyMemAddr, ushort *Data)
		{
			MiscNative.PhysicalMemorySpaceReadWord( PhyMemAddr, Data) ;
		}
		public unsafe void PhyMemoryRead( uint PhyMemAddr, byte *Data)
		{
			MiscNative.PhysicalMemorySpaceReadByte( PhyMemAddr, Data) ;
		}
		/// <summary>
		/// Same width rule as PciConfigWrite: the argument's type, or an int constant's narrowest
		/// fitting type, picks byte, word or dword.
		/// </summary>
		public void PhyMemoryWrite( uint PhyMemAddr, uint Data)
		{
			MiscNative.PhysicalMemorySpaceWriteDword( PhyMemAddr, Data);
		}
		public void PhyMemoryWrite( uint PhyMemAddr, ushort Data)
		{
			MiscNative.PhysicalMemorySpaceWriteWord( PhyMemAddr, Data) ;
		}
		public void PhyMemoryWrite( uint PhyMemAddr, byte Data)
		{
			MiscNative.PhysicalMemorySpaceWriteByte( PhyMemAddr, Data) ;
		}

		public unsafe void IoSpaceRead( uint IoAddr, uint *Data)
		{
			MiscNative.IoSpaceReadDword( IoAddr, Data);
		}
		public unsafe void IoSpaceRead( uint IoAddr, ushort *Data)
		{
			MiscNative.IoSpaceReadWord( IoAddr, Data) ;
		}
		public unsafe void IoSpaceRead( uint IoAddr, byte *Data)
		{
			MiscNative.IoSpaceReadByte( IoAddr, Data) ;
		}
		public void IoSpaceWrite( uint IoAddr, uint Data)
		{
			MiscNative.IoSpaceWriteDword( IoAddr, Data);
		}
		public void IoSpaceWrite( uint IoAddr, ushort Data)
		{
			MiscNative.IoSpaceWriteWord( IoAddr, Data) ;
		}
		public void IoSpaceWrite( uint IoAddr, byte Data)
		{
			MiscNative.IoSpaceWriteByte( IoAddr, Data) ;
		}
		/// <summary>
		/// Holds no resources, so there is nothing to release for either value of disposing.
		/// </summary>
		protected virtual void Dispose([MarshalAs( UnmanagedType.U1)]bool disposing)
		{
		}
		/// <summary>
		/// Calls the virtual overload with true, then SuppressFinalize so the garbage collector
		/// skips any finalizer for this object; the native session opened by the constructor stays
		/// open.
		/// </summary>
		public  void Dispose()
		{
			Dispose( true) ;
			GC.SuppressFinalize( this);
		}
	}

}
