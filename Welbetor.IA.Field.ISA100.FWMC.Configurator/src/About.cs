using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Help > About: the program comment, the license of each gateway and, offline, the
    /// expiration of the activation, with the switch to the super user.
    /// </summary>
    public partial class About : Form
    {
        /// <summary>
        /// The user group the caller continues with: the super user while the check box is
        /// checked, otherwise the group the dialog was given.
        /// </summary>
        public UserGroup CurrentUserGroup
        {
            get;
            private set;
        }

        /// <summary>
        /// The group to return to when the super user is switched off. A dialog given the super
        /// user (switched on in an earlier About) returns to the Engineer, the offline group.
        /// </summary>
        private UserGroup baseUserGroup;

        /// <param name="userGroup">group of the current user</param>
        /// <param name="isOnline">true when logged in to a gateway</param>
        /// <param name="comment">program name and version text</param>
        /// <param name="license1">license of the (first) gateway</param>
        /// <param name="license2">license of the second gateway of a redundant pair</param>
        /// <param name="expTime">expiration of the activation (shown offline only)</param>
        /// <param name="tokuchuCode">custom-order option bits read from the gateway</param>
        public About(UserGroup userGroup, bool isOnline, string comment, LicenseInfo license1, LicenseInfo license2, DateTime expTime, ushort tokuchuCode)
        {
            InitializeComponent();

            CurrentUserGroup = userGroup;
            baseUserGroup = userGroup;
            if (userGroup == UserGroup.SuperUser)
            {
                baseUserGroup = UserGroup.Engineer;
            }
            checkBoxSuperUser.Checked = (userGroup == UserGroup.SuperUser);
            labelComment.Text = comment;

            List<string> lines = new List<string>();
            AddLicenseLines(lines, license1);
            // The second gateway is listed only for a redundant pair.
            if (license1.rd)
            {
                lines.Add("");
                AddLicenseLines(lines, license2);
            }
            lines.Add("");
            lines.Add("Options : " + GetOptionString(tokuchuCode));
            if (!isOnline)
            {
                lines.Add("Expiration : " + expTime.ToString("yyyy/MM/dd"));
            }
            textBoxLicense.Lines = lines.ToArray();
        }

        private void OnCheckBoxSuperUser_CheckedChanged(object sender, EventArgs e)
        {
            CurrentUserGroup = checkBoxSuperUser.Checked ? UserGroup.SuperUser : baseUserGroup;
        }

        private static void AddLicenseLines(List<string> lines, LicenseInfo license)
        {
            lines.Add("Device Tag : " + license.tag);
            lines.Add("Version : " + license.ver.ToString());
            lines.Add("Networks : " + license.sNum.ToString());
            lines.Add("Backbone Routers : " + license.bNum.ToString());
            lines.Add("Field Devices : " + license.fNum.ToString());
            lines.Add("Redundancy : " + (license.rd ? "Enable" : "Disable"));
        }

        private static string GetOptionString(ushort tokuchuCode)
        {
            List<string> options = new List<string>();
            if ((tokuchuCode & (ushort)CFGTokuchucode.PERRSSICode) != 0)
            {
                options.Add("PER/RSSI");
            }
            if ((tokuchuCode & (ushort)CFGTokuchucode.SixHopsCode) != 0)
            {
                options.Add("Six Hops");
            }
            if ((tokuchuCode & (ushort)CFGTokuchucode.ProfinetCode) != 0)
            {
                options.Add("PROFINET");
            }
            return (options.Count == 0) ? "-" : string.Join(", ", options.ToArray());
        }
    }
}
