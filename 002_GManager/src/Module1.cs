using System;
using System.Runtime.InteropServices;
using System.Security;

internal class Module1
{
    [DllImport("user32.dll")]
    public static extern int SetForegroundWindow(IntPtr hWnd);
    
    [DllImport("user32.dll")]
    public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
    
    [DllImport("user32.dll")]
    public static extern unsafe IntPtr FindWindowA(char* lpClassName, char* lpWindowName);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetSystemInfo(_SYSTEM_INFO* p0);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* p0);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GlobalMemoryStatus(_MEMORYSTATUS* p0);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeviceIoControl(void* p0, uint p1, void* p2, uint p3, void* p4, uint p5, uint* p6, _OVERLAPPED* p7);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* p0);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

    /// <summary>
    /// Fills the buffer through GlobalMemoryStatus and returns the available physical memory in KB.
    /// Byte offset 12 is dwAvailPhys in MEMORYSTATUS, and the right shift by 10 divides by 1024, so
    /// 2147483648 bytes becomes 2097152.
    /// </summary>
    internal unsafe static uint GetPhysFree(SyriLix.MemInfo* param_0)
    {
        GlobalMemoryStatus((_MEMORYSTATUS*)param_0);
        return *(uint*)((byte*)param_0 + 12) >> 10;
    }

    /// <summary>
    /// Returns dwMemoryLoad (offset 4), which is a percentage from 0 to 100 and is not scaled.
    /// </summary>
    internal unsafe static uint GetMemoryLoad(SyriLix.MemInfo* param_0)
    {
        GlobalMemoryStatus((_MEMORYSTATUS*)param_0);
        return *(uint*)((byte*)param_0 + 4);
    }

    /// <summary>
    /// Offset 8 is dwTotalPhys. The value is converted from bytes to KB, the same as the other
    /// sizes here.
    /// </summary>
    internal unsafe static uint GetPhysTotal(SyriLix.MemInfo* param_0)
    {
        GlobalMemoryStatus((_MEMORYSTATUS*)param_0);
        return *(uint*)((byte*)param_0 + 8) >> 10;
    }

    /// <summary>
    /// Offset 28 is dwAvailVirtual, converted to KB. Every getter refreshes the whole buffer, so
    /// values read by separate calls can come from different moments.
    /// </summary>
    internal unsafe static uint GetVirtualFree(SyriLix.MemInfo* param_0)
    {
        GlobalMemoryStatus((_MEMORYSTATUS*)param_0);
        return *(uint*)((byte*)param_0 + 28) >> 10;
    }

    /// <summary>
    /// Offset 24 is dwTotalVirtual, converted to KB. The fields are 32-bit, so any figure above 4
    /// GB cannot be represented before the shift.
    /// </summary>
    internal unsafe static uint GetVirtualTotal(SyriLix.MemInfo* param_0)
    {
        GlobalMemoryStatus((_MEMORYSTATUS*)param_0);
        return *(uint*)((byte*)param_0 + 24) >> 10;
    }
}
