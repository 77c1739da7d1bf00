/*
 * Converts between display strings and values. It covers hex strings for hash codes, EUI-64
 * addresses, join keys and MAC addresses; text labels for provisioning status, device role and
 * user group; a letter code for duocast group ids; and timestamps given as seconds since 1970. It
 * also has two in-place sorts. Most parsers pair with a formatter and must keep the same text, and
 * unrecognized text falls back to a default instead of failing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class StringFunc
    {    
        /// <summary>
        /// Writes each byte as two upper-case hex digits with no separator, so {0x0A, 0xFF} gives
        /// "0AFF".
        /// </summary>
        public static string GetStringFromMD5Code(byte[] code)
        {
            string stradd = "";
            for (int i = 0; i < code.Length; i++)
            {
                stradd += code[i].ToString("X2");
            }
            return stradd;
        }

        /// <summary>
        /// Any other value falls to "Waiting", which is also the parser's default.
        /// </summary>
        public static string GetStringFromProvsts(ProvisioningStatus provsts)
        {
            string str = "";
            switch (provsts)
            {
                case ProvisioningStatus.NoProvisioning:
                    str = "Not provision";
                    break;

                case ProvisioningStatus.WaitingProvisioning:
                    str = "Waiting";
                    break;

                case ProvisioningStatus.NowInProvisioning:
                    str = "Now provisioning";
                    break;

                case ProvisioningStatus.SuccessfullyFinished:
                    str = "Provisioned";
                    break;

                case ProvisioningStatus.FailedToProvision:
                    str = "Failed to provision";
                    break;

                default:
                    str = "Waiting";
                    break;
            }
            return str;
        }

        public static ProvisioningStatus GetProvstsFromString(string provstr)
        {
            ProvisioningStatus provsts = ProvisioningStatus.WaitingProvisioning;
            switch (provstr)
            {
                case "Not provision":
                    provsts = ProvisioningStatus.NoProvisioning;
                    break;

                case "Waiting":
                    provsts = ProvisioningStatus.WaitingProvisioning;
                    break;

                case "Now provisioning":
                    provsts = ProvisioningStatus.NowInProvisioning;
                    break;

                case "Provisioned":
                    provsts = ProvisioningStatus.SuccessfullyFinished;
                    break;

                case "Failed to provision":
                    provsts = ProvisioningStatus.FailedToProvision;
                    break;

                default:
                    provsts = ProvisioningStatus.WaitingProvisioning;
                    break;
            }
            return provsts;
        }

        public static string GetStringFromBool(bool enabled)
        {
            string str = "";
            if (enabled)
                str = "Enabled";
            else
                str = "Disabled";
            
            return str;
        }

        /// <summary>
        /// Index 0 means no group and gives an empty string. Any other index becomes a letter
        /// through GetStringFromByte, so 1 gives "A".
        /// </summary>
        public static string GetDuocastGroupIDFromIndex(byte index)
        {
            string str = "";
            if (index == 0)
                str = "";
            else
                str = GetStringFromByte(index);

            return str;
        }

        /// <summary>
        /// Puts a colon after every second byte, so 8 bytes give "0011:2233:4455:6677". If every
        /// byte is zero, the result is an empty string.
        /// </summary>
        public static string GetStringFromEUI64(byte[] EUI64)
        {
            string str = "";
            bool bAllZero = true;
            for (int i = 0; i < EUI64.Length; i++)
            {
                if (EUI64[i] != 0)
                    bAllZero = false;
                str += EUI64[i].ToString("X2");
                if (i % 2 == 1 && i != EUI64.Length - 1)
                    str += ":";
            }
            if (bAllZero)
                str = "";
            return str;
        }
                  
        /// <summary>
        /// Removes the colons and parses up to 8 hex pairs. Shorter input leaves the trailing bytes
        /// zero, a lone last character is ignored, and an empty string gives 8 zero bytes. A
        /// non-hex pair makes byte.Parse throw.
        /// </summary>
        public static byte[] GetEUI64FromString(string strEUI64)
        {
            byte[] array = new byte[8];

            if (strEUI64 != "")  
            {
                string[] strtmparray = strEUI64.Split(':');
                string newstrEUI64 = "";  
                foreach (string strtmp in strtmparray)  
                {
                    newstrEUI64 += strtmp;
                }
                for (int i = 0; i < 8 && i < newstrEUI64.Count() / 2; i++)
                {
                    string str = newstrEUI64[2 * i].ToString() + newstrEUI64[2 * i + 1].ToString();
                    array[i] = byte.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier);
                }
            }
            return array;
        }

        /// <summary>
        /// Any role not listed gives an empty string.
        /// </summary>
        public static string GetStringFromFieldDevRole(CFGFieldDevRoles role)
        {
            string str = "";
            switch(role)
            {
                case CFGFieldDevRoles.IO:
                    str = "IO";
                    break;
                case CFGFieldDevRoles.IOAuto:
                    str = "IO(Auto)";
                    break;
                case CFGFieldDevRoles.Router:
                    str = "Router";
                    break;
                case CFGFieldDevRoles.RouterIO:
                    str = "IO+Router";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Unrecognized text gives IO.
        /// </summary>
        public static CFGFieldDevRoles GetFieldDevRoleFromString(string strRole)
        {
            CFGFieldDevRoles role = CFGFieldDevRoles.IO;
            switch (strRole)
            {
                case "IO":
                    role = CFGFieldDevRoles.IO;
                    break;
                case "IO(Auto)":
                    role = CFGFieldDevRoles.IOAuto;
                    break;
                case "Router":
                    role = CFGFieldDevRoles.Router;
                    break;
                case "IO+Router":
                    role = CFGFieldDevRoles.RouterIO;
                    break;
            }
            return role;
        }
                   
        /// <summary>
        /// Works like the EUI-64 parser, but spaces separate the bytes and up to 16 are read. For
        /// example, "0A 1B" gives 0x0A and 0x1B followed by 14 zero bytes.
        /// </summary>
        public static byte[] GetJoinKeyFromString(string strJoinKey)
        {            
            byte[] JoinKeyArray = new byte[16];
            if (strJoinKey != "") 
            {
                for (int i = 0; i < 16 && i < strJoinKey.Replace(" ", "").Count() / 2; i++)
                {
                    string[] strTmpArray = strJoinKey.Split(' ');
                    string strArray = "";
                    foreach (string TmpStr in strTmpArray)
                    {
                        strArray += TmpStr;
                    }
                    string str = strArray[2 * i].ToString() + strArray[2 * i + 1].ToString();
                    JoinKeyArray[i] = byte.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier);
                }
            }
            return JoinKeyArray;
        }
                
        /// <summary>
        /// Puts a space between every pair of bytes. If every byte is zero, the result is an empty
        /// string, which the parser turns back into zero bytes.
        /// </summary>
        public static string GetStringFromJoinKey(byte[] JoinKey)
        {
            string str = "";
            bool bAllZero = true;
            for (int i = 0; i < JoinKey.Length; i++)
            {
                if (JoinKey[i] != 0)
                    bAllZero = false;
                str += JoinKey[i].ToString("X2");
                if (i != JoinKey.Length - 1)
                    str += " ";
            }
            if (bAllZero)
                str = "";
            return str;
        }

        /// <summary>
        /// Adds 64 to the value and decodes it as ASCII, so 1 gives "A" and 26 gives "Z". The range
        /// test always holds for a byte. Sums above 255 wrap in the byte cast, and results above
        /// 127 decode to '?'.
        /// </summary>
        public static string GetStringFromByte(byte asciiCode)
        {
            string returnStr = "";
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)(64+asciiCode) };
                returnStr = asciiEncoding.GetString(byteArray);
            }
            return returnStr;
        }

        /// <summary>
        /// The inverse of GetStringFromByte: only the first character is used, so "A" gives 1. An
        /// empty string throws when array[0] is read.
        /// </summary>
        protected static byte GetByteFromString(string str)
        {
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            byte[] array = asciiEncoding.GetBytes(str.ToCharArray());
            return (byte)(array[0] - 64);
        }

        /// <summary>
        /// strTime is whole seconds after 1970-01-01 and is multiplied by 10^7 to get ticks, so
        /// "60" gives 00:01:00 on that day. The result is then converted with the current time
        /// zone.
        /// </summary>
        public static DateTime GetTimeFromString(string strTime)
        {
            TimeSpan tsNow = TimeSpan.FromTicks(Convert.ToInt64(strTime) * 10000000);
            DateTime dt = new DateTime(1970, 1, 1).Add(tsNow);
            return TimeZone.CurrentTimeZone.ToLocalTime(dt);
        }

        /// <summary>
        /// Other groups use the enum name. The reverse method parses those names with Enum.Parse,
        /// which throws on an unknown name.
        /// </summary>
        public static string GetStringFromUserGroup(UserGroup usrGr)
        {
            switch (usrGr)
            {
                case UserGroup.PowerUser:
                    return "Power User";
                case UserGroup.RegularUser:
                    return "Regular User";
                default:
                    return usrGr.ToString();
            }
        }

        public static UserGroup GetUserGroupFromString(string str)
        {
            switch (str)
            {
                case "Regular User":
                    return UserGroup.RegularUser;
                case "Power User":
                    return UserGroup.PowerUser;
                default:
                     return (UserGroup)Enum.Parse(typeof(UserGroup), str);
            }
        }

        /// <summary>
        /// Null or fewer than 6 bytes gives an empty string. Otherwise every byte, including any
        /// past the sixth, is written as hex with no separators.
        /// </summary>
        public static string GetStringFromMACAddr(byte[] macBuf)
        {
            string macAddr = string.Empty;
            int nCount = 0;
            if (macBuf == null || macBuf.Length<6)
                return macAddr;

            foreach (byte val in macBuf)
            {
                macAddr += val.ToString("X2");
                nCount++;
            }
            return macAddr;
        }

        /// <summary>
        /// Sorts the list in place into ascending order by swapping whenever an earlier item is
        /// larger than a later one, which takes O(n²) comparisons.
        /// </summary>
        public static void SortForNetworkID(List<UInt16> netIDList)
        {
            for (int i = 0; i < netIDList.Count; i++)
            {
                for (int j = i + 1; j < netIDList.Count; j++)
                {
                    if (netIDList[i] > netIDList[j])
                    {
                        UInt16 temp = netIDList[j];
                        netIDList[j] = netIDList[i];
                        netIDList[i] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Sorts in place with an ordinal comparison, so upper-case letters come before lower-case
        /// ones; for example, "B" sorts before "a".
        /// </summary>
        public static void SortForStringList(ref List<string> stringList)
        {
            for (int i = 0; i < stringList.Count; i++)
            {
                for (int j = i + 1; j < stringList.Count; j++)
                {
                    if (String.Compare(stringList[i], stringList[j],
                        StringComparison.Ordinal) > 0)
                    {
                        string temp = stringList[i];
                        stringList[i] = stringList[j];
                        stringList[j] = temp;
                    }
                }
            }
        }
    }
}
