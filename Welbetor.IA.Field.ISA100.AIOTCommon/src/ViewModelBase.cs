using System.ComponentModel;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Class of ViewModelBase
  /// </summary>
  public class ViewModelBase : INotifyPropertyChanged
  {
    /// <summary>
    /// PropertyChanged field
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// NotifyPropertyChanged method
    /// </summary>
    /// <param name="propertyName">The PropertyName</param>
    protected void NotifyPropertyChanged(string propertyName)
    {
      // Handlers are read from the event field at the moment of the call; with no subscribers,
      // nothing is raised.
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
