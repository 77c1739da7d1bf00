/*
 * Shows data.OperationMode.ModeTypeFlag as two radio buttons and writes the choice back.
 * UpdateGUIFromData sets the buttons from the flag, and UpdateDataFromGUI stores the checked one.
 */
using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Tree page "Operation Mode": easy or expert mode of the field networks. Edits
    /// LocalData.OperationMode.
    /// </summary>
    public partial class OperationModeSetting : UserControl, IUCPage
    {
        public OperationModeSetting()
        {
            InitializeComponent();
        }

        #region IUCPage
        public void UpdateGUIFromData(LocalData data)
        {
            // A flag that is neither easy nor expert leaves both buttons unchecked.
            radioButtonEasyMode.Checked = data.OperationMode.ModeTypeFlag == OperationModeTypes.EasyMode;
            radioButtonExpertMode.Checked = data.OperationMode.ModeTypeFlag == OperationModeTypes.ExpertMode;
        }

        public void UpdateDataFromGUI(ref LocalData data)
        {
            // With neither button checked, the flag is left as it was, so an unknown mode read in
            // is kept on save.
            if (radioButtonEasyMode.Checked)
            {
                data.OperationMode.ModeTypeFlag = OperationModeTypes.EasyMode;
            }
            else if (radioButtonExpertMode.Checked)
            {
                data.OperationMode.ModeTypeFlag = OperationModeTypes.ExpertMode;
            }
        }

        /// <summary>
        /// Nothing on this page is validated: the method always returns true.
        /// </summary>
        public bool ErrorCheck()
        {
            return true;
        }
        #endregion
    }
}
