/*
 * Holds one dotted-decimal address, either a host address or a subnet mask, in two forms: the
 * string ipAddress and the numeric ipAddressCode, converted through CommonAlgorithm. The four
 * octet properties read and rewrite parts of the string, and each write recomputes the numeric
 * form and raises a change notification for binding. ErrorCheck validates the current value with
 * the host or mask rules chosen at construction and, on failure, sets ErrorCode and IsWarning
 * through SetWarning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class YFGWIPAddrBoxViewModel : ViewModelBase
    {
        #region View

        /// <summary>
        /// the first section of IP Address
        /// </summary>
        public string StrNumFirst
        {
            set
            {
                // The octet is stored and ipAddressCode recomputed before the notification, so a
                // listener reading IPAddressCode sees the new value.
                this.setPartOfIPAddr(value, 0);
                this.NotifyPropertyChanged("StrNumFirst");
            }
            get { return this.getPartOfIPAddr(0); }
        }
        /// <summary>
        /// the second section of IP Address
        /// </summary>
        public string StrNumSecond
        {
            set
            {
                this.setPartOfIPAddr(value, 1);
                this.NotifyPropertyChanged("StrNumSecond");
            }
            get { return this.getPartOfIPAddr(1); }
        }

        /// <summary>
        /// the third section of IP Address
        /// </summary>
        public string StrNumThird
        {
            set
            {
                this.setPartOfIPAddr(value, 2);
                this.NotifyPropertyChanged("StrNumThird");
            }
            get { return this.getPartOfIPAddr(2); }
        }
        /// <summary>
        /// the fourth section of IP Address
        /// </summary>
        public string StrNumFourth
        {
            set
            {
                this.setPartOfIPAddr(value, 3);
                this.NotifyPropertyChanged("StrNumFourth");
            }
            get { return this.getPartOfIPAddr(3); }
        }
        /// <summary>
        /// IP address is error or not;
        /// this will be used as binding with "IsWarning" property.
        /// </summary>
        public bool IsWarning
        {
            get
            {
                return isWarning;
            }
            set
            {
                // The notification is raised on every set, even when the value has not changed.
                this.isWarning = value;
                this.NotifyPropertyChanged("IsWarning");
            }
        }
        private bool isWarning = false;

        /// <summary>
        /// Starts true. ClearWarning sets it to true again and raises its notification, leaving
        /// IsWarning and ErrorCode as they were.
        /// </summary>
        public bool IsClearWarning
        {
            get { return isClearWarning; }
            set { isClearWarning = value; this.NotifyPropertyChanged("IsClearWarning"); }
        }
        private bool isClearWarning = true;
        /// <summary>
        /// the ErrorCode of IP address Error;
        /// this will be used as binding with "IsWarning" property.
        /// </summary>
        public int ErrorCode
        {
            get { return errorCode; }
            set { this.errorCode = value; this.NotifyPropertyChanged("ErrorCode"); }
        }
        private int errorCode = 0;

        #endregion

        #region Data

        /// <summary>
        /// IP Address come from config file.(YFGWX)
        /// </summary>
        private string ipAddress;

        public string IPAddress
        {
            get { return ipAddress; }
        }
        private uint ipAddressCode;

        public uint IPAddressCode
        {
            get { return ipAddressCode; }
        }

        private bool isMaskIP;

        private List<uint> maskIPAddrList;

        #endregion

        /// <summary>
        /// Leaves ipAddress null and isMaskIP false; the octet properties need a non-null address,
        /// so they need one of the other constructors.
        /// </summary>
        public YFGWIPAddrBoxViewModel()
        {

        }

        public YFGWIPAddrBoxViewModel(uint ipCode, bool isMask)
        {
            this.ipAddressCode = ipCode;
            string strIP = CommonAlgorithm.GetStringFromUintIP(ipAddressCode);
            this.ipAddress = strIP;
            this.isMaskIP = isMask;
            // Only mask instances build the list of allowed mask codes, and ErrorCheck reads that
            // list only on the mask path.
            if (this.isMaskIP)
            {
                this.initMaskIpAddrList();
            }
        }

        public YFGWIPAddrBoxViewModel(string ip, bool isMask)
        {
            this.ipAddress = ip;
            this.ipAddressCode = CommonAlgorithm.GetUintIPFromString(ipAddress);
            this.isMaskIP = isMask;
            if (this.isMaskIP)
            {
                this.initMaskIpAddrList();
            }
        }


        /// <summary>
        /// validate ipAddr
        /// </summary>
        /// <param name="IPstr"></param>
        /// <returns></returns>
        private bool validateIpAddr(string IPstr)
        {
            bool isIPAddrValid = true;
            try
            {
                CultureInfo invCulture = System.Globalization.CultureInfo.InvariantCulture;
                // Fewer than four parts makes an index below throw, which the catch turns into an
                // invalid result; parts after the fourth are not checked.
                string[] ss = IPstr.Split('.');
                // The first octet must be 1..254 and the others 0..255. An empty part fails at
                // once, and a non-numeric or negative part makes ushort.Parse throw into the
                // catch, which returns false.
                if (ss[0] == "" || ushort.Parse(ss[0], invCulture) > 254 ||
                 ushort.Parse(ss[0], invCulture) == 0)
                {
                    isIPAddrValid = false;
                }
                else if (ss[1] == "" || ushort.Parse(ss[1], invCulture) > 255)
                {
                    isIPAddrValid = false;
                }
                else if (ss[2] == "" || ushort.Parse(ss[2], invCulture) > 255)
                {
                    isIPAddrValid = false;
                }
                else if (ss[3] == "" || ushort.Parse(ss[3], invCulture) > 255)
                {
                    isIPAddrValid = false;
                }
                else if (IPstr == "127.0.0.1")
                {
                    // Only this exact string is rejected; other 127.x addresses pass.
                    isIPAddrValid = false;
                }
                else if ((byte.Parse(ss[0],invCulture) & 0xf0) == 0xe0)
                {
                    // The check above rejects first octets 224..239, whose top four bits are 1110:
                    // 230 is 0xE6 and masks to 0xE0, while 240 masks to 0xF0 and passes.
                    // byte.Parse cannot overflow there because the first octet is already known to
                    // be 254 or less.
                    isIPAddrValid = false;
                }
                return isIPAddrValid;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// validate maskAddr
        /// </summary>
        /// <param name="IPstr"></param>
        /// <returns></returns>
        private bool validateMaskAddr(string IPstr)
        {
            bool isMaskValid = true;
            try
            {
                CultureInfo invCulture = System.Globalization.CultureInfo.InvariantCulture;
                string[] ss = IPstr.Split('.');

                // Uses the same part rules as validateIpAddr, except that the first octet may be
                // 255 and no address is singled out; whether the bits form a mask is left to
                // ErrorCheck.
                if (ss[0] == "" || ushort.Parse(ss[0], invCulture) > 255 || ushort.Parse(ss[0], invCulture) == 0)
                {
                    isMaskValid = false;
                }
                else if (ss[1] == "" || ushort.Parse(ss[1], invCulture) > 255)
                {
                    isMaskValid = false;
                }
                else if (ss[2] == "" || ushort.Parse(ss[2], invCulture) > 255)
                {
                    isMaskValid = false;
                }
                else if (ss[3] == "" || ushort.Parse(ss[3], invCulture) > 255)
                {
                    isMaskValid = false;
                }
                return isMaskValid;
            }
            catch
            {
                return false;
            }
        }

        private string getPartOfIPAddr(int index)
        {
            string strPart = string.Empty;
            // Needs at least index + 1 parts; with fewer, IndexOutOfRangeException reaches the
            // property getter.
            string[] ipArr = ipAddress.Split('.');
            strPart = ipArr[index];
            return strPart;
        }

        private void setPartOfIPAddr(string partIP, int index)
        {

            string fullIP = ipAddress;
            string[] ipArr = fullIP.Split('.');
            ipArr[index] = partIP;
            fullIP = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", ipArr[0], ipArr[1],
                ipArr[2], ipArr[3]);
            this.ipAddress = fullIP;
            this.ipAddressCode = CommonAlgorithm.GetUintIPFromString(ipAddress);

        }

        private void initMaskIpAddrList()
        {
            // Shifting 0xFFFFFFFE left until it reaches 0 gives 31 values, 0xFFFFFFFE down to
            // 0x80000000, which are the masks with 31 down to 1 leading one bits; 0xFFFFFFFF and 0
            // are not in the list.
            uint tempMaskValue = 0xfffffffe;
            maskIPAddrList = new List<uint>();
            do
            {
                maskIPAddrList.Add(tempMaskValue);
                tempMaskValue <<= 1;
            } while (tempMaskValue != 0);
        }

        public void SetWarning(int errCode)
        {
            ErrorCode = errCode;
            IsWarning = true;
        }

        public void ClearWarning()
        {
            IsClearWarning = true;
        }
        /// <summary>
        /// error Check
        /// </summary>
        /// <returns></returns>
        public bool ErrorCheck()
        {
            bool isErrFree = true;
            // Runs at the start of every check, before any new warning is set.
            this.ClearWarning();
            if (this.isMaskIP)
            {
                isErrFree = validateMaskAddr(ipAddress);
                if (isErrFree)
                {
                    isErrFree = maskIPAddrList.Contains(ipAddressCode);
                }
                if (!isErrFree)
                {
                    // Mask failures report 203, and host address failures report 204.
                    this.SetWarning(203);
                }
            }
            else
            {
                isErrFree = validateIpAddr(ipAddress);
                if (!isErrFree)
                {
                    this.SetWarning(204);
                }

            }
            return isErrFree;
        }
    }
}
