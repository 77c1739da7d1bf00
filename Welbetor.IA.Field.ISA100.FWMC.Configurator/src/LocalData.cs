/*
 * Holds one configuration snapshot as a set of per-section setting members and answers count
 * queries over it. The constructor fills the collection members with empty lists and fixed-size
 * default tables, so the count methods and later edits can iterate them directly. Network counts
 * walk the ISA network's subnet list, while icon counts walk the graphic editor's areas. The two
 * sets of totals are therefore computed separately and may differ.
 */
using System;
using System.Collections.Generic;
namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// The attribute lets serializers that honor SerializableAttribute store or copy the whole
    /// snapshot, including nested settings and lists, as one object graph.
    /// </summary>
    [Serializable()]
    public class LocalData
    {
        public GeneralInforData GeneralInfor;
        public YFGW410SettingData YFGW410Settings;
        public InterfaceSettingData Interface;
        public AccessControlListSettingData AccessConList;
        public TimeSourceSettingData TimeSource;
        public OperationModeSettingData OperationMode;
        public HoppingPatternSettingData HoppingPattern;
        public ISANetworkSettingData ISANetwork;
        public GraphicEditorSettingData GraphicEditor;
        public AlertConfigurationSettingData AlertConfiguration;
        public ModebusConfigurationSettingData ModebusConfiguration;
        /// <summary>
        /// These three members are created by field initializers, which run before the constructor
        /// body. The members above are set up instead by the constructor writing into their list
        /// fields.
        /// </summary>
        public SamplingConfigurationSettingData SamplingConfiguration = new SamplingConfigurationSettingData();
        public ParameterFor410CommondData ParameterFor410Commond = new ParameterFor410CommondData();
        public ProfinetSettingData ProfinetSetting = new ProfinetSettingData();

        public LocalData()
        {
            // Only list fields are assigned here and the containing members are not replaced, so
            // their other fields keep their default values.
            AccessConList.WhiteList = new List<AccessControlListSettingData.Node>();
            HoppingPattern.AdvChannels = new List<bool>();
            HoppingPattern.AdvChannelselected = new List<bool>();
            // Builds two 16-entry flag tables, one entry per channel index 0 to 15, all starting
            // false.
            for (int i = 0; i < 16; i++)
            {
                HoppingPattern.AdvChannels.Add(false);
            }

            for (int i = 0; i < 16; i++)
            {
                HoppingPattern.AdvChannelselected.Add(false);
            }

            // Creates 8 bands. Each has a 16-entry channel flag list and an 11-entry hop pattern
            // list of zero bytes.
            HoppingPattern.BandList = new List<HoppingPatternSettingData.BandData>();
            for (int i = 0; i < 8; i++)
            {
                HoppingPatternSettingData.BandData bandData = new HoppingPatternSettingData.BandData();
                bandData.ChannelList = new List<bool>();
                bandData.hoppPatternList = new List<byte>();
                for (int j = 0; j < 16; j++)
                {
                    bandData.ChannelList.Add(false);
                }
                for (int j = 0; j < 11; j++)
                {
                    bandData.hoppPatternList.Add(0);
                }
                HoppingPattern.BandList.Add(bandData);
            }

            ISANetwork.SubnetList = new List<Subnet>();
            GraphicEditor.AreaList = new List<Area>();
            ModebusConfiguration.InputRegisterList = new List<ModebusConfigurationSettingData.RegisterData>();
            ModebusConfiguration.HoldingRegisterList = new List<ModebusConfigurationSettingData.RegisterData>();
            AlertConfiguration.DefaultThreshold = new AlertConfigurationSettingData.AlertThreshold();
            AlertConfiguration.AdvancedThreshold = new AlertConfigurationSettingData.AlertThreshold();
            AlertConfiguration.DevAlertList = new List<AlertConfigurationSettingData.DevAlertInfo>();
        }

        /// <summary>
        /// Counts bands whose Enabled flag is set. With the 8 default bands and only bands 0 and 3
        /// enabled, it returns 2.
        /// </summary>
        public int GetHPNum()
        {
            int hpNum = 0;
            foreach (var t in HoppingPattern.BandList)
            {
                if (t.Enabled)
                {
                    hpNum++;
                }
            }
            return hpNum;
        }

        public int GetAreaNum()
        {
            return GraphicEditor.AreaList.Count;
        }

        public int GetSubnetNum()
        {
            return ISANetwork.SubnetList.Count;
        }

        /// <summary>
        /// Sums field devices across every subnet, and an empty subnet list gives 0.
        /// </summary>
        public int GetFieldDevNum()
        {
            int fieldDevNum = 0;
            foreach (var t in ISANetwork.SubnetList)
            {
                fieldDevNum += t.FieldDevList.Count;
            }
            return fieldDevNum;
        }

        public int GetBBRTotalNum()
        {
            int bbrTotal = 0;
            foreach (var t in ISANetwork.SubnetList)
            {
                bbrTotal += t.BBRList.Count;
            }
            return bbrTotal;
        }

        /// <summary>
        /// Takes the BBR count of the first subnet whose ID equals id and stops there, so later
        /// subnets with the same ID are ignored. If no subnet matches, the result is 0. For subnets
        /// with IDs 1 and 2 holding 3 and 5 BBRs, id 2 gives 5.
        /// </summary>
        public int GetBBRNumOfSubnet(int id)
        {
            int bbrNumber = 0;
            foreach (var t in ISANetwork.SubnetList)
            {
                if (t.SubnetInfor.SubnetID == id)
                {
                    bbrNumber += t.BBRList.Count;
                    break;
                }
            }
            return bbrNumber;
        }

        /// <summary>
        /// Uses the same lookup as GetBBRNumOfSubnet but counts field devices: only the first
        /// matching subnet counts, and the result is 0 when none matches.
        /// </summary>
        public int GetFieldDevNumOfSubnet(int id)
        {
            int fieldDevNum = 0;
            foreach (var t in ISANetwork.SubnetList)
            {
                if (t.SubnetInfor.SubnetID == id)
                {
                    fieldDevNum += t.FieldDevList.Count;
                    break;
                }
            }
            return fieldDevNum;
        }

        /// <summary>
        /// The icon counters sum per-area lists in the graphic editor rather than the network
        /// lists. Their totals can therefore differ from GetFieldDevNum and GetBBRTotalNum.
        /// </summary>
        public int GetGroupIconNum()
        {
            int groupDevNum = 0;
            foreach (var t in GraphicEditor.AreaList)
            {
                groupDevNum += t.GroupDevList.Count;
            }
            return groupDevNum;
        }

        public int GetBBRIconNum()
        {
            int bbrIconNumber = 0;
            foreach (var t in GraphicEditor.AreaList)
            {
                bbrIconNumber += t.BBRList.Count;
            }
            return bbrIconNumber;
        }

        public int GetFieldDevIconNum()
        {
            int fieldDevIconNum = 0;
            foreach (var t in GraphicEditor.AreaList)
            {
                fieldDevIconNum += t.FieldDevList.Count;
            }
            return fieldDevIconNum;
        }

        /// <summary>
        /// Totals comment entries over all areas and returns 0 when no areas exist.
        /// </summary>
        public int GetCommentIconNum()
        {
            int commentNumber = 0;
            foreach (var t in GraphicEditor.AreaList)
            {
                commentNumber += t.CommentList.Count;
            }
            return commentNumber;
        }

    }


}
