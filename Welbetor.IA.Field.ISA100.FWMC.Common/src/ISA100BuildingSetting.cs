/*
 * Edits the name and height of one ISA100Building in place. Load copies both into the text boxes.
 * OK writes them back only if the height text parses as a number, then asks the building to redraw
 * its views and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Name and height of a structure drawn on the area map.
    /// </summary>
    public partial class ISA100BuildingSetting : Form
    {
        private ISA100Building currentBuilding;

        public ISA100BuildingSetting(ISA100Building currentBuilding)
        {
            InitializeComponent();
            this.currentBuilding = currentBuilding;
        }

        private void ISA100BuildingSetting_Load(object sender, EventArgs e)
        {
            textBoxName.Text = currentBuilding.BuildingName;
            textBoxHeight.Text = currentBuilding.BuildingHeight;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            double height;
            // The parsed value is only a check, because the height is stored as the typed text. So
            // "1.2.3", which the key filter lets through, is refused here and the building is left
            // unchanged.
            if (!double.TryParse(textBoxHeight.Text, out height))
            {
                warningIconTextBoxHeight.Set(ErrCode.ErrCodeInvalidCharacter102);
                return;
            }

            currentBuilding.BuildingName = textBoxName.Text;
            currentBuilding.BuildingHeight = textBoxHeight.Text;
            currentBuilding.InvalidateViews();
            DialogResult = DialogResult.OK;
        }

        private void OnTextBoxHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            warningIconTextBoxHeight.Clear();
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
        }
    }
}
