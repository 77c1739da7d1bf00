using System.Threading;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// YFGW操作ロッククラス
    /// </summary>
    public class YFGWLock
    {
        /// <summary>
        /// YFGW操作ロックセマフォ(YFGW410からの来る処理問い合わせを順次処理）
        /// </summary>
        public static Semaphore CommandSemaphore = new Semaphore(1, 1);

        /// <summary>
        /// UIデータ操作(ネットワークスナップショット取得を伴う処理)ロックセマフォ
        /// </summary>
        public static Semaphore UIDataSemaphore = new Semaphore(1, 1);

        /// <summary>
        /// ファームウェア(CI54)更新ロックセマフォ
        /// </summary>
        public static Semaphore FirmwareDataSemaphore = new Semaphore(1, 1);
    }
}
