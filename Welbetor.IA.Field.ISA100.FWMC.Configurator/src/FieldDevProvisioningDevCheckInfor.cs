using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// First page of the provisioning import: lists the entries of the file that fail the
    /// checks, one row per {network ID, device tag, message}.
    /// </summary>
    public partial class FieldDevProvisioningDevCheckInfor : UserControl
    {
        public FieldDevProvisioningDevCheckInfor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the caption above the list and replaces the rows by checkInforList.
        /// </summary>
        /// <param name="checkInforList">rows {network ID, device tag, message}</param>
        /// <param name="caption">text above the list</param>
        public void UpdatGUIFromCheckInforList(List<string[]> checkInforList, string caption)
        {
            labelCaption.Text = caption;
            listViewCheckInfor.BeginUpdate();
            listViewCheckInfor.Items.Clear();
            foreach (string[] row in checkInforList)
            {
                ListViewItem item = ListViewFunc.CreateItem(row);
                if (item != null)
                {
                    listViewCheckInfor.Items.Add(item);
                }
            }
            listViewCheckInfor.EndUpdate();
        }
    }
}
