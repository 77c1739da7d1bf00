/*
 * Holds menu text, message definitions and log definitions that MNTLangReader reads from language
 * XML; both lists start empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public class LanguageTextData
    {
        public MNTMenuText menu;
        public List<msgDef> msgList = new List<msgDef>();

        public List<logDefination> logList = new List<logDefination>();
    }
}
