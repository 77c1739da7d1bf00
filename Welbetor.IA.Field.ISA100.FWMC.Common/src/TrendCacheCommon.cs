/*
 * Packed layouts for reading a trend cache as raw bytes: a cache header, per-record headers,
 * per-device tag-list headers and eight one-byte parameter tags. Each marshals field by field with
 * no padding.
 */
using System;
using System.Runtime.InteropServices;
using Entity;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Packed to 16 bytes: 2 + 4 + 4 + 6 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TrendCacheHeader
    {
        public UInt16 headUsedRecordMax;
        public UInt32 last_ptr;
        public UInt32 last_update_seq;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] reserved1;    //6
    };

    /// <summary>
    /// Also 16 bytes: 4 + 4 + 2 + 6 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TrendRecordHeader
    {
        public UInt32 seq;
        public UInt32 utc;
        public UInt16 deviceRecordNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] reserved1;    //6
    };

    /// <summary>
    /// Packed to 13 bytes: 1 + 3 + 2 + 2 + 5. The two 16-bit lengths sit at offsets 4 and 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceTrendTagList
    {
        public byte enabled;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;    //3
        public UInt16 deviceTagLen;
        public UInt16 paraTagLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] reserved2;    //5
    };

    /// <summary>
    /// Eight separate bytes instead of an array, so the struct is blittable and exactly 8 bytes
    /// long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceParaTagList
    {
        public byte paraTag1;
        public byte paraTag2;
        public byte paraTag3;
        public byte paraTag4;
        public byte paraTag5;
        public byte paraTag6;
        public byte paraTag7;
        public byte paraTag8;
    };
}
