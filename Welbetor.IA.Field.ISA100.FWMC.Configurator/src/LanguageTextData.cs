/*
 * Holds the loaded language text: the menu text and the message definitions read by CFGLangReader.
 */
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public class LanguageTextData
    {
        public CFGMenuText menu;
        public List<msgDef> msgList = new List<msgDef>();
    }
}
