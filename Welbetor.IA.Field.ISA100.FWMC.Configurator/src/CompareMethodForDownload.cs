/*
 * Works out which subnets, backbone routers (BBRs) and field devices must be restarted when a
 * configuration is downloaded. It does this by comparing a baseline LocalData (currentDataCopy)
 * against the edited one (currentData). The constructor runs the whole comparison once through
 * InitAllList, which fills nine instance lists of deleted, added and changed subnet IDs, BBR tags
 * and device tags, and may set restartAll; the three Get methods then hand those lists to the
 * caller. Presence checks run first, tags found in both a delete and an add list are folded into
 * the change list, and then per-subnet, gateway-wide and per-device comparisons add more tags to
 * the change lists. A last pass removes from the BBR and device change lists any tag still in the
 * matching add list, so such a tag ends up reported as added or as changed, not both.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Instances are single-use. Every result is fixed when the constructor returns, and later
    /// edits to either LocalData are not reflected in the lists.
    /// </summary>
    class CompareMethodForDownload
    {
        /// <summary>
        /// Indices into HoppingPattern.AdvChannels that CompareAdvChannelWithDefaultChannle expects
        /// to be set in the default pattern; every other index is expected to be clear. They are
        /// const so they can serve as switch case labels.
        /// </summary>
        private const int advChannelDefaultNum1 = 3;
        private const int advChannelDefaultNum2 = 5;
        private const int advChannelDefaultNum3 = 8;
        private const int advChannelDefaultNum4 = 11;
        /// <summary>
        /// Subnet IDs present only in the baseline data, filled in step 1 and not touched
        /// afterwards.
        /// </summary>
        private List<ushort> deleteSubnetList = new List<ushort>();
        /// <summary>
        /// Subnet IDs present only in the edited data, filled in step 2.
        /// </summary>
        private List<ushort> addSubnetList = new List<ushort>();
        /// <summary>
        /// Filled only by CompareSubnetInfor, with IDs present in both configurations whose subnet
        /// IsSubnetNeedToRestart flags.
        /// </summary>
        private List<ushort> changeSubnetList = new List<ushort>();
        /// <summary>
        /// BBR tags missing from the same-ID subnet of the edited data; step 8 removes the tags
        /// that also appear in addBBRList.
        /// </summary>
        private List<string> deleteBBRList = new List<string>();
        private List<string> addBBRList = new List<string>();
        /// <summary>
        /// Collects tags from folding moved BBRs, whole-subnet restarts, a gateway-wide restart or
        /// per-BBR differences, then loses any tag still in addBBRList.
        /// </summary>
        private List<string> changeBBRList = new List<string>();
        /// <summary>
        /// Device tags missing from the same-ID subnet of the edited data, including every device
        /// of a subnet that no longer exists; tags moved to changeDevList are removed in step 7.
        /// </summary>
        private List<string> deleteDevList = new List<string>();
        private List<string> addDevList = new List<string>();
        /// <summary>
        /// Collects device tags from folding, whole-subnet restarts and per-device differences;
        /// tags still in addDevList are stripped at the end.
        /// </summary>
        private List<string> changeDevList = new List<string>();
        /// <summary>
        /// Baseline configuration. Every comparison treats it as the old side: the source for
        /// deletions, and netOld or netInitial in the subnet checks.
        /// </summary>
        private LocalData currentDataCopy;
        /// <summary>
        /// Edited configuration, the new side. Its RDEnabled value decides whether the Y and Z
        /// address parts are compared in the gateway-wide check.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// Set to true only by CompareAllBackboneDevRestartInfor when a gateway-wide setting
        /// differs; nothing in this class resets it.
        /// </summary>
        public bool restartAll = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CompareMethodForDownload(LocalData currentDataCopy, LocalData currentData)
        {
            this.currentDataCopy = currentDataCopy;
            this.currentData = currentData;
            // The whole comparison runs here, so both LocalData objects must be fully populated
            // before construction. Order matters inside InitAllList: the folding steps need both
            // presence lists built first. The per-BBR check runs only when no gateway-wide restart
            // was found, because that case already lists every BBR. The add/change cleanup must
            // run last, after the subnet and gateway-wide steps have bulk-added tags that include
            // new ones.
            InitAllList();
        }

        /// <summary>
        /// 获取设备重启相关的列表
        /// </summary>
        /// <param name="addList"></param>
        /// <param name="deleteList"></param>
        /// <param name="changeList"></param>
        public void GetSubnetList(ref List<ushort> addList, ref List<ushort> deleteList, ref List<ushort> changeList)
        {
            // The instance's own list objects are handed out, not copies, and any lists the caller
            // passed in are discarded. Edits the caller makes to the returned lists therefore
            // change this instance's state too.
            addList = this.addSubnetList;
            deleteList = this.deleteSubnetList;
            changeList = this.changeSubnetList;
        }

        /// <summary>
        /// 获取骨干设备重启相关的列表
        /// </summary>
        /// <param name="addList"></param>
        /// <param name="deleteList"></param>
        /// <param name="changeList"></param>
        public void GetBBRList(ref List<string> addList, ref List<string> deleteList, ref List<string> changeList)
        {
            // Same sharing as GetSubnetList: the caller receives this instance's BBR lists
            // themselves.
            addList = this.addBBRList;
            deleteList = this.deleteBBRList;
            changeList = this.changeBBRList;
        }

        /// <summary>
        /// 获取现场设备重启相关的列表
        /// </summary>
        /// <param name="addedList"></param>
        /// <param name="deletedList"></param>
        /// <param name="changedList"></param>
        public void GetDevList(ref List<string> addedList, ref List<string> deletedList, ref List<string> changedList)
        {
            // Same sharing as GetSubnetList: the caller receives this instance's device lists
            // themselves.
            addedList = this.addDevList;
            deletedList = this.deleteDevList;
            changedList = this.changeDevList;
        }

        /// <summary>
        /// 初始化所有列表
        /// </summary>
        private void InitAllList()
        {
            //step 1 ： 删除设置文件中多余的subnet
            InitDeleteSubnetList(ref this.deleteSubnetList);

            //step 2 ： 给设备强行添加一个subnet
            InitAddSubnetList(ref this.addSubnetList);

            //step 3 ： 删除设置文件中多余的设备
            InitDeletedDevList(ref this.deleteDevList);

            //step 4 ： 给设备强行添加一个设备
            InitAddedDevList(ref this.addDevList);

            //step 5 ： 删除设置文件中多余的骨干设备
            InitDeleteBBRList(ref this.deleteBBRList);

            //step 6: 给设置文件强行添加一个骨干设备
            InitAddBBRList(ref this.addBBRList);

            //step 7 ： 慢速删除设备，及快速增加设备，得出修改设备
            CompareDeleteListAndAddList(this.deleteDevList, this.addDevList, ref this.changeDevList);

            //step 8 ： 慢速删除骨干设备，及快速增加骨干设备，得出修改骨干设备
            CompareDeleteListAndAddList(this.deleteBBRList, this.addBBRList, ref this.changeBBRList);

            //step 9 ： 比较subnet信息
            CompareSubnetInfor(ref this.changeSubnetList, ref this.changeBBRList, ref this.changeDevList);

            //step 10 ： 比较骨干设备及现场设备信息
            if (!CompareAllBackboneDevRestartInfor(ref this.changeBBRList))
            {
                //step 11 : 比较单个骨干设备信息
                CompareSingleBBRInfor(ref this.changeBBRList);
            }

            //step 12  : 比较单个现场设备信息
            CompareSingleDevInfor(ref this.changeDevList);

            //step 14  : 剔除更换设备的变更列表(与add列表重复的)
            CompareAddListAndChangeList(ref this.changeBBRList, this.addBBRList);

            //step 15  : 剔除更换设备的变更列表(与add列表重复的)
            CompareAddListAndChangeList(ref this.changeDevList, this.addDevList);

        }
        //step 1 ： 删除设置文件中多余的subnet
        private void InitDeleteSubnetList(ref List<ushort> subNetList)
        {
            // Deletion means present in the baseline but absent from the edited data, so the
            // baseline is passed as the source. Example: baseline subnets {1, 2} and edited
            // subnets {2, 3} give [1] here and [3] in InitAddSubnetList.
            GetNotExistSubnet(this.currentDataCopy, this.currentData, ref subNetList);
        }

        //step 2 ： 给设备强行添加一个subnet
        private void InitAddSubnetList(ref List<ushort> subnetList)
        {
            // The arguments are swapped relative to InitDeleteSubnetList, so an ID found only in
            // the edited data counts as added.
            GetNotExistSubnet(this.currentData, this.currentDataCopy, ref subnetList);
        }

        //step 3 ： 删除设置文件中多余的骨干设备
        private void InitDeleteBBRList(ref List<string> bbrList)
        {
            // BBR tags are matched only within the subnet of the same ID. A BBR that moved to
            // another subnet therefore lands in both the delete and add lists until
            // CompareDeleteListAndAddList folds it into the change list.
            GetNotExistBBR(this.currentDataCopy, this.currentData, ref bbrList);
        }

        //step 4 ： 给设备强行添加一个骨干设备
        private void InitAddBBRList(ref List<string> bbrList)
        {
            // The source and destination are swapped, so a tag found only in the edited data's
            // same-ID subnet counts as added.
            GetNotExistBBR(this.currentData, this.currentDataCopy, ref bbrList);
        }

        //step 5 ： 删除设置文件中多余的现场设备
        private void InitDeletedDevList(ref List<string> devList)
        {
            // Baseline as source: devices absent from the edited data's same-ID subnet count as
            // deleted, including every device whose subnet no longer exists.
            GetNotExistDevice(this.currentDataCopy, this.currentData, ref devList);
        }

        //step 6 ： 给设备强行添加一个现场设备
        private void InitAddedDevList(ref List<string> devList)
        {
            // The source and destination are swapped, so devices new to a subnet, or moved into
            // it, count as added.
            GetNotExistDevice(this.currentData, this.currentDataCopy, ref devList);
        }

        #region 删除设备，强行添加设备相关函数
        /// <summary>
        /// 获取无效的subnet
        /// </summary>
        /// <param name="srcData">源数据</param>
        /// <param name="desData">相对于源数据来判断无效的数据</param>
        /// <param name="subnetList">无效的subnet列表</param>
        private void GetNotExistSubnet(LocalData srcData, LocalData desData, ref List<ushort> subnetList)
        {
            // Nested linear scan over both subnet lists; the result keeps the order of the source
            // list.
            foreach(Subnet net in srcData.ISANetwork.SubnetList)
            {
                // Reset for each source subnet and set only when a subnet with the same ID exists
                // in desData.
                bool bExist = false;
                foreach(Subnet subnetTmp in desData.ISANetwork.SubnetList)
                {
                    if(subnetTmp.SubnetInfor.SubnetID == net.SubnetInfor.SubnetID)
                    {
                        bExist = true;
                        break;
                    }
                }
                if(!bExist)  //net not exist in desData set
                {
                    // Duplicate IDs in the source, or IDs already in the list, are not added a
                    // second time.
                    if(!subnetList.Contains(net.SubnetInfor.SubnetID))
                    {
                        subnetList.Add(net.SubnetInfor.SubnetID);
                    }
                }
            }
        }

        /// <summary>
        /// 获取无效的骨干设备
        /// </summary>
        /// <param name="srcData">源数据</param>
        /// <param name="desData">相对于源数据来判断无效的数据</param>
        /// <param name="bbrList">无效的设备列表</param>
        private void GetNotExistBBR(LocalData srcData, LocalData desData, ref List<string> bbrList)
        {
            //1. 循环遍历源数据的subnet列表
            foreach (Subnet net in srcData.ISANetwork.SubnetList)
            {
                //2. 循环遍历bbr列表
                foreach(Subnet.BBR bbr in net.BBRList)
                {
                    // Stays false both when the BBR's subnet ID has no match in desData and when
                    // the matched subnet lacks the tag.
                    bool bExist = false;
                    //3. 循环遍历目标数据的subnet列表
                    foreach (Subnet netTmp in desData.ISANetwork.SubnetList)
                    {
                        // Only the first desData subnet with this ID is searched; the break after
                        // the inner loop ends the scan whether or not the tag was found.
                        if(net.SubnetInfor.SubnetID == netTmp.SubnetInfor.SubnetID)
                        {
                            //4. 循环遍历目标数据的bbr列表
                            foreach(Subnet.BBR bbrTmp in netTmp.BBRList)
                            {
                                //5. 循环遍历设备是否存在这个设备
                                if(bbrTmp.BBRTag == bbr.BBRTag)
                                {
                                    // Tags are compared with ==, which is exact and
                                    // case-sensitive, unlike the case-insensitive
                                    // IsListContainsDev and IsListContainsBBR helpers further
                                    // down.
                                    bExist = true;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if(!bExist)  //bbr not exist in desData set
                    {
                        // A tag that appears under several source subnets is recorded once.
                        if(!bbrList.Contains(bbr.BBRTag))
                        {
                            bbrList.Add(bbr.BBRTag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取无效的现场设备
        /// </summary>
        /// <param name="srcData">源数据</param>
        /// <param name="desData">相对于源数据来判断无效的数据</param>
        /// <param name="devList">无效的设备列表</param>
        private void GetNotExistDevice(LocalData srcData, LocalData desData, ref List<string> devList)
        {
            //1. 循环遍历源数据的subnet列表
            foreach (Subnet net in srcData.ISANetwork.SubnetList)
            {
                //2. 循环遍历现场设备列表
                foreach (Subnet.FieldDev dev in net.FieldDevList)
                {
                    // Stays false when the device's subnet ID is missing from desData or when that
                    // subnet has no device with this tag.
                    bool bExist = false;
                    //3. 循环遍历目标数据的subnet列表
                    foreach (Subnet netTmp in desData.ISANetwork.SubnetList)
                    {
                        // Only the first subnet with a matching ID is searched; the break after
                        // its device loop stops the scan.
                        if (net.SubnetInfor.SubnetID == netTmp.SubnetInfor.SubnetID)
                        {
                            //4. 循环遍历目标数据的dev列表
                            foreach (Subnet.FieldDev devTmp in netTmp.FieldDevList)
                            {
                                //5. 循环遍历设备是否存在这个设备
                                if (devTmp.DevTag == dev.DevTag)
                                {
                                    // Exact, case-sensitive tag match, as in GetNotExistBBR.
                                    bExist = true;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if(!bExist)   //dev not exist in desData set
                    {
                        // Duplicate tags across source subnets are recorded once.
                        if(!devList.Contains(dev.DevTag))
                        {
                            devList.Add(dev.DevTag);
                        }
                    }
                }
            }
        }
        #endregion

        //step 8 ： 慢速删除设备，及快速增加设备，得出修改设备 改后
        //step 10 ： 慢速删除骨干设备，及快速增加骨干设备，得出修改骨干设备
        private void CompareDeleteListAndAddList(List<string> deleteList, List<string> addList, ref List<string> changeList)
        {
            // Both loops run from the end so that RemoveAt on the current index leaves the
            // remaining lower indices valid. Example: delete [A, B] and add [B, C]: B matches, the
            // change list gains B, and the lists become [A] and [C].
            for (int iDelIndex = deleteList.Count - 1; iDelIndex >= 0; iDelIndex--)
            {
                for (int iAddIndex = addList.Count - 1; iAddIndex >= 0; iAddIndex--)
                {
                    // Ordinal comparison, so only tags that are identical character for character,
                    // including case, are folded.
                    if (String.Compare(deleteList[iDelIndex], addList[iAddIndex], StringComparison.Ordinal) == 0)
                    { //searched the item in add list
                        string strTag = deleteList[iDelIndex];
                        if (!changeList.Contains(strTag))
                        {
                            changeList.Add(strTag);
                        }

                        // Removing from both lists changes the caller's field lists, so the delete
                        // and add lists later returned no longer contain tags that were moved to
                        // the change list.
                        deleteList.RemoveAt(iDelIndex);
                        addList.RemoveAt(iAddIndex);
                        // After one match the inner loop stops, so each delete entry consumes at
                        // most one add entry before the outer index moves down.
                        break;  //dev should not contianed multi-time
                    }
                }
            }
        }

        //step 9 ： 比较subnet信息
        private void CompareSubnetInfor(ref List<ushort> subnetList, ref List<string> bbrList, ref List<string> devList)
        {
            // Only subnet IDs present in both configurations are compared; added and deleted
            // subnets were already collected in steps 1 and 2.
            foreach (Subnet netInitial in this.currentDataCopy.ISANetwork.SubnetList)
            { //find subnet with same subnetID from src data
                foreach (Subnet netCur in this.currentData.ISANetwork.SubnetList)
                {//find subnet with same subnetID from dest data
                    if (netInitial.SubnetInfor.SubnetID == netCur.SubnetInfor.SubnetID)
                    {
                        // This is the only caller of IsSubnetNeedToRestart, and it always passes
                        // false for bSkipNotOnlineFlag.
                        if (IsSubnetNeedToRestart(netInitial, netCur, false))
                        {
                            if (!subnetList.Contains(netCur.SubnetInfor.SubnetID))
                            {
                                subnetList.Add(netCur.SubnetInfor.SubnetID);
                            }

                            // When a subnet must restart, every BBR and field device in its edited
                            // version is marked changed, including new ones. The final
                            // CompareAddListAndChangeList step removes those new tags again.
                            foreach (Subnet.BBR bbr in netCur.BBRList)
                            {
                                if (!bbrList.Contains(bbr.BBRTag))
                                {
                                    bbrList.Add(bbr.BBRTag);
                                }
                            }

                            foreach (Subnet.FieldDev dev in netCur.FieldDevList)
                            {
                                if (!devList.Contains(dev.DevTag))
                                {
                                    devList.Add(dev.DevTag);
                                }
                            }
                        }
                        // Stops at the first matching ID, so each baseline subnet is compared with
                        // at most one edited subnet.
                        break;
                    }
                }
            }
        }

        //step 10 ： 比较骨干设备及现场设备信息
        /// <summary>
        /// 比较骨干设备及现场所有设备信息
        /// </summary>
        /// <param name="bbrList">骨干设备列表</param>
        /// <returns>true,所有设备都需要重启;false,所有设备不需要重启</returns>
        private bool CompareAllBackboneDevRestartInfor(ref List<string> bbrList)
        {
            // Each block below runs only while no difference has been found, so the first
            // differing group decides and the later settings are not read.
            bool bAllRestart = false;

            // RDEnabled is compared here first, so the later branches that read only currentData's
            // RDEnabled are reached only when both sides agree on it.
            if (currentData.YFGW410Settings.DeviceTag        != currentDataCopy.YFGW410Settings.DeviceTag        ||
                currentData.YFGW410Settings.RDEnabled        != currentDataCopy.YFGW410Settings.RDEnabled        ||
                currentData.YFGW410Settings.L2SWEnabled      != currentDataCopy.YFGW410Settings.L2SWEnabled)
            {
                bAllRestart = true;
            }

            if (!bAllRestart)
            { //bbr if
                // Any change to automatic address allocation on the backbone interface forces a
                // full restart.
                if(currentData.Interface.BackboneIF.AutoAllocAddrEnabled != currentDataCopy.Interface.BackboneIF.AutoAllocAddrEnabled)
                {
                    bAllRestart = true;
                }

                // The X address part and the subnet mask are always compared; the Y and Z parts
                // are compared only when RDEnabled is set.
                if (currentData.Interface.BackboneIF.IPAddr.X   != currentDataCopy.Interface.BackboneIF.IPAddr.X ||
                    currentData.Interface.BackboneIF.SubnetMask != currentDataCopy.Interface.BackboneIF.SubnetMask)
                {
                    bAllRestart = true;
                }

                if (currentData.YFGW410Settings.RDEnabled)
                {
                    if (currentData.Interface.BackboneIF.IPAddr.Y != currentDataCopy.Interface.BackboneIF.IPAddr.Y ||
                        currentData.Interface.BackboneIF.IPAddr.Z != currentDataCopy.Interface.BackboneIF.IPAddr.Z)
                    {
                        bAllRestart = true;
                    }
                }
            }

            if (!bAllRestart)
            { //controlif1 if
                // Unlike the backbone interface, ControlIF1 also compares its gateway address.
                if (currentData.Interface.ControlIF1.IPAddr.X   != currentDataCopy.Interface.ControlIF1.IPAddr.X   ||
                    currentData.Interface.ControlIF1.SubnetMask != currentDataCopy.Interface.ControlIF1.SubnetMask ||
                    currentData.Interface.ControlIF1.GatewayAddr != currentDataCopy.Interface.ControlIF1.GatewayAddr)
                {
                    bAllRestart = true;
                }

                if (currentData.YFGW410Settings.RDEnabled)
                {
                    if (currentData.Interface.ControlIF1.IPAddr.Y != currentDataCopy.Interface.ControlIF1.IPAddr.Y ||
                        currentData.Interface.ControlIF1.IPAddr.Z != currentDataCopy.Interface.ControlIF1.IPAddr.Z)
                    {
                        bAllRestart = true;
                    }
                }
            }

            if (!bAllRestart)
            { //controlif2 if
                // ControlIF2 and ControlIF3 share a layout and go through
                // InterfaceCommonCompareMethod, which also treats a change of their Enabled flag
                // as a restart.
                bAllRestart = InterfaceCommonCompareMethod(currentDataCopy.Interface.ControlIF2, currentData.Interface.ControlIF2, currentData.YFGW410Settings.RDEnabled);
            }

            if (!bAllRestart)
            { //controlif3 if
                bAllRestart = InterfaceCommonCompareMethod(currentDataCopy.Interface.ControlIF3, currentData.Interface.ControlIF3, currentData.YFGW410Settings.RDEnabled);
            }

            if (!bAllRestart)
            { //modbus rtu
                // Any difference in the five serial settings forces a full restart.
                if (currentData.Interface.ModbusRTU.BaudRate    != currentDataCopy.Interface.ModbusRTU.BaudRate ||
                    currentData.Interface.ModbusRTU.DataLen     != currentDataCopy.Interface.ModbusRTU.DataLen ||
                    currentData.Interface.ModbusRTU.Parity      != currentDataCopy.Interface.ModbusRTU.Parity ||
                    currentData.Interface.ModbusRTU.StopBit     != currentDataCopy.Interface.ModbusRTU.StopBit ||
                    currentData.Interface.ModbusRTU.ModbusAddr  != currentDataCopy.Interface.ModbusRTU.ModbusAddr)
                {
                    bAllRestart = true;
                }
            }

            if (!bAllRestart)
            { //time setting
                // Any change of time server type forces a restart. The SNTP address is compared
                // only when both sides use SNTP, so an address kept under another server type is
                // ignored.
                if (currentData.TimeSource.ServerTypeFlag != currentDataCopy.TimeSource.ServerTypeFlag)
                {
                    bAllRestart = true;
                }
                else if (currentData.TimeSource.ServerTypeFlag == CFGTimeSourceServerTypes.SNTP &&
                         currentDataCopy.TimeSource.ServerTypeFlag == CFGTimeSourceServerTypes.SNTP &&
                         currentData.TimeSource.SNTPServerAddr != currentDataCopy.TimeSource.SNTPServerAddr)
                {
                    bAllRestart = true;
                }
            }

            if(!bAllRestart)
            { //Operation mode if
                // A change of operation mode alone forces a full restart.
                if(currentData.OperationMode.ModeTypeFlag != currentDataCopy.OperationMode.ModeTypeFlag)
                {
                    bAllRestart = true;
                }
            }

            if (!bAllRestart)
            { //Channel hopping if
                // A change of the hopping pattern provisioning type forces a full restart.
                if (currentData.HoppingPattern.HPProvType != currentDataCopy.HoppingPattern.HPProvType)
                {
                    bAllRestart = true;
                }
            }

            if (!bAllRestart)
            { //Channel hopping if
                // A change of hopping pattern depth forces a full restart.
                if (currentData.HoppingPattern.HoppingPatternDepth != currentDataCopy.HoppingPattern.HoppingPatternDepth)
                {
                    bAllRestart = true;
                }
            }

            if (!bAllRestart) 
            { //Channel hopping Advanced Options If
                //not use Default Channel == not use Default Channel
                if (!currentData.HoppingPattern.DefaultChannelEnabled && !currentDataCopy.HoppingPattern.DefaultChannelEnabled)
                {
                    // When both sides use explicit channels, they are compared index by index over
                    // the edited data's count, so the baseline list must have at least as many
                    // entries.
                    for(int i=0; i<currentData.HoppingPattern.AdvChannels.Count;i++ )
                    {
                        if (currentData.HoppingPattern.AdvChannels[i] != currentDataCopy.HoppingPattern.AdvChannels[i])
                        {
                            bAllRestart = true;
                            break;
                        }
                    }
                }
                else if (currentData.HoppingPattern.DefaultChannelEnabled && !currentDataCopy.HoppingPattern.DefaultChannelEnabled) //use Default Channel != not use Default Channel
                {
                    // When exactly one side uses the default channel set, the side with explicit
                    // channels is checked against the default pattern, so switching while the
                    // explicit pattern already matches the default causes no restart. When both
                    // sides use the default, no channel check runs.
                    bAllRestart = CompareAdvChannelWithDefaultChannle(currentDataCopy);
                }
                else if (!currentData.HoppingPattern.DefaultChannelEnabled && currentDataCopy.HoppingPattern.DefaultChannelEnabled)//not use Default Channel != use Default Channel
                {
                    bAllRestart = CompareAdvChannelWithDefaultChannle(currentData);
                }
            }

            if (!bAllRestart)
            {//Profinet setting
                // A change of the Profinet port forces a full restart.
                if (currentData.ProfinetSetting.Port != currentDataCopy.ProfinetSetting.Port)
                {
                    bAllRestart = true;
                }
            }

            if (bAllRestart)
            {
                this.restartAll = bAllRestart;
                // On any difference, restartAll is set and every BBR of the edited data is added
                // to the change list. This is why InitAllList skips the per-BBR comparison when
                // this method returns true.
                GetAllBBR(ref bbrList);
            }

            return bAllRestart;
        }

        private bool CompareAdvChannelWithDefaultChannle(LocalData data)
        {
            bool bRestart = false;
            // Example: 16 entries with only indices 3, 5, 8 and 11 set return false. Also setting
            // index 4, or clearing index 8, returns true at that index.
            for (int i = 0; i < data.HoppingPattern.AdvChannels.Count; i++)
            {
                switch (i)
                {
                    //these channels is for default
                    case advChannelDefaultNum1:
                    case advChannelDefaultNum2:
                    case advChannelDefaultNum3:
                    case advChannelDefaultNum4:
                        {
                            // A default index that is clear breaks the default pattern.
                            if (!data.HoppingPattern.AdvChannels[i])
                            {
                                bRestart = true;
                            }
                            break;
                        }
                    default:
                        {
                            // Any other index that is set breaks the default pattern.
                            if (data.HoppingPattern.AdvChannels[i])
                            {
                                bRestart = true;
                            }
                            break;
                        }
                }

                //跳出外部大循环
                if (bRestart)
                {
                    // The break inside the switch only leaves the switch, so this second break is
                    // what stops the for loop at the first mismatch.
                    break;
                }
            }
            return bRestart;
        }

        private bool InterfaceCommonCompareMethod(InterfaceSettingData.ControlIF23CommonData srcData, InterfaceSettingData.ControlIF23CommonData desData, bool rdEnabled)
        {
            bool bRestart = false;
            // A change of Enabled alone restarts. Addresses are compared only when both sides are
            // enabled, so edits to an interface that stays disabled are ignored.
            if(srcData.Enabled != desData.Enabled)
            {
                bRestart = true;
            }
            else if(desData.Enabled)
            {
                if (srcData.IPAddr.X != desData.IPAddr.X || srcData.SubnetMask != desData.SubnetMask)
                {
                    bRestart = true;
                }
                // rdEnabled comes from the edited data; as in the caller, Y and Z are compared
                // only under it.
                if (rdEnabled)
                {
                    if (srcData.IPAddr.Y != desData.IPAddr.Y || srcData.IPAddr.Z != desData.IPAddr.Z)
                    {
                        bRestart = true;
                    }
                }
            }

            return bRestart;
        }

        private void GetAllBBR(ref List<string> allBBRList)
        {
            // Appends the edited data's BBR tags to the list already in use, keeping earlier
            // entries and skipping duplicates; BBRs that are new are removed again by the final
            // add/change pass.
            foreach(Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach(Subnet.BBR bbr in net.BBRList)
                {
                    if(!allBBRList.Contains(bbr.BBRTag))
                    {
                        allBBRList.Add(bbr.BBRTag);
                    }
                }
            }
        }

        //step 10 ： 比较单个骨干设备信息
        private void CompareSingleBBRInfor(ref List<string> bbrList)
        {
            // BBRs with no same-ID subnet and same tag in the baseline are skipped, since added
            // and moved BBRs are handled by the presence lists.
            foreach(Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach(Subnet.BBR bbr in net.BBRList)
                {
                    foreach(Subnet netTmp in currentDataCopy.ISANetwork.SubnetList)
                    {
                        if(net.SubnetInfor.SubnetID == netTmp.SubnetInfor.SubnetID)
                        {
                            foreach(Subnet.BBR bbrTmp in netTmp.BBRList)
                            {
                                if (bbrTmp.BBRTag == bbr.BBRTag)
                                {
                                    // && binds tighter than ||, so the BBR is left alone when the
                                    // model, duocast index, IP address and default-password flag
                                    // all match and either the default password is in use or the
                                    // passwords match, or when its tag is already listed. The
                                    // password is compared only while DefaultPasswordEnabled is
                                    // false.
                                    if (bbr.ModelType == bbrTmp.ModelType && bbr.DuocastGroupIndex == bbrTmp.DuocastGroupIndex &&
                                        bbr.IPAddr == bbrTmp.IPAddr &&
                                        bbr.DefaultPasswordEnabled == bbrTmp.DefaultPasswordEnabled &&
                                        (bbr.DefaultPasswordEnabled || bbr.Password == bbrTmp.Password) ||
                                        bbrList.Contains(bbr.BBRTag))
                                    {
                                        //do nothing
                                        //compare next bbr
                                    }
                                    else
                                    {
                                        // Reached only for a tag not yet in the list, so no
                                        // duplicate is added.
                                        bbrList.Add(bbr.BBRTag);
                                    }
                                    // The tag has been handled; the break stops scanning further
                                    // baseline BBRs.
                                    break;
                                }
                            }
                            // Only the first baseline subnet with this ID is considered.
                            break;
                        }
                    }
                }
            }
        }

        //step 11 ： 比较单个现场设备信息
        private void CompareSingleDevInfor(ref List<string> devList)
        {
            //1. 循环遍历当前设备subnet列表
            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                //2. 循环遍历当前subnet设备列表
                foreach (Subnet.FieldDev dev in net.FieldDevList)
                {
                    //3. 循环遍历对比配置subnet列表
                    foreach (Subnet netTmp in currentDataCopy.ISANetwork.SubnetList)
                    {
                        //4. 判断subnetID相等的情况下，
                        if (net.SubnetInfor.SubnetID == netTmp.SubnetInfor.SubnetID)
                        {
                            //5. 循环遍历对比配置subnet的设备列表
                            foreach (Subnet.FieldDev devTmp in netTmp.FieldDevList)
                            {
                                //6. 判断对比设备与当前设备列表中，设备Tag一样的情况下，判断其他数据是否一样
                                if (devTmp.DevTag == dev.DevTag)
                                {
                                    /** step 7 : check other data compare 
                                      * EUI64
                                      * Joinkey
                                      * ProvisionerInfor
                                      * DevRole
                                      * NotJoinFlag
                                      * **/

                                    bool bIsEUI64Equal = true;
                                    // Both flags start as true and are cleared at the first
                                    // differing byte.
                                    bool bIsJoinkeyEqual = true;
                                    #region EUI64 check
                                    // Positions run over the edited device's EUI64 length and
                                    // index the baseline array at the same positions, so the
                                    // baseline array must be at least that long.
                                    for (int i = 0; i < dev.EUI64.Length; i++)
                                    {
                                        if (dev.EUI64[i] != devTmp.EUI64[i])
                                        {
                                            bIsEUI64Equal = false;
                                            break;
                                        }
                                    }
                                    #endregion

                                    #region Joinkey check
                                    // Same positional comparison for the join key, over the edited
                                    // device's key length.
                                    for (int i = 0; i < dev.Joinkey.Length; i++)
                                    {
                                        if (dev.Joinkey[i] != devTmp.Joinkey[i])
                                        {
                                            bIsJoinkeyEqual = false;
                                            break;
                                        }
                                    }
                                    #endregion

                                    #region data compare check
                                    // The NotJoinFlag clause fails only when the flag was clear in
                                    // the baseline and is set in the edited data; clearing it does
                                    // not by itself mark the device. As with BBRs, && binds
                                    // tighter than ||, so a tag already in the list is never added
                                    // again.
                                    if( bIsEUI64Equal &&
                                        bIsJoinkeyEqual != false &&
                                        dev.ProvisionerName.CompareTo(devTmp.ProvisionerName) == 0 &&
                                        dev.ProvisioningTime.CompareTo(devTmp.ProvisioningTime) == 0 &&
                                        dev.DevRole == devTmp.DevRole &&
                                        (devTmp.NotJoinFlag || !dev.NotJoinFlag) &&
                                        devTmp.IsOTADevorUniqueDev == dev.IsOTADevorUniqueDev ||
                                        devList.Contains(dev.DevTag))
                                    {
                                        //do nothing
                                        //check next dev
                                    }
                                    else
                                    {
                                        // Any difference in EUI64, join key, provisioner name or
                                        // time, role, the OTA or unique-device flag, or a newly
                                        // set NotJoinFlag lands here.
                                        devList.Add(dev.DevTag);
                                    }
                                    #endregion

                                    // The matching baseline device has been handled; stop scanning
                                    // that subnet's devices.
                                    break;
                                }
                            }
                            // Only the first baseline subnet with this ID is considered.
                            break;
                        }
                    }
                }
            }
        }

        //step 12 : 扩大现场设备重启列表（给变更的单个骨干设备下所有设备添加列表）
        private void ExpandDeviceList(ref List<string> devList, List<string> bbrList)
        {
            List<string> childDevList = new List<string>();

            foreach(string bbr in bbrList)
            {
                SubnetFunc.GetChildDevTagByParentDevTag(bbr, this.currentData, ref childDevList);
            }

            foreach(string dev in devList)
            {
                if(!childDevList.Contains(dev))
                {
                    SubnetFunc.GetChildDevTagByParentDevTag(dev, this.currentData, ref childDevList);
                }
            }

            foreach (string childDev in childDevList)
            {
                if (!devList.Contains(childDev))
                {
                    devList.Add(childDev);
                }
            }
        }

        //step 13: 剔除更换设备的变更列表(与add列表重复的)
        private void CompareAddListAndChangeList(ref List<string> changeList, List<string> addList)
        {
            // Removes from the change list every tag still in the add list, using an ordinal
            // match. It iterates backwards so RemoveAt keeps lower indices valid; the add list
            // itself is not changed. Example: change [A, N] and add [N] leave the change list as
            // [A].
            for (int iChangeIndex = changeList.Count - 1; iChangeIndex >= 0; iChangeIndex--)
            {
                for (int iAddIndex = addList.Count - 1; iAddIndex >= 0; iAddIndex--)
                {
                    if (String.Compare(changeList[iChangeIndex], addList[iAddIndex], StringComparison.Ordinal) == 0)
                    { //searched the item in add list
                        changeList.RemoveAt(iChangeIndex);
                        // One match is enough to remove the entry; the outer loop then moves to
                        // the previous change entry.
                        break;  //dev should not contianed multi-time
                    }
                }
            }
        }

        /// <summary>
        /// 检查subnet是否需要重启
        /// </summary>
        /// <param name="netOld">旧subnet</param>
        /// <param name="netNew">新subnet</param>
        /// <param name="bSkipNotOnlineFlag">是否检查离线设备</param>
        /// <returns>true,subnet需要重启; false,subnet不需要重启</returns>
        private bool IsSubnetNeedToRestart(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            // bRestart starts true and means no reason has been found yet. Each check runs only
            // while it is still true and clears it on the first hit, and the return value negates
            // it. The result is therefore true when any of the six conditions holds, and the later
            // checks are skipped.
            bool bRestart = true;

            //1. 预共享的joinkey启用、禁用更改
            if (bRestart && IsSubnetPresetJoinkeySetChanged(netOld, netNew))
            {
                bRestart = false;
            }

            //2. 变更带宽
            if (bRestart && IsSubnetBandChanged(netOld, netNew))
            {
                bRestart = false;
            }

            //3. 变更ISA100版本
            if (bRestart && IsSubnetIsa100VersionChanged(netOld, netNew))
            {
                bRestart = false;
            }

            //4. 5种型态变更中有两种及两种以上的变更
            if (bRestart && IsSubnetHas2ChangesOutOf5Changes(netOld, netNew, bSkipNotOnlineFlag))
            {
                bRestart = false;
            }

            //5. 任意器件同时拥有IO及路由父器件
            if (bRestart && IsSubnetMultiDevPathChanged(netOld, netNew, bSkipNotOnlineFlag))
            {
                bRestart = false;
            }

            //6. 与任意本征器件（骨干或者路由）关联的IO总数量≤15个，与任意路由关联的设备总数量≤5个
            if (bRestart && IsLinkedDevSumOverLimit(netOld, netNew, bSkipNotOnlineFlag))
            {
                bRestart = false;
            }

            // Negated, so a cleared flag, meaning a condition was found, reports that the subnet
            // needs a restart.
            return !bRestart;
        }

        /// <summary>
        /// 检查subnet中预共享joinkey的启用禁用是否变化
        /// </summary>
        /// <param name="netOld">旧subnet</param>
        /// <param name="netNew">新subnet</param>
        /// <returns>true,subnet中预共享joinkey的启用禁用发生了变化; false,subnet中预共享joinkey的启用禁用未发生变化</returns>
        private bool IsSubnetPresetJoinkeySetChanged(Subnet netOld, Subnet netNew)
        {
            bool bResult = false;

            // Switching the subnet's preset join key setting on or off is enough on its own.
            if (netOld.SubnetInfor.PresetJoinkeyEnabled != netNew.SubnetInfor.PresetJoinkeyEnabled)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中带宽是否变化
        /// </summary>
        /// <param name="netOld">旧subnet</param>
        /// <param name="netNew">新subnet</param>
        /// <returns>true,subnet中带宽发生变化; false,subnet中带宽未发生变化</returns>
        private bool IsSubnetBandChanged(Subnet netOld, Subnet netNew)
        {
            bool bResult = false;

            // A different band index is a band change without looking at pattern contents.
            if (netOld.SubnetInfor.CurrentBandIndex != netNew.SubnetInfor.CurrentBandIndex)
            {
                bResult = true;
            }
            else
            {
                // With equal band indices, the pattern of that band is read from each
                // configuration's own HoppingPattern.BandList, so editing the band's pattern
                // counts even when the subnet keeps its band. The index must be valid in both
                // BandLists.
                HoppingPatternSettingData.BandData oldBandData = this.currentDataCopy.HoppingPattern.BandList[(int)netOld.SubnetInfor.CurrentBandIndex];
                HoppingPatternSettingData.BandData newBandData = this.currentData.HoppingPattern.BandList[(int)netNew.SubnetInfor.CurrentBandIndex];
                for (int i = 0; i < oldBandData.hoppPatternList.Count; i++)
                {
                    // The comparison runs over the baseline pattern length, so the edited list
                    // must be at least as long. Example: [a, b, c] against [a, b, d] differs at
                    // index 2 and returns true.
                    if (oldBandData.hoppPatternList[i] != newBandData.hoppPatternList[i])
                    {
                        bResult = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中ISA100版本是否变化
        /// </summary>
        /// <param name="oldNet">旧subnet</param>
        /// <param name="newNet">新subnet</param>
        /// <returns>true,subnet中ISA100版本发生变化; false,subnet中ISA100版本未发生变化</returns>
        private bool IsSubnetIsa100VersionChanged(Subnet oldNet, Subnet newNet)
        {
            bool bResult = false;

            // Any change of the ISA100 version number counts.
            if (oldNet.SubnetInfor.ISA100Version != newNet.SubnetInfor.ISA100Version)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中5种型态变更中是否有两种及两种以上的变更
        /// </summary>
        /// <param name="netOld">旧subnet</param>
        /// <param name="netNew">新subnet</param>
        /// <param name="bSkipNotOnlineFlag">是否检查离线设备</param>
        /// <returns>true,subnet中有两种及两种以上的变更; false,subnet中未发生变更或者只有1种变更</returns>
        private bool IsSubnetHas2ChangesOutOf5Changes(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;

            // Counts how many of the five kinds of change occurred; each kind adds at most one
            // however many devices it affects.
            int iChangesCounter = 0;

            // bIsAddBBROrDevForOld is set by the addition check and bIsAddBBROrDevForNew by the
            // deletion check; together they recognise the tolerated add-plus-delete pair.
            bool bIsAddBBROrDevForOld = false;
            bool bIsAddBBROrDevForNew = false;
            //subnet中有增加设备
            if (IsSubnetAddBBROrDevice(netNew, netOld, bSkipNotOnlineFlag))
            {
                // The edited subnet is passed as the source, so something in it that is missing
                // from the baseline means an addition.
                iChangesCounter++;
                bIsAddBBROrDevForOld = true;
            }

            //subnet中有删除设备
            if (IsSubnetAddBBROrDevice(netOld, netNew, bSkipNotOnlineFlag))
            {
                // Arguments swapped: something in the baseline that is missing from the edited
                // subnet means a deletion.
                iChangesCounter++;
                bIsAddBBROrDevForNew = true;
            }

            //subnet中现场设备的父设备路径变更
            if (IsSubnetDevPathChanged(netOld, netNew, bSkipNotOnlineFlag))
            {
                // Parent changes of devices present on both sides count once, whatever their
                // number.
                iChangesCounter++;
            }

            //subnet中现场设备角色变更
            if (IsSubnetDeviceRoleChanged(netOld, netNew, bSkipNotOnlineFlag))
            {
                // Any role change: device to BBR, BBR to device, or a field-device role change.
                iChangesCounter++;
            }

            //subnet中骨干设备组播类型变更
            if (IsSubnetBBRDuocastChanged(netOld, netNew))
            {
                // Duocast group changes of BBRs present on both sides.
                iChangesCounter++;
            }

            //两种及两种以上的变更
            if (iChangesCounter >= 2)
            {
                //增加设备及删除设备两次变更
                if (iChangesCounter == 2 && bIsAddBBROrDevForOld && bIsAddBBROrDevForNew)
                {
                    // Exactly two changes that are one addition and one deletion are tolerated.
                    // Examples: add plus delete gives 2 and false; add plus a role change gives
                    // true; add plus delete plus a path change gives 3 and true.
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中是否有增加（或者删减）的骨干设备或现场设备
        /// </summary>
        /// <param name="netSrc">源subnet数据</param>
        /// <param name="netDes">对比目标subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有增加（或者删减）的骨干设备或现场设备; false, subnet中无增加（或者删减）的骨干设备或现场设备</returns>
        private bool IsSubnetAddBBROrDevice(Subnet netSrc, Subnet netDes, bool bSkipNotOnlineFlag)
        {
            // bResult means every source entry was found. It is cleared at the first BBR tag
            // missing from netDes (case-insensitive) or the first field device that
            // IsSingleDeviceAdded reports, and the negated value is returned. BBRs are matched by
            // tag only.
            bool bResult = true;

            if (bResult)
            {//骨干设备在subnet中的变化数量为0
                foreach (Subnet.BBR tmpBBR in netSrc.BBRList)
                {
                    if (!IsListContainsBBR(tmpBBR.BBRTag, netDes.BBRList))
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            // Field devices are checked only when every BBR was found, since one missing BBR
            // already decides the result.
            if (bResult)
            {//现场设备在subnet中的变化数量为0
                foreach (Subnet.FieldDev tmpDev in netSrc.FieldDevList)
                {
                    if (IsSingleDeviceAdded(tmpDev, netDes, bSkipNotOnlineFlag))
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            return !bResult;
        }

        /// <summary>
        /// 检查subnet中是否有增加现场设备
        /// </summary>
        /// <param name="devSrc">待查品现场设备</param>
        /// <param name="netDes">对比目标subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有增加现场设备; false, subnet中无增加现场设备</returns>
        private bool IsSingleDeviceAdded(Subnet.FieldDev devSrc, Subnet netDes, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;
            Subnet.FieldDev devSrcTmp = null;
            // devSrcTmp receives the matching netDes device when the tag is found,
            // case-insensitively.
            if (IsListContainsDev(devSrc.DevTag, netDes.FieldDevList, ref devSrcTmp))
            {
                // A device present on both sides still counts as added when IsDevNeedChecked
                // excludes its netDes counterpart but includes the device itself. Because the two
                // calls differ only in NotJoinFlag, this can happen only when that flag differs
                // between the two.
                if ((!ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, devSrcTmp.NotJoinFlag)) &&
                    (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, devSrc.NotJoinFlag)))
                {
                    bResult = true;
                }
            }
            else
            {
                // A tag absent from netDes counts as added only when IsDevNeedChecked includes the
                // source device.
                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, devSrc.NotJoinFlag))
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中是否有设备父设备变更导致的设备路径变更
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有设备路径变更; false, subnet中无设备路径变更</returns>
        private bool IsSubnetDevPathChanged(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;
            // Only devices present in both versions, with both sides passing IsDevNeedChecked, are
            // compared; the first path change ends the scan.
            foreach (Subnet.FieldDev tmpDevNew in netNew.FieldDevList)
            {
                Subnet.FieldDev tmpDevOld = null;

                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevNew.NotJoinFlag))
                {
                    if (IsListContainsDev(tmpDevNew.DevTag, netOld.FieldDevList, ref tmpDevOld))
                    {
                        if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevOld.NotJoinFlag))
                        {
                            if (IsSingleDevPathChanged(tmpDevOld, tmpDevNew))
                            {
                                bResult = true;
                                break;
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查单个现场设备父设备变更导致的设备路径变更
        /// </summary>
        /// <param name="devOld">旧现场设备</param>
        /// <param name="devNew">新现场设备</param>
        /// <returns>true, 现场设备路径变更; false, 现场设备路径未变更</returns>
        private bool IsSingleDevPathChanged(Subnet.FieldDev devOld, Subnet.FieldDev devNew)
        {
            bool bResult = false;

            // Parent tags are compared case-insensitively, and a change of either the primary or
            // the secondary parent counts.
            if (String.Compare(devOld.PrimaryParentTag, devNew.PrimaryParentTag, true) != 0 || 
                String.Compare(devOld.SecondaryParentTag, devNew.SecondaryParentTag, true) != 0)
            {
                // A parent change that comes with a switch into or out of the CFGFDAccessPoint
                // role is not counted. Example: old role access point and new role IO with a new
                // primary parent give false; two non-access-point roles with a new secondary
                // parent give true.
                if (devOld.DevRole == CFGFieldDevRoles.CFGFDAccessPoint && devNew.DevRole != CFGFieldDevRoles.CFGFDAccessPoint)
                {
                    bResult = false;
                }
                else if (devOld.DevRole != CFGFieldDevRoles.CFGFDAccessPoint && devNew.DevRole == CFGFieldDevRoles.CFGFDAccessPoint)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中是否有设备角色变更
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有设备角色变更; false, subnet中无设备角色变更</returns>
        private bool IsSubnetDeviceRoleChanged(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            // Same pattern as IsSubnetNeedToRestart: the flag means nothing found yet, each check
            // runs only while it holds, and the negated value is returned, so any of the three
            // cases yields true.
            bool bResult = true;

            if (bResult && IsSubnetDevChangedToBBR(netOld, netNew, bSkipNotOnlineFlag))
            {//存在现场设备被改为骨干设备的情况
                bResult = false;
            }
            if (bResult && IsSubnetBBRChangedToDev(netOld, netNew, bSkipNotOnlineFlag))
            {//存在骨干设备被改为现场设备的情况
                bResult = false;
            }
            if (bResult && IsSubnetFieldDeviceRoleChanged(netOld, netNew, bSkipNotOnlineFlag))
            {//存在现场设备参与者角色变更的情况
                bResult = false;
            }

            return !bResult;
        }

        /// <summary>
        /// 检查subnet中是否有现场设备被改为骨干设备
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有现场设备被改为骨干设备； false, subnet中无现场设备被改为骨干设备</returns>
        private bool IsSubnetDevChangedToBBR(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;
            // A BBR in the edited subnet whose tag names a baseline field device
            // (case-insensitive) means a device became a BBR. Only the baseline device goes
            // through IsDevNeedChecked.
            foreach (Subnet.BBR bbrNew in netNew.BBRList)
            {
                Subnet.FieldDev tmpDevOld = null;
                if (IsListContainsDev(bbrNew.BBRTag, netOld.FieldDevList, ref tmpDevOld))
                {
                    if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevOld.NotJoinFlag))
                    {
                        bResult = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中是否有骨干设备被改为现场设备
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有骨干设备被改为现场设备；false, subnet中无骨干设备被改为现场设备</returns>
        private bool IsSubnetBBRChangedToDev(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;
            // An edited field device whose tag names a baseline BBR means a BBR became a device;
            // only the edited device goes through IsDevNeedChecked.
            foreach (Subnet.FieldDev tmpDevNew in netNew.FieldDevList)
            {
                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevNew.NotJoinFlag))
                {
                    if (IsListContainsBBR(tmpDevNew.DevTag, netOld.BBRList))
                    {
                        bResult = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中是否有现场设备参与者角色变更
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        /// <returns>true, subnet中有现场设备参与者角色变更；false, subnet中无现场设备参与者角色变更</returns>
        private bool IsSubnetFieldDeviceRoleChanged(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;
            // Only devices kept on both sides, and passing IsDevNeedChecked on both, are compared
            // by DevRole.
            foreach (Subnet.FieldDev tmpDevNew in netNew.FieldDevList)
            {
                Subnet.FieldDev tmpDevOld = null;

                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevNew.NotJoinFlag))
                {
                    if (IsListContainsDev(tmpDevNew.DevTag, netOld.FieldDevList, ref tmpDevOld))
                    {
                        if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevOld.NotJoinFlag))
                        {
                            if (tmpDevNew.DevRole != tmpDevOld.DevRole)
                            {
                                bResult = true;
                                break;
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查subnet中是否有骨干设备组播类型变更
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <returns>true, subnet中有骨干设备组播类型变更；false, subnet中无骨干设备组播类型变更</returns>
        private bool IsSubnetBBRDuocastChanged(Subnet netOld, Subnet netNew)
        {
            bool bResult = false;
            // BBRs present only in the edited subnet are skipped, and no NotJoinFlag filtering
            // applies to BBRs here.
            foreach (Subnet.BBR bbrNew in netNew.BBRList)
            {
                Subnet.BBR bbrOld = null;
                if (IsListContainsBBR(bbrNew.BBRTag, netOld.BBRList, ref bbrOld))
                {
                    if (bbrNew.DuocastGroupIndex != bbrOld.DuocastGroupIndex)
                    {
                        bResult = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 任意器件同时拥有IO及路由父器件
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过离线设备检查</param>
        /// <returns></returns>
        private bool IsSubnetMultiDevPathChanged(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;

            int iIOChangedCounter = 0;
            int iRoutingChangedCounter = 0;
            GetSubnetDevPathChangedCount(netOld, netNew, ref iIOChangedCounter, ref iRoutingChangedCounter, bSkipNotOnlineFlag);
            // True when both IO and routing devices changed parents, or when more than one routing
            // device did. Examples: IO 3 and routing 0 give false; IO 0 and routing 1 give false;
            // IO 1 and routing 1 give true; routing 2 gives true.
            if((iIOChangedCounter > 0 && iRoutingChangedCounter > 0) || iRoutingChangedCounter > 1)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 获取subnet中设备父设备变更数量
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="iIOCounter">IO设备配置变更的数量</param>
        /// <param name="iRoutingCounter">未启用分支过滤的路由器件配置变更的数量</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        private void GetSubnetDevPathChangedCount(Subnet netOld, Subnet netNew, ref int iIOCounter, ref int iRoutingCounter, bool bSkipNotOnlineFlag)
        {
            // Uses the same filters and path test as IsSubnetDevPathChanged but counts every
            // changed device instead of stopping at the first.
            foreach (Subnet.FieldDev tmpDevNew in netNew.FieldDevList)
            {
                Subnet.FieldDev tmpDevOld = null;

                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevNew.NotJoinFlag))
                {
                    if (IsListContainsDev(tmpDevNew.DevTag, netOld.FieldDevList, ref tmpDevOld))
                    {
                        if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, tmpDevOld.NotJoinFlag))
                        {
                            if (IsSingleDevPathChanged(tmpDevOld, tmpDevNew))
                            {
                                // Classified by the edited role: IO-first counts as IO,
                                // routing-first and GW410 count as routing, and any other role is
                                // not counted. The counters add onto the caller's values, which
                                // start at zero.
                                switch (tmpDevNew.DevRole)
                                {
                                    case CFGFieldDevRoles.CFGFDIOFirst:
                                        {
                                            iIOCounter++;
                                            break;
                                        }
                                    case CFGFieldDevRoles.CFGFDRoutingFirst:
                                        {
                                            iRoutingCounter++;
                                            break;
                                        }
                                    case CFGFieldDevRoles.CFGFDGW410:
                                        {
                                            iRoutingCounter++; //路由器件capability 可用于IO做中继器，IO器件capability仅可做通讯
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 与任意本征器件（骨干或者路由）关联的IO总数量≤15个
        /// 与任意路由关联的设备总数量≤5个
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过离线设备检查</param>
        /// <returns></returns>
        private bool IsLinkedDevSumOverLimit(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;

            // Only parents present on both sides are examined: BBRs by tag alone, and routing
            // devices (routing-first or GW410) also through IsDevNeedChecked on both sides.
            List<string> bbrTagList = new List<string>();
            List<string> routingTagList = new List<string>();
            GetAlwaysExistedBBRTagList(netOld, netNew, ref bbrTagList);
            GetAlwaysExistedRoutingFDTagList(netOld, netNew, ref routingTagList, bSkipNotOnlineFlag);

            //与任意本征器件（路由）关联的IO总数量≤15个，与任意路由关联的设备总数量≤5个
            foreach (string rtTag in routingTagList)
            {
                // Each router is tested against both limits, and the first limit exceeded ends the
                // search.
                if(IsRTLinkedIOSumOverLimit(netOld, netNew, rtTag, bSkipNotOnlineFlag))
                {
                    bResult = true;
                    break;
                }
                if(IsRTLinkedRTSumOverLimit(netOld, netNew, rtTag, bSkipNotOnlineFlag))
                {
                    bResult = true;
                    break;
                }
            }
            //与任意本征器件（骨干）关联的IO总数量≤15个
            foreach (string fatherTag in bbrTagList)
            {
                // BBR parents use a weighted IO and router count instead of the two separate
                // router limits.
                if (IsBBRLinkedIOSumOverLimit(netOld, netNew, fatherTag, bSkipNotOnlineFlag))
                {
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }

        //与路由关联的IO总数量≤15个
        private bool IsRTLinkedIOSumOverLimit(Subnet netOld, Subnet netNew, string routerTag, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;

            List<string> ioTagListOld = new List<string>();
            List<string> ioTagListNew = new List<string>();

            GetIOTagListLinkToRT(netOld.FieldDevList, routerTag, bSkipNotOnlineFlag, ref ioTagListOld);
            GetIOTagListLinkToRT(netNew.FieldDevList, routerTag, bSkipNotOnlineFlag, ref ioTagListNew);

            // Counts the union of old and new IO children: the baseline count plus new tags not in
            // the baseline. Example: 12 old and 14 new, 10 of them shared, give 12 + 4 = 16, which
            // is above 15, so true.
            int iAddIOCounter = 0;
            foreach (string devTag in ioTagListNew)
            {
                if (!ioTagListOld.Contains(devTag))
                {
                    iAddIOCounter++;
                }
            }

            if (ioTagListOld.Count + iAddIOCounter > 15)
            {
                bResult = true;
            }

            return bResult;
        }

        //获取某路由器件下直连和带中继的IO器件列表
        private void GetIOTagListLinkToRT(List<Subnet.FieldDev> devList, string RTTag, bool bSkipNotOnlineFlag, ref List<string> IOTagList)
        {
            foreach (Subnet.FieldDev fdTmp in devList)
            {
                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, fdTmp.NotJoinFlag))  //待查对象状态为非离线
                {
                    // A device counts when either parent names the router (case-insensitive), it
                    // passes IsDevNeedChecked and its role is CFGFDIOFirst. The list is appended
                    // to, not cleared.
                    if (String.Compare(fdTmp.PrimaryParentTag, RTTag, true) == 0 ||
                        String.Compare(fdTmp.SecondaryParentTag, RTTag, true) == 0)
                    {
                        if (fdTmp.DevRole == CFGFieldDevRoles.CFGFDIOFirst)
                        {
                            IOTagList.Add(fdTmp.DevTag);
                        }
                    }
                }
            }
        }

        //与路由关联的路由总数量≤5个
        private bool IsRTLinkedRTSumOverLimit(Subnet netOld, Subnet netNew, string routerTag, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;

            List<string> rtTagListOld = new List<string>();
            List<string> rtTagListNew = new List<string>();
            GetRTTagListLinkToRT(netOld.FieldDevList, routerTag, bSkipNotOnlineFlag, ref rtTagListOld);
            GetRTTagListLinkToRT(netNew.FieldDevList, routerTag, bSkipNotOnlineFlag, ref rtTagListNew);

            int iAddRTCounter = 0;
            foreach (string devTag in rtTagListNew)
            {
                if (!rtTagListOld.Contains(devTag))
                {
                    iAddRTCounter++;
                }
            }

            // The limit is more than 4, so five routing children in the union trip it. Example: 3
            // old plus 2 new-only give 5 and true; 3 plus 1 give 4 and false.
            if (rtTagListOld.Count + iAddRTCounter > 4)
            {
                bResult = true;
            }

            return bResult;
        }

        //获取某路由器件下直连和带中继的路由器件列表
        private void GetRTTagListLinkToRT(List<Subnet.FieldDev> devList, string RTTag, bool bSkipNotOnlineFlag, ref List<string> RTTagList)
        {
            foreach (Subnet.FieldDev fdTmp in devList)
            {
                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, fdTmp.NotJoinFlag))  //待查对象状态为非离线
                {
                    if (String.Compare(fdTmp.PrimaryParentTag, RTTag, true) == 0 ||
                        String.Compare(fdTmp.SecondaryParentTag, RTTag, true) == 0)
                    {
                        // Routing-first and GW410 devices both count as routing children.
                        if (fdTmp.DevRole == CFGFieldDevRoles.CFGFDRoutingFirst ||
                            fdTmp.DevRole == CFGFieldDevRoles.CFGFDGW410)
                        {
                            RTTagList.Add(fdTmp.DevTag);
                        }
                    }
                }
            }
        }

        //与骨干关联的IO总数量≤15个
        private bool IsBBRLinkedIOSumOverLimit(Subnet netOld, Subnet netNew, string bbrTag, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;

            //old
            List<string> ioTagListOld = new List<string>();
            List<string> rtTagListOld = new List<string>();
            GetIOAndRTTagListDirectLinkToBBR(netOld.FieldDevList, bbrTag, bSkipNotOnlineFlag, ref ioTagListOld, ref rtTagListOld);

            //new
            List<string> ioTagListNew = new List<string>();
            List<string> rtTagListNew = new List<string>();
            GetIOAndRTTagListDirectLinkToBBR(netNew.FieldDevList, bbrTag, bSkipNotOnlineFlag, ref ioTagListNew, ref rtTagListNew);


            int iAddIOCounter = 0;
            foreach (string devTag in ioTagListNew)
            {
                if (!ioTagListOld.Contains(devTag))
                {
                    iAddIOCounter++;
                }
            }

            int iAddRTCounter = 0;
            foreach (string devTag in rtTagListNew)
            {
                if (!rtTagListOld.Contains(devTag))
                {
                    iAddRTCounter++;
                }
            }

            // Weighted union: each IO child weighs 1 and each routing child 3, with a limit of
            // 100. Example: 40 IO and 15 routers before give 40 + 45 = 85; 10 new IO and 2 new
            // routers add 10 + 6, for a total of 101, so true.
            if (ioTagListOld.Count + rtTagListOld.Count * 3 + iAddIOCounter + iAddRTCounter * 3 > 100)
            {
                bResult = true;
            }

            return bResult;
        }

        //获取某骨干器件下直连的IO器件列表
        private void GetIOAndRTTagListDirectLinkToBBR(List<Subnet.FieldDev> devList, string bbrTag, bool bSkipNotOnlineFlag, ref List<string> IOTagList, ref List<string> RTTagList)
        {
            foreach (Subnet.FieldDev fdTmp in devList)
            {
                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, fdTmp.NotJoinFlag))  //待查对象状态为非离线
                {
                    // Either parent matching the BBR tag (case-insensitive) makes the device a
                    // direct child; other roles such as access points are ignored.
                    if (String.Compare(fdTmp.PrimaryParentTag, bbrTag, true) == 0 ||
                        String.Compare(fdTmp.SecondaryParentTag, bbrTag, true) == 0)
                    {
                        if (fdTmp.DevRole == CFGFieldDevRoles.CFGFDIOFirst)
                        {
                            IOTagList.Add(fdTmp.DevTag);
                        }
                        else if (fdTmp.DevRole == CFGFieldDevRoles.CFGFDRoutingFirst ||
                                 fdTmp.DevRole == CFGFieldDevRoles.CFGFDGW410)
                        {
                            RTTagList.Add(fdTmp.DevTag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取subnet中已经存在的骨干器件列表
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="BBRTagList">骨干器件列表</param>
        private void GetAlwaysExistedBBRTagList(Subnet netOld, Subnet netNew, ref List<string> BBRTagList)
        {
            foreach (Subnet.BBR bbr in netNew.BBRList)
            {
                // BBRs new to the subnet are excluded, so only BBRs kept on both sides are checked
                // against the limit.
                if (IsListContainsBBR(bbr.BBRTag, netOld.BBRList))
                {
                    if (!BBRTagList.Contains(bbr.BBRTag))
                    {
                        BBRTagList.Add(bbr.BBRTag);
                    }
                }
            }
        }

        /// <summary>
        /// 获取subnet中已经存在的通讯能力设备器件列表(路由设备及GW-410)
        /// </summary>
        /// <param name="netOld">旧subnet数据</param>
        /// <param name="netNew">新subnet数据</param>
        /// <param name="routingFDTagList">通讯能力设备器件列表</param>
        /// <param name="bSkipNotOnlineFlag">是否跳过检查检查离线设备不必重启的情况</param>
        private void GetAlwaysExistedRoutingFDTagList(Subnet netOld, Subnet netNew, ref List<string> routingFDTagList, bool bSkipNotOnlineFlag)
        {
            foreach (Subnet.FieldDev dev in netNew.FieldDevList)
            {
                // Only routing-first and GW410 devices kept on both sides, and passing
                // IsDevNeedChecked on both, are collected, each once.
                if (CFGFieldDevRoles.CFGFDRoutingFirst == dev.DevRole ||
                    CFGFieldDevRoles.CFGFDGW410 == dev.DevRole)
                {
                    Subnet.FieldDev devOld = null;
                    if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, dev.NotJoinFlag))
                    {
                        if (IsListContainsDev(dev.DevTag, netOld.FieldDevList, ref devOld))
                        {
                            if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, devOld.NotJoinFlag))
                            {
                                if (!routingFDTagList.Contains(dev.DevTag))
                                {
                                    routingFDTagList.Add(dev.DevTag);
                                }
                            }
                        }
                    }
                }
            }
        }

        //与任意本征器件（路由）关联的所有器件不能同时（IO、路由）发生变化，只能是其中一种发生变化,目前不用
        private bool IsSubnetAddAndDelPathChanged(Subnet netOld, Subnet netNew, bool bSkipNotOnlineFlag)
        {
            bool bResult = false;
            List<string> routingTagList = new List<string>();

            GetAlwaysExistedRoutingTagList(netOld, netNew, ref routingTagList, bSkipNotOnlineFlag);
            foreach (string strRoutingTag in routingTagList)
            {
                List<string> childTagListOld = new List<string>();
                List<string> childTagListNew = new List<string>();

                GetChildDevTagList(strRoutingTag, netOld, ref childTagListOld, bSkipNotOnlineFlag);
                GetChildDevTagList(strRoutingTag, netNew, ref childTagListNew, bSkipNotOnlineFlag);

                if (!IsTwoListsIncludeEachOther(childTagListOld, childTagListNew))
                {
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }

        //目前不用
        private void GetAlwaysExistedRoutingTagList(Subnet netOld, Subnet netNew, ref List<string> routingTagList, bool bSkipNotOnlineFlag)
        {
            foreach (Subnet.BBR bbr in netNew.BBRList)
            {
                if (IsListContainsBBR(bbr.BBRTag, netOld.BBRList))
                {
                    if (!routingTagList.Contains(bbr.BBRTag))
                    {
                        routingTagList.Add(bbr.BBRTag);
                    }
                }
            }

            foreach (Subnet.FieldDev dev in netNew.FieldDevList)
            {
                if (CFGFieldDevRoles.CFGFDRoutingFirst == dev.DevRole || 
                    CFGFieldDevRoles.CFGFDGW410 == dev.DevRole)
                {
                    Subnet.FieldDev devOld = null;
                    if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, dev.NotJoinFlag))
                    {
                        if (IsListContainsDev(dev.DevTag, netOld.FieldDevList, ref devOld))
                        {
                            if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, devOld.NotJoinFlag))
                            {
                                if (!routingTagList.Contains(dev.DevTag))
                                {
                                    routingTagList.Add(dev.DevTag);
                                }
                            }
                        }
                    }
                }
            }
        }

        //目前不用
        private void GetChildDevTagList(string strRoutingTag, Subnet net, ref List<string> childDevTagList, bool bSkipNotOnlineFlag)
        {
            foreach (Subnet.FieldDev dev in net.FieldDevList)
            {
                if (ErrorCheckFunc.IsDevNeedChecked(bSkipNotOnlineFlag, dev.NotJoinFlag))
                {
                    if (String.Compare(dev.PrimaryParentTag, strRoutingTag, true) == 0 || String.Compare(dev.SecondaryParentTag, strRoutingTag, true) == 0)
                    {
                        if (!childDevTagList.Contains(dev.DevTag))
                        {
                            childDevTagList.Add(dev.DevTag);
                        }
                    }
                }
            }
        }

        //目前不用
        private bool IsTwoListsIncludeEachOther(List<string> srcList, List<string> desList)
        {
            bool bResult = true;

            if (bResult && srcList.Count <= desList.Count)
            {
                foreach (string strTag in srcList)
                {
                    if (!desList.Contains(strTag))
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            if (bResult && srcList.Count > desList.Count)
            {
                foreach (string strTag in desList)
                {
                    if (!srcList.Contains(strTag))
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查现场设备列表中是否包含指定现场设备
        /// </summary>
        /// <param name="strTag">待查设备Tag</param>
        /// <param name="FieldDevList">现场设备列表</param>
        /// <param name="dev">在现场设备列表中查到的目标现场设备</param>
        /// <returns>true, 现场设备列表中包含指定现场设备; false, 现场设备列表中不包含指定现场设备</returns>
        private bool IsListContainsDev(string strTag, List<Subnet.FieldDev> FieldDevList, ref Subnet.FieldDev dev)
        {
            bool bResult = false;

            // Linear, case-insensitive search; the first match is written to dev and ends the
            // scan. With no match, dev keeps the value the caller passed, which each caller here
            // sets to null first.
            foreach (Subnet.FieldDev devTmp in FieldDevList)
            {
                if (String.Compare(devTmp.DevTag, strTag, true) == 0)
                {
                    bResult = true;
                    dev = devTmp;
                    break;
                }
            }

            return bResult;
        }

        private bool IsListContainsDev(string strTag, List<Subnet.FieldDev> FieldDevList)
        {
            Subnet.FieldDev tmpDev = null;
            return IsListContainsDev(strTag, FieldDevList, ref tmpDev);
        }

        /// <summary>
        /// 检查骨干设备列表中是否包含指定骨干设备
        /// </summary>
        /// <param name="strTag">待查骨干设备Tag</param>
        /// <param name="BBRList">骨干设备列表</param>
        /// <param name="bbr">在骨干设备列表中查到的目标骨干设备</param>
        /// <returns>true, 骨干设备列表中包含指定骨干设备; false, 骨干设备列表中不包含指定骨干设备</returns>
        private bool IsListContainsBBR(string strTag, List<Subnet.BBR> BBRList, ref Subnet.BBR bbr)
        {
            bool bResult = false;

            // Same case-insensitive linear search over BBR tags; the first match is written to
            // bbr.
            foreach (Subnet.BBR bbrTmp in BBRList)
            {
                if (String.Compare(bbrTmp.BBRTag, strTag, true) == 0)
                {
                    bResult = true;
                    bbr = bbrTmp;
                    break;
                }
            }

            return bResult;
        }

        private bool IsListContainsBBR(string strTag, List<Subnet.BBR> BBRList)
        {
            // Overload for callers that only need the yes or no answer; the found BBR is
            // discarded.
            Subnet.BBR tmpBBR = null;
            return IsListContainsBBR(strTag, BBRList, ref tmpBBR);
        }
    }
}
