/*
 * Groups hopping-pattern inputs as plain lists: patterns to reallocate, patterns to calculate
 * anew, the adverChannel selection flags and channel numbers, and per-channel blackChannel flags.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public class HoppingPatternInputPara
    {
        public List<HoppingPatternInfo> allocatedHopPatList = new List<HoppingPatternInfo>();// need to be re_allocatedHopPat
        public List<HoppingPatternInfo> needCalculateHopPatList = new List<HoppingPatternInfo>();// need to be NEW-calculated
        public List<bool> adverChannelSelectedBit = new List<bool>();
        public List<Byte> adverChannel = new List<byte>();
        public List<bool> blackChannel = new List<bool>();
    }
}
