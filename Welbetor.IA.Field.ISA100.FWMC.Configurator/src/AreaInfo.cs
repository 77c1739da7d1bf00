using System.Collections.Generic;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    //对应数据区域对话框
    public class AreaInfo
    {
        /// <summary>
        /// 访问点列表
        /// </summary>
        public List<DevIconInfo> BBRDevList = new List<DevIconInfo>();

        public List<DevIconInfo> RTDevList = new List<DevIconInfo>();

        /// <summary>
        /// 复合节点列表
        /// </summary>
        public List<IODevInfo> IODevList = new List<IODevInfo>();

        /// <summary>
        /// 已选择的复合节点列表
        /// </summary>
        public List<IODevInfo> SelectedIODevList = new List<IODevInfo>();
    }

    /// <summary>
    /// None of these fields has an initializer, so the strings start as null and the floats as 0.
    /// </summary>
    public class DevIconInfo
    {
        /// <summary>
        /// 设备Tag
        /// </summary>
        public string DevTag;
        /// <summary>
        /// 位置X
        /// </summary>
        public float LocationX;
        /// <summary>
        /// 位置Y
        /// </summary>
        public float LocationY;
        /// <summary>
        /// 主节点Tag
        /// </summary>
        public string PrimaryDevTag;
        /// <summary>
        /// 副节点Tag
        /// </summary>
        public string SecondlyDevTag;
        
    }

    /// <summary>
    /// Derives from DevIconInfo, so it carries the same tag, position and parent tags.
    /// </summary>
    public class IODevInfo : DevIconInfo
    {
        /// <summary>
        /// 包含的所有IO模块的数量
        /// </summary>
        public int IncludedDevNum;
    }

}
