/*
 * Static checks that read a LocalData configuration and report problems as text lines in a message
 * list supplied by the caller; each public check returns false when it finds one. Most checks walk
 * ISANetwork.SubnetList with its BBR and field-device lists, build a line from
 * CFGErrorHandler.GetErrorString plus a page path and a value, and add it only if identical text
 * is not already present, so overlapping checks and two-way pair scans do not repeat lines.
 * Numeric limits go to ToolAndSysNumCheckFunc, where a return of 0 means the count is acceptable.
 * Private helpers gather interface and BBR addresses, resolve tags to devices, follow
 * primary/secondary parent links for loop and reachability tests, and sum publication rates.
 * AddTitleMsg puts a numbered heading at index 0 of the list.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Linq;

using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Text.RegularExpressions;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// All members are static and the class keeps no fields. Results come back through the return
    /// value, the caller's message list and, in a few checks, a ref warning flag or an extra output
    /// list, so checks can be called in any order.
    /// </summary>
    public class ErrorCheckFunc
    {
        /// <summary>
        /// 简易模式下导入导出文件的检查
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="msgList"></param>
        /// <returns></returns>
        public static bool ErrorCheckWhenSelectEasyMode(LocalData currentData, List<string> msgList)
        {
            bool checkResult = true;
            int enableBandNum = 0;
            // Enabled bands are counted up front. The count is tested only after the time-source
            // rule, so lines appear in time-source, band, subnet order.
            foreach (HoppingPatternSettingData.BandData bandData in currentData.HoppingPattern.BandList)
            {
                if (bandData.Enabled)
                {
                    enableBandNum++;
                }
            }
            // A time source still marked NEED_TO_SET fails the mode switch. None of these tests
            // returns early, so later rules are still evaluated.
            if (CFGTimeSourceServerTypes.NEED_TO_SET == currentData.TimeSource.ServerTypeFlag)
            {
                string msg = string.Format("YFGW410 Settings-> Time Source：{0}", CFGErrorHandler.GetErrorString(707));
                msgList.Add(msg);
                checkResult = false;
            }
            // Example: four enabled bands give enableBandNum 4, which exceeds 3 and adds the
            // code-708 line; three enabled bands pass.
            if (enableBandNum > 3)
            {
                string msg = string.Format("Hopping Patterns：{0}", CFGErrorHandler.GetErrorString(708));
                msgList.Add(msg);
                checkResult = false;
            }
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                // The per-subnet BBR limit is evaluated with STANDALONE hard-coded, whatever mode
                // is currently configured. 0 goes in the middle argument, and a nonzero return is
                // the error code whose text is shown for that network ID.
                int errCode = ToolAndSysNumCheckFunc.CheckBBRSysNumInSubnet(
                     subnet.BBRList.Count,
                     0,
                     OperationModeTypes.STANDALONE);
                if (errCode != 0)
                {
                    string netwrokIDStr = subnet.SubnetInfor.SubnetID.ToString();
                    string msg = string.Format("ISA Networks -> Network ID {0}：{1}",netwrokIDStr.ToString(), CFGErrorHandler.GetErrorString(errCode));
                    msgList.Add(msg);
                    checkResult = false;
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 不能取消某纹理的使用 检查
        /// </summary>
        /// <param name="index"></param>
        /// <param name="currentData"></param>
        /// <param name="msgList"></param>
        /// <param name="disableNetList"></param>
        /// <returns></returns>
        public static bool ErrorCheckWhenDisableHoppingPattern(byte index, LocalData currentData, List<string> msgList,List<Subnet> disableNetList)
        {
            bool checkResult = true;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                // The match is by numeric band index, so index must use the same numbering as
                // CurrentBandIndex.
                if (index == subnet.SubnetInfor.CurrentBandIndex)
                {
                    disableNetList.Add(subnet);
                    string msg = "Network ID: " + subnet.SubnetInfor.SubnetID.ToString();
                    msgList.Add(msg);
                    checkResult = false;
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 关联设备有效性检查
        /// </summary>
        /// <param name="devTag"></param>
        /// <param name="net"></param>
        /// <returns></returns>
        public static bool CheckSamplingDevIsValid(string devTag, LocalData currentData)
        {
            bool isValid = false;
            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in net.FieldDevList)
                {
                    if (devTag == dev.DevTag)
                    {
                        isValid = true;
                        return isValid;
                    }
                }
            }
            return isValid;
        }
        /// <summary>
        /// 标签的合法规则检查
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool CheckTagIsValid(string tag)
        {
            // The null test must come first: || short-circuits, so Count() and Regex.IsMatch never
            // see a null string. Count() here is LINQ's character count and equals Length.
            if (tag == null || tag.Count() > 16 || !Regex.IsMatch(tag, "^[-_A-Z0-9]+$"))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// EUI64的合法规则检查
        /// </summary>
        /// <param name="EUI64"></param>
        /// <returns></returns>
        public static bool CheckEUI64IsValid(string EUI64)
        {
            if (null == EUI64 || 16 != EUI64.Count() || !Regex.IsMatch(EUI64, "^[0-9A-Fa-f]+$"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// JOINKEY的合法规则检查
        /// </summary>
        /// <param name="joinKey"></param>
        /// <returns></returns>
        public static bool CheckJoinKeyIsValid(string joinKey)
        {
            if (null == joinKey || 32 != joinKey.Count() || !Regex.IsMatch(joinKey, "^[0-9A-Fa-f]+$"))
            {
                return false;
            }
            return true;
        }
       
        /// <summary>
        /// 添加标题消息
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="checkResult"></param>
        /// <param name="checkItemName"></param>
        public static void AddTitleMsg(List<string> msgList, bool checkResult,int checkNum, string checkItemName, string resultType)
        {
            string msg = "";
            msg = string.Format("{0}. {1} : {2}", checkNum.ToString(),checkItemName, resultType);
            // Because the heading goes to index 0, a caller that runs a check first and adds its
            // heading afterwards gets the heading above that check's detail lines. This holds only
            // when the list contained nothing else beforehand.
            msgList.Insert(0, msg);
        }


        //1.自动检查关联设备0. IPADDR：对于设备Tag  <0番号>.<0その他の異常>
        /// <summary>
        /// YFGW/BBR/FieldDev中有无同名Tag
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckDevTag(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            if (!CheckYFGWTag(msgList, currentData, errorCode))
            {
                checkResult = false;
            }
            if (!CheckBBRTag(msgList, currentData, errorCode))
            {
                checkResult = false;
            }
            if (!CheckFieldDevTag(msgList, currentData, errorCode))
            {
                checkResult = false;
            }

            return checkResult;
        }

        /// <summary>
        /// Compares the gateway's own DeviceTag with every BBR tag and every field-device tag in
        /// every subnet. Each hit produces one line for "YFGW410 Settings" and one for the clashing
        /// device; the gateway line is added only once, however many devices clash with it.
        /// </summary>
        private static bool CheckYFGWTag(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrInfo in subnet.BBRList)
                {
                    // Tag comparison is ordinal and case-sensitive, so "GW01" and "gw01" do not
                    // clash.
                    if (bbrInfo.BBRTag == currentData.YFGW410Settings.DeviceTag)
                    {
                        // The two lines are tested against the list separately, so a second clash
                        // with the same gateway tag adds only the new device's line.
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "YFGW410 Settings", currentData.YFGW410Settings.DeviceTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", bbrInfo.BBRTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
                foreach (Subnet.FieldDev fieldInfo in subnet.FieldDevList)
                {
                    if (fieldInfo.DevTag == currentData.YFGW410Settings.DeviceTag)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "YFGW410 Settings", currentData.YFGW410Settings.DeviceTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo.DevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }

            return checkResult;
        }

        /// <summary>
        /// Compares every BBR with every other BBR and with every field device across all subnets.
        /// Each BBR pair is met twice, A against B and then B against A, but both visits build the
        /// same two lines, so the Contains test keeps one copy of each.
        /// </summary>
        private static bool CheckBBRTag(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet1 in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrInfo1 in subnet1.BBRList)
                {
                    foreach (Subnet subnet2 in currentData.ISANetwork.SubnetList)
                    {
                        foreach (Subnet.BBR bbrInfo2 in subnet2.BBRList)
                        {
                            // Reference equality skips comparing a BBR with itself. Two distinct
                            // BBR objects with equal tags are still reported, even when both sit
                            // in one subnet.
                            if (bbrInfo1 == bbrInfo2)
                            {
                                continue;
                            }
                            if (bbrInfo1.BBRTag == bbrInfo2.BBRTag)
                            {
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet1.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", bbrInfo1.BBRTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet2.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", bbrInfo2.BBRTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                checkResult = false;
                            }
                        }
                        // BBR-to-field-device clashes found here build the same text as the
                        // field-device side of CheckFieldDevTag, so running both scans does not
                        // duplicate those lines.
                        foreach (Subnet.FieldDev fieldInfo in subnet2.FieldDevList)
                        {
                            if (bbrInfo1.BBRTag == fieldInfo.DevTag)
                            {
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet1.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", bbrInfo1.BBRTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet2.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo.DevTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                checkResult = false;
                            }
                        }
                    }
                }
            }

            return checkResult;
        }

        /// <summary>
        /// Mirror of CheckBBRTag from the field-device side. Each field device is compared with
        /// every BBR and every other field device in all subnets, and the wording matches the BBR
        /// scan so shared clashes collapse into one set of lines.
        /// </summary>
        private static bool CheckFieldDevTag(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet1 in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev fieldInfo1 in subnet1.FieldDevList)
                {
                    foreach (Subnet subnet2 in currentData.ISANetwork.SubnetList)
                    {
                        foreach (Subnet.BBR bbrInfo in subnet2.BBRList)
                        {
                            if (fieldInfo1.DevTag == bbrInfo.BBRTag)
                            {
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet1.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo1.DevTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet2.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", bbrInfo.BBRTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                checkResult = false;
                            }
                        }
                        foreach (Subnet.FieldDev fieldInfo2 in subnet2.FieldDevList)
                        {
                            // Skips the device itself by reference, so only a second device object
                            // with the same tag is reported.
                            if (fieldInfo1 == fieldInfo2)
                            {
                                continue;
                            }
                            if (fieldInfo1.DevTag == fieldInfo2.DevTag)
                            {
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet1.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo1.DevTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet2.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo2.DevTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                checkResult = false;
                            }
                        }
                    }
                }
            }

            return checkResult;
        }
        //2.自动检查关联设备0. EUI64设定数据：对于设备EUI64  <0番号>.<0その他の異常>
        /// <summary>
        /// EUI64在各个设备之间是否有相同（忽略未设置的情况）
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckEUI64(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet1 in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev fieldInfo1 in subnet1.FieldDevList)
                {
                    // Testing the outer device first skips the whole inner scan for identifiers
                    // that are not set.
                    if (CheckEUI64IsNotEmpty(fieldInfo1.EUI64))
                    {
                        foreach (Subnet subnet2 in currentData.ISANetwork.SubnetList)
                        {

                            foreach (Subnet.FieldDev fieldInfo2 in subnet2.FieldDevList)
                            {
                                if (fieldInfo1 == fieldInfo2)
                                {
                                    continue;
                                }
                                // Comparing formatted strings, not array references, is what lets
                                // two separately stored arrays with equal bytes match. Each pair
                                // is found from both sides, but the text is identical each time,
                                // so Contains keeps one line per device.
                                if (CheckEUI64IsNotEmpty(fieldInfo2.EUI64) && StringFunc.GetStringFromEUI64(fieldInfo2.EUI64) == StringFunc.GetStringFromEUI64(fieldInfo1.EUI64))
                                {
                                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet1.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo1.DevTag);
                                    if (!msgList.Contains(msg))
                                    {
                                        msgList.Add(msg);
                                    }
                                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet2.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldInfo2.DevTag);
                                    if (!msgList.Contains(msg))
                                    {
                                        msgList.Add(msg);
                                    }
                                    checkResult = false;
                                }
                            }
                        }
                    }
                }
            }

            return checkResult;
        }

        /// <summary>
        /// 判断EUI64是否是为空
        /// </summary>
        /// <param name="eui64"></param>
        /// <returns></returns>
        private static bool CheckEUI64IsNotEmpty(byte[] eui64)
        {
            bool isNotEmpty = false;
            foreach (byte b in eui64)
            {
                if (b != Byte.MinValue)
                {
                    isNotEmpty = true;
                    break;
                }
            }
            return isNotEmpty;
        }

        //3.自动检查设备 1.IP地址设定数据：对于IPADDR(X)不能有相同的地址  <0番号>.<0その他の異常>
        /// <summary>
        /// 输入IP地址的X地址不能相同
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckIPIsNotMultiForBBRAndInterface(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            List<ipAddrCheckData> ipList = GetAllIpAddrData(currentData);
            for (int i = 0; i < ipList.Count; i++)
            {
                for (int j = i + 1; j < ipList.Count; j++)
                {
                    if (ipList[i].ipAddr == ipList[j].ipAddr)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), ipList[i].pageName, CommonAlgorithm.GetStringFromUintIP(ipList[i].ipAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), ipList[j].pageName, CommonAlgorithm.GetStringFromUintIP(ipList[j].ipAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }

       
        /// <summary>
        /// 获取IP数据
        /// </summary>
        /// <param name="currentData"></param>
        /// <returns></returns>
        private static List<ipAddrCheckData> GetAllIpAddrData(LocalData currentData)
        {
            List<ipAddrCheckData> checkDataList = new List<ipAddrCheckData>();
            //Interface BIF
            foreach (ipAddrCheckData data in GetBIFIpAddrDataForCheck(currentData))
            {
                checkDataList.Add(data);
            }
            //Interface C1if
            foreach (ipAddrCheckData data in GetC1IFIpAddrData(currentData))
            {
                checkDataList.Add(data);
            }
            //Interface C2if
            foreach (ipAddrCheckData data in GetC2IFIpAddrDataForCheck(currentData))
            {
                checkDataList.Add(data);
            }
            //Interface C3if
            foreach (ipAddrCheckData data in GetC3IFIpAddrDataForCheck(currentData))
            {
                checkDataList.Add(data);
            }
            //backbone routers
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrInfo in subnet.BBRList)
                {
                    ipAddrCheckData data = new ipAddrCheckData();
                    data.pageName = "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Backbone Routers";
                    data.ipAddr = bbrInfo.IPAddr;
                    checkDataList.Add(data);
                }
            }
            return checkDataList;
        }
        /// <summary>
        /// 获取SubCPU地址冲突检查用的IP数据（包括Field Network 1的GateWay）
        /// </summary>
        /// <param name="currentData"></param>
        /// <returns></returns>
        private static List<ipAddrCheckData> GetAllIpAddrDataForSubCPUCheck(LocalData currentData)
        {
            List<ipAddrCheckData> tempDataList = GetAllIpAddrData(currentData);
            ipAddrCheckData c1ifGW = GetC1IFGatwayIpAddrData(currentData);
            tempDataList.Add(c1ifGW);
            return tempDataList;
        }
        /// <summary>
        /// 获取BIF接口页面的IP
        /// </summary>
        /// <param name="currentData"></param>
        private static List<ipAddrCheckData> GetBIFIpAddrDataForCheck(LocalData currentData)
        {
            List<ipAddrCheckData> checkDataList = new List<ipAddrCheckData>();
            ipAddrCheckData checkData = new ipAddrCheckData();
            checkData.pageName = "Field Wireless Backbone";
            checkData.ipAddr = currentData.Interface.BackboneIF.IPAddr.X;
            checkDataList.Add(checkData);
           
            // Y is appended before Z, so with RD the list order is X, Y, Z. That order decides
            // which entry is i and which is j in the duplicate scan.
            if (currentData.YFGW410Settings.RDEnabled)
            {
                 ipAddrCheckData YipCheckData = new ipAddrCheckData();
                YipCheckData.pageName = "Field Wireless Backbone";
                YipCheckData.ipAddr = currentData.Interface.BackboneIF.IPAddr.Y;
                ipAddrCheckData ZipCheckData = new ipAddrCheckData();
                ZipCheckData.pageName = "Field Wireless Backbone";
                ZipCheckData.ipAddr = currentData.Interface.BackboneIF.IPAddr.Z;
                checkDataList.Add(YipCheckData);
                checkDataList.Add(ZipCheckData);
            }
            return checkDataList;
        }
        /// <summary>
        /// 获取C1IF接口页面的IP
        /// </summary>
        private static List<ipAddrCheckData> GetC1IFIpAddrData(LocalData currentData)
        {
            List<ipAddrCheckData> checkDataList = new List<ipAddrCheckData>();
            ipAddrCheckData checkData = new ipAddrCheckData();
            checkData.pageName = "Field Network 1";
            checkData.ipAddr = currentData.Interface.ControlIF1.IPAddr.X;
            checkDataList.Add(checkData);
            if (currentData.YFGW410Settings.RDEnabled)
            {
                 ipAddrCheckData YipCheckData = new ipAddrCheckData();
                YipCheckData.pageName = "Field Network 1";
                YipCheckData.ipAddr = currentData.Interface.ControlIF1.IPAddr.Y;
                ipAddrCheckData ZipCheckData = new ipAddrCheckData();
                ZipCheckData.pageName = "Field Network 1";
                ZipCheckData.ipAddr = currentData.Interface.ControlIF1.IPAddr.Z;
                checkDataList.Add(YipCheckData);
                checkDataList.Add(ZipCheckData);
            }
            return checkDataList;
        }
        /// <summary>
        /// (BridgeIFの機能が搭載されるまで、Field Network 1のFieldDeviceに対するIPAddressの登録を促す)
        /// </summary>
        /// <param name="currentData"></param>
        /// <returns></returns>
        private static ipAddrCheckData GetC1IFGatwayIpAddrData(LocalData currentData)
        {
            ipAddrCheckData checkData = new ipAddrCheckData();
            checkData.pageName = "Field Network 1";
            checkData.ipAddr = currentData.Interface.ControlIF1.GatewayAddr;
            return checkData;
        }
        /// <summary>
        /// 获取C2IF接口页面的IP
        /// </summary>
        /// <param name="currentData"></param>
        private static List<ipAddrCheckData> GetC2IFIpAddrDataForCheck(LocalData currentData)
        {
            List<ipAddrCheckData> checkDataList = new List<ipAddrCheckData>();
            if (currentData.Interface.ControlIF2.Enabled)
            {
                ipAddrCheckData checkData = new ipAddrCheckData();
                checkData.pageName = "Field Network 2";
                checkData.ipAddr = currentData.Interface.ControlIF2.IPAddr.X;
                checkDataList.Add(checkData);

                if (currentData.YFGW410Settings.RDEnabled)
                {
                    ipAddrCheckData YipCheckData = new ipAddrCheckData();
                    YipCheckData.pageName = "Field Network 2";
                    YipCheckData.ipAddr = currentData.Interface.ControlIF2.IPAddr.Y;
                    ipAddrCheckData ZipCheckData = new ipAddrCheckData();
                    ZipCheckData.pageName = "Field Network 2";
                    ZipCheckData.ipAddr = currentData.Interface.ControlIF2.IPAddr.Z;
                    checkDataList.Add(YipCheckData);
                    checkDataList.Add(ZipCheckData);
                }
            }
            return checkDataList;
        }
        /// <summary>
        /// 获取C3IF接口页面的IP
        /// </summary>
        /// <param name="currentData"></param>
        private static List<ipAddrCheckData> GetC3IFIpAddrDataForCheck(LocalData currentData)
        {
            List<ipAddrCheckData> checkDataList = new List<ipAddrCheckData>();
            if (currentData.Interface.ControlIF3.Enabled)
            {
                ipAddrCheckData checkData = new ipAddrCheckData();
                checkData.pageName = "Field Network 3";
                checkData.ipAddr = currentData.Interface.ControlIF3.IPAddr.X;
                checkDataList.Add(checkData);
                if (currentData.YFGW410Settings.RDEnabled)
                {
                    ipAddrCheckData YipCheckData = new ipAddrCheckData();
                    YipCheckData.pageName = "Field Network 3";
                    YipCheckData.ipAddr = currentData.Interface.ControlIF3.IPAddr.Y;
                    ipAddrCheckData ZipCheckData = new ipAddrCheckData();
                    ZipCheckData.pageName = "Field Network 3";
                    ZipCheckData.ipAddr = currentData.Interface.ControlIF3.IPAddr.Z;
                    checkDataList.Add(YipCheckData);
                    checkDataList.Add(ZipCheckData);
                }
            }
            return checkDataList;
        }
        //4.自动检查设备 1.IP地址设定数据：对于各设备IP地址（X）equals net addr & broadcast addr（对于本额IP地址和子网掩模，计算网络地址（与运算）和广播地址） (0はその他設定の異常)
        /// <summary>
        /// BBR的IP地址不能等于NetAddr和BroadAddr
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckBBRIPIsNotEqualNetAddrAndBroadAddr(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrInfo in subnet.BBRList)
                {
                    // ANDing with the mask clears the host bits and leaves the network address.
                    uint uBBRNetAddr = bbrInfo.IPAddr & currentData.Interface.BackboneIF.SubnetMask;
                    // The all-ones value minus the mask equals the host-bit mask (0xFF for a /24
                    // mask). Adding it to the network address sets every host bit without
                    // carrying, because those bits are clear in the network address.
                    uint uBBRBroadAddr = CommonAlgorithm.GetUintIPFromString("255.255.255.255") - currentData.Interface.BackboneIF.SubnetMask + uBBRNetAddr;
                    if (bbrInfo.IPAddr == uBBRNetAddr ||
                        bbrInfo.IPAddr == uBBRBroadAddr)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", CommonAlgorithm.GetStringFromUintIP(bbrInfo.IPAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// (BridgeIFの機能が搭載されるまで、Field Network 1のFieldDeviceに対するIPAddressの登録を促す)
        /// BBRとSubnetで使われているIPをチェックする
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckAllIPIsNotEqualSubCPUAddr(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (ipAddrCheckData checkData in GetAllIpAddrDataForSubCPUCheck(currentData))
            {
                // The RD flag decides which comparison runs; with RD on, X + 1 is not tested at
                // all.
                if (currentData.YFGW410Settings.RDEnabled)
                {
                    if (checkData.ipAddr == currentData.Interface.BackboneIF.IPAddr.Y + 1 ||
                        checkData.ipAddr == currentData.Interface.BackboneIF.IPAddr.Z + 1)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), checkData.pageName, CommonAlgorithm.GetStringFromUintIP(checkData.ipAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
                else
                {
                    // Without RD the only reference value is backbone X plus one; Y and Z are not
                    // consulted.
                    if (checkData.ipAddr == currentData.Interface.BackboneIF.IPAddr.X + 1)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), checkData.pageName, CommonAlgorithm.GetStringFromUintIP(checkData.ipAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }

            return checkResult;
        }
        //5.自动检查设备 1.IP地址设定数据：对于254网段，3网口最多2个 <0番号>.<0その他の異常>
        /// <summary>
        /// Field Networkでは、すべて異なるサブネットマスク設定かをチェックする。
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckInterfaceNetworkIsNotMulti(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            List<ipAddrCheckData> checkDataList = new List<ipAddrCheckData>();
            // Networks for ControlIF2 and ControlIF3 are computed even when those interfaces are
            // disabled, but they are added to the comparison lists only when the interface's
            // Enabled flag is set.
            uint B0Network = currentData.Interface.BackboneIF.IPAddr.X & currentData.Interface.BackboneIF.SubnetMask;
            uint C1Network = currentData.Interface.ControlIF1.IPAddr.X & currentData.Interface.ControlIF1.SubnetMask;
            uint C2Network = currentData.Interface.ControlIF2.IPAddr.X & currentData.Interface.ControlIF2.SubnetMask;
            uint C3Network = currentData.Interface.ControlIF3.IPAddr.X & currentData.Interface.ControlIF3.SubnetMask;
            ipAddrCheckData B0CheckData = CreateIpCheckData("Field Wireless Backbone", B0Network);
            ipAddrCheckData C1CheckData = CreateIpCheckData("Field Network 1", C1Network);
            ipAddrCheckData C2CheckData = CreateIpCheckData("Field Network 2", C2Network);
            ipAddrCheckData C3CheckData = CreateIpCheckData("Field Network 3", C3Network);
            checkDataList.Clear();
            checkDataList.Add(B0CheckData);
            checkDataList.Add(C1CheckData);
            if (currentData.Interface.ControlIF2.Enabled)
            {
                checkDataList.Add(C2CheckData);
            }
            if (currentData.Interface.ControlIF3.Enabled)
            {
                checkDataList.Add(C3CheckData);
            }
            // The first pass's result is assigned rather than combined; after that, later failures
            // can only turn it false.
            checkResult = CheckNetworkAddrIsNotMulti(msgList, errorCode, checkDataList);
            //再判断跨网段
            List<ipAddrCheckData> B0checkDataList = new List<ipAddrCheckData>();
            List<ipAddrCheckData> C1checkDataList = new List<ipAddrCheckData>();
            List<ipAddrCheckData> C2checkDataList = new List<ipAddrCheckData>();
            List<ipAddrCheckData> C3checkDataList = new List<ipAddrCheckData>();
            // The four lists are filled in place, each holding the other interfaces' X addresses
            // masked with that list's own interface mask.
            InitCheckIPDataForDifferentPage(ref B0checkDataList, ref C1checkDataList, ref C2checkDataList, ref C3checkDataList, currentData);
            if (!CheckNetworkAddrIsNotMulti(B0CheckData, B0checkDataList, msgList, errorCode))
            {
                    checkResult = false;
            }
            if (!CheckNetworkAddrIsNotMulti(C1CheckData, C1checkDataList, msgList, errorCode))
            {
                checkResult = false;
            }
            // Disabled interfaces are skipped here as well as inside the list builder, so a
            // disabled port can neither be checked nor cause a clash.
            if (currentData.Interface.ControlIF2.Enabled)
            {
                if (!CheckNetworkAddrIsNotMulti(C2CheckData, C2checkDataList, msgList, errorCode))
                {
                    checkResult = false;
                }
            }
            if (currentData.Interface.ControlIF3.Enabled)
            {
                if (!CheckNetworkAddrIsNotMulti(C3CheckData, C3checkDataList, msgList, errorCode))
                {
                    checkResult = false;
                }
            }
            return checkResult;
        }

        /// <summary>
        /// 判断页面之间的子网有无相等的部分
        /// </summary>
        /// <param name="B0checkDataList"></param>
        /// <param name="C1checkDataList"></param>
        /// <param name="C2checkDataList"></param>
        /// <param name="C3checkDataList"></param>
        /// <param name="currentData"></param>
        private static void InitCheckIPDataForDifferentPage(ref List<ipAddrCheckData> B0checkDataList, ref List<ipAddrCheckData> C1checkDataList, ref List<ipAddrCheckData> C2checkDataList, ref List<ipAddrCheckData> C3checkDataList, LocalData currentData)
        {
            // Control interface X addresses masked with the backbone mask form the backbone's
            // comparison list.
            uint C1IFNetworkIP = currentData.Interface.BackboneIF.SubnetMask & currentData.Interface.ControlIF1.IPAddr.X;
            uint C2IFNetworkIP = currentData.Interface.BackboneIF.SubnetMask & currentData.Interface.ControlIF2.IPAddr.X;
            uint C3IFNetworkIP = currentData.Interface.BackboneIF.SubnetMask & currentData.Interface.ControlIF3.IPAddr.X;
            ipAddrCheckData C1CheckDataB0 = CreateIpCheckData("Field Network 1", C1IFNetworkIP);
            ipAddrCheckData C2CheckDataB0 = CreateIpCheckData("Field Network 2", C2IFNetworkIP);
            ipAddrCheckData C3CheckDataB0 = CreateIpCheckData("Field Network 3", C3IFNetworkIP);
            B0checkDataList.Add(C1CheckDataB0);
            if (currentData.Interface.ControlIF2.Enabled)
            {
                B0checkDataList.Add(C2CheckDataB0);
            }
            if (currentData.Interface.ControlIF3.Enabled)
            {
                B0checkDataList.Add(C3CheckDataB0);
            }

            // Backbone and control 2/3 X addresses masked with control 1's mask form control 1's
            // list.
            uint B0IFNetworkIP = currentData.Interface.ControlIF1.SubnetMask & currentData.Interface.BackboneIF.IPAddr.X;
            uint C2IFNetworkIPC1 = currentData.Interface.ControlIF1.SubnetMask & currentData.Interface.ControlIF2.IPAddr.X;
            uint C3IFNetworkIPC1 = currentData.Interface.ControlIF1.SubnetMask & currentData.Interface.ControlIF3.IPAddr.X;
            ipAddrCheckData B0CheckDataC1 = CreateIpCheckData("Field Wireless Backbone", B0IFNetworkIP);
            ipAddrCheckData C2CheckDataC1 = CreateIpCheckData("Field Network 2", C2IFNetworkIPC1);
            ipAddrCheckData C3CheckDataC1 = CreateIpCheckData("Field Network 3", C3IFNetworkIPC1);
            C1checkDataList.Add(B0CheckDataC1);
            
            if (currentData.Interface.ControlIF2.Enabled)
            {
                C1checkDataList.Add(C2CheckDataC1);
            }
            if (currentData.Interface.ControlIF3.Enabled)
            {
                C1checkDataList.Add(C3CheckDataC1);
            }

            // Same construction under control 2's mask; these values are used only if ControlIF2
            // is enabled.
            uint B0IFNetworkIPC2 = currentData.Interface.ControlIF2.SubnetMask & currentData.Interface.BackboneIF.IPAddr.X;
            uint C1IFNetworkIPC2 = currentData.Interface.ControlIF2.SubnetMask & currentData.Interface.ControlIF1.IPAddr.X;
            uint C3IFNetworkIPC2 = currentData.Interface.ControlIF2.SubnetMask & currentData.Interface.ControlIF3.IPAddr.X;
            ipAddrCheckData B0CheckDataC2 = CreateIpCheckData("Field Wireless Backbone", B0IFNetworkIPC2);
            ipAddrCheckData C1CheckDataC2 = CreateIpCheckData("Field Network 1", C1IFNetworkIPC2);
            ipAddrCheckData C3CheckDataC2 = CreateIpCheckData("Field Network 3", C3IFNetworkIPC2);
            
            // The ControlIF2 list is filled only when ControlIF2 is enabled, matching the caller,
            // which compares against this list only in that case.
            if (currentData.Interface.ControlIF2.Enabled)
            {
                C2checkDataList.Add(B0CheckDataC2);
                C2checkDataList.Add(C1CheckDataC2);
                if (currentData.Interface.ControlIF3.Enabled)
                {
                    C2checkDataList.Add(C3CheckDataC2);
                }
            }

            // Same construction under control 3's mask, used only if ControlIF3 is enabled.
            uint B0IFNetworkIPC3 = currentData.Interface.ControlIF3.SubnetMask & currentData.Interface.BackboneIF.IPAddr.X;
            uint C1IFNetworkIPC3 = currentData.Interface.ControlIF3.SubnetMask & currentData.Interface.ControlIF1.IPAddr.X;
            uint C2IFNetworkIPC3 = currentData.Interface.ControlIF3.SubnetMask & currentData.Interface.ControlIF2.IPAddr.X;
            ipAddrCheckData B0CheckDataC3 = CreateIpCheckData("Field Wireless Backbone", B0IFNetworkIPC3);
            ipAddrCheckData C1CheckDataC3 = CreateIpCheckData("Field Network 1", C1IFNetworkIPC3);
            ipAddrCheckData C2CheckDataC3 = CreateIpCheckData("Field Network 2", C2IFNetworkIPC3);
            if (currentData.Interface.ControlIF3.Enabled)
            {
                C3checkDataList.Add(B0CheckDataC3);
                C3checkDataList.Add(C1CheckDataC3);
                if (currentData.Interface.ControlIF2.Enabled)
                {
                    C3checkDataList.Add(C2CheckDataC3);
                }
            }

        }

        /// <summary>
        /// 创建IPCheckData
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="network"></param>
        private static ipAddrCheckData CreateIpCheckData( string pageName,  uint network)
        {
            ipAddrCheckData ipData = new ipAddrCheckData();
            ipData.pageName = pageName;
            ipData.ipAddr = network;
            return ipData;
        }
        /// <summary>
        /// 判断子网地址是否有相同
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="errorCode"></param>
        /// <param name="checkDataList"></param>
        private static bool CheckNetworkAddrIsNotMulti(List<string> msgList, int errorCode, List<ipAddrCheckData> checkDataList)
        {
            bool checkResult = true;
            string msg = "";
            for (int i = 0; i < checkDataList.Count; i++)
            {
                for (int j = i + 1; j < checkDataList.Count; j++)
                {
                    // Equal masked values mean the two pages claim the same network. Three-way
                    // clashes add a line per entry, with repeats removed by Contains.
                    if (checkDataList[i].ipAddr == checkDataList[j].ipAddr)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), checkDataList[i].pageName, CommonAlgorithm.GetStringFromUintIP(checkDataList[i].ipAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), checkDataList[j].pageName, CommonAlgorithm.GetStringFromUintIP(checkDataList[j].ipAddr));
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                        
                    }
                }
             }
            return checkResult;
        }
        /// <summary>
        /// 判断网络段
        /// </summary>
        /// <param name="networkData"></param>
        /// <param name="checkDataList"></param>
        /// <returns></returns>
        private static bool CheckNetworkAddrIsNotMulti(ipAddrCheckData networkData,List<ipAddrCheckData> checkDataList,List<string> msgList, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            for (int i = 0; i < checkDataList.Count; i++)
            {
                if (checkDataList[i].ipAddr == networkData.ipAddr)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), networkData.pageName, CommonAlgorithm.GetStringFromUintIP(networkData.ipAddr));
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), checkDataList[i].pageName, CommonAlgorithm.GetStringFromUintIP(networkData.ipAddr));
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        /// <summary>
        /// （BridgeIFの機能が搭載されるまで、Field Network 1のFieldDeviceに対するIPAddressの登録を促す）
        /// 判断BBR是否在一个网段里
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckBBRIPIsInSameSubnet(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            uint uBIFIPAddr = currentData.Interface.BackboneIF.IPAddr.X & currentData.Interface.BackboneIF.SubnetMask;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrInfo in subnet.BBRList)
                {
                    uint uBBRIPAddr = bbrInfo.IPAddr & currentData.Interface.BackboneIF.SubnetMask;
                    if (uBBRIPAddr != uBIFIPAddr)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", bbrInfo.BBRTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// Profinet启用P1和P2时多网口关闭的检查
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckFieldNetworkPortForProfinet(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = string.Empty;
            if (currentData.ProfinetSetting.Port != ProfinetPort.NONE)
            {
                if (currentData.ProfinetSetting.Port == ProfinetPort.FN2_ENABLE && !currentData.Interface.ControlIF2.Enabled)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Field Network 2", "Enable port");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
                else if (currentData.ProfinetSetting.Port == ProfinetPort.FN3_ENABLE && !currentData.Interface.ControlIF3.Enabled)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Field Network 3", "Enable port");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        //1.自動チェックを行う IPアドレス設定(Access CtrlList選択の場合) : IPADDRが入っていない場合：0番目 <Spelling Err><Access Control Lists>
        /// <summary>
        /// ACL（FWMC）チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO6(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            // The adapters are read even when FWMC is off, but the result is then ignored.
            List<LocalAddrData> localList = GetLocalAddrList();
            if (currentData.AccessConList.FWMCEnabled)
            {
                bool bChecked = false;
                foreach (LocalAddrData localAddrData in localList)
                {
                    uint uLocalAddr = localAddrData.ipAddr;
                    uint uLocalSubnetMask = localAddrData.subnetAddr;

                    if (currentData.AccessConList.FWMCEnabled)
                    {
                        foreach (AccessControlListSettingData.Node nodeData in currentData.AccessConList.WhiteList)
                        {
                            // HOST entries must equal the adapter address exactly; no masking is
                            // applied to them.
                            if (CFGALCNodeListType.FW == nodeData.NodeListTypeFlag && CFGACLNodeTypes.HOST == nodeData.NodeTypeFlag && nodeData.Host.IPAddr == uLocalAddr)
                            {
                                bChecked = true;
                                break;
                            }
                            else if (CFGALCNodeListType.FW == nodeData.NodeListTypeFlag && CFGACLNodeTypes.SUBNET == nodeData.NodeTypeFlag && ((nodeData.Subnet.SubnetAddr & nodeData.Subnet.SubnetMask) == (uLocalAddr & uLocalSubnetMask)))
                            {
                                bChecked = true;
                                break;
                            }
                        }
                    }
                    // bChecked is never reset once set, so the adapter loop stops at the first
                    // admitted adapter and later adapters are not examined.
                    if (bChecked)
                    {
                        break;
                    }
                }
                checkResult = bChecked;
            }
            
            // The line is added only when the result is false, which can happen only with FWMC
            // enabled, since otherwise checkResult keeps its initial true.
            if (!checkResult)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "IP Address, Access Control Lists", "ACL(FWMC)");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 获取本地IP地址
        /// </summary>
        /// <returns></returns>
        private static List<LocalAddrData> GetLocalAddrList()
        {
            List<LocalAddrData> localList = new List<LocalAddrData>();
            // Reads this PC's adapters (WMI has no provider under Mono, so through
            // NetworkInterface). Only adapters that are up with an IPv4 address are kept, and only
            // their first IPv4 address and its mask are used for each one.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                UnicastIPAddressInformation address = adapter.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                if (adapter.OperationalStatus == OperationalStatus.Up && address != null)
                {
                    LocalAddrData localAddrData = new LocalAddrData();
                    // The mask is read from the same unicast entry, so the stored address and mask
                    // describe one IPv4 assignment.
                    localAddrData.ipAddr = CommonAlgorithm.GetUintIPFromString(address.Address.ToString());
                    localAddrData.subnetAddr = CommonAlgorithm.GetUintIPFromString(address.IPv4Mask.ToString());
                    localList.Add(localAddrData);
                }
            }
            return localList;
        }
        /// <summary>
        /// An adapter's first IPv4 address and its subnet mask.
        /// </summary>
        private struct LocalAddrData
        {
            public uint ipAddr;
            /// <summary>
            /// Holds the mask taken from IPv4Mask, not a network address. CheckNO6 ANDs it with
            /// ipAddr to get the adapter's network.
            /// </summary>
            public uint subnetAddr;
        }
        /// <summary>
        /// Address record for the IP checks. pageName is the settings page shown in messages.
        /// ipAddr is a host address in the duplicate and sub-CPU lists, but a network address in
        /// the entries built by CreateIpCheckData.
        /// </summary>
        private struct ipAddrCheckData
        {
            public string pageName;
            public uint ipAddr;
        }
        //2.自動チェックを行う IPアドレス設定(Access CtrlList選択の場合) : IPADDRが入っていない場合：1番目 <Spelling Err><Access Control Lists>
        /// <summary>
        /// ACL（FWMC）チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO7(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            uint B0_Network_IP = currentData.Interface.BackboneIF.IPAddr.X & currentData.Interface.BackboneIF.SubnetMask;
            uint C1_Network_IP = currentData.Interface.ControlIF1.IPAddr.X & currentData.Interface.ControlIF1.SubnetMask;
            uint C2_Network_IP = currentData.Interface.ControlIF2.IPAddr.X & currentData.Interface.ControlIF2.SubnetMask;
            uint C3_Network_IP = currentData.Interface.ControlIF3.IPAddr.X & currentData.Interface.ControlIF3.SubnetMask;
            List<uint> enableIpList = new List<uint>();
            // enableIpList receives the network addresses (X AND mask) of the enabled interfaces;
            // CheckIpAddrIsEnabled masks each HOST address and looks the result up in it.
            GetAllInterfaceNetworkAddr(ref enableIpList, currentData);
            if (currentData.AccessConList.FWMCEnabled)
            {
                bool enabledNetwork0 = CheckNetworkIsEnabled(currentData, B0_Network_IP, true, CFGALCNodeListType.FW);
                bool enabledNetwork1 = CheckNetworkIsEnabled(currentData, C1_Network_IP, true, CFGALCNodeListType.FW);
                // Passing ControlIF2.Enabled as portEnabled makes CheckNetworkIsEnabled return
                // false for a disabled interface without scanning the whitelist.
                bool enabledNetwork2 = CheckNetworkIsEnabled(currentData, C2_Network_IP, currentData.Interface.ControlIF2.Enabled, CFGALCNodeListType.FW);
                bool enabledNetwork3 = CheckNetworkIsEnabled(currentData, C3_Network_IP, currentData.Interface.ControlIF3.Enabled, CFGALCNodeListType.FW);
                bool enabledHost = CheckIpAddrIsEnabled(currentData, enableIpList, CFGALCNodeListType.FW);
                // Passes when any one of the five flags is true; only when all five are false is
                // the ACL(FWMC) line added.
                if (!(enabledNetwork0 || enabledNetwork1 || enabledNetwork2 || enabledNetwork3 || enabledHost))
                {
                    checkResult = false;
                }
            }

            if (!checkResult)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Access Control Lists", "ACL(FWMC)");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 所有的端口IP地址
        /// </summary>
        /// <param name="enableNetworkList"></param>
        /// <param name="currentData"></param>
        private static void GetAllInterfaceNetworkAddr(ref List<uint> enableNetworkList,LocalData currentData)
        {
            uint B0_Network_IP = currentData.Interface.BackboneIF.IPAddr.X & currentData.Interface.BackboneIF.SubnetMask;
            uint C1_Network_IP = currentData.Interface.ControlIF1.IPAddr.X & currentData.Interface.ControlIF1.SubnetMask;
            uint C2_Network_IP = currentData.Interface.ControlIF2.IPAddr.X & currentData.Interface.ControlIF2.SubnetMask;
            uint C3_Network_IP = currentData.Interface.ControlIF3.IPAddr.X & currentData.Interface.ControlIF3.SubnetMask;
            enableNetworkList.Add(B0_Network_IP);
            enableNetworkList.Add(C1_Network_IP);
            if (currentData.Interface.ControlIF2.Enabled)
            {
                enableNetworkList.Add(C2_Network_IP);
            }
            if (currentData.Interface.ControlIF3.Enabled)
            {
                enableNetworkList.Add(C3_Network_IP);
            }
        }
        /// <summary>
        /// 所有的IP地址
        /// </summary>
        /// <param name="enableIpList"></param>
        /// <param name="currentData"></param>
        private static void GetAllInterfaceIpAddr(ref List<uint> enableIpList, LocalData currentData)
        {
            enableIpList.Add(currentData.Interface.BackboneIF.IPAddr.X);
            enableIpList.Add(currentData.Interface.ControlIF1.IPAddr.X);
            if (currentData.YFGW410Settings.RDEnabled)
            {
                enableIpList.Add(currentData.Interface.BackboneIF.IPAddr.Y);
                enableIpList.Add(currentData.Interface.BackboneIF.IPAddr.Z);
                enableIpList.Add(currentData.Interface.ControlIF1.IPAddr.Y);
                enableIpList.Add(currentData.Interface.ControlIF1.IPAddr.Z);
                if (currentData.Interface.ControlIF2.Enabled)
                {
                    enableIpList.Add(currentData.Interface.ControlIF2.IPAddr.X);
                    enableIpList.Add(currentData.Interface.ControlIF2.IPAddr.Y);
                    enableIpList.Add(currentData.Interface.ControlIF2.IPAddr.Z);
                }
                if (currentData.Interface.ControlIF3.Enabled)
                {
                    enableIpList.Add(currentData.Interface.ControlIF3.IPAddr.X);
                    enableIpList.Add(currentData.Interface.ControlIF3.IPAddr.Y);
                    enableIpList.Add(currentData.Interface.ControlIF3.IPAddr.Z);
                }
            }
            else
            {
                if (currentData.Interface.ControlIF2.Enabled)
                {
                    enableIpList.Add(currentData.Interface.ControlIF2.IPAddr.X);
                }
                if (currentData.Interface.ControlIF3.Enabled)
                {
                    enableIpList.Add(currentData.Interface.ControlIF3.IPAddr.X);
                }
            }
        }

        /// <summary>
        /// 对应端口到设定的端口号ACL（FWMC）
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="networkAddr"></param>
        /// <param name="portEnabled"></param>
        /// <param name="nodeListType"></param>
        /// <returns></returns>
        private static bool CheckNetworkIsEnabled( LocalData currentData,uint networkAddr, bool portEnabled, CFGALCNodeListType nodeListType)
        {
            if (!portEnabled)
            {
                return false;
            }
            bool isEnabled = false;
            foreach (AccessControlListSettingData.Node nodeData in currentData.AccessConList.WhiteList)
            {
                // All three conditions must hold: the right list type (FW, APP or CHILD), the
                // SUBNET node type, and an equal network.
                if (nodeData.NodeListTypeFlag == nodeListType && nodeData.NodeTypeFlag == CFGACLNodeTypes.SUBNET && ((nodeData.Subnet.SubnetAddr & nodeData.Subnet.SubnetMask) == networkAddr))
                {
                    isEnabled = true;
                    break;
                }
            }
            return isEnabled;
        }
        /// <summary>
        /// 对应端口到设定的IP地址ACL（FWMC）
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="enableIpList"></param>
        /// <param name="nodeListType"></param>
        /// <returns></returns>
        private static bool CheckIpAddrIsEnabled(LocalData currentData, List<uint> enableIpList, CFGALCNodeListType nodeListType)
        {
            bool isEnabled = false;
            foreach (AccessControlListSettingData.Node nodeData in currentData.AccessConList.WhiteList)
            {
                // Entries of other list types or of the SUBNET type are skipped, so a HOST entry
                // meant for one service never satisfies another service's check.
                if (nodeData.NodeListTypeFlag == nodeListType && nodeData.NodeTypeFlag == CFGACLNodeTypes.HOST)
                {
                    if (ACL_IPCheck(nodeData.Host.IPAddr, enableIpList, currentData))
                    {
                        isEnabled = true;
                        break;
                    }
                }
            }
            return isEnabled;
        }
        /// <summary>
        /// 判断设置的IP对应页面的IP
        /// </summary>
        /// <param name="IPAddr"></param>
        /// <param name="enableIpList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        private static bool ACL_IPCheck(uint IPAddr, List<uint> enableIpList,LocalData currentData)
        {
            if (enableIpList.Contains(IPAddr & currentData.Interface.BackboneIF.SubnetMask))
            {
                return true;
            }
            if (enableIpList.Contains(IPAddr & currentData.Interface.ControlIF1.SubnetMask))
            {
                return true;
            }
            if (currentData.Interface.ControlIF2.Enabled && enableIpList.Contains(IPAddr & currentData.Interface.ControlIF2.SubnetMask))
            {
                return true;
            }
            if (currentData.Interface.ControlIF3.Enabled && enableIpList.Contains(IPAddr & currentData.Interface.ControlIF3.SubnetMask))
            {
                return true;
            }
            return false;
        }
//        3.自動チェックを行う IPアドレス設定(Access CtrlList選択の場合) : IPADDRが入っていない場合：2番目 <Spelling Err><Access Control Lists>
        /// <summary>
        /// ACL（カスタムプロトコル）チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO8(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            uint C1_Network_IP = currentData.Interface.ControlIF1.IPAddr.X & currentData.Interface.ControlIF1.SubnetMask;
            uint C2_Network_IP = currentData.Interface.ControlIF2.IPAddr.X & currentData.Interface.ControlIF2.SubnetMask;
            uint C3_Network_IP = currentData.Interface.ControlIF3.IPAddr.X & currentData.Interface.ControlIF3.SubnetMask;
            List<uint> enableIpList = new List<uint>();
            GetAllControlInterfaceNetworkAddr(ref enableIpList, currentData);
            if (currentData.AccessConList.ApplicationIFEnabled)
            {
                bool enabledNetwork1 = CheckNetworkIsEnabled(currentData, C1_Network_IP, true, CFGALCNodeListType.APP);
                bool enabledNetwork2 = CheckNetworkIsEnabled(currentData, C2_Network_IP, currentData.Interface.ControlIF2.Enabled, CFGALCNodeListType.APP);
                bool enabledNetwork3 = CheckNetworkIsEnabled(currentData, C3_Network_IP, currentData.Interface.ControlIF3.Enabled, CFGALCNodeListType.APP);
                bool enabledHost = CheckIpAddrIsEnabled(currentData, enableIpList, CFGALCNodeListType.APP);
                if (!(enabledNetwork1 || enabledNetwork2 || enabledNetwork3 || enabledHost))
                {
                    checkResult = false;
                }
            }

            if (!checkResult)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Access Control Lists", "ACL(Welbetor Custum Protcol)");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 所有制御ポートIP地址
        /// </summary>
        /// <param name="enableNetworkList"></param>
        /// <param name="currentData"></param>
        private static void GetAllControlInterfaceNetworkAddr(ref List<uint> enableNetworkList, LocalData currentData)
        {
            uint C1_Network_IP = currentData.Interface.ControlIF1.IPAddr.X & currentData.Interface.ControlIF1.SubnetMask;
            uint C2_Network_IP = currentData.Interface.ControlIF2.IPAddr.X & currentData.Interface.ControlIF2.SubnetMask;
            uint C3_Network_IP = currentData.Interface.ControlIF3.IPAddr.X & currentData.Interface.ControlIF3.SubnetMask;
            enableNetworkList.Add(C1_Network_IP);
            if (currentData.Interface.ControlIF2.Enabled)
            {
                enableNetworkList.Add(C2_Network_IP);
            }
            if (currentData.Interface.ControlIF3.Enabled)
            {
                enableNetworkList.Add(C3_Network_IP);
            }
        }
        //4.自動チェックを行う IPアドレス設定(Access CtrlList選択の場合) : IPADDRが入っていない場合：3番目 <Spelling Err><Access Control Lists>
        /// <summary>
        /// ACL（Modbus）チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO9(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            uint C1_Network_IP = currentData.Interface.ControlIF1.IPAddr.X & currentData.Interface.ControlIF1.SubnetMask;
            uint C2_Network_IP = currentData.Interface.ControlIF2.IPAddr.X & currentData.Interface.ControlIF2.SubnetMask;
            uint C3_Network_IP = currentData.Interface.ControlIF3.IPAddr.X & currentData.Interface.ControlIF3.SubnetMask;
            List<uint> enableIpList = new List<uint>();
            GetAllControlInterfaceNetworkAddr(ref enableIpList, currentData);
            if (currentData.AccessConList.ModbusClientEnabled)
            {
                bool enabledNetwork1 = CheckNetworkIsEnabled(currentData, C1_Network_IP, true, CFGALCNodeListType.CHILD);
                bool enabledNetwork2 = CheckNetworkIsEnabled(currentData, C2_Network_IP, currentData.Interface.ControlIF2.Enabled, CFGALCNodeListType.CHILD);
                bool enabledNetwork3 = CheckNetworkIsEnabled(currentData, C3_Network_IP, currentData.Interface.ControlIF3.Enabled, CFGALCNodeListType.CHILD);
                bool enabledHost = CheckIpAddrIsEnabled(currentData, enableIpList, CFGALCNodeListType.CHILD);
                if (!(enabledNetwork1 || enabledNetwork2 || enabledNetwork3 || enabledHost))
                {
                    checkResult = false;
                }
            }

            if (!checkResult)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Access Control Lists", "ACL(Modbus)");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
            }
            return checkResult;
        }

        //1.TimeSourceによるチェック：GW設定モードがSimple、Standaloneであり、Time Sourceがneed to setの場合、エラーを出す 
        /// <summary>
        /// 时间源的检查
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckTimeSource(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            string msg2 = "";
            //Standalone時はエラーを出す。	
            if (OperationModeTypes.STANDALONE == currentData.OperationMode.ModeTypeFlag && CFGTimeSourceServerTypes.NEED_TO_SET == currentData.TimeSource.ServerTypeFlag)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Time Source", "Time Source");
                msg2 = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Oparation Mode", "Oparation Mode");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                if (!msgList.Contains(msg2))
                {
                    msgList.Add(msg2);
                }
                checkResult = false;
            }
            return checkResult;
        }

        //2.Hopping Patternチェック：(Hopping Patternsにおいて３001以上のEnabled) 
        /// <summary>
        /// 3001以上启用的ホッピングパターン
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckHoppingPattern(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            if (OperationModeTypes.STANDALONE == currentData.OperationMode.ModeTypeFlag)
            {
                int enableBandNum = 0;
                foreach (HoppingPatternSettingData.BandData bandData in currentData.HoppingPattern.BandList)
                {
                    if (bandData.Enabled)
                    {
                        enableBandNum++;
                    }
                }
                if (enableBandNum > 3)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Hopping Patterns", "Number of Patterns");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }
        //3.Hopping Patternチェック：(Simpleモード時、有効なHoppingPatternは３以下) 
        /// <summary>
        /// 简易模式下3001以上启用的ホッピングパターン
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckHoppingPatternNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = ToolAndSysNumCheckFunc.CheckHPSysNum(
                  currentData.HoppingPattern.HoppingPatternDepth,
                  currentData.GetHPNum());
            string msg = "";
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Hopping Patterns", "Number of Patterns");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }

        //4.Hopping Patternチェック：(ファイル調整を終えてない場合エラー) 
        /// <summary>
        /// 纹理是否计算过
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckHoppingCalcFinished(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            bool isCalc = false;
            bool isAllUnEnable = true;
            for (int index = 0; index < currentData.HoppingPattern.BandList.Count; index++)
            {
                if (currentData.HoppingPattern.BandList[index].Enabled)
                {
                    isAllUnEnable = false;
                    bool isAllZero = true;
                    // An enabled band with an empty hoppPatternList also counts as all zero,
                    // because isAllZero starts true and the loop body never runs.
                    for (int i = 0; i < currentData.HoppingPattern.BandList[index].hoppPatternList.Count; i++)
                    {
                        if (currentData.HoppingPattern.BandList[index].hoppPatternList[i] != 0)
                        {
                            isAllZero = false;
                            break;
                        }
                    }
                    if (isAllZero)
                    {
                        isCalc = true;
                        // One all-zero enabled band is enough, so the band scan stops there.
                        break;
                    }
                }
            }

            // The non-short-circuit | evaluates both flags but gives the same result as ||.
            if (isCalc | isAllUnEnable)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Hopping Patterns", "Optimization");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }

            return checkResult;
        }

        //5.Network IDチェック：Network IDが２未満、または、６５５３５より大きい場合、エラーを出す  
        /// <summary>
        /// 网络ID的检查
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckNetworkID(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID > 65535 || subnet.SubnetInfor.SubnetID < 2)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(403), "Field Wireless Networks", "NetworkID: " + subnet.SubnetInfor.SubnetID);
                    if(!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        //6.Subnetの数チェック ： 
        /// <summary>
        /// 网络数量的检查
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckNetworkNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int subnetNum = currentData.ISANetwork.SubnetList.Count;
            int errorCode = ToolAndSysNumCheckFunc.CheckSubnetSysNum(
                       currentData.HoppingPattern.HoppingPatternDepth,
                       subnetNum,
                       0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Field Wireless Networks", "Number of Network IDs");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }

        //7.Subnetの中に差異するHopping Pattern： 
        /// <summary>
        /// 网络ID-ホッピングパターンの対応  对应网络ID和ホッピング チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNetworkHoppingPattern(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.CurrentBandIndex == 100 ||
                    !currentData.HoppingPattern.BandList[subnet.SubnetInfor.CurrentBandIndex].Enabled)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString(), "Hopping Pattern");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }
        //8.BBRの総数チェック ： 
        /// <summary>
        /// BBRの総数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckAllBBRNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int bbrNum = 0;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                bbrNum += subnet.BBRList.Count;
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckBBRSysNumIn410(
                        bbrNum,
                        0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Field Wireless Networks", "Number of Backbone Routers/YFGW410");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        //9.Networkの中に、BBRの数チェック：(SimpleモードでEnableなSubnet数を掛け算) 
        /// <summary>
        /// 	Subnet毎のBBR数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckBBRNumInSubnet(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                int errorCode = ToolAndSysNumCheckFunc.CheckBBRSysNumInSubnet(
                        subnet.BBRList.Count,
                        0,
                        currentData.OperationMode.ModeTypeFlag);
                if (errorCode != 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", "Number of Backbone Routers/Subnet");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        //10.Field Devicesの総数チェック ： 
        /// <summary>
        /// Field Devices数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckFieldDevTotalNum(List<string> msgList, LocalData currentData,ref bool warning)
        {
            bool checkResult = true;
            string msg = "";
            int fieldDevNum = 0;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                fieldDevNum += subnet.FieldDevList.Count;
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckFieldDevSysNumIn410(
                        fieldDevNum,
                        0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Field Wireless Networks", "Number of Field Devices/YFGW410");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }

            //プロファイネットが[P1]以上の設定の時
            if(currentData.ProfinetSetting.Port != ProfinetPort.NONE)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckFieldDevNumWhenProfinetEnabledIn410(
                    fieldDevNum,
                    0);
                if (errorCode != 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Field Wireless Networks", "Number of Field Devices/YFGW410");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    warning = true;
                }
            }



            return checkResult;
        }
       //11.Networkの中に、Field Devicesの数チェック：(SimpleモードでEnableなSubnet数を掛け算) 
        /// <summary>
        /// Subnet毎のField Devices数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckFieldDevNumInSubnet(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                int errorCode = ToolAndSysNumCheckFunc.CheckFieldDevSysNumInSubnet(
                        subnet.FieldDevList.Count,
                        0);
                if (errorCode != 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", "Number of Field Devices/Subnet");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }
       //12.Networkの中に、Routing Devicesの数チェック：(Maxの最大値は２９０) 
        /// <summary>
        /// Subnet毎のRouting Devices数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckRoutingDevNumInSubnet(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                int routerNum = 0;
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (CFGFieldDevRoles.ROUTER == dev.DevRole ||
                        CFGFieldDevRoles.IO == dev.DevRole)
                    {
                        routerNum++;
                    }
                }
                int errorCode = ToolAndSysNumCheckFunc.CheckRTSysNumInSubnet(
                        routerNum,
                        0);
                if (errorCode != 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", "Number of Field Devices/Subnet");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        //13.Primary Parentsがデバイススロープロパティの中に存在するかをチェック(YGB410は指定なし自由設定OK) 
        /// <summary>
        /// Primary Parentsチェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckPrimary(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if ((int)dev.DevRole != 32770)
                    {
                        if (dev.PrimaryParentTag == "")
                        {
                            // The error text is used as a format string with HopsMaxNum - 1 as its
                            // first argument, then placed in the usual three-part line.
                            string errCodeStr = String.Format(CFGErrorHandler.GetErrorString(errorCode), (AppConst.CFGSubnetSetting.HopsMaxNum - 1));
                            msg = string.Format("   {0} : {1} , {2}", errCodeStr, "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }

                    }
                }
            }
            return checkResult;
        }
        //14.Field Dev リンクが調整チェック(高性能モードの時、SimpleモードでEnableなSubnet数を掛け算)    
        /// <summary>
        /// Field DevリンクIO調整チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckIONumLinkToRT(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (dev.DevRole == CFGFieldDevRoles.ROUTER ||
                        dev.DevRole == CFGFieldDevRoles.IO)
                    {
                        if (GetIONumLinkToRT(subnet.FieldDevList, dev.DevTag) > 15)
                        {
                            msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 求出适合RT系统设备的IO设备数
        /// </summary>
        /// <param name="devList"></param>
        /// <param name="RTTag"></param>
        /// <returns></returns>
        private static int GetIONumLinkToRT(List<Subnet.FieldDev> devList, string RTTag)
        {
            int link = 0;
            foreach (Subnet.FieldDev dev in devList)
            {
                if (dev.DevRole == CFGFieldDevRoles.FIELD)
                {
                    if (dev.PrimaryParentTag == RTTag ||
                        dev.SecondaryParentTag == RTTag)
                    {
                        link++;
                    }
                }
            }
            return link;
        }
       //15.Field Dev 中継機能設定チェック(デバイススロープロパティ調整設定中 中継機能を使っているデバイスが対象)    
        /// <summary>
        /// 适合RT系统设备的RT数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckRTNumLinkToRT(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (dev.DevRole == CFGFieldDevRoles.ROUTER ||
                        dev.DevRole == CFGFieldDevRoles.IO)
                    {
                        // Example: five ROUTER/IO devices naming this device as a parent give 5,
                        // which is over 4 and reported.
                        if (GetRTNumLinkToRT(subnet.FieldDevList, dev.DevTag) > 4)
                        {
                            msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 求出适合RT系统设备的RT设备数
        /// </summary>
        /// <param name="devList"></param>
        /// <param name="RTTag"></param>
        /// <returns></returns>
        private static int GetRTNumLinkToRT(List<Subnet.FieldDev> devList, string RTTag)
        {
            int link = 0;
            foreach (Subnet.FieldDev dev in devList)
            {
                if (dev.DevRole == CFGFieldDevRoles.ROUTER ||
                    dev.DevRole == CFGFieldDevRoles.IO)
                {
                    if (dev.PrimaryParentTag == RTTag ||
                        dev.SecondaryParentTag == RTTag)
                    {
                        link++;
                    }
                }
            }
            return link;
        }

        /// <summary>
        /// HOPS数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckDevHopsNum(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            List<string> checkDevList = new List<string>();
            List<string> errDevList = new List<string>();
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    checkDevList.Clear();
                    errDevList.Clear();
                    checkDevList.Add(dev.DevTag);
                    errDevList.Add(dev.DevTag);
                    // The role test sits inside the hop test, so FIELD-role devices over the limit
                    // pass silently.
                    if (SubnetFunc.GetHopsByDev(dev, subnet, currentData) >= AppConst.CFGSubnetSetting.HopsMaxNum)
                    {
                        if (dev.DevRole == CFGFieldDevRoles.ROUTER ||
                            dev.DevRole == CFGFieldDevRoles.IO)
                        {
                            string errCodeStr = String.Format(CFGErrorHandler.GetErrorString(errorCode), (AppConst.CFGSubnetSetting.HopsMaxNum - 1));
                            msg = string.Format("   {0} : {1} , {2}", errCodeStr, "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// Primayr和secondary hops相差不超过1
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckPrimayrAndSecondaryHops(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            List<string> checkDevList = new List<string>();
            List<string> errDevList = new List<string>();
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    checkDevList.Clear();
                    errDevList.Clear();
                    int primaryHops = 0;
                    int secondaryHops = 0;
                    if (dev.PrimaryParentTag != "")
                    {
                        Subnet.FieldDev primaryDev = AreaFunc.GetFieldDevByTag(dev.PrimaryParentTag, currentData);
                        if (primaryDev != null)
                        {
                            checkDevList.Add(primaryDev.DevTag);
                            errDevList.Add(primaryDev.DevTag);
                            primaryHops = SubnetFunc.GetHopsByDev(primaryDev, subnet, currentData);
                        }
                    }
                    else
                    {
                        // -1 marks an unset parent; the comparison below runs only when both
                        // values differ from it.
                        primaryHops = -1;
                    }
                    checkDevList.Clear();
                    errDevList.Clear();
                    if (dev.SecondaryParentTag != "")
                    {
                        Subnet.FieldDev secondayDev = AreaFunc.GetFieldDevByTag(dev.SecondaryParentTag, currentData);
                        if (secondayDev != null)
                        {
                            checkDevList.Add(secondayDev.DevTag);
                            errDevList.Add(secondayDev.DevTag);
                            secondaryHops = SubnetFunc.GetHopsByDev(secondayDev, subnet, currentData);
                        }
                    }
                    else
                    {
                        secondaryHops = -1;
                    }
                    if (primaryHops != -1 &&
                        secondaryHops != -1)
                    {
                        // Both directions are tested, so the absolute difference is what counts.
                        if ((primaryHops - secondaryHops > 1) || (secondaryHops - primaryHops > 1))
                        {
                            msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// 判断DuocastId和NAP接的设备的DuocastId不相同
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckDuocastID_PrimaryAndSecondary(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    bool isError = false;
                    // Tags that are empty or name field devices resolve to null here, so only BBR
                    // parents take part.
                    Subnet.BBR primaryBBR = GetBBRByTag(dev.PrimaryParentTag, currentData);
                    Subnet.BBR secondBBR = GetBBRByTag(dev.SecondaryParentTag, currentData);
                    if (primaryBBR != null && secondBBR != null)
                    {
                        if (primaryBBR.DuocastGroupIndex != secondBBR.DuocastGroupIndex)
                        {
                            isError = true;
                        }
                    }
                    else if (primaryBBR != null)
                    {
                        if (primaryBBR.DuocastGroupIndex != 0 && secondBBR == null)
                        {
                            isError = true;
                        }
                    }
                    else if (secondBBR != null)
                    {
                        if (secondBBR.DuocastGroupIndex != 0 && primaryBBR == null)
                        {
                            isError = true;
                        }
                    }
                    if (isError)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// 是否是需要检查的项目
        /// </summary>
        /// <param name="bSkipNotOnlineFlag">只检查Online</param>
        /// <param name="bIsNotOnlineFlag">是否是Online设备</param>
        /// <returns></returns>
        public static bool IsDevNeedChecked(bool bSkipNotOnlineFlag,bool bIsNotOnlineFlag)
        {
            //flag = 1:线上(到这之前过滤线上操作的设备如上定义)
            //flag = 其他:全部检查
            bool bNeedCheck = false;
            //只检查线上装置
            if (bSkipNotOnlineFlag)
            {
                bNeedCheck = true;
            }
            else
            {
                //跳过线上装置
                bNeedCheck = !bIsNotOnlineFlag;
            }
            return bNeedCheck;
        }
        //18.全体的なHOPS数制限チェック（ファームウェアVer1.1.1の制限事項 : 各ネットワーク・デバイスから繋がるデバイスHOPS数がYFGW410のHOPSに加算制限(1000))
        /// <summary>
        /// YFGW410数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckAllHopsNum(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            int hopsNum = 0;
            List<string> checkDevList = new List<string>();
            List<string> errDevList = new List<string>();
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    checkDevList.Clear();
                    errDevList.Clear();
                    checkDevList.Add(dev.DevTag);
                    errDevList.Add(dev.DevTag);
                    hopsNum += SubnetFunc.GetHopsByDev(dev, subnet, currentData);
                }
            }
            if (hopsNum >= 1000)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Network ID:ALL -> Field Devices", "Number of hops in YFGW410");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        //19.Duocastが有効設定なのに、NAPのDuocastID＝０のチェック。（NAP号機下に接続するサブネットの全てにNAPのDuocast設定０が無いこと）。
        /// <summary>
        /// Duocastと自動IO設備有效チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckDuocastAndAutoIO(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = string.Empty;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                bool isUseDuocast = false;
                bool isAutoOnline = false;
                foreach (Subnet.BBR bbrInfo in subnet.BBRList)
                {
                    if (bbrInfo.DuocastGroupIndex != 0)
                    {
                        isUseDuocast = true;
                        break;
                    }
                }
                if (isUseDuocast)
                {
                    foreach (Subnet.FieldDev devInfo in subnet.FieldDevList)
                    {
                        // Devices that are marked as not joining are ignored, so excluding a
                        // device from joining removes it from this check.
                        if ((int)devInfo.DevRole == 32770 && devInfo.NotJoinFlag == false)
                        {
                            isAutoOnline = true;
                            break;
                        }
                    }
                }
                if (isAutoOnline)
                {
                    // This format has only {0} and {1}, so string.Format ignores the empty third
                    // argument and the line ends with the network ID.
                    msg = string.Format("   {0} : {1}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString(), "");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        /// <summary>
        /// 父设备是否在线的检查
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <param name="parentType"></param>
        /// <returns></returns>
        public static bool CheckOnline(List<string> msgList, LocalData currentData, int errorCode, MNTPriSecStatus parentType)
        {
            bool checkResult = true;
            bool bCheckFlag;
            string msg = "";
            Subnet.FieldDev parentFieldDev;
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev fieldDev in subnet.FieldDevList)
                {
                    bCheckFlag = true;
                    parentFieldDev = null;
                    //校验自己
                    if (fieldDev.NotJoinFlag)
                    {
                        bCheckFlag = false;
                    }
                    //设置了Primary父设备并且校验Primary，则再校验Primary父设备
                    if (bCheckFlag && parentType == MNTPriSecStatus.PRIMARY && !string.IsNullOrEmpty(fieldDev.PrimaryParentTag))
                    {
                        parentFieldDev = AreaFunc.GetFieldDevByTag(fieldDev.PrimaryParentTag, currentData);
                    }

                    //设置了Secondary父设备并且校验Secondary，则再校验Secondary父设备
                    if (bCheckFlag && parentType == MNTPriSecStatus.SECONDARY && !string.IsNullOrEmpty(fieldDev.SecondaryParentTag))
                    {
                        parentFieldDev = AreaFunc.GetFieldDevByTag(fieldDev.SecondaryParentTag, currentData);
                    }
                    if (bCheckFlag && parentFieldDev == null)
                    {
                        bCheckFlag = false;
                    }
                    // The && short-circuit keeps parentFieldDev from being dereferenced after
                    // bCheckFlag was cleared for a missing parent.
                    if (bCheckFlag && parentFieldDev.NotJoinFlag)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", fieldDev.DevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }

        //20.４－１、マップビューの最大エリア数チェック 
        /// <summary>
        /// エリア数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckAreaNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int errorCode = ToolAndSysNumCheckFunc.CheckAreaSysNum(currentData.GraphicEditor.AreaList.Count, 0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Graphic Editor", "Number of Areas");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        /// <summary>
        /// BBRアイコン数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckBBRIconNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int bbrIconNum = 0;
            foreach (Area area in currentData.GraphicEditor.AreaList)
            {
                bbrIconNum += area.BBRList.Count;
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckBBRIconSysNum(bbrIconNum, 0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Graphic Editor", "Number of BBR Icons");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        /// <summary>
        /// FieldDevアイコン数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckFieldDevIconNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int fieldDevIconNum = 0;
            foreach (Area area in currentData.GraphicEditor.AreaList)
            {
                fieldDevIconNum += area.FieldDevList.Count;
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckFieldDevIconSysNum(fieldDevIconNum, 0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Graphic Editor", "Number of Device Icons");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
         /// <summary>
        /// GroupDevアイコン数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckGroupDevIconNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int groupDevIconNum = 0;
            foreach (Area area in currentData.GraphicEditor.AreaList)
            {
                groupDevIconNum += area.GroupDevList.Count;
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckGroupDevIconSysNum(groupDevIconNum, 0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Graphic Editor", "Number of Group Icons");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        /// <summary>
        /// CommentDevアイコン数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckCommentIconNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int commentIconNum = 0;
            foreach (Area area in currentData.GraphicEditor.AreaList)
            {
                commentIconNum += area.CommentList.Count;
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckCommentIconSysNum(commentIconNum, 0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Graphic Editor", "Number of Comment Objects");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }

        //21.サンプリングデータ関連デバイスタグチェックが対象：存在していればOK、それ以外はＮＧ  
        /// <summary>
        /// サンプリングデータ内のデータ検査
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckDevTagInSamplingConfig(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (SamplingConfigurationSettingData.SettingObjectData data in currentData.SamplingConfiguration.SettingObjectList)
            {
                if (!CheckSamplingDevIsValid(data.DevTag,currentData))
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", data.DevTag);
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        //22.サンプリングデータチェック：関連デバイスタグチェックが対象、設定装置の種類が中継器の場合は、エラーする
        /// <summary>
        /// サンプリングデータ内のデータ検査
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckDevRoleInSamplingConfig(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (SamplingConfigurationSettingData.SettingObjectData data in currentData.SamplingConfiguration.SettingObjectList)
            {
                Subnet.FieldDev fieldDevInfo = GetFieldDevByTag(data.DevTag, currentData);
                if (fieldDevInfo != null)
                {
                    if (fieldDevInfo.DevRole == CFGFieldDevRoles.ROUTER)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", data.DevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 获取Dev通过Tag
        /// </summary>
        /// <param name="devTag"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static Subnet.FieldDev GetFieldDevByTag(string devTag, LocalData currentData)
        {
            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in net.FieldDevList)
                {
                    if (dev.DevTag == devTag)
                    {
                        return dev;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 获取BBR通过Tag
        /// </summary>
        /// <param name="bbrTag"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static Subnet.BBR GetBBRByTag(string bbrTag, LocalData currentData)
        {
            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbr in net.BBRList)
                {
                    if (bbr.BBRTag == bbrTag)
                    {
                        return bbr;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// サンプリングデータ発行先 DataConcentratorObjects数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckCOObjNumInSamplingConfig(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int COObjNum = 0;
            foreach (SamplingConfigurationSettingData.SettingObjectData objInfo in currentData.SamplingConfiguration.SettingObjectList)
            {
                if (SamplingDataFunc.GetObjectInfoFormSettingOBJ(objInfo, currentData).nObjtype == (int)SAMPLING_OBJECTTYPE.CONCENTRATOR)
                {
                    COObjNum++;
                }
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckCOSysNumIn410(
                       COObjNum,
                       0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", "Number of Concentrator Objects");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        /// <summary>
        /// サンプリングデータ発行先 DispersionObjects数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckDOObjNumInSamplingConfig(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int DOObjNum = 0;
            foreach (SamplingConfigurationSettingData.SettingObjectData objInfo in currentData.SamplingConfiguration.SettingObjectList)
            {
                if (SamplingDataFunc.GetObjectInfoFormSettingOBJ(objInfo, currentData).nObjtype == (int)SAMPLING_OBJECTTYPE.DISPERSION)
                {
                    DOObjNum++;
                }
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckDOSysNumIn410(
                      DOObjNum,
                      0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", "Number of Dispersion Objects");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }

        //25.サンプリングデータチェック：YFGW410 Publications数に依存  
        /// <summary>
        /// Publications数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckPublications(List<string> msgList, LocalData currentData,ref bool warning)
        {
            bool checkResult = true;
            string msg = "";
            float pubHz = GetPublicationNumIn410(currentData.SamplingConfiguration.SettingObjectList);
            int errorCode = ToolAndSysNumCheckFunc.CheckPublishSysNumIn410(pubHz, 0, GetCOAndDoNum(currentData));
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", pubHz.ToString() + "Publications /second");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }

            // As in CheckFieldDevTotalNum, the PROFINET limit feeds warning, not the return value,
            // and warning is never cleared here.
            if (currentData.ProfinetSetting.Port != ProfinetPort.NONE)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckPublishNumIn410WhenProfinetEnabled(pubHz, 0);
                if (errorCode != 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", pubHz.ToString() + "Publications /second");
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    warning = true;
                }
            }
            return checkResult;
        }
        /// <summary>
        /// Subnet毎のdispersion、concentratorオブジェクトの“発行
        /// 周期[sec]”設定数+new_publish op/secの総和<最大値を超えない。
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckPublicationsInSubnet(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                float pubHz = GetPublicationNumInSubnet(net.SubnetInfor.SubnetID, currentData.SamplingConfiguration.SettingObjectList, currentData);
                int errorCode = ToolAndSysNumCheckFunc.CheckPublishSysNumInSubnet(pubHz, 0);
                if (errorCode != 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", "NetworkID:" + net.SubnetInfor.SubnetID.ToString());
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 求出所有潜在的Publish数
        /// </summary>
        /// <param name="settingObjList"></param>
        /// <returns></returns>
        public static float GetPublicationNumIn410(List<SamplingConfigurationSettingData.SettingObjectData> settingObjList)
        {
            float posPubNumIn410 = 0.0f;
            float low4PubNumIn410 = 0.0f;
            float low2PubNumIn410 = 0.0f;
            List<float> dataCountList = new List<float>();
            // Slot 0 exists, so a period of 0 is a valid index, but the summing loop starts at 1,
            // so such objects add nothing. Any other period outside 0..3600 would make the list
            // indexer throw.
            for (int i = 0; i <= 3600; i++)
            {
                dataCountList.Add(0.0f);
            }
            foreach (SamplingConfigurationSettingData.SettingObjectData objInfo in settingObjList)
            {
                // Each object carries a weight of 1, so the table holds object counts per period.
                int dataNum = 1;
                if (objInfo.PublicationPeriod == SAMPLING_PUBLICATIONPERIOD.LOW4)
                {
                    low4PubNumIn410 += dataNum;
                }
                else if (objInfo.PublicationPeriod == SAMPLING_PUBLICATIONPERIOD.LOW2)
                {
                    low2PubNumIn410 += dataNum;
                }
                else
                {
                    dataCountList[objInfo.PublicationPeriod] += dataNum;
                }
            }
            posPubNumIn410 += low4PubNumIn410 / 0.25f;
            posPubNumIn410 += low2PubNumIn410 / 0.5f;
            // Objects sharing a period are summed before dividing. Example: 6 objects at period 60
            // add 6/60 = 0.1.
            for (int i = 1; i <= 3600; i++)
            {
                posPubNumIn410 += dataCountList[i] / i;
            }
            return posPubNumIn410;
        }
        /// <summary>
        /// 求出所有潜在的Publish数
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="settingObjList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static float GetPublicationNumInSubnet(ushort subnetID, List<SamplingConfigurationSettingData.SettingObjectData> settingObjList, LocalData currentData)
        {
            float posPubNumInSubnet = 0.0f;
            float low4PubNumInSubnet = 0.0f;
            float low2PubNumInSubnet = 0.0f;
            List<float> dataCountList = new List<float>();
            for (int i = 0; i <= 3600; i++)
            {
                dataCountList.Add(0.0f);
            }
            foreach (SamplingConfigurationSettingData.SettingObjectData objInfo in settingObjList)
            {
                if (SubnetFunc.GetDevSunetID(objInfo.DevTag, currentData) == subnetID)
                {
                    int dataNum = 1;
                    if (objInfo.PublicationPeriod == SAMPLING_PUBLICATIONPERIOD.LOW4)
                    {
                        low4PubNumInSubnet += dataNum;
                    }
                    else if (objInfo.PublicationPeriod == SAMPLING_PUBLICATIONPERIOD.LOW2)
                    {
                        low2PubNumInSubnet += dataNum;
                    }
                    else
                    {
                        dataCountList[objInfo.PublicationPeriod] += dataNum;
                    }
                }
            }

            posPubNumInSubnet += low4PubNumInSubnet / 0.25f;
            posPubNumInSubnet += low2PubNumInSubnet / 0.5f;
            for (int i = 1; i <= 3600; i++)
            {
                posPubNumInSubnet += dataCountList[i] / i;
            }
            return posPubNumInSubnet;
        }
        /// <summary>
        /// 求出concentratorオブジェクトとdispersionオブジェクト数
        /// </summary>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static int GetCOAndDoNum(LocalData currentData)
        {
            return currentData.SamplingConfiguration.SettingObjectList.Count;
        }

        /// <summary>
        /// 把周期，从short型数值换为float型
        /// </summary>
        /// <param name="publication"></param>
        /// <returns></returns>
        private static float GetPublicationFromShort(short publication)
        {
            if (publication == SAMPLING_PUBLICATIONPERIOD.LOW4)//0.25sec
            {
                return 0.25f;
            }
            else if (publication == SAMPLING_PUBLICATIONPERIOD.LOW2)//0.5sec
            {
                return 0.5f;
            }
            else
            {
                return publication;
            }
        }

        //Warning:　自動チェックを行う YFGW: 0番目 <サンプリングデータ><デバイス><3000号、4000号、5000号の装置でAttributeを1でない、または、Primary,SecondaryのHOPS数が１の設備で通信発行周期が秒間10万回未満に設定されているものがある>

        /// <summary>
        /// 发布周期より機器通信の要求スケジューリング設計値チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckPublicationAndConnection(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (SamplingConfigurationSettingData.SettingObjectData objInfo in currentData.SamplingConfiguration.SettingObjectList)
            {
                bool isError = false;
                Subnet.FieldDev fieldDev = AreaFunc.GetFieldDevByTag(objInfo.DevTag, currentData);
                if (fieldDev != null)
                {
                    if (fieldDev.PrimaryParentTag != "")
                    {
                        if (AreaFunc.GetPrimaryAndSecondaryType(fieldDev, currentData) != CFGPrimaryOrSecondaryType.PRIMARY_SECONDARY && objInfo.PublicationPeriod < 10 && objInfo.PublicationPeriod != 0)
                        {
                            isError = true;
                        }
                    }
                    else
                    {
                        if ((int)fieldDev.DevRole == 32770 && objInfo.PublicationPeriod < 10 && objInfo.PublicationPeriod != 0)
                        {
                            isError = true;
                        }
                    }
                    if (isError)
                    {
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Sampling Data", fieldDev.DevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }

        //26.Input Register Parameters or 　Holding Registers Parametersチェック：256個以上あったらエラー  
        /// <summary>
        /// Modbusの入力保持レジスタ数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckModbusInputRegisterNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int errorCode = ToolAndSysNumCheckFunc.CheckInputRegisterParameterSysNum(
                         currentData.ModebusConfiguration.InputRegisterList.Count,
                         0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Modbus Settings", "Number of Input Register Parameters");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }

        /// <summary>
        /// Modbusの出力保持レジスタ数チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckModbusHoldingRegisterNum(List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            string msg = "";
            int errorCode = ToolAndSysNumCheckFunc.CheckHoldingRegisterParameterSysNum(
                        currentData.ModebusConfiguration.HoldingRegisterList.Count,
                        0);
            if (errorCode != 0)
            {
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Modbus Settings", "Number of Holding Register Parameters");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }


        //27.自動チェックを行う リソース計算： 0番目 <input error><エントリ数はx％を超過しています or 機器に対する最大HOP回数が最大HOP回数 - 1を超過しています>
        //28.自動チェックを行う リソース計算：0番目 <control error>=DATA ERROR ANALYSEと表示
        //warning: 自動チェックを行う リソース計算：0番目 <Warning><Network IDは　にFD＞10日　が存在しています>
        /// <summary>
        /// 调用计算资源的地方NO.26
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckNO39(List<string> msgList, LocalData currentData, ref bool warning)
        {
            bool checkResult = true;
            ResourceCalculator rsource = new ResourceCalculator();
            RCResult rcResult = new RCResult();
            // Every array is allocated before the call: 20 entries for the per-subnet fields, 500
            // for the others, and a 7-element route array inside each Route. The calculator then
            // receives the result by ref.
            rcResult.subnet = new uint[20];
            rcResult.usage = new uint[20];
            rcResult.flag = new uint[20];
            rcResult.ib_slots_p = new uint[500];
            rcResult.ib_slots_s = new uint[500];
            rcResult.ob_slots_p = new uint[500];
            rcResult.ob_slots_s = new uint[500];
            rcResult.ib_latency = new uint[500];
            rcResult.ob_latency = new uint[500];
            rcResult.txc = new uint[500];
            rcResult.tx_wackc = new uint[500];
            rcResult.rxc = new uint[500];
            rcResult.rx_fail = new uint[500];
            rcResult.rx_wackc = new uint[500];
            rcResult.sfp_num = new uint[500];
            rcResult.ob_proute = new Route[500];
            for (int i = 0; i < 500; i++)
            {
                rcResult.ob_proute[i].route = new uint[7];
            }
            rcResult.ob_sroute = new Route[500];
            for (int i = 0; i < 500; i++)
            {
                rcResult.ob_sroute[i].route = new uint[7];
            }
            rcResult.dev_usage = new uint[500];
            if (rsource.calculate(currentData,ref rcResult) < 0)
            {
                checkResult = false;
                // This line is added without the Contains test and without the three-space
                // indentation used by the per-subnet lines.
                msgList.Add(CFGErrorHandler.GetErrorString(727));
            }
            else
            {
                // Math.Min caps the loop at both the 20 result slots and the actual subnet count,
                // so neither is indexed past its end.
                for (int i = 0; i < Math.Min(20, currentData.ISANetwork.SubnetList.Count); i++)
                {
                    // A slot is used only if its subnet ID equals that of the subnet at the same
                    // position; a mismatch silently skips that subnet.
                    if (currentData.ISANetwork.SubnetList[i].SubnetInfor.SubnetID == rcResult.subnet[i])
                    {
                        if (rcResult.usage[i] > 100)
                        {
                            checkResult = false;
                            // Example: usage 120 with depth 2 adds the code-732 line, while usage
                            // 40000 with depth 3 adds the code-734 line instead; both fail the
                            // check.
                            if (rcResult.usage[i] >= 32768 && currentData.HoppingPattern.HoppingPatternDepth > 2)
                            {
                                msgList.Add(string.Format("   {0}{1}{2}",CFGErrorHandler.GetErrorString(734),"NetworkID:",rcResult.subnet[i]));
                            }
                            else
                            {
                                msgList.Add(string.Format("   {0}{1}{2}", CFGErrorHandler.GetErrorString(732), "NetworkID:", rcResult.subnet[i]));
                            }
                        }
                        // The flag test runs whether or not usage failed, so one subnet can add
                        // both an error line and a warning line.
                        if (rcResult.flag[i] != 0)
                        {
                            warning = true;
                            string msg = string.Empty;
                            msg = string.Format("   {0}{1}{2}", CFGErrorHandler.GetErrorString(739), "NetworkID:", rcResult.subnet[i]);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                        }
                    }
                }
            }
            return checkResult;
        }

        //29.NO4 BBRの未登録チェック(番号中での半角スペースに注意すること)  
        /// <summary>
        /// 检查网络ID是否有BBR，没有则报错
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO40(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.BBRList.Count == 0)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Backbone Routers", subnet.SubnetInfor.SubnetID.ToString());
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }


        //30.NO 5 デバイスの論理接続チェック  
        /// <summary>
        /// NO 5检查
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO41(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if ((int)dev.DevRole != 32770)
                    {
                        List<string> checkDevList = new List<string>();
                        List<string> errDevList = new List<string>();
                        checkDevList.Add(dev.DevTag);
                        errDevList.Add(dev.DevTag);
                        if (!CheckDevPrimaryCanLinkToBBR(dev, subnet, currentData))
                        {
                            string errCodeStr = String.Format(CFGErrorHandler.GetErrorString(errorCode), (AppConst.CFGSubnetSetting.HopsMaxNum - 1));
                            msg = string.Format("   {0} : {1} , {2}", errCodeStr, "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 识别设备的PRIMARY父设备能否连接BBR(功能运用)
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="currentNet"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckDevPrimaryCanLinkToBBR(Subnet.FieldDev dev, Subnet currentNet, LocalData currentData)
        {
            bool canUse = false;
            //1，自己是否在闭环中出现
            if (!CheckDevIsInCircle(dev, currentNet, currentData))
            {
                //2，primary是否是BBR
                if (GetBBRByTag(dev.PrimaryParentTag, currentData) != null)
                {
                    canUse = true;
                }
                else
                {
                    //3，primary是否是设备
                    Subnet.FieldDev primaryDev = GetFieldDevByTag(dev.PrimaryParentTag, currentData);
                    // An empty or unknown primary tag resolves to neither a BBR nor a device, so
                    // canUse stays false.
                    if (primaryDev != null)
                    {
                        canUse = CheckDevPrimaryCanLinkToBBR(primaryDev, currentNet, currentData);
                    }
                }
            }
            return canUse;
        }
        /// <summary>
        /// 识别设备的PRIMARY和SECONDARY父设备能否连接BBR(设置状况把握)
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="currentNet"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckDevCanLinkToBBR(Subnet.FieldDev dev, Subnet currentNet, LocalData currentData)
        {
            bool canUse = false;
            bool canUse2 = false;
            //1，自己是否在闭环中出现
            if (!CheckDevIsInCircle(dev, currentNet, currentData))
            {
                //2，primary或secondary是否是BBR
                Subnet.BBR primaryBBR = GetBBRByTag(dev.PrimaryParentTag, currentData);
                Subnet.BBR secondBBR = GetBBRByTag(dev.SecondaryParentTag, currentData);
                if (primaryBBR != null)
                {
                    canUse = true;
                }
                else if (secondBBR != null)
                {
                    canUse2 = true;
                }
                else
                {
                    //3，primary或secondary是否是设备
                    Subnet.FieldDev primaryDev = GetFieldDevByTag(dev.PrimaryParentTag, currentData);
                    Subnet.FieldDev secondDev = GetFieldDevByTag(dev.SecondaryParentTag, currentData);
                    // Each parent is followed independently; a missing or unknown tag leaves its
                    // flag false without affecting the other branch.
                    if (primaryDev != null)
                    {
                        canUse = CheckDevCanLinkToBBR(primaryDev, currentNet, currentData);
                    }
                    if (secondDev != null)
                    {
                        canUse2 = CheckDevCanLinkToBBR(secondDev, currentNet, currentData);
                    }
                }
            }
            return canUse || canUse2;
        }
        //31.NO 6 デバイスのネットワーク内デバイスの閉ループチェック  
        /// <summary>
        /// 检查设备之间是否有闭环存在
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckNO42(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if ((int)dev.DevRole != 32770)
                    {
                        List<string> checkDevList = new List<string>();
                        List<string> errDevList = new List<string>();
                        checkDevList.Add(dev.DevTag);
                        errDevList.Add(dev.DevTag);
                        if (CheckDevIsInCircle(dev, subnet, currentData))
                        {
                            string errCodeStr = String.Format(CFGErrorHandler.GetErrorString(errorCode), (AppConst.CFGSubnetSetting.HopsMaxNum - 1));
                            msg = string.Format("   {0} : {1} , {2}", errCodeStr, "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Field Devices", dev.DevTag);
                            if (!msgList.Contains(msg))
                            {
                                msgList.Add(msg);
                            }
                            checkResult = false;
                        }
                    }
                }
            }
            return checkResult;
        }
        /// <summary>
        /// 判断设备是否在闭环中存在
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="currentNet"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckDevIsInCircle(Subnet.FieldDev dev, Subnet currentNet, LocalData currentData)
        {
            List<string> devList = new List<string>();
            devList.Add(dev.DevTag);

            //Primary,Secoundary 是否闭环
            return CheckTwoDevConneted(dev, dev, currentNet, currentData, devList);
        }
        /// <summary>
        /// 两个设备是否存在联接
        /// </summary>
        /// <param name="devFrom"></param>
        /// <param name="devTo"></param>
        /// <returns></returns>
        private static bool CheckTwoDevConneted(Subnet.FieldDev devFrom, Subnet.FieldDev devTo, Subnet currentNet, LocalData currentData, List<string> pathList)
        {
            List<string> primaryDevList = new List<string>();
            List<string> secondarypDevList = new List<string>();
            foreach (string tag in pathList)
            {
                primaryDevList.Add(tag);
                secondarypDevList.Add(tag);
            }
            bool primaryFlag = false;
            bool secondaryFlag = false;
            // A direct match on the primary tag skips the secondary test; either direct match ends
            // this branch without a lookup.
            if (devFrom.PrimaryParentTag == devTo.DevTag)
            {
                primaryFlag = true;
            }
            else if (devFrom.SecondaryParentTag == devTo.DevTag)
            {
                secondaryFlag = true;
            }
            else
            {
                // Parents are looked up across all subnets, so currentNet does not narrow the
                // search. Tags that resolve to no field device, such as BBR tags, end that branch
                // with false.
                Subnet.FieldDev primaryDev = GetFieldDevByTag(devFrom.PrimaryParentTag, currentData);
                Subnet.FieldDev secondaryDev = GetFieldDevByTag(devFrom.SecondaryParentTag, currentData);
                if (primaryDev != null && !primaryDevList.Contains(primaryDev.DevTag))
                {
                    primaryDevList.Add(primaryDev.DevTag);
                    primaryFlag = CheckTwoDevConneted(primaryDev, devTo, currentNet, currentData, primaryDevList);
                }
                if (secondaryDev != null && !secondarypDevList.Contains(secondaryDev.DevTag))
                {
                    secondarypDevList.Add(secondaryDev.DevTag);
                    secondaryFlag = CheckTwoDevConneted(secondaryDev, devTo, currentNet, currentData, secondarypDevList);
                }
            }
            return primaryFlag || secondaryFlag;
        }
        //32.NO 7 Presetjoinkeyを使用してのネットワーク確立の存在チェック  
        /// <summary>
        /// Factory Presetjoinkeyチェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckFactoryPresetJoinkeyInNetwork(List<string> msgList, LocalData currentData, int errorCode)
        {
            bool checkResult = true;
            string msg = "";
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.PresetJoinkeyEnabled)
                {
                    msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "NetworkID:" + subnet.SubnetInfor.SubnetID.ToString() + "->Network Information", subnet.SubnetInfor.SubnetID.ToString());
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }
        
        //33.NO 8 Profinetを使用してのエラーチェック  
        //-----在哪个页面ProfinetSetting列表书写SlotNo和SubslotNo的值，把相同的checkname的值的值全部列出了。
        /// <summary>
        /// NO 8のProfinetエラーチェック 書き込むと読み取りの減算は別チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckWriteSlotNoAndSubSlotNoSame(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = 621;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped && ProfinetParamType.WRITE == param.ParameterType && param.SlotNo != 0 && param.SubSlotNo != 0)
                {
                    string currentItemDevTag = getDevTagFromParamName(param.ParameterName);
                    foreach (ProfinetSettingData.ProfinetParamData paramOther in currentData.ProfinetSetting.ParameterList)
                    {
                        // Reference inequality skips the parameter itself. Zero slot or subslot
                        // values are excluded here and left to the range checks.
                        if (paramOther != param && paramOther.Mapped && ProfinetParamType.WRITE == paramOther.ParameterType && paramOther.SlotNo != 0 && paramOther.SubSlotNo != 0)
                        {
                            string otherItemDevTag = getDevTagFromParamName(paramOther.ParameterName);
                            if (param.SlotNo == paramOther.SlotNo && param.SubSlotNo == paramOther.SubSlotNo)
                            {
                                string msg = string.Empty;
                                string errCodeStr = string.Format(CFGErrorHandler.GetErrorString(errorCode), currentItemDevTag);
                                msg = string.Format("   {0} : {1} , {2}", errCodeStr, "PROFINET Settings", currentItemDevTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                checkResult = false;
                            }
                        }
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// NO 8のProfinetエラーチェック 書き込むと読み取りの減算は別チェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckReadSlotNoAndSubSlotNoSame(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = 622;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped && ProfinetParamType.WRITE != param.ParameterType && param.SlotNo != 0 && param.SubSlotNo != 0)
                {
                    string currentItemDevTag = getDevTagFromParamName(param.ParameterName);
                    foreach (ProfinetSettingData.ProfinetParamData paramOther in currentData.ProfinetSetting.ParameterList)
                    {
                        if (paramOther != param && paramOther.Mapped && ProfinetParamType.WRITE != paramOther.ParameterType && paramOther.SlotNo != 0 && paramOther.SubSlotNo != 0)
                        {
                            string otherItemDevTag = getDevTagFromParamName(paramOther.ParameterName);
                            if (param.SlotNo == paramOther.SlotNo && param.SubSlotNo == paramOther.SubSlotNo)
                            {
                                string msg = string.Empty;
                                string errCodeStr = string.Format(CFGErrorHandler.GetErrorString(errorCode), currentItemDevTag);
                                msg = string.Format("   {0} : {1} , {2}", errCodeStr, "PROFINET Settings", currentItemDevTag);
                                if (!msgList.Contains(msg))
                                {
                                    msgList.Add(msg);
                                }
                                checkResult = false;
                            }
                        }
                    }
                }
            }
            return checkResult;
        }
        //SlotNoのレンジチェック（1 <= item.SlotNo <= 260）
        /// <summary>
        /// NO 8のProfinetエラーチェック
        /// SlotNoのレンジチェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckProfinetSettingSlotNoRangeOver(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = 623;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped)
                {
                    string currentItemDevTag = getDevTagFromParamName(param.ParameterName);
                    if (param.SlotNo < 1 || param.SlotNo > 260)
                    {
                        string msg = string.Empty;
                        string errCodeStr = string.Format(CFGErrorHandler.GetErrorString(errorCode), currentItemDevTag);
                        msg = string.Format("   {0} : {1} , {2}", errCodeStr, "PROFINET Settings", currentItemDevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }
        //SubSlotのレンジチェック（1 <= item.SubSlotNo <= 9）
        /// <summary>
        /// NO 8のProfinetエラーチェック
        /// SubSlotのレンジチェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckProfinetSettingSubSlotNoRangeOver(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = 624;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped)
                {
                    string currentItemDevTag = getDevTagFromParamName(param.ParameterName);
                    if (param.SubSlotNo < 1 || param.SubSlotNo > 9)
                    {
                        string msg = string.Empty;
                        string errCodeStr = string.Format(CFGErrorHandler.GetErrorString(errorCode), currentItemDevTag);
                        msg = string.Format("   {0} : {1} , {2}", errCodeStr, "PROFINET Settings", currentItemDevTag);
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                        checkResult = false;
                    }
                }
            }
            return checkResult;
        }
        //パラメータリス合計した書込みデータ全体のサイズが256byteを超え書込みができない
        /// <summary>
        /// NO 8のProfinetエラーチェック
        /// //パラメータリス合計した書込みデータ全体のサイズが256byteを超え書込みができない
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckProfinetSettingTotalWriteDataLength(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int length = 0;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped)
                {
                    length++;
                    if (param.ParameterType == ProfinetParamType.WRITE)
                    {
                        int slotSize = getProfinetSettingParamSlotSize(param, currentData);
                        length += slotSize;
                    }
                }
            }
            // The extra 3 is added once for the whole block, however many parameters are mapped,
            // so an empty list still yields 3.
            length += 3;
            // The computed length is the second argument here, after 0, which is the reverse of
            // the count checks that pass the value first.
            int errorCode = ToolAndSysNumCheckFunc.CheckProfinetSettingWriteDataLength(0, length);
            if (errorCode != 0)
            {
                string msg = string.Empty;
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "PROFINET Settings", "Write data size");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        //パラメータリス合計した読込みデータ全体のサイズが256byteを超え読み込みができない
        /// <summary>
        /// NO 8のProfinetエラーチェック
        /// //パラメータリス合計した読込みデータ全体のサイズが256byteを超え読み込みができない
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckProfinetSettingTotalReadDataLength(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int length = 0;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped)
                {
                    length++;
                    if (param.ParameterType != ProfinetParamType.WRITE)
                    {
                        int slotSize = getProfinetSettingParamSlotSize(param, currentData);
                        length += slotSize;
                    }
                }
            }
            length += 3;
            int errorCode = ToolAndSysNumCheckFunc.CheckProfinetSettingReadDataLength(0, length);
            if (errorCode != 0)
            {
                string msg = string.Empty;
                msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "PROFINET Settings", "Read data size");
                if (!msgList.Contains(msg))
                {
                    msgList.Add(msg);
                }
                checkResult = false;
            }
            return checkResult;
        }
        /// <summary>
        /// 获取参数设定状态，数据类型：1byte、short:2byte、long,float：4byte、Double 8byte，自定义
        /// </summary>
        /// <param name="param"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        private static int getProfinetSettingParamSlotSize(ProfinetSettingData.ProfinetParamData param, LocalData currentData)
        {
            int size = 0;
            switch (param.ParameterType)
            {
                case ProfinetParamType.CMD_STATUS:
                case ProfinetParamType.LATEST_TRENDS:
                case ProfinetParamType.SHORT_TREND:
                case ProfinetParamType.LONG_TREND:
                    size = FileIOMgr.GetPMStatusSlotSize(param);
                    break;

                case ProfinetParamType.DATA:
                case ProfinetParamType.WRITE:
                    cfObjsForDB dbObj = FileIOMgr.GetObjInfoFromTagID(param.ParameterName, currentData);
                    size = FileIOMgr.GetPMDataSlotSize(param, dbObj);
                    break;
            }
            return size;
        }
        /// <summary>
        /// 从参数名称中截取设备Tag
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        private static string getDevTagFromParamName(string paramName)
        {
            string devTag = string.Empty;
            string[] Split_ItemName = paramName.Split(new Char[] { '.' });
            if (Split_ItemName.Length != 0)
            {
                devTag = Split_ItemName[0];
            }
            return devTag;
        }
        /// <summary>
        /// NO 8のProfinetエラーチェック
        ///  スロットサイズ（パラメータにスロットサイズの定義がない場合はエラーにする）
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckProfinetSettingSlotSize(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = 627;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped && getProfinetSettingParamSlotSize(param, currentData) <= 0)
                {
                    string msg = string.Empty;
                    string self_item_name = getDevTagFromParamName(param.ParameterName);
                    string errCodeStr = string.Format(CFGErrorHandler.GetErrorString(errorCode), self_item_name);
                    msg = string.Format("   {0} : {1} , {2}", errCodeStr, "PROFINET Settings", self_item_name);
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        /// <summary>
        /// Profinet設定のCustomFlagチェック
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <returns></returns>
        public static bool CheckProfinetSettingCustomFlag(ref List<string> msgList, LocalData currentData)
        {
            bool checkResult = true;
            int errorCode = 630;
            foreach (ProfinetSettingData.ProfinetParamData param in currentData.ProfinetSetting.ParameterList)
            {
                if (param.Mapped && param.CustomFlag && param.ParameterType != ProfinetParamType.DATA && param.ParameterType != ProfinetParamType.WRITE)
                {
                    string msg = string.Empty;
                    string self_item_name = getDevTagFromParamName(param.ParameterName);
                    string errCodeStr = string.Format(CFGErrorHandler.GetErrorString(errorCode), self_item_name);
                    msg = string.Format("   {0} : {1} , {2}", errCodeStr, "PROFINET Settings", self_item_name);
                    if (!msgList.Contains(msg))
                    {
                        msgList.Add(msg);
                    }
                    checkResult = false;
                }
            }
            return checkResult;
        }

        /// <summary>
        /// RDペア間のライセンス一致確認
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="currentData"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool CheckLicenseConsistent(ref List<string> msgList, LocalData currentData,int errorCode)
        {
            bool checkResult = true;
            string msg = string.Empty;
            CFGVersionType myConnVersType = GlobalSysData.CurrVer_My;
            CFGVersionType PairConnVersType = GlobalSysData.CurrVer_Pair;
            if (currentData.YFGW410Settings.RDEnabled && myConnVersType != PairConnVersType)//以上の検査で、RDのペアがRDレベルでなければ、エラーを出す。
            {
                // Either ordering of VERSION_3 and VERSION_4 is accepted, so the inner test runs
                // only for other differing pairs.
                if (!((myConnVersType == CFGVersionType.VERSION_3 && PairConnVersType == CFGVersionType.VERSION_4)
                    || (myConnVersType == CFGVersionType.VERSION_4 && PairConnVersType == CFGVersionType.VERSION_3)))
                {
                    // Trace: mine INVALID with the pair valid makes the first clause false; mine
                    // valid with the pair INVALID makes the second clause false. Both cannot be
                    // INVALID here, since the versions differ, so only two different valid
                    // versions reach the error.
                    if ((myConnVersType != CFGVersionType.VERSION_INVALID || PairConnVersType == CFGVersionType.VERSION_INVALID)
                        && (myConnVersType == CFGVersionType.VERSION_INVALID || PairConnVersType != CFGVersionType.VERSION_INVALID))
                    {
                        checkResult = false;
                        msg = string.Format("   {0} : {1} , {2}", CFGErrorHandler.GetErrorString(errorCode), "Help->About", "License");
                        if (!msgList.Contains(msg))
                        {
                            msgList.Add(msg);
                        }
                    }
                }
            }
            return checkResult;
        }
    }
}
