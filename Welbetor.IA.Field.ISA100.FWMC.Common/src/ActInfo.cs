using System;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Activation information of the offline Configurator, read from the activation file by
    /// ActFileMgr (XML): the FWMC version it was issued for, when it expires and the licence
    /// mode it grants.
    /// </summary>
    [Serializable]
    public class ActInfo
    {
        public string FWMCVersion;

        /// <summary>UTC.</summary>
        public DateTime ExpTime;

        public YFGW410LicenseMode LicenseMode;
    }
}
