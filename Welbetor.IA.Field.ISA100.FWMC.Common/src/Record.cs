/*
 * Lays out one device record as a packed, sequential struct that marshals byte for byte with no
 * padding. Each fixed array must hold exactly its SizeConst bytes before it is marshaled to
 * unmanaged memory.
 */
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Record
    {
        public byte enable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;
        public DeviceTag deviceTag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] revision;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved2;
        public byte downStatus;
        public byte downProgress;
        public byte logCollectStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] reserved3;
    };
}
