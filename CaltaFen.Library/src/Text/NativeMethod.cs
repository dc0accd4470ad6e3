/*
 * Imports kernel32 functions for late binding to a native DLL: LoadLibrary returns a module
 * handle, GetProcAddress finds an export in that module by name, and FreeLibrary releases it,
 * after which pointers obtained from it must not be called.
 */
using System;
using System.Runtime.InteropServices;

namespace CaltaFen.Library.Text
{
    internal static class NativeMethod
    {
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "LoadLibrary")]
        public static extern IntPtr LoadLibrary(
            [MarshalAs(UnmanagedType.LPStr)]
				String lpLibFileName);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "GetProcAddress")]
        public static extern IntPtr GetProcAddress(
            IntPtr hModule,
            [MarshalAs(UnmanagedType.LPStr)]
				String lpProcName);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "FreeLibrary")]
        public static extern bool FreeLibrary(IntPtr hModule);

    }
}
