/*
 * Serializable holder for the IDs of subnets recorded as changed.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    [Serializable]
    public class ParameterFor410CommondData
    {
        public List<ushort> ChangedSubnetIDList = new List<ushort>();
    }
}
