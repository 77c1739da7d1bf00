/*
 * Holds process-wide configurator state in static fields: a super-user flag, the local and partner
 * gateway version types, and the version in effect together with its subnet, BBR and field-device
 * limits and its redundancy flag. SetCurrVerByPairVers picks the effective version from the two
 * and assigns it through CurrVer, whose setter recomputes the limits. The limit getters therefore
 * stay in step with the version only when it is changed through that property. The static defaults
 * start everything at HPD with the index-0 limits.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// 管理全局系统数据
    /// </summary>
    public static class GlobalSysData
    {
        /// <summary>
        /// 在Configurator中标识是否为超级用户
        /// </summary>
        public static bool IsSuperUser
        {
            get
            {
                return isSuperUser;
            }
            set
            {
                isSuperUser = value;
            }
        }

        /// <summary>
        /// 当前版本（综合自身和对方网关）
        /// </summary>
        public static CFGVersionType CurrVer
        {
            get
            {
                return currVer;
            }
            // Assigning only the field would leave the limit fields describing the previous
            // version; the setter refreshes all four by passing them by ref.
            set
            {
                //改变当前版本
                currVer = value;
                //根据当前版本更改对应的控制及许可范围
                SetMaxNumByVer(currVer, ref subnetMaxNum_currVer, ref bBRMaxNum_currVer, ref fieldDevMaxNum_currVer, ref rd_currVer);
            }
        }

        /// <summary>
        /// 自身版本
        /// </summary>
        public static CFGVersionType CurrVer_My
        {
            get
            {
              return currVer_my;
            }
            set { currVer_my = value; }
        }

        /// <summary>
        /// 对方版本
        /// </summary>
        public static CFGVersionType CurrVer_Pair
        {
            get
            {
                return currVer_pair;
            }
            set { currVer_pair = value; }
        }

        /// <summary>
        /// 当前版本对应的子网数
        /// </summary>
        public static int SubnetMaxNum_currVer
        {
            // Read-only; this limit and the ones below change only through the CurrVer setter.
            get
            {
                return subnetMaxNum_currVer;
            }
        }

        /// <summary>
        /// 当前版本对应的接入点数
        /// </summary>
        public static int BBRMaxNum_currVer
        {
            get
            {
                return bBRMaxNum_currVer;
            }
        }

        /// <summary>
        /// 当前版本对应的支持的设备数
        /// </summary>
        public static int FieldDevMaxNum_currVer
        {
            get
            {
                return fieldDevMaxNum_currVer;
            }
        }

        /// <summary>
        /// 当前版本是否为冗余型
        /// </summary>
        public static bool RD_currVer
        {
            get
            {
                return rd_currVer;
            }

        }

        /// <summary>
        /// 根据传进来的版本，改变所传入的当前版本限定值
        /// </summary>
        /// <param name="ver"></param>
        /// <param name="netNum"></param>
        /// <param name="bbrNum"></param>
        /// <param name="devNum"></param>
        /// <param name="isRD"></param>
        public static void SetMaxNumByVer(CFGVersionType ver, ref int netNum, ref int bbrNum, ref int devNum, ref bool isRD)
        {
            // Each version maps to one fixed index into the three AppConst limit arrays: HPD 0,
            // 3000 1, MICRO410 2, 410 3, and 255 or any unlisted value 4. Only the index-4 case
            // reports non-redundant. The ref parameters let callers compute limits for any version
            // without touching the stored state.
            switch (ver)
            {
                case CFGVersionType.CFG_VERTYPE_HPD:
                    netNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep1[0];
                    bbrNum = AppConst.CFGLicense_Limit.BBRSysMaxNum[0];
                    devNum = AppConst.CFGLicense_Limit.FieldDevSysMaxNum[0];
                    isRD = true;
                    break;
                case CFGVersionType.CFG_VERTYPE_3000:
                    netNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep1[1];
                    bbrNum = AppConst.CFGLicense_Limit.BBRSysMaxNum[1];
                    devNum = AppConst.CFGLicense_Limit.FieldDevSysMaxNum[1];
                    isRD = true;
                    break;
                case CFGVersionType.CFG_VERTYPE_MICRO410:
                    netNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep1[2];
                    bbrNum = AppConst.CFGLicense_Limit.BBRSysMaxNum[2];
                    devNum = AppConst.CFGLicense_Limit.FieldDevSysMaxNum[2];
                    isRD = true;
                    break;
                case CFGVersionType.CFG_VERTYPE_410:
                    netNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep1[3];
                    bbrNum = AppConst.CFGLicense_Limit.BBRSysMaxNum[3];
                    devNum = AppConst.CFGLicense_Limit.FieldDevSysMaxNum[3];
                    isRD = true;
                    break;
                case CFGVersionType.CFG_VERTYPE_255:
                default:
                    netNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep1[4];
                    bbrNum = AppConst.CFGLicense_Limit.BBRSysMaxNum[4];
                    devNum = AppConst.CFGLicense_Limit.FieldDevSysMaxNum[4];
                    isRD = false;
                    break;
            }
        }

        /// <summary>
        /// 根据自身版本和对方版本求出当前版本
        /// </summary>
        /// <param name="ver_my"></param>
        /// <param name="ver_pair"></param>
        public static void SetCurrVerByPairVers(CFGVersionType ver_my, CFGVersionType ver_pair)
        {
            // Starts from the local version and takes the partner's only when the partner ranks
            // lower in the order HPD, 3000, MICRO410, 410, 255, so the result is the lesser of the
            // two. Example: local 3000 with partner 410 gives 410, while local 410 with partner
            // HPD stays 410. A local value outside these cases is kept as is.
            CFGVersionType ver_curr = ver_my;
            switch (ver_my)
            {
                case CFGVersionType.CFG_VERTYPE_HPD:
                    if (ver_pair == CFGVersionType.CFG_VERTYPE_3000 || ver_pair == CFGVersionType.CFG_VERTYPE_410 || ver_pair == CFGVersionType.CFG_VERTYPE_255 
                        || ver_pair == CFGVersionType.CFG_VERTYPE_MICRO410)
                    {
                        ver_curr = ver_pair;
                    }
                    break;
                case CFGVersionType.CFG_VERTYPE_3000:
                    if (ver_pair == CFGVersionType.CFG_VERTYPE_410 || ver_pair == CFGVersionType.CFG_VERTYPE_255 || ver_pair == CFGVersionType.CFG_VERTYPE_MICRO410)
                    {
                        ver_curr = ver_pair;
                    }
                    break;
                case CFGVersionType.CFG_VERTYPE_MICRO410:
                    if (ver_pair == CFGVersionType.CFG_VERTYPE_410 || ver_pair == CFGVersionType.CFG_VERTYPE_255 )
                    {
                        ver_curr = ver_pair;
                    }
                    break;
                case CFGVersionType.CFG_VERTYPE_410:
                    if (ver_pair == CFGVersionType.CFG_VERTYPE_255)
                    {
                        ver_curr = ver_pair;
                    }
                    break;
                case CFGVersionType.CFG_VERTYPE_255:
                    break;
            }
            // CurrVer is assigned first so its setter recalculates the limits; the two source
            // versions are stored after it.
            CurrVer = ver_curr;
            CurrVer_My = ver_my;
            CurrVer_Pair = ver_pair;
        }

        /// <summary>
        /// 是否为超级用户
        /// </summary>
        private static bool isSuperUser = false;
        //现在的版本
        private static CFGVersionType currVer = CFGVersionType.CFG_VERTYPE_HPD;
        //自身版本
        private static CFGVersionType currVer_my = CFGVersionType.CFG_VERTYPE_HPD;
        //对方版本
        private static CFGVersionType currVer_pair = CFGVersionType.CFG_VERTYPE_HPD;
        /// <summary>
        /// These initial values equal what SetMaxNumByVer yields for HPD, which matches the default
        /// currVer, so the limits agree with the version before any version is set.
        /// </summary>
        private static int subnetMaxNum_currVer = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep1[0];
        private static int bBRMaxNum_currVer = AppConst.CFGLicense_Limit.BBRSysMaxNum[0];
        private static int fieldDevMaxNum_currVer = AppConst.CFGLicense_Limit.FieldDevSysMaxNum[0];
        private static bool rd_currVer = true;

    }
}
