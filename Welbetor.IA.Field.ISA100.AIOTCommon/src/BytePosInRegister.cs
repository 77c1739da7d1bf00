namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// レジスタ内のバイト位置
    /// </summary>
    public enum BytePosInRegister
    {
        HighByte,       //!< 上位バイト
        LowByte,        //!< 下位バイト
    };
}
