/*
 * Dialog that shows a structure's current angle and, on OK, writes the chosen angle back and
 * redraws the structure's views.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Angle (degrees) a structure on the area map is turned by.
    /// </summary>
    public partial class ISA100BuildingRotateSetting : Form
    {
        private ISA100Building currentBuilding;

        public ISA100BuildingRotateSetting(ISA100Building currentBuilding)
        {
            InitializeComponent();
            this.currentBuilding = currentBuilding;
        }

        private void ISA100BuildingRotateSetting_Load(object sender, EventArgs e)
        {
            // Brings any angle, negative included, into 0..359 for the spinner. For example, -30 %
            // 360 is -30, adding 360 gives 330, and 330 % 360 stays 330.
            numericUpDownAngle.Value = (decimal)(((currentBuilding.Angle % 360) + 360) % 360);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            currentBuilding.Angle = (float)numericUpDownAngle.Value;
            // The angle is set first so that the redraw uses the new value.
            currentBuilding.InvalidateViews();
            DialogResult = DialogResult.OK;
        }
    }
}
