/*
 * Builds frequency-hopping patterns. In each of 11 slots, every pattern in needCalculateHopPatList
 * gets one channel from 11–26, taken from a 16-entry list that is reshuffled on each call.
 * IsChannelUseable decides whether a channel may be used at all. FindBestChannel also rejects
 * repeats within the pattern and channels used by other patterns in nearby slots, with two looser
 * searches as fallbacks. The search index carries from one pattern and slot to the next. The
 * shuffled list is static and shared by all instances, and the results go into the caller's
 * HoppingPatternInputPara lists.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// The Hopping Pattern Calculator Class.
    /// </summary>
    public class HoppingPatternCalculator
    {

        #region private csonst

        /// <summary>
        /// Static fields initialize in declaration order, so this must stay above PatternChannel,
        /// whose array length is taken from it.
        /// </summary>
        private static int MaxChannelsNum = 16;

        //16ch-11pattern
        private static byte[] PatternChannel = new byte[MaxChannelsNum];

    
        /// <summary>
        /// Maps channel number 11 to index 0 for blackChannel, enableChannel and the selected-bit
        /// list, which are indexed by channel minus 11.
        /// </summary>
        private static int ChannelNumOffset = 11;//Channel11

        /// <summary>
        /// easy mode max pattern num
        /// </summary>
        private static int MaxEasyModePatternNum = 3;

        /// <summary>
        /// Expert Mode
        /// </summary>
        private static byte MaxExpertModeInterval = 1;

        /// <summary>
        /// Easy Mode
        /// </summary>
        private static byte MaxEasyModeInterval = 3;

        /// <summary>
        /// Number of slots in a pattern; FindBestChannel and IsChannelUseable index allocated
        /// patterns up to this many entries.
        /// </summary>
        private static int MaxSlotsNum = 11;
        /// <summary>
        /// Returned by the finders when no index qualifies; it cannot clash with the real indexes
        /// 0–15.
        /// </summary>
        private static byte ErrorFlag = 0xff;

        #endregion

        #region private members

        /// <summary>
        /// Rebuilt on each non-legacy call by GetRandomAdvChannels, then used to exclude channels
        /// in IsChannelUseable and written back as bits.
        /// </summary>
        private List<byte> adverChannelSelected;

        /// <summary>
        /// Depth 1 turns off the window checks in IsChannelUseable.
        /// </summary>
        private byte hPDepth = 1;
        private byte hpProvType;
        private bool isLegacyMethodUsed;

        #endregion

        #region private method

        /// <summary>
        /// Removes one of the advertisement channels, chosen from the first four channels,
        /// so that the selected advertisement channels vary.
        /// </summary>
        /// <param name="advChannel"></param>
        /// <returns></returns>
        private List<byte> GetRandomAdvChannels(List<byte> advChannel)
        {
            List<byte> randomAdvChannels = new List<byte>();
            byte indexToBeErase;
            if (advChannel.Count > 3)
            {
                // The sum of the first four entries, mod 4, picks which of them to drop; for
                // example, [15, 20, 25, 26] sums to 86, and 86 % 4 = 2, so 25 is removed and [15,
                // 20, 26] remains.
                indexToBeErase = (byte)((advChannel[0] + advChannel[1] + advChannel[2] + advChannel[3]) % 4);
            }
            else
            {
                //when advChannel.Count <= 3 nothing is erased
                indexToBeErase = 4;
            }
            // With three or fewer entries the index is 4, which no position reaches, so every
            // channel is kept.
            for (int i = 0; i < advChannel.Count; i++)
            {
                if (i != indexToBeErase)
                    randomAdvChannels.Add(advChannel[i]);
            }

            return randomAdvChannels;
        }

        private void GetAdvChannelBit(List<byte> channels, ref List<bool> channelSelected)
        {
            channelSelected.Clear();
            // Produces 16 flags, one per channel 11–26; for example, channels [15, 26] set entries
            // 4 and 15.
            for (int i = 0; i < MaxChannelsNum; i++)
            {
                if (channels.Contains((byte)(i + ChannelNumOffset)))
                    channelSelected.Add(true);
                else
                    channelSelected.Add(false);
            }
        }

        private void CreateRandomChList(bool isRandom)
        {
            byte patternChannelsNum = 0;
            byte channel;
            bool isRedundant = false;

            Random rnd = new Random();

            if (isRandom)
            {
                // Draws random channels until 16 distinct ones are found, giving a random ordering
                // of channels 11–26; rnd.Next's upper bound of 27 is exclusive.
                while (patternChannelsNum < MaxChannelsNum)
                {
                    channel = (byte)rnd.Next(11, 27);//11 ~ 26
                    isRedundant = false;
                    for (byte i = 0; i < patternChannelsNum; i++)
                    {
                        if (PatternChannel[i] == channel)
                        {
                            isRedundant = true;
                            break;
                        }
                    }
                    if (!isRedundant)//跳频图案中的下行ch不重复
                    {
                        PatternChannel[patternChannelsNum] = channel;
                        patternChannelsNum++;
                    }
                }
            }
            else
            { //定格为ch11-26 for test
                // Fixed ascending order 11–26, used when isRandom is false.
                for (byte m = 0; m < MaxChannelsNum; m++)
                {
                    PatternChannel[m] = (byte)(m + 11);//ch11~26
                }
            }
        }

        #endregion

        #region Public method

        /// <summary>
        /// Calculates the hopping pattern.
        /// </summary>
        /// <param name="modeCode">The operation mode.</param>
        /// <param name="paramter">The paramter.</param>
        /// <returns>
        /// Execution result.  
        /// </returns>
        public bool CalculateHoppingPattern(OperationModeTypes modeCode, ref HoppingPatternInputPara paramter)
        {
            bool result = true;

            byte startChannelId = 0;

            // The channel order is reshuffled on every call, so repeated calls give different
            // patterns.
            CreateRandomChList(true);

            //no matter Hopping Pattern changed(using Legacy or not) or not We need adverChannelSelected
            if (!isLegacyMethodUsed)
                this.adverChannelSelected = GetRandomAdvChannels(paramter.adverChannel);

            // Easy mode allows at most three patterns in total; for example, 2 to compute plus 2
            // allocated is 4, which returns false before any pattern is cleared.
            if (modeCode == OperationModeTypes.Easy && MaxEasyModePatternNum < paramter.needCalculateHopPatList.Count + paramter.allocatedHopPatList.Count)
                return false;

            // Emptying first makes each pattern's length equal the number of slots already filled,
            // which IsChannelUseable relies on.
            ClearNeedCalculateHP(ref paramter);
            for (byte slotId = 0; slotId < MaxSlotsNum; slotId++)
            {
                // startChannelId is shared across slots and patterns, so each search begins after
                // the last channel chosen; the first failing slot stops the loop and leaves the
                // patterns partly filled.
                result = CalculateOnSlot(modeCode, slotId, ref startChannelId, ref paramter);
                if (result == false)
                    break;
            }

            // Runs whether or not the calculation succeeded.
            if (!isLegacyMethodUsed)
                GetAdvChannelBit(this.adverChannelSelected, ref paramter.adverChannelSelectedBit);
            return result;
        }

        private bool IsAdvSelectedCH(byte chId, ref HoppingPatternInputPara hopPara)
        {
            bool result = false;
            for (byte i = 0; i < adverChannelSelected.Count; i++)
            {
                // Compares against chId plus the offset, so chId here is taken as a channel offset
                // rather than a PatternChannel index.
                if (adverChannelSelected[i] == chId + ChannelNumOffset)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private byte GetBlackCHLimit(byte hPDep, byte totalPtnCnt)
        {
            byte blackChReservedNumLimit = 0;
            // Only depth 4 gives a non-zero limit: 6 for one pattern and 1 for two. Every other
            // combination gives 0.
            switch (hPDep)
            {
                case 2:
                    blackChReservedNumLimit = 0;
                    break;

                case 4:
                    switch (totalPtnCnt)
                    {
                        case 1:
                            blackChReservedNumLimit = 6;
                            break;

                        case 2:
                            blackChReservedNumLimit = 1;
                            break;

                        default:
                            blackChReservedNumLimit = 0;
                            break;
                    }
                    break;

                case 8:
                    blackChReservedNumLimit = 0;
                    break;

                default:
                    blackChReservedNumLimit = 0;
                    break;
            }

            return blackChReservedNumLimit;
        }

        private bool CalculateOnSlot(OperationModeTypes modeCode, byte slotNum, ref byte startId, ref HoppingPatternInputPara hopPara)
        {
            bool result = true;
            byte channelUseableId = ErrorFlag;
            byte intervalSlotNum = 0;

            // Spacing radius for FindBestChannel: 1 slot in Expert mode and 3 otherwise.
            if (modeCode == OperationModeTypes.Expert)
                intervalSlotNum = MaxExpertModeInterval;
            else
                intervalSlotNum = MaxEasyModeInterval;

            for (int needPatId = 0; needPatId < hopPara.needCalculateHopPatList.Count; needPatId++)
            {
                channelUseableId = ErrorFlag;
                // Tries the strictest search first, then one that drops the spacing rule, then one
                // that also allows repeats within the pattern.
                channelUseableId = FindBestChannel(intervalSlotNum, startId, slotNum, needPatId, hopPara);
                //寻找能用的channel
                if (channelUseableId == ErrorFlag)
                {
                    channelUseableId = FindNotAtSamePatternChannel(startId, slotNum, needPatId, hopPara);
                }

                if (channelUseableId == ErrorFlag)
                {
                    channelUseableId = FindUsableChannel(startId, slotNum, needPatId, hopPara);
                }

                if (channelUseableId != ErrorFlag)
                {
                    // Stores the channel number from PatternChannel, not the index.
                    hopPara.needCalculateHopPatList[needPatId].hoppPattern.Add(PatternChannel[channelUseableId]);
                    // The next search starts one index later, wrapping at 16; for example, index
                    // 15 gives 0.
                    startId = ++channelUseableId;
                    if (startId == MaxChannelsNum)
                        startId = 0;
                }
                else
                {
                    // One pattern without a channel fails the whole slot, and the patterns after
                    // it are not tried.
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds a pattern channel list when it not shows as in channel spacing before the same channel having been searched.
        /// </summary>
        /// <param name="intervalSlotNum">count of the slot not to be existed in same slot index as searching slot.</param>
        /// <param name="startId">search start index.</param>
        /// <param name="slotNum">the slot index which is searched</param>
        /// <param name="needPatId">the pattern to be comtinue searching the channel</param>
        /// <param name="hopPara">usable resource for the search algorithm</param>
        /// <returns>channel index in hoping pattern.</returns>
        private byte FindBestChannel(byte intervalSlotNum, byte startId, byte slotNum, int needPatId, HoppingPatternInputPara hopPara)
        {
            byte channelUseableId = ErrorFlag;
            bool flag = true;
            byte channelId = startId;
            byte delta = 0;
            // Scans all 16 indexes circularly from startId, so the first qualifying index after
            // the start wins.
            for (int i = 0; i < MaxChannelsNum; i++)
            {
                if (IsChannelUseable(channelId, slotNum, needPatId, hopPara))
                {
                    //check channel pattern on slot is the same as one of all selected channel on slot range
                    flag = true;
                    // Rejects a channel already used anywhere in this pattern.
                    foreach (byte chan in hopPara.needCalculateHopPatList[needPatId].hoppPattern)
                    {
                        if (PatternChannel[channelId] == chan)
                        {
                            flag = false;
                            break;
                        }
                    }
                    //compare current search channel with the allocatedHopPat channels
                    if (flag)
                    {
                        foreach (HoppingPatternInfo hpPat in hopPara.allocatedHopPatList)
                        {
                            // Rejects a channel an allocated pattern uses within intervalSlotNum
                            // slots on either side; for example, Easy mode at slot 1 checks slots
                            // 0, 2, 3 and 4.
                            for (delta = 1; delta <= intervalSlotNum; delta++)
                            {
                                if (0 <= slotNum - delta)
                                {
                                    if (hpPat.hoppPattern[slotNum - delta] == PatternChannel[channelId])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                                if (slotNum + delta < MaxSlotsNum)
                                {
                                    if (hpPat.hoppPattern[slotNum + delta] == PatternChannel[channelId])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }
                            }

                            if (!flag)
                            {
                                break;
                            }
                        }
                    }

                    //search channel from hoppingpattern list to be created
                    if (flag)
                    {
                        foreach (HoppingPatternInfo hpPat in hopPara.needCalculateHopPatList)
                        {
                            // Patterns still being built are checked only at earlier slots,
                            // because later slots are not filled yet.
                            for (delta = 1; delta <= intervalSlotNum; delta++)
                            {
                                if (0 <= slotNum - delta)
                                {
                                    if (hpPat.hoppPattern[slotNum - delta] == PatternChannel[channelId])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                            }
                            if (!flag)
                            {
                                break;
                            }
                        }
                    }

                    if (flag)
                    {
                        channelUseableId = channelId;
                        break;
                    }
                }

                channelId++;
                if (channelId == MaxChannelsNum)
                    channelId = 0;
            }

            return channelUseableId;
        }

        private byte FindNotAtSamePatternChannel(byte startId, byte slotNum, int needPatId, HoppingPatternInputPara hopPara)
        {
            byte channelUseableId = ErrorFlag;
            bool flag = true;
            byte channelId = startId;

            // Same circular scan as FindBestChannel, but without the spacing checks against other
            // patterns.
            for (int i = 0; i < MaxChannelsNum; i++)
            {
                if (IsChannelUseable(channelId, slotNum, needPatId, hopPara))
                {
                    //check channel pattern on slot is the same as one of all selected channel on slot range
                    flag = true;
                    foreach (byte chan in hopPara.needCalculateHopPatList[needPatId].hoppPattern)
                    {
                        if (PatternChannel[channelId] == chan)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        channelUseableId = channelId;
                        break;
                    }
                }

                channelId++;
                if (channelId == MaxChannelsNum)
                    channelId = 0;
            }

            return channelUseableId;
        }

        private byte FindUsableChannel(byte startId, byte slotNum, int needPatId, HoppingPatternInputPara hopPara)
        {
            byte channelUseableId = ErrorFlag;
            byte channelId = startId;
            // Last resort: the first channel that IsChannelUseable passes, even if it repeats
            // within the pattern.
            for (int i = 0; i < MaxChannelsNum; i++)
            {
                if (IsChannelUseable(channelId, slotNum, needPatId, hopPara))
                {
                    channelUseableId = channelId;
                    break;
                }

                channelId++;
                if (channelId == MaxChannelsNum)
                    channelId = 0;
            }

            return channelUseableId;
        }

        private bool IsChannelUseable(int chId, byte slotNUm, int needPatId, HoppingPatternInputPara hopPara)
        {
            bool flag = true;

            // Provision type 1 or 2 each excludes one fixed channel; other values exclude none.
            if (this.HPProvType == 1 && PatternChannel[chId] == 0x0F)  // channel 15
            {
                flag = false;
            }
            if (this.HPProvType == 2 && PatternChannel[chId] == 0x19)  // channel 25
            {
                flag = false;
            }

            //Channel conflict Extraction
            if (flag)
            {
                // Legacy mode excludes every advertisement channel. Otherwise only the random
                // subset is excluded, so the one channel GetRandomAdvChannels dropped stays
                // usable.
                if (this.isLegacyMethodUsed)
                {
                    foreach (byte badCh in hopPara.adverChannel)
                    {
                        if (badCh == PatternChannel[chId])
                        {
                            flag = false;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (byte badCh in this.adverChannelSelected)
                    {
                        if (badCh == PatternChannel[chId])
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }

            if (flag)
            {
                // A false entry in blackChannel excludes the channel.
                if (!hopPara.blackChannel[PatternChannel[chId] - ChannelNumOffset])
                {
                    flag = false;
                }
            }

            if (flag)
            {
                if (!hopPara.needCalculateHopPatList[needPatId].enableChannel[PatternChannel[chId] - ChannelNumOffset])
                {
                    flag = false;
                }
            }

            //find a unused pattern channel in other's the same slot
            if (flag)
            {
                // Allocated patterns must already hold an entry for this slot.
                foreach (HoppingPatternInfo hopPat in hopPara.allocatedHopPatList)
                {
                    if (hopPat.hoppPattern[slotNUm] == PatternChannel[chId])
                    {
                        flag = false;
                        break;
                    }
                }
            }

            //compare with the channel already set on this slot in the patterns to be created
            if (flag)
            {
                foreach (HoppingPatternInfo hopPat in hopPara.needCalculateHopPatList)
                {
                    // Only patterns that have already been given a channel for this slot (length
                    // slot+1) are compared, so the pattern being filled is skipped and no two new
                    // patterns share a channel in one slot.
                    if (((slotNUm + 1) == hopPat.hoppPattern.Count)
                        && hopPat.hoppPattern[slotNUm] == PatternChannel[chId])
                    {
                        flag = false;
                        break;
                    }
                }
            }

            // When the depth is not 1, the channel must also stay clear of the depth window of
            // each non-empty pattern, allocated or new.
            if (flag && hPDepth != 0x01)
            {
                //compare current channel in   hoppingPatten - allocatedHopPat
                foreach (HoppingPatternInfo hopPat in hopPara.allocatedHopPatList)
                {
                    if (hopPat.hoppPattern.Count > 0)
                    {
                        flag = IsChNoConflict(chId, slotNUm, hopPat);
                        if (!flag)
                        {
                            break;
                        }
                    }
                }
            }

            if (flag && hPDepth != 0x01)
                foreach (HoppingPatternInfo hopPat in hopPara.needCalculateHopPatList)
                {
                    if (hopPat.hoppPattern.Count > 0)
                    {
                        flag = IsChNoConflict(chId, slotNUm, hopPat);
                        if (!flag)
                        {
                            break;
                        }
                    }
                }

            return flag;
        }

        private bool IsChNoConflict(int chId, byte slotNum, HoppingPatternInfo hopInfo)
        {
            bool result = true;

            int checkSlot = 0;
            // The window runs from slot−depth+1 to slot+depth−1 and wraps by 11 once in either
            // direction; for example, depth 4 at slot 1 checks slots 9, 10, 0, 1, 2, 3 and 4.
            int startSlotIndex = slotNum - hPDepth + 1;
            int endSlotIndex = slotNum + hPDepth;

            for (int i = startSlotIndex; i < endSlotIndex; i++)
            {
                checkSlot = i;
                if (i < 0)
                    checkSlot += MaxSlotsNum;

                if (i >= MaxSlotsNum)
                    checkSlot -= MaxSlotsNum;

                // Slots a partly built pattern has not reached yet are skipped.
                if (checkSlot < hopInfo.hoppPattern.Count && hopInfo.hoppPattern[checkSlot] == PatternChannel[chId])
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        private void ClearNeedCalculateHP(ref HoppingPatternInputPara hopPara)
        {
            // The list of patterns stays the same; only their channels are emptied.
            for (int i = 0; i < hopPara.needCalculateHopPatList.Count; i++)
            {
                hopPara.needCalculateHopPatList[i].hoppPattern.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Width of the window IsChNoConflict checks. The default of 1 turns the window checks off.
        /// </summary>
        public byte HPDepth
        {
            get { return hPDepth; }
            set { hPDepth = value; }
        }

        /// <summary>
        /// Values 1 and 2 each exclude one channel in IsChannelUseable.
        /// </summary>
        public byte HPProvType
        {
            get { return hpProvType; }
            set { hpProvType = value; }
        }

        /// <summary>
        /// When true, CalculateHoppingPattern neither rebuilds adverChannelSelected nor writes
        /// adverChannelSelectedBit, and IsChannelUseable excludes the full advertisement list.
        /// </summary>
        public bool IsLegacyMethodUsed
        {
            get
            {
                return isLegacyMethodUsed;
            }
            set
            {
                isLegacyMethodUsed = value;
            }
        }
    }
}
