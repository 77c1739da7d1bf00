using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Everything for one map area, meaning its settings, background image, icon positions and text
    /// comments, kept together for serialization.
    /// </summary>
    [Serializable]
    public class AreaData
    {
        public AreaInfoData currentAreaInfo;
        public List<IconInfoData> BBRIconList;
        public List<IconInfoData> FieldIconList;
        public List<IconInfoData> GroupIconList;
        public List<Comment> CommentList;

        /// <summary>
        /// The lists start empty, never null, so callers can add to them without checking.
        /// </summary>
        public AreaData()
        {
            currentAreaInfo = new AreaInfoData();
            BBRIconList = new List<IconInfoData>();
            FieldIconList = new List<IconInfoData>();
            GroupIconList = new List<IconInfoData>();
            CommentList = new List<Comment>();
        }

        [Serializable]
        public class Comment
        {
            /// <summary>
            /// The X Location of comment
            /// </summary>
            public float LocationX;
            /// <summary>
            /// The Y Location of comment
            /// </summary>
            public float LocationY;
            /// <summary>
            /// FontSize
            /// </summary>
            public byte FontSize;
            /// <summary>
            /// The Color index
            /// </summary>
            public byte FontColorIndex;
            /// <summary>
            /// The comment text
            /// </summary>
            public String Text;
        }
        
        /// <summary>
        /// A struct, so assigning currentAreaInfo copies it, though the image byte array is still
        /// shared by reference.
        /// </summary>
        [Serializable]
        public struct AreaInfoData
        {
            //The name of area
            public String AreaName;
            //The subnetID
            public UInt16 NetworkID;
            //to record the background image's name
            public String BackgroundImageName;
            //to save the background image
            public Byte[] ByteArrayForBackgroundImage;
        }

        /// <summary>
        /// A struct, so changing an element read out of a List changes only a copy. The changed
        /// value has to be stored back.
        /// </summary>
        [Serializable]
        public struct IconInfoData
        {
            //to record the icon's name(such as "BBR.gif" or "GroupOfDevices.gif")
            public String iconName;
            //to record the place of icon (x coordinates)
            public float x;
            //to record the place of icon (y coordinates)
            public float y;
        }

    }    
}
