using Microsoft.Win32;
using System.Windows;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Class of save file dialog
  /// </summary>
  public class YFGWSaveFileDialog
  {
    /// <summary>
    /// Filter field
    /// </summary>
    public string Filter = "";

    /// <summary>
    /// Title of the save file dialog
    /// </summary>
    public string Title = "";

    /// <summary>
    /// Filename of the save file dialog
    /// </summary>
    public string FileName;

    /// <summary>
    ///Owner of the save file dialog
    /// </summary>
    public Window Owner;

    /// <summary>
    ///InitialDirectory field
    /// </summary>
    public string InitialDirectory = "";

    /// <summary>
    ///FilterIndex field
    /// </summary>
    public int FilterIndex = 1;

    /// <summary>
    /// ShowDialog of the save file dialog
    /// </summary>
    public bool ShowDialog()
    {
      bool retVal = false;

      SaveFileDialog dialog = new SaveFileDialog()
      {
        Filter = this.Filter,
        Title = this.Title,
        FileName = this.FileName,
        FilterIndex = this.FilterIndex
      };

      while (true)
      {
        // The requested FileName is reapplied on each pass, so after a rejected path the dialog
        // reopens with the original name.
        dialog.FileName = FileName;
        if (dialog.ShowDialog(Owner) == true)
        {
          try
          {
            this.FileName = dialog.FileName;
            retVal = true;
            break;
          }
          catch (System.IO.PathTooLongException ex)
          {
            // The exception is reported and the loop shows the dialog again instead of returning.
            MessageBox.Show(ex.Message, dialog.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
          }
        }
        else
        {
          retVal = false;
          break;
        }
      }
      // The filter the user last chose is kept for the next call, even when the dialog is
      // cancelled.
      FilterIndex = dialog.FilterIndex;
      return retVal;
    }

  }
}
