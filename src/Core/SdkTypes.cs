using System.Runtime.InteropServices;

namespace ObriRa.Core
{
    // The board library's structs. No line of the project reads or writes a field of them, so
    // they are passed to the board as they are declared here.
    [StructLayout(LayoutKind.Sequential)]
    public struct PRINT_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct SPrayPositionInfo { }

    [StructLayout(LayoutKind.Sequential)]
    public struct WaveInfoEdit { }

    [StructLayout(LayoutKind.Sequential)]
    public struct UVLAMPINFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct PRN_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct MOVE_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct HardWareVersionInfo { }

    [StructLayout(LayoutKind.Sequential)]
    public struct BOARD_ENCRYPTION { }

    [StructLayout(LayoutKind.Sequential)]
    public struct LogFileAllNames { }

    // Callbacks the board library calls back into.
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void StatusInfoCallBack(string stateInfo);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PrintProcessDelegate(double process);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PrintPredictedValueCallBack(double value);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PrintRealMeterCallBack(double meter);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UpdataProjectDelegate(int progress);
}
