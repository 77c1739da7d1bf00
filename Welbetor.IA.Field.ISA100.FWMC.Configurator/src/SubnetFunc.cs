/*
 * Static helpers that look up subnets and devices in LocalData, count hops along a device's parent
 * chain, and collect every device below a given device. GetChildDevTagByParentDevTag drives the
 * tree path. It finds the subnet holding the tag and builds a node for each backbone router and
 * field device. It hangs each field device under its primary and secondary parents, puts the
 * backbone routers under a synthetic root, then searches for the parent node and gathers the tags
 * beneath it. DevNode is a struct, but its ChildDevList is a reference, so every copy of a node
 * sees children added through any other copy.
 */
using System.Collections.Generic;
using System;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// subnet共通関数クラス
    /// </summary>
    internal class SubnetFunc
    {
        /// <summary>
        /// ノード構成
        /// </summary>
        private struct DevNode
        {
            public string DevTag;
            public NodeType DevRole;
            /// <summary>
            /// Copies of a DevNode share this list. That is what lets InitDevTree link nodes it
            /// retrieved by value and still see those links from the root. The list is null until
            /// InitDevNode sets it.
            /// </summary>
            public List<DevNode> ChildDevList;
        }

        /// <summary>
        /// 指定IDのサブネットを取得する
        /// </summary>
        /// <param name="id">対象ID</param>
        /// <param name="data">指定Data</param>
        /// <returns>指定IDのサブネット</returns>
        public static Subnet GetSubnetByID(ushort id, LocalData data)
        {
            // Returns the first subnet whose ID matches, or null when no subnet in data has this
            // ID.
            foreach (Subnet net in data.ISANetwork.SubnetList)
            {
                if (net.SubnetInfor.SubnetID == id)
                {
                    return net;
                }
            }

            return null;
        }

        /// <summary>
        /// Locationツリー構築用関数
        /// *********注意:サブネットでBBR（バックボーンルータ）のPrimaryとSecondaryの
        /// Parentにデバイスを指定していない箇所がある*********
        /// </summary>
        /// <param name="dev">指定デバイス</param>
        /// <returns>デバイス親タイプ</returns>
        private static CFGPrimaryOrSecondaryType GetFatherDevType(Subnet.FieldDev dev, Subnet currentNet)
        {
            // Returns CFG_SECONDARY as soon as any field device of currentNet is named as the
            // device's primary or secondary parent. Returns CFG_PRIMARY when neither parent tag
            // matches a field device of that subnet.
            foreach (Subnet.FieldDev devResult in currentNet.FieldDevList)
            {
                if (devResult.DevTag == dev.PrimaryParentTag || devResult.DevTag == dev.SecondaryParentTag)
                {
                    return CFGPrimaryOrSecondaryType.CFG_SECONDARY;
                }
            }

            return CFGPrimaryOrSecondaryType.CFG_PRIMARY;
        }

        /// <summary>
        /// Locationツリー構築用関数
        /// *********注意:サブネットでBBR（バックボーンルータ）のPrimaryとSecondaryの
        /// Parentにデバイスを指定していない箇所がある*********
        /// </summary>
        /// <param name="dev">指定デバイス</param>
        /// <returns>指定デバイスのホップ数</returns>
        public static int GetHopsByDev(Subnet.FieldDev dev, Subnet currentNet, LocalData currentData)
        {
            // Each side starts at 1 for the device itself. A parent that resolves to a field
            // device adds that parent's own hop count.
            int iPHops = 1;
            int iSHops = 1;
            bool isDevInCircle = ErrorCheckFunc.CheckDevIsInCircle(dev, currentNet, currentData);
            bool canLinkToBbr = ErrorCheckFunc.CheckDevCanLinkToBBR(dev, currentNet, currentData);

            // Parents are followed only for a device that is not in a loop and can reach a
            // backbone router; otherwise the result is 1.
            if (!isDevInCircle && canLinkToBbr)
            {
                Subnet.FieldDev primaryDev =
                       ErrorCheckFunc.GetFieldDevByTag(dev.PrimaryParentTag, currentData);
                Subnet.FieldDev secondaryDev =
                    ErrorCheckFunc.GetFieldDevByTag(dev.SecondaryParentTag, currentData);

                if (primaryDev != null)
                {
                    iPHops += GetHopsByDev(primaryDev, currentNet, currentData);
                }

                if (secondaryDev != null)
                {
                    iSHops += GetHopsByDev(secondaryDev, currentNet, currentData);
                }
            }

            // The longer of the two paths wins. Example: the primary parent returns 2 and the
            // secondary parent returns 1, so iPHops is 3, iSHops is 2, and 3 is returned.
            if (iPHops >= iSHops)
            {
                return iPHops;
            }
            else
            {
                return iSHops;
            }
        }

        /// <summary>
        /// 指定BBRタグ所属サブネットIDを取得する
        /// </summary>
        /// <param name="bbrTag">対象BBRタグ</param>
        /// <param name="currentData">立ち上げデータ</param>
        /// <returns>対象BBRに属するサブネットID</returns>
        public static ushort GetBBRSunetID(string bbrTag, LocalData currentData)
        {
            // 0 doubles as not found, so the caller gets 0 when no subnet holds a backbone router
            // with this tag.
            ushort sunetID = 0;

            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrResult in net.BBRList)
                {
                    if (bbrResult.BBRTag == bbrTag)
                    {
                        sunetID = net.SubnetInfor.SubnetID;
                        // This break only leaves the BBR loop; the check below stops the subnet
                        // loop once an ID has been set.
                        break;
                    }
                }

                if (sunetID != 0)
                {
                    break;
                }
            }

            return sunetID;
        }

        /// <summary>
        /// 指定デバイスタグ所属サブネットIDを取得する
        /// </summary>
        /// <param name="devTag">対象デバイスタグ</param>
        /// <param name="currentData">立ち上げデータ</param>
        /// <returns>対象デバイスに属するサブネットID</returns>
        public static ushort GetDevSunetID(string devTag, LocalData currentData)
        {
            // Same search as GetBBRSunetID, but over field devices. 0 is returned when the tag is
            // in no subnet's FieldDevList.
            ushort sunetID = 0;

            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev devResult in net.FieldDevList)
                {
                    if (devResult.DevTag == devTag)
                    {
                        sunetID = net.SubnetInfor.SubnetID;
                        break;
                    }
                }

                if (sunetID != 0)
                {
                    break;
                }
            }

            return sunetID;
        }

        /// <summary>
        /// 指定した親デバイスに所属する子デバイスを取得する(再帰)
        /// </summary>
        /// <param name="parentTag"> Parent Tag</param>
        /// <param name="currentData">Current data in configurator.</param>
        /// <param name="childDevTagList">Current Device's child device tag</param>
        public static void GetChildDevTagByParentDevTag(string parentTag, LocalData currentData, ref List<string> childDevTagList)
        {
            DevNode rootNode;
            rootNode = new DevNode();

            // childDevTagList is added to, not cleared, so tags already in it remain. Nothing is
            // added when the tag belongs to no subnet or is not found below the root.
            Subnet currentNet = GetSubnetByDevTag(parentTag, currentData);

            if (currentNet != null)
            {
                //サブネットの構成はツリー形式になで、ルートノードはバックボーンルータになる
                InitDevTree(currentNet, currentData, ref rootNode);

                // " " is the not-found marker. The tree search leaves " " in DevTag unless it
                // replaces the whole node on a match, so an unchanged " " means the tag is not
                // below the root.
                DevNode parentNode;
                parentNode = new DevNode();
                //親デバイス格納用
                parentNode.DevTag = " ";

                //指定した親デバイスのノードを取得する
                GetDevNodeByDevTag(parentTag, rootNode, ref parentNode);

                //ルートノードを含む場合、子デバイスを取得する
                if (parentNode.DevTag != " ")
                {
                    GetChildDevTagListByParentNode(parentNode, ref childDevTagList);
                }
            }
        }

        /// <summary>
        /// デバイスが所属するサブネットを取得する
        /// </summary>
        /// <param name="devTag">デバイスタグ</param>
        /// <param name="currentData">立ち上げデータ</param>
        /// <returns>指定デバイスが属するサブネット</returns>
        private static Subnet GetSubnetByDevTag(string devTag, LocalData currentData)
        {
            // Within each subnet, backbone routers are checked before field devices. The first
            // subnet with a match is returned, or null if there is none.
            Subnet result = null;

            foreach (Subnet net in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbrResult in net.BBRList)
                {
                    if (bbrResult.BBRTag == devTag)
                    {
                        result = net;
                        break;
                    }
                }

                if (result == null)
                {
                    foreach (Subnet.FieldDev devResult in net.FieldDevList)
                    {
                        if (devResult.DevTag == devTag)
                        {
                            result = net;
                            break;
                        }
                    }
                }

                if (result != null)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 指定した親デバイスのノードに所属する子デバイスリストを取得する(再帰)
        /// </summary>
        /// <param name="parentNode"> Gets Child Device tag List from the given parent node.</param>
        /// <param name="childDevTagList">Child device tag list</param>
        private static void GetChildDevTagListByParentNode(DevNode parentNode, ref List<string> childDevTagList)
        {
            // Each top-level call starts with an empty visited set.
            GetChildDevTagListByParentNode(parentNode, ref childDevTagList, new HashSet<string>());
        }

        private static void GetChildDevTagListByParentNode(DevNode parentNode, ref List<string> childDevTagList, HashSet<string> visitedTags)
        {
            // A device with two parents sits in both parents' child lists, so it can be reached
            // twice. The Contains check keeps each tag once, and each node is descended into once.
            foreach (DevNode node in parentNode.ChildDevList)
            {
                //一意するように、デバイスタグを格納する
                if (!childDevTagList.Contains(node.DevTag))
                {
                    childDevTagList.Add(node.DevTag);
                }

                //再帰
                if (visitedTags.Add(node.DevTag))
                {
                    GetChildDevTagListByParentNode(node, ref childDevTagList, visitedTags);
                }
            }
        }

        /// <summary>
        /// Init Locationツリー
        /// </summary>
        /// <param name="currentNet">現在のサブネット</param>
        /// <param name="currentData">立ち上げデータ</param>
        /// <param name="rootNode">ツリー配下デバイス</param>
        private static void InitDevTree(Subnet currentNet, LocalData currentData, ref DevNode rootNode)
        {
            // The root is a synthetic node with tag " " and role UNDEFINE; only backbone routers
            // become its direct children.
            InitDevNode(" ",
                NodeType.UNDEFINE,
                ref rootNode);

            List<DevNode> allDevNodeList = new List<DevNode>();
            //LocationツリーにBBR、デバイスはDeviceList列に記載された順番でツリーの構成を行う
            //BBR、デバイスとも隣接の子デバイスリストに基づいて構成する
            //デバイスの親リストはPriParentNetworkID、SecParentNetworkID、PriParentTag、SecParentTagに格納されている
            //NetworkIDは常にはBackbone Routerの場合は'0'、
            //Managerの場合は'1'、
            //他のデバイスの場合は、GUIで指定されたSubnetIDが格納されていますので、
            //現在のSubnetIDと同じの場合、
            //PriParentTag、SecParentTagに格納された親デバイスのTagを読み込んで、親デバイスの
            //子リストに格納する。
            //不正のNetworkIDの場合は特に何も処理しなくていい
            GetAllDevNodeForSubnet(currentNet, ref allDevNodeList);

            // Each ChildDevList is shared between copies, so the BBR copy added to the root still
            // receives children attached later through allDevNodeList. The order of devices in the
            // list therefore does not change the resulting tree.
            foreach (DevNode devNode in allDevNodeList)
            {
                if (devNode.DevRole == NodeType.BBR)
                {
                    //ツリーのルートノードはバックボーンルータ
                    rootNode.ChildDevList.Add(devNode);
                }
                else
                {
                    //現在のデバイスタグに基づき、デバイスの親デバイスタグを取得し
                    //親デバイスの子ノードリストに追加する
                    AddChildNodeToParentNodeList(devNode, currentData, ref allDevNodeList);
                }
            }
        }

        /// <summary>
        /// 指定ノードを親ノードの子リストに追加する関数
        /// </summary>
        /// <param name="devNode">Current Node Tag</param>
        /// <param name="currentData"> Global Data</param>
        /// <param name="allDevNodeList"> Global  Node List</param>
        private static void AddChildNodeToParentNodeList(DevNode devNode, LocalData currentData, ref List<DevNode> allDevNodeList)
        {
            // The node's own tag is looked up in currentData; a tag with no field-device record
            // gets no parent links.
            Subnet.FieldDev devInfo = ErrorCheckFunc.GetFieldDevByTag(devNode.DevTag, currentData);
            if (devInfo != null)
            {
                //1次親デバイス情報取得
                string priParentTag = devInfo.PrimaryParentTag;
                //2次親デバイス情報取得
                string SecParentTag = devInfo.SecondaryParentTag;

                //親ノードにデバイスを追加する
                AddChildNodeToParentNodeList(priParentTag, devNode, currentData, ref allDevNodeList);
                // A device is added under both of its parents. It can therefore appear in two
                // child lists, or twice in one list when both tags name the same parent.
                AddChildNodeToParentNodeList(SecParentTag, devNode, currentData, ref allDevNodeList);
            }
        }

        /// <summary>
        /// 指定親デバイスタグのノードの子リストにノードを追加する
        /// </summary>
        /// <param name="parentDevTag">Parent device tag.</param>
        /// <param name="devNode">Device Node</param>
        /// <param name="currentData">Current data.</param>
        /// <param name="allDevNodeList">All device node list in the given subnet.</param>
        private static void AddChildNodeToParentNodeList(string parentDevTag, DevNode devNode, LocalData currentData, ref List<DevNode> allDevNodeList)
        {
            // The parent tag is tried first as a backbone router, then as a field device.
            Subnet.BBR bbrInfo = ErrorCheckFunc.GetBBRByTag(parentDevTag, currentData);

            if (bbrInfo != null)
            {
                DevNode parentNode;
                parentNode = new DevNode();
                GetDevNodeByDevTag(bbrInfo.BBRTag, allDevNodeList, ref parentNode);

                // A default DevNode has a null DevTag. Null here means the parent's node is not
                // among this subnet's nodes, so the link is skipped.
                if (parentNode.DevTag != null)
                {
                    parentNode.ChildDevList.Add(devNode);
                }
            }
            else
            {
                Subnet.FieldDev devtempInfo = ErrorCheckFunc.GetFieldDevByTag(parentDevTag, currentData);

                if (devtempInfo != null)
                {
                    DevNode parentNode;
                    parentNode = new DevNode();
                    GetDevNodeByDevTag(devtempInfo.DevTag, allDevNodeList, ref parentNode);

                    if (parentNode.DevTag != null)
                    {
                        // The add goes into the list shared with the stored node, so the child is
                        // visible through every copy of that parent.
                        parentNode.ChildDevList.Add(devNode);
                    }
                }
            }
        }

        /// <summary>
        /// 指定デバイスタグのノードを取る
        /// </summary>
        /// <param name="devTag">Device Tag</param>
        /// <param name="allDevNodeList">All Device in a subnet</param>
        /// <param name="devNode">Device Node</param>
        private static void GetDevNodeByDevTag(string devTag, List<DevNode> allDevNodeList, ref DevNode devNode)
        {
            // Copies the first node with a matching tag into devNode. With no match, devNode is
            // left as passed in.
            foreach (DevNode node in allDevNodeList)
            {
                if (node.DevTag == devTag)
                {
                    devNode = node;
                    return;
                }
            }
        }

        /// <summary>
        /// 指定した親ノード配下の指定デバイスタグのノードを取る(再帰)
        /// </summary>
        /// <param name="devTag">指定デバイスタグ</param>
        /// <param name="rootNode">現在の親ノード</param>
        /// <param name="devNode">指定デバイスタグのノード</param>
        private static void GetDevNodeByDevTag(string devTag, DevNode rootNode, ref DevNode devNode)
        {
            GetDevNodeByDevTag(devTag, rootNode, ref devNode, new HashSet<string>());
        }

        private static void GetDevNodeByDevTag(string devTag, DevNode rootNode, ref DevNode devNode, HashSet<string> visitedTags)
        {
            // A node with no children returns without writing devNode, so the caller's marker
            // stays as it was.
            if (rootNode.ChildDevList.Count == 0)
            {
                //親ノード配下にデバイスがない場合
                return;
            }
            else
            {
                // The tag is reset to " " before looking, so a match shows up as the tag no longer
                // being " ".
                devNode.DevTag = " ";

                //親ノード直下に対象デバイスタグがあるかをチェック
                foreach (DevNode node in rootNode.ChildDevList)
                {
                    if (node.DevTag == devTag)
                    {
                        devNode = node;
                        break;
                    }
                }

                //親ノード直下に対象デバイスタグがなければ、その下のノードを対象に再帰
                if (devNode.DevTag == " ")
                {
                    foreach (DevNode node in rootNode.ChildDevList)
                    {
                        // visitedTags.Add returns false for a tag already entered. A node reached
                        // through two parents, or through a parent loop, is therefore descended
                        // into only once.
                        if (visitedTags.Add(node.DevTag))
                        {
                            GetDevNodeByDevTag(devTag, node, ref devNode, visitedTags);
                        }

                        // The search stops after the first subtree that found the tag.
                        if (devNode.DevTag != " ")
                        {
                            return;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 現在のサブネットに対して、BBRとデバイスのノードを初期化する
        /// </summary>
        /// <param name="currentNet">現在のサブネット</param>
        /// <param name="allDevNodeList">すべてのノード</param>
        private static void GetAllDevNodeForSubnet(Subnet currentNet, ref List<DevNode> allDevNodeList)
        {
            // Backbone routers are listed first, then field devices in their FieldDevList order.
            foreach (var bbrResult in currentNet.BBRList)
            {
                DevNode devNode;
                devNode = new DevNode();

                InitDevNode(bbrResult.BBRTag, NodeType.BBR,
                    ref devNode);

                allDevNodeList.Add(devNode);
            }

            foreach (var devResult in currentNet.FieldDevList)
            {
                DevNode devNode;
                devNode = new DevNode();
                NodeType devRole = NodeType.FIELD;

                // Both router roles map to ROUTER; every other field device role becomes FIELD.
                if (devResult.DevRole == CFGFieldDevRoles.FIELD_EXROUTER ||
                  devResult.DevRole == CFGFieldDevRoles.FIELD_STROUTER)
                {
                    //ExRouter、StRouterは共に"Router"の場合
                    devRole = NodeType.ROUTER;
                }

                InitDevNode(devResult.DevTag,
                  devRole,
                  ref devNode);

                allDevNodeList.Add(devNode);
            }
        }

        /// <summary>
        /// ノードを初期化する
        /// </summary>
        /// <param name="devTag">デバイスタグ</param>
        /// <param name="devRole">デバイスロール</param>
        /// <param name="dev">ノード</param>
        private static void InitDevNode(string devTag, NodeType devRole,
            ref DevNode dev)
        {
            dev.DevTag = devTag;
            dev.DevRole = devRole;
            // Each node gets its own new list, and that list is then shared by all copies of the
            // node.
            dev.ChildDevList = new List<DevNode>();
        }

    }
}
