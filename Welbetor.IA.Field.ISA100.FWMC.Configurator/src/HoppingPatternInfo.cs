/*
 * Holds one hopping pattern: its index, per-channel enable flags and the ordered channel sequence.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public class HoppingPatternInfo
    {
        public Byte patternIndex;
        public List<bool> enableChannel = new List<bool>();
        public List<Byte> hoppPattern = new List<Byte>();
    }
}
