/*
 * Declares further Pack = 1 sequential layouts built mostly from fixed arrays of the 20-byte
 * DeviceTag, so their marshaled sizes follow from SizeConst. A 50-tag array is 1000 bytes, which
 * makes CmdToDsDownloadPara, CmdToDsLoggetPara and CmdToDsVersionReadPara 1000 bytes each.
 * CmdToDsApplyPara is 1001 bytes, with downloadCancel at offset 1000 after its tags, and
 * CmdToDsResetPara is also 1001, with its count byte first so its tags start at offset 1.
 * CmdToSmOtaPara is 2002 bytes, and CmdToSmOtaProvPara is 2004, with devCnt and cmdType at offsets
 * 2 and 3 before its 100 tags. The two small structs take 3 bytes and 1 byte. Tag arrays are null
 * in a default instance.
 */
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>値を保持するための構造体テスト。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsDownloadPara
    {
        /// <summary>デバイス識別用文字列</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public DeviceTag[] deviceTagA;
    }

    /// <summary>値を保持するための構造体テスト。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsApplyPara
    {
        /// <summary>デバイス識別用文字列</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public DeviceTag[] deviceTagA;                  // デバイスタグ

        /// <summary>ダウンロードキャンセル</summary>
        public byte downloadCancel;                     // ダウンロードキャンセル
    }

    /// <summary>
    /// 10004 bytes: resetMode at offset 0, deviceNum at 2, then 500 tags of 20 bytes from offset 4.
    /// deviceNum is a separate field, and the native layout reserves all 500 slots whatever its
    /// value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmResetPara
    {
        /// <summary>リセットモード</summary>
        public ushort resetMode;
        /// <summary>対象デバイス数</summary>
        public ushort deviceNum;
        /// <summary>デバイスタグ</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public DeviceTag[] deviceTagA;
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmOtaPara
    {
        /// <summary>ネットワークID</summary>
        public ushort networkID;

        /// <summary>デバイスタグ</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public DeviceTag[] deviceTagA;
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmOtaProvPara
    {
        /// <summary>ネットワークID</summary>
        public ushort networkId;

        /// <summary>対象デバイス数</summary>
        public byte   devCnt;

        /// <summary>・機器情報要求：0x00</summary>
        /// <summary>・メンテ中移行要求：0x01、0x02</summary>
        /// <summary>・ネットワーク参加設定要求：0x03</summary>
        /// <summary>・現地調整走行要求：0x04</summary>
        public byte   cmdType;

        /// <summary>デバイスタグ</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public DeviceTag[] deviceTagA;

    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsResetPara
    {
        ///<summary>対象YFGW410の台数</summary>
        public byte YFGW410ResetNum;

        ///<summary>デバイスタグ</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public DeviceTag[] deviceTagA;
    }

    ///<summary>パラメータを保持するための構造体。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmOtaEnablePara
    {
        ///<summary>ネットワークID</summary>
        public ushort networkID;
        ///<summary>有効化／無効化フラグ</summary>
        public byte command;
    }

    /// <summary>値を保持するための構造体テスト。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToSmonMaintenancePara
    {
        /// <summary>対象ネットワークおよびデバイスがメンテナンス状態に入る／からの出る指示を与えるフラグ</summary>
        public byte mode;                                              // Mode 0:メンテナンスに移行を指示する、1:メンテナンスからの復帰指示でKickGW410を自動起動する, 2:メンテナンスからの復帰指示でKickGW410を起動しない。
    }

    /// <summary>値を保持するための構造体テスト。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsLoggetPara
    {
        /// <summary>デバイス識別用文字列</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public DeviceTag[] deviceTagA;
    }

    /// <summary>値を保持するための構造体テスト。</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CmdToDsVersionReadPara
    {
        /// <summary>デバイス識別用文字列</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public DeviceTag[] deviceTagA;
    }
}
