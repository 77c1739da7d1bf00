using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Welbetor.IA.Field.ISA100.ReplaceBattery.Properties;
namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    /// <summary>
    /// control of replace battery window winzard control
    /// </summary>
    public partial class ReplaceBatteryControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ReplaceBatteryControl()
        {

            InitializeComponent();
        }

        #region datagrid

        /// <summary>
        /// validate copy , cut and paste, delete  action of datagrid
        /// block these actions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridFieldDev_PreviewExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // PreviewExecuted is a tunneling event, so this check runs before the DataGrid's own
            // command handling. Only these four commands are caught; every other command passes
            // through unchanged.
            if (e.Command == ApplicationCommands.Cut ||
                 e.Command == ApplicationCommands.Copy ||
                 e.Command == ApplicationCommands.Paste ||
                 e.Command == ApplicationCommands.Delete)
            {
                // Marking the event handled stops the grid from running the command, so rows
                // cannot be cut, copied, pasted or deleted from the grid.
                e.Handled = true;
            }
        }

        #endregion

        #region wizard page button
        /// <summary>
        /// close action button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // get parent window object 
            Window window = Window.GetWindow(this);

            // close parent window object 
            window.Close();
        }
        #endregion
    }
}
