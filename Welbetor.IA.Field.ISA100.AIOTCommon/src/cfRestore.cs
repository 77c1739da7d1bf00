/*
 * Serializable holder for two public lists, one of cfFiles and one of cfObjsForDB.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    [Serializable]
    public class cfRestore
    {
        /// <summary>
        /// Both lists start empty, not null, so callers can add immediately.
        /// </summary>
        public List<cfFiles> CFFileInforList = new List<cfFiles>();
        public List<cfObjsForDB> CFFileObjectList = new List<cfObjsForDB>();
    }
}
