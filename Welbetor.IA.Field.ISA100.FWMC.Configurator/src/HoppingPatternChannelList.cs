using System.Collections.Generic;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Shows the 16 ISA100.11a channels (11 to 26) of a band, one check box each.
    /// </summary>
    public partial class HoppingPatternChannelList : UserControl
    {
        /// <summary>
        /// Number of channels in a band (LocalData fills each BandData.ChannelList with 16).
        /// </summary>
        private const int channelNum = 16;

        /// <summary>
        /// Number of the first channel.
        /// </summary>
        private const int firstChannelNo = 11;

        private List<CheckBox> channelBoxList = new List<CheckBox>();

        private bool isUsedInSubnetInfor;

        public HoppingPatternChannelList()
        {
            InitializeComponent();
            CreateChannelBoxes();
        }

        /// <summary>
        /// On the subnet information page the list only shows the band's channels; the boxes
        /// can't be changed there.
        /// </summary>
        public bool IsUsedInSubnetInfor
        {
            get
            {
                return isUsedInSubnetInfor;
            }
            set
            {
                isUsedInSubnetInfor = value;
                foreach (CheckBox box in channelBoxList)
                {
                    box.AutoCheck = !value;
                }
            }
        }

        /// <summary>
        /// One entry per channel, channel 11 first. Reading gives a new list of the box states;
        /// setting checks the boxes (a null or short list leaves the rest unchecked).
        /// </summary>
        public List<bool> ChannelList
        {
            get
            {
                List<bool> list = new List<bool>();
                foreach (CheckBox box in channelBoxList)
                {
                    list.Add(box.Checked);
                }
                return list;
            }
            set
            {
                for (int i = 0; i < channelBoxList.Count; i++)
                {
                    channelBoxList[i].Checked = (value != null) && (i < value.Count) && value[i];
                }
            }
        }

        /// <summary>
        /// Unchecks every channel.
        /// </summary>
        public void Clear()
        {
            foreach (CheckBox box in channelBoxList)
            {
                box.Checked = false;
            }
        }

        private void CreateChannelBoxes()
        {
            // Two rows of eight: channels 11 to 18, then 19 to 26.
            for (int i = 0; i < channelNum; i++)
            {
                CheckBox box = new CheckBox();
                box.AutoSize = true;
                box.Name = "checkBoxCH" + (firstChannelNo + i).ToString();
                box.Text = "CH" + (firstChannelNo + i).ToString();
                box.Location = new System.Drawing.Point(10 + (i % 8) * 68, 12 + (i / 8) * 36);
                box.TabIndex = i;
                channelBoxList.Add(box);
                this.Controls.Add(box);
            }
        }
    }
}
