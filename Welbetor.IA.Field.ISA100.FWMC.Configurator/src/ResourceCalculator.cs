/*
 * Converts the configurator's network model (LocalData) into the RCArgs structure, calls the
 * native ag_rescal routine in fwr2_algo.dll, and copies its RCResult back into the caller's
 * result. GetRCArgFromLocalData flattens hopping patterns, subnets, BBRs, field devices and
 * sampling objects into arrays. Along the way it replaces tags and subnet IDs with positional
 * indexes from GetNetworkIndex, GetDevIndex and GetRouterIndex. These indexes follow the order of
 * SubnetList and of each subnet's BBR and device lists, so reordering those lists changes every
 * index sent to the native code. input and output are instance fields that each call to calculate
 * rebuilds.
 */
using System.Runtime.InteropServices;
using System;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public class ResourceCalculator
    {
        /// <summary>
        /// Cdecl must match the native export; both structs go by reference, so values the routine
        /// writes into output are marshaled back.
        /// </summary>
        [DllImport("fwr2_algo.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ag_rescal(ref RCArgs input, ref RCResult output);

        /// <summary>
        /// GetRouterIndex adds this to a BBR's position, so BBR indexes (0x8000 and up) stay apart
        /// from field device indexes, which start at 0.
        /// </summary>
        public static ushort BBRMask = 0x8000; //Indicates this device is a BBR. 

        private RCArgs input;
        private RCResult output;

        /// <summary>
        /// Returns the zero-based position of the subnet with a matching ID; if none matches, the
        /// result is the number of subnets. Positions past 255 do not fit the byte counter.
        /// </summary>
        private byte GetNetworkIndex(ushort networkID, LocalData data)
        {
            byte networkIndex = 0;
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                if (networkID == subnet.SubnetInfor.SubnetID)
                    break;
                networkIndex++;
            }
            return networkIndex;
        }

        /// <summary>
        /// Returns a device's position in one running count over every subnet's FieldDevList, in
        /// list order. For example, with 3 devices in the first subnet, the first device of the
        /// second subnet gets 3. An unmatched tag returns the total device count.
        /// </summary>
        public static ushort GetDevIndex(string devTag, LocalData data)
        {
            ushort devIndex = 0;
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (devTag == dev.DevTag)
                        return devIndex;
                    devIndex++;
                }
            }
            return devIndex;
        }

        /// <summary>
        /// Searches subnet by subnet, first that subnet's BBRs and then its field devices, with a
        /// separate running counter for each kind. A BBR match returns 0x8000 plus its overall BBR
        /// position, so the second BBR of the first subnet gives 0x8001. A field device match
        /// returns its overall device position, as GetDevIndex does. A tag found nowhere returns
        /// 0xFFFF.
        /// </summary>
        public static ushort GetRouterIndex(string routerTag, ushort networkID, LocalData data)
        {
            ushort BBRIndex = BBRMask;//If tag is a BBR
            ushort FieldDevIndex = 0;//If tag is a Field Device
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                //search BBRIndex FIRSTLY
                foreach (Subnet.BBR BBR in subnet.BBRList)
                {
                    if (routerTag == BBR.BBRTag)
                    {
                        return BBRIndex;
                    }
                    BBRIndex++;
                }
                //search FieldDevIndex SECONDLY
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (routerTag == dev.DevTag)
                    {
                        return FieldDevIndex;
                    }
                    FieldDevIndex++;
                }
            }
            return ushort.MaxValue;//if not found, return the max of unsigned 16bit intreger.
        }

        /// <summary>
        /// Returns the native return code, or -1 if any step throws; the exception is logged at
        /// Info level and not rethrown. result must already hold arrays for 20 subnet entries, 500
        /// device entries and 7 route hops each; if it does not, the copy throws and -1 is
        /// returned.
        /// </summary>
        public int calculate(LocalData data, ref RCResult result)
        {
            int retVal = 0;
            try
            {
                IntPtr structPtr;
                // Each struct is rebuilt by marshaling from a newly allocated unmanaged block of
                // its marshaled size, and the block is freed straight after, before input is
                // filled from data.
                structPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(input));
                input = (RCArgs)Marshal.PtrToStructure(structPtr, input.GetType());
                Marshal.FreeCoTaskMem(structPtr);
                structPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(output));
                output = (RCResult)Marshal.PtrToStructure(structPtr, output.GetType());
                Marshal.FreeCoTaskMem(structPtr);

                GetRCArgFromLocalData(data, ref input);
                retVal = ag_rescal(ref input, ref output);
                Logger.Putlog("Result of ag_rescal is " + retVal, LogLevel.Info);

                // Element-wise copying writes into the arrays result already holds rather than
                // replacing them; a failure midway leaves result partly updated.
                result.cnt_subnet = output.cnt_subnet;
                for (int i = 0; i < 20; i++)
                {
                    result.subnet[i] = output.subnet[i];
                    result.usage[i] = output.usage[i];
                    result.flag[i] = output.flag[i];
                }

                for (int i = 0; i < 500; i++)
                {
                    result.ib_slots_p[i] = output.ib_slots_p[i];
                    result.ib_slots_s[i] = output.ib_slots_s[i];
                    result.ob_slots_p[i] = output.ob_slots_p[i];
                    result.ob_slots_s[i] = output.ob_slots_s[i];
                    result.ib_latency[i] = output.ib_latency[i];
                    result.ob_latency[i] = output.ob_latency[i];
                    result.txc[i] = output.txc[i];
                    result.tx_wackc[i] = output.tx_wackc[i];
                    result.rxc[i] = output.rxc[i];
                    result.rx_fail[i] = output.rx_fail[i];
                    result.rx_wackc[i] = output.rx_wackc[i];
                    result.sfp_num[i] = output.sfp_num[i];
                    for (int j = 0; j < 7; j++)
                    {
                        result.ob_proute[i].route[j] = output.ob_proute[i].route[j];
                        result.ob_sroute[i].route[j] = output.ob_sroute[i].route[j];
                    }
                    result.dev_usage[i] = output.dev_usage[i];
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Info);
                Logger.Putlog(ex.Message, LogLevel.Info);
                Logger.Putlog(ex.StackTrace, LogLevel.Info);
                return -1;
            }
        }

        /// <summary>
        /// Fills input section by section. Each section restarts its counter and stores the number
        /// of entries written in the matching cf_*_num field. Networks are capped at 20, BBRs at 40
        /// and devices at 500. Hopping patterns, CO objects and other sampling objects get no cap
        /// here.
        /// </summary>
        public void GetRCArgFromLocalData(LocalData data, ref RCArgs input)
        {
            int cnt = 0;
            int iteratorSub = 0;
            input.cf_dev_num = 0;
            input.cf_bbr_num = 0;
            input.cf_net_num = 0;
            input.cf_hop_num = 0;
            input.cf_co_num = 0;
            input.cf_dis_num = 0;

            input.cf_cfg_operational_mode = (byte)data.OperationMode.ModeTypeFlag;
            input.cf_hopping_pattern_depth = CFGStringFunc.GetHPIndexFromDepth(data.HoppingPattern.HoppingPatternDepth);

            cnt = 0;
            foreach (HoppingPatternSettingData.BandData band in data.HoppingPattern.BandList)
            {
                // Convert.ToByte gives 1 for an enabled band and 0 otherwise; the pattern's
                // channel bytes are copied in list order from slot 0.
                input.cf_hpattern[cnt].enable = Convert.ToByte(band.Enabled);//0 OR 1
                iteratorSub = 0;
                foreach (byte channelNumber in band.hoppPatternList)
                {
                    input.cf_hpattern[cnt].pattern[iteratorSub++] = channelNumber;
                }
                cnt++;
            }
            input.cf_hop_num = (ushort)cnt;

            cnt = 0;
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                input.cf_network[cnt].network_id = subnet.SubnetInfor.SubnetID;
                input.cf_network[cnt].hpattern_id = subnet.SubnetInfor.CurrentBandIndex;
                cnt++;
                // Stops after 20 subnets; later subnets are not sent, and cf_net_num stays 20.
                if (cnt >= 20)
                {
                    break;
                }
            }
            input.cf_net_num = (ushort)cnt;

            cnt = 0;
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR BBR in subnet.BBRList)
                {
                    // The break only leaves the inner loop, but once cnt reaches 40, every
                    // remaining subnet's loop exits at its first BBR, so at most 40 BBRs are sent.
                    if (cnt >= 40)
                    {
                        break;
                    }
                    // network_rec_id is the subnet's position in SubnetList, not its SubnetID.
                    input.cf_bbr[cnt].network_rec_id = GetNetworkIndex(subnet.SubnetInfor.SubnetID, data);
                    input.cf_bbr[cnt].duocast_group_id = BBR.DuocastGroupIndex;
                    input.cf_bbr[cnt].device_tag = BBR.BBRTag;
                    cnt++;
                }
            }
            input.cf_bbr_num = (ushort)cnt;

            cnt = 0;
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev fieldDev in subnet.FieldDevList)
                {
                    // Uses the same cap pattern as the BBR loop, so at most 500 devices are sent
                    // in total.
                    if (cnt >= 500)
                    {
                        break;
                    }
                    input.cf_device[cnt].device_tag = fieldDev.DevTag;
                    input.cf_device[cnt].role = (ushort)fieldDev.DevRole;
                    input.cf_device[cnt].duocast_enable = Convert.ToByte(fieldDev.DuocastEnabled);
                    input.cf_device[cnt].network_rec_id = GetNetworkIndex(subnet.SubnetInfor.SubnetID, data);
                    // Parent tags become GetRouterIndex values: 0x8000 and up for a BBR parent, a
                    // plain device index for a field-device parent, and 0xFFFF when the tag is not
                    // found.
                    input.cf_device[cnt].primary_router_id = GetRouterIndex(fieldDev.PrimaryParentTag, subnet.SubnetInfor.SubnetID, data);
                    input.cf_device[cnt].secondary_router_id = GetRouterIndex(fieldDev.SecondaryParentTag, subnet.SubnetInfor.SubnetID, data);
                    cnt++;
                }
            }
            input.cf_dev_num = (ushort)cnt;

            int coCount = 0, disCount = 0;//CO objects and all other objects are counted separately
            foreach (SamplingConfigurationSettingData.SettingObjectData sampleObj in data.SamplingConfiguration.SettingObjectList)
            {
                // The object type picks the array: CO objects go to cf_co and every other type
                // goes to cf_dis, each with its own counter starting at 0.
                ushort nObjType = SamplingDataFunc.GetObjectInfoFormSettingOBJ(sampleObj, data).nObjtype;
                if (nObjType == (ushort)ISA100DevObjType.CO)
                {
                    input.cf_co[coCount].enable = 1;
                    input.cf_co[coCount].publication_period = sampleObj.PublicationPeriod;
                    input.cf_co[coCount].retry_mode = (byte)sampleObj.RetryMode;
                    // config_device_id is the device's overall position from GetDevIndex, which is
                    // the same order used to fill cf_device.
                    input.cf_co[coCount].config_device_id = ResourceCalculator.GetDevIndex(sampleObj.DevTag, data);
                    coCount++;
                }
                else
                {
                    input.cf_dis[disCount].enable = 1;
                    input.cf_dis[disCount].publication_period = sampleObj.PublicationPeriod;
                    input.cf_dis[disCount].retry_mode = (byte)sampleObj.RetryMode;
                    input.cf_dis[disCount].config_device_id = ResourceCalculator.GetDevIndex(sampleObj.DevTag, data);
                    disCount++;
                }
            }
            input.cf_co_num = (ushort)coCount;
            input.cf_dis_num = (ushort)disCount;
        }
    }
}
