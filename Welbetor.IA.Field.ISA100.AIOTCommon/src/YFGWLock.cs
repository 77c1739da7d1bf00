using System.Threading;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Class of YFGWLock
  /// </summary>
  public class YFGWLock
  {
    /// <summary>
    /// Lock field
    /// COMMAND
    /// </summary>
    public static Semaphore CommandSemaphore = new Semaphore(1, 1);

    /// <summary>
    /// Lock field
    ///  UIDATA
    /// </summary>
    public static Semaphore UIDataSemaphore = new Semaphore(1, 1);

    /// <summary>
    /// Lock field
    /// UI
    /// </summary>
    public static Semaphore UISemaphore = new Semaphore(1, 1);

    /// <summary>
    /// Lock field
    /// FIRMWARE DATA
    /// </summary>
    public static Semaphore FirmwareDataSemaphore = new Semaphore(1, 1);
  }
}
