using System.Runtime.InteropServices;


namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// 共通 : コンソール種別
    /// </summary>
    public enum ConsoleType : byte
    {
        CFG = 0,    //!< 設定ツール
        MNT = 1,     //!< マネージャー
        /// <summary>
        /// The value follows MNT, so it is 2 implicitly; reordering the members would change the
        /// wire value.
        /// </summary>
        LicenseTool  //!< ライセンスツール
    }

    //YFGW410独自の構造体。
    /// <summary>
    /// 設定ツール 通信統計情報収集指示 :Exchange識別情報配列
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceTag
    {
        /// <summary>
        /// The tag is a fixed 17 bytes; shorter text needs padding to fill the array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] deviceTag;	
    };

    /// <summary>
    /// YFGW410 device tag: ConstValueInYFGW410IF.maxLenOfDevTag (20) bytes, blank padded, the tag
    /// of the gateway database records and commands (DeviceTag above is the 17-byte FN110 and
    /// gateway module tag).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), System.Serializable]
    public struct DeviceTagFor410
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstValueInYFGW410IF.maxLenOfDevTag)] public byte[] deviceTag;
    };

    /// <summary>
    ///  共通 : ISA技術資料 SP100.11a 8バイトEUI-64アドレス
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EUI64
    {
        /// <summary>
        /// An EUI-64 address is exactly 8 bytes, and the array must hold 8 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] eui64;	
    };

    /// <summary>
    /// 共通 : ISA技術資料 SP100.11a オクテット順序 境界
    /// </summary>
    public enum EdianType : byte
    {
        /// <summary>
        /// The names give the byte order of a four-octet value relative to ABCD; DCBA is the fully
        /// reversed order.
        /// </summary>
        ABCD = 0,
        CDAB = 1,
        BADC = 2,
        DCBA = 3
    }
}
