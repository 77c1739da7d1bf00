/*
 * Shared helpers for the configuration dialogs. The two check methods turn a box's IsLegal result
 * into a cleared or set warning plus a bool. GetIpAddrForBBR searches a fixed range for an address
 * that neither the gateway's backbone interface nor any BBR in any subnet uses.
 */
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    class IPAndMaskFunc
    {
        /// <summary>
        /// 检查IP地址框
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static bool CheckIPBox(YFGWIPAddrBox ctrl)
        {
            // A pass clears any earlier warning, so re-checking a corrected box removes the stale
            // marker; address and mask boxes get different warning codes on failure.
            if (ctrl.IsLegal)
            {
                ctrl.clearWarning();
                return true;
            }
            else
            {
                ctrl.setWarning(204);
                return false;
            }
        }

        /// <summary>
        /// 检查掩码地址框
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static bool CheckMaskBox(YFGWMaskBox ctrl)
        {
            if (ctrl.IsLegal)
            {
                ctrl.clearWarning();
                return true;
            }
            else
            {
                ctrl.setWarning(203);
                return false;
            }
        }

        /// <summary>
        /// 检查IP，选择不连续的192.168.200.111起的49个连续IP
        /// </summary>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static uint GetIpAddrForBBR(LocalData currentData)
        {
            uint initIP = CommonAlgorithm.GetUintIPFromString("192.168.200.111");
            uint ipReturn = initIP;
            // Tries 49 consecutive uint values from the parsed start and returns the first free
            // one; if all are taken, ipReturn still holds the start address and that is returned.
            for (uint starIP = initIP; starIP <= initIP + 48; starIP++)
            {
                bool isUsing = false;
                //首先看是否在已设置的本网关的IP地址内
                if (currentData.YFGW410Settings.RDEnabled)
                {
                    if (starIP == currentData.Interface.BackboneIF.IPAddr.X || starIP == currentData.Interface.BackboneIF.IPAddr.Y || starIP == currentData.Interface.BackboneIF.IPAddr.Z)
                    {
                        isUsing = true;
                    }
                }
                else
                {
                    if (starIP == currentData.Interface.BackboneIF.IPAddr.X)
                    {
                        isUsing = true;
                    }
                }
                //其次看其他子网中是否使用过
                foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
                {
                    // Skips the remaining subnet scan once the candidate is already known to be in
                    // use.
                    if (isUsing)
                    {
                        break;
                    }
                    foreach (Subnet.BBR tmpbbr in subnet.BBRList)
                    {
                        if (tmpbbr.IPAddr == starIP)
                        {
                            isUsing = true;
                            break;
                        }
                    }
                }
                if (!isUsing)
                {
                    ipReturn = starIP;
                    break;
                }
            }
            return ipReturn;
        }

    }
}
