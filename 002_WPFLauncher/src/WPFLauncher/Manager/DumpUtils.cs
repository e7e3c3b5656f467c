using System;
using System.Runtime.InteropServices;

namespace WPFLauncher.Manager
{
    //MiniDumpExceptionInformation
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MiniDumpExceptionInformation
    {
        /// <summary>
        /// Pack = 4 matches the native layout: in a 64-bit process ExceptionPointers sits at offset
        /// 4, so the struct is 16 bytes, not 24.
        /// </summary>
        public uint ThreadId;
        /// <summary>
        /// IntPtr follows process bitness: 4 bytes in a 32-bit process, 8 in a 64-bit one.
        /// </summary>
        public IntPtr ExceptionPointers;
        /// <summary>
        /// Marshalled as a 4-byte Win32 BOOL, not a 1-byte bool.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool ClientPointers;
    }

    /// <summary>
    /// Bit flags, combined with |. Normal is 0, so a zero-initialised value reads as Normal, not
    /// None.
    /// </summary>
    public enum MiniDumpType
    {
        None = 0x00010000,
        /// <summary>Just the stack memory only</summary>
        Normal = 0x00000000,
        /// <summary>The minidump additionally contains the data sections of the application</summary>
        WithDataSegs = 0x00000001,
        /// <summary>Full memory dump</summary>
        WithFullMemory = 0x00000002,
        /// <summary>The minidump additionally contains the known handle list</summary>
        WithHandleData = 0x00000004,
        /// <summary>Filters the minidump, only relevant memory for the crash is included</summary>
        FilterMemory = 0x00000008,
        /// <summary>Reads the memory of additional modules</summary>
        ScanMemory = 0x00000010,
        /// <summary>Unloaded modules are added to the minidump</summary>
        WithUnloadedModules = 0x00000020,
        /// <summary>Indirectly referenced memory is dumped (it tries)</summary>
        WithIndirectlyReferencedMemory = 0x00000040,
        FilterModulePaths = 0x00000080,
        /// <summary>The minidump contains the full thread information</summary>
        WithProcessThreadData = 0x00000100,
        /// <summary>The process memory for the process is added to the minidump as PAGE_READWRITE</summary>
        WithPrivateReadWriteMemory = 0x00000200,
        /// <summary>The minidump only contains code modules, no additional information</summary>
        WithoutOptionalData = 0x00000400,
        /// <summary>It contains full memory information</summary>
        WithFullMemoryInfo = 0x00000800,
        /// <summary>It contains full threads information</summary>
        WithThreadInfo = 0x00001000,
        /// <summary>It contains just code sections of the application</summary>
        WithCodeSegs = 0x00002000,
    }
}
