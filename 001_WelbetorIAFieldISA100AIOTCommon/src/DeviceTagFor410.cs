using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// YFGW410 : デバイスタグ (gateway database form, 20 bytes = ConstValueInYFGW410IF.maxLenOfDevTag).
    /// The FN110 and gateway-module records keep the 17-byte DeviceTag; every YFGW410 record
    /// (Record, the Cmd*Para tag lists, the Entity tables) carries this one, whose buffer the callers
    /// allocate as new byte[20].
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceTagFor410
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] deviceTag;   //!< デバイスタグ（空白埋め）
    };
}
