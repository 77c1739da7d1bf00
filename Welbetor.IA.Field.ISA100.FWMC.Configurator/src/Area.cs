using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    [Serializable]
    public class Area
    {
        #region Data Structure

        /// <summary>
        /// 父节点信息以及位置
        /// </summary>
        [Serializable]
        public class IconInfor
        {
            /// <summary>
            /// 当前Icon对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;
            
            /// <summary>
            /// 位置X
            /// </summary>
            public float LocationX = 0;
            
            /// <summary>
            /// 位置Y
            /// </summary>
            public float LocationY = 0;

            /// <summary>
            /// Only a tag and a map position are kept here; no device settings are copied into the
            /// area.
            /// </summary>
            public string DevTag;
        }

        /// <summary>
        /// 区域数据
        /// </summary>
        [Serializable]
        public class AreaInforData
        {
            public string AreaName;//区域名

            /// <summary>
            /// Ties the area to a subnet by ID, using the same 16-bit type as
            /// SubnetInforData.SubnetID.
            /// </summary>
            public ushort SubnetID;

            /// <summary>
            /// 当前Area对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;

            /// <summary>
            /// The background image has its own DB index, separate from the area's indexForDB.
            /// </summary>
            public int imageIndexForDB = 0;
            public string BackgroundImageName = "";
            /// <summary>
            /// Null until an image is loaded. BackgroundImageName, by contrast, starts as an empty
            /// string.
            /// </summary>
            public byte[] ByteArrayForBackgroundImage = null;

            public string Description = "";

        }

        /// <summary>
        /// 注释信息
        /// </summary>
        [Serializable]
        public class Comment
        {
            /// <summary>
            /// 当前Comment对应数据库中的Index
            /// </summary>
            public int indexForDB = 0;

            /// <summary>
            /// 位置X
            /// </summary>
            public float LocationX = 0;
            /// <summary>
            /// 位置Y
            /// </summary>
            public float LocationY = 0;
            /// <summary>
            /// 大小
            /// </summary>
            public byte FontSize;
            /// <summary>
            /// 颜色
            /// </summary>
            public byte FontColorIndex;
            /// <summary>
            /// 注释文字
            /// </summary>
            public string Text;
        }
        #endregion

        #region Propertys
        /// <summary>
        /// 区域数据
        /// </summary>
        public AreaInforData AreaInfor = new AreaInforData();

        /// <summary>
        /// 区域里BBR列表
        /// </summary>
        public List<IconInfor> BBRList = new List<IconInfor>();

        /// <summary>
        /// 区域里FieldDev列表
        /// </summary>
        public List<IconInfor> FieldDevList = new List<IconInfor>();

        /// <summary>
        /// 区域里GroupDev列表
        /// </summary>
        public List<IconInfor> GroupDevList = new List<IconInfor>();

        /// <summary>
        /// 区域里注释列表
        /// </summary>
        public List<Comment> CommentList = new List<Comment>();
        #endregion
    }
}
