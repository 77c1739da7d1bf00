using System;
using System.Windows.Input;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Class of DelegateCommand: an ICommand that runs the given action with the command parameter.
  /// </summary>
  /// <typeparam name="T">The type of the command parameter</typeparam>
  public class DelegateCommand<T> : ICommand
  {
    /// <summary>
    /// The action run on Execute
    /// </summary>
    private readonly Action<T> executeAction;

    /// <summary>
    /// CanExecuteChanged field (never raised: the command can always run)
    /// </summary>
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Initializes a new instance of the DelegateCommand class
    /// </summary>
    /// <param name="executeAction">The action run on Execute</param>
    public DelegateCommand(Action<T> executeAction)
    {
      this.executeAction = executeAction;
    }

    /// <summary>
    /// CanExecute method
    /// </summary>
    /// <param name="parameter">The command parameter</param>
    /// <returns>true: the command can always run</returns>
    public bool CanExecute(object parameter)
    {
      return true;
    }

    /// <summary>
    /// Execute method
    /// </summary>
    /// <param name="parameter">The command parameter</param>
    public void Execute(object parameter)
    {
      if (executeAction != null)
      {
        executeAction((T)parameter);
      }
    }
  }
}
