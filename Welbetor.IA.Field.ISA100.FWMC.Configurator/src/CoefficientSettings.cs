/*
 * Lets the user edit the eight shared static coefficients of CoefficientSettingData, one
 * NumericUpDown each. The constructor fills the boxes from the static values. Default shows the
 * default values but keeps the stored ones, and OK writes every box back. Nothing changes the
 * statics before OK, so Cancel leaves them as they were.
 */
using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Resource page: edits the coefficients of CoefficientSettingData that the battery-life
    /// calculation multiplies each power-consumption item by.
    /// </summary>
    public partial class CoefficientSettings : Form
    {
        public CoefficientSettings()
        {
            InitializeComponent();
            // Must come after InitializeComponent, since the boxes exist only from then on.
            UpdateGUIFromData();
        }

        private void UpdateGUIFromData()
        {
            // Each box allows 0 to 1000 with two decimals; a stored coefficient outside that range
            // makes the Value setter throw, and the form does not open.
            numericUpDownTxAdv.Value = (decimal)CoefficientSettingData.TxAdv;
            numericUpDownTx.Value = (decimal)CoefficientSettingData.Tx;
            numericUpDownRxAdv.Value = (decimal)CoefficientSettingData.RxAdv;
            numericUpDownRx1.Value = (decimal)CoefficientSettingData.Rx1;
            numericUpDownRx2.Value = (decimal)CoefficientSettingData.Rx2;
            numericUpDownBase.Value = (decimal)CoefficientSettingData.Base;
            numericUpDownSens.Value = (decimal)CoefficientSettingData.Sens;
            numericUpDownAct.Value = (decimal)CoefficientSettingData.Act;
        }

        /// <summary>
        /// Puts the default coefficients in the boxes; they are stored only with OK, so the
        /// values in use are put back after the defaults are read.
        /// </summary>
        private void OnButtonDefault_Click(object sender, EventArgs e)
        {
            // Saved first because SetDefaultCoefficientSettingData overwrites the statics that
            // UpdateGUIFromData reads.
            double txAdv = CoefficientSettingData.TxAdv;
            double tx = CoefficientSettingData.Tx;
            double rxAdv = CoefficientSettingData.RxAdv;
            double rx1 = CoefficientSettingData.Rx1;
            double rx2 = CoefficientSettingData.Rx2;
            double baseValue = CoefficientSettingData.Base;
            double sens = CoefficientSettingData.Sens;
            double act = CoefficientSettingData.Act;

            CoefficientSettingData.SetDefaultCoefficientSettingData();
            UpdateGUIFromData();

            // Putting the old values back leaves the defaults only in the boxes, so a later Cancel
            // keeps the previous coefficients.
            CoefficientSettingData.TxAdv = txAdv;
            CoefficientSettingData.Tx = tx;
            CoefficientSettingData.RxAdv = rxAdv;
            CoefficientSettingData.Rx1 = rx1;
            CoefficientSettingData.Rx2 = rx2;
            CoefficientSettingData.Base = baseValue;
            CoefficientSettingData.Sens = sens;
            CoefficientSettingData.Act = act;
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            CoefficientSettingData.TxAdv = (double)numericUpDownTxAdv.Value;
            CoefficientSettingData.Tx = (double)numericUpDownTx.Value;
            CoefficientSettingData.RxAdv = (double)numericUpDownRxAdv.Value;
            CoefficientSettingData.Rx1 = (double)numericUpDownRx1.Value;
            CoefficientSettingData.Rx2 = (double)numericUpDownRx2.Value;
            CoefficientSettingData.Base = (double)numericUpDownBase.Value;
            CoefficientSettingData.Sens = (double)numericUpDownSens.Value;
            CoefficientSettingData.Act = (double)numericUpDownAct.Value;
            // The OK button has no DialogResult in the designer, so this assignment is what closes
            // the modal form.
            DialogResult = DialogResult.OK;
        }
    }
}
