using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using System.Windows.Forms;

internal class Module1
{
    /// <summary>Set while the interface language changes, so Form1 passes the change to the monitor.</summary>
    public static bool isLangChanging;

    /// <summary>The monitor (Form1.mForm) is created and running.</summary>
    public static bool MonitorRunning;

    /// <summary>The monitor window is open; its menu clears this when it closes.</summary>
    public static bool MonitorOpen;

    /// <summary>
    /// The start: the settings window and a tray icon whose menu shows the window, opens or
    /// closes the monitor, and exits.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        Application.EnableVisualStyles();
        GManager.Form1 form = new GManager.Form1();
        NotifyIcon tray = new NotifyIcon();
        tray.Icon = SystemIcons.Application;
        tray.Text = "G-Manager";
        tray.ContextMenuStrip = new ContextMenuStrip();
        tray.ContextMenuStrip.Items.Add("Show G-Manager", null, delegate { ShowMainWindow(form); });
        tray.ContextMenuStrip.Items.Add("Monitor", null, delegate { ToggleMonitor(form); });
        tray.ContextMenuStrip.Items.Add("Exit", null, delegate { ExitProgram(form); });
        tray.DoubleClick += delegate { ShowMainWindow(form); };
        tray.Visible = true;
        Application.Run(form);
        tray.Visible = false;
    }

    internal static void ShowMainWindow(GManager.Form1 form)
    {
        form.Visible = true;
    }

    /// <summary>Opens the monitor, or closes it when it is open.</summary>
    internal static void ToggleMonitor(GManager.Form1 form)
    {
        if (MonitorOpen)
        {
            form.mForm.Close();
            return;
        }
        GManager.GMonitor monitor = new GManager.GMonitor();
        monitor.FormClosed += delegate { MonitorRunning = false; MonitorOpen = false; };
        form.mForm = monitor;
        MonitorRunning = true;
        MonitorOpen = true;
        monitor.Show();
    }

    /// <summary>With CloseKey set, Form1_FormClosing lets the window close, which ends the run.</summary>
    internal static void ExitProgram(GManager.Form1 form)
    {
        form.CloseKey = true;
        form.Close();
    }

    /// <summary>
    /// netsh reports the signal as a quality in percent; 0 % is -100 dB and 100 % is -50 dB.
    /// </summary>
    public static int SignalQualityToDb(int quality)
    {
        return quality / 2 - 100;
    }

    [DllImport("user32.dll")]
    public static extern int SetForegroundWindow(IntPtr hWnd);
    
    [DllImport("user32.dll")]
    public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
    
    [DllImport("user32.dll")]
    public static extern unsafe IntPtr FindWindowA(char* lpClassName, char* lpWindowName);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint dwMilliseconds);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetSystemInfo(_SYSTEM_INFO* lpSystemInfo);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* lpVersionInformation);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GlobalMemoryStatus(_MEMORYSTATUS* lpBuffer);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeviceIoControl(void* hDevice, uint dwIoControlCode, void* lpInBuffer, uint nInBufferSize, void* lpOutBuffer, uint nOutBufferSize, uint* lpBytesReturned, _OVERLAPPED* lpOverlapped);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* hObject);
    
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);

    /// <summary>
    /// Fills the buffer through GlobalMemoryStatus and returns the available physical memory in KB.
    /// The right shift by 10 divides by 1024, so 2147483648 bytes becomes 2097152.
    /// </summary>
    internal unsafe static uint GetPhysFree(SyriLix.MemInfo* memInfo)
    {
        GlobalMemoryStatus(&memInfo->Status);
        return memInfo->Status.dwAvailPhys >> 10;
    }

    /// <summary>
    /// Returns dwMemoryLoad, which is a percentage from 0 to 100 and is not scaled.
    /// </summary>
    internal unsafe static uint GetMemoryLoad(SyriLix.MemInfo* memInfo)
    {
        GlobalMemoryStatus(&memInfo->Status);
        return memInfo->Status.dwMemoryLoad;
    }

    /// <summary>
    /// dwTotalPhys, converted from bytes to KB, the same as the other sizes here.
    /// </summary>
    internal unsafe static uint GetPhysTotal(SyriLix.MemInfo* memInfo)
    {
        GlobalMemoryStatus(&memInfo->Status);
        return memInfo->Status.dwTotalPhys >> 10;
    }

    /// <summary>
    /// dwAvailVirtual, converted to KB. Every getter refreshes the whole buffer, so
    /// values read by separate calls can come from different moments.
    /// </summary>
    internal unsafe static uint GetVirtualFree(SyriLix.MemInfo* memInfo)
    {
        GlobalMemoryStatus(&memInfo->Status);
        return memInfo->Status.dwAvailVirtual >> 10;
    }

    /// <summary>
    /// dwTotalVirtual, converted to KB. The fields are 32-bit, so any figure above 4
    /// GB cannot be represented before the shift.
    /// </summary>
    internal unsafe static uint GetVirtualTotal(SyriLix.MemInfo* memInfo)
    {
        GlobalMemoryStatus(&memInfo->Status);
        return memInfo->Status.dwTotalVirtual >> 10;
    }
}

[StructLayout(LayoutKind.Sequential)]
public struct _MEMORYSTATUS
{
    public uint dwLength;
    public uint dwMemoryLoad;
    public uint dwTotalPhys;
    public uint dwAvailPhys;
    public uint dwTotalPageFile;
    public uint dwAvailPageFile;
    public uint dwTotalVirtual;
    public uint dwAvailVirtual;
}

[StructLayout(LayoutKind.Sequential)]
public struct _SYSTEM_INFO
{
    public ushort wProcessorArchitecture;
    public ushort wReserved;
    public uint dwPageSize;
    public IntPtr lpMinimumApplicationAddress;
    public IntPtr lpMaximumApplicationAddress;
    public UIntPtr dwActiveProcessorMask;
    public uint dwNumberOfProcessors;
    public uint dwProcessorType;
    public uint dwAllocationGranularity;
    public ushort wProcessorLevel;
    public ushort wProcessorRevision;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _OSVERSIONINFOA
{
    public uint dwOSVersionInfoSize;
    public uint dwMajorVersion;
    public uint dwMinorVersion;
    public uint dwBuildNumber;
    public uint dwPlatformId;
    public fixed byte szCSDVersion[128];
}

[StructLayout(LayoutKind.Sequential)]
public struct _OVERLAPPED
{
    public UIntPtr Internal;
    public UIntPtr InternalHigh;
    public uint Offset;
    public uint OffsetHigh;
    public IntPtr hEvent;
}

[StructLayout(LayoutKind.Sequential)]
public struct _SECURITY_ATTRIBUTES
{
    public uint nLength;
    public IntPtr lpSecurityDescriptor;
    public int bInheritHandle;
}

namespace SyriLix
{
    /// <summary>Buffer of GlobalMemoryStatus, in the MEMORYSTATUS layout.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MemInfo
    {
        public _MEMORYSTATUS Status;
    }
}
