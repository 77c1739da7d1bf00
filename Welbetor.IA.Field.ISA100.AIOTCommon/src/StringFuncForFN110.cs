/*
 * Converts FN110-variant device data to and from display text. It formats an EUI-64 byte array as
 * colon-grouped hex and maps CFGFieldDevRoles values to and from the same four labels used for the
 * 410 variant. Unlike the 410 version, an all-zero identifier is printed in full.
 */
using System;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class StringFuncForFN110 : StringFunc
    {
        /// <summary>
        /// Get EUI64 string.
        /// </summary>
        /// <param name="EUI64">Argument EUI64.</param>
        /// <returns>Result.</returns>
        public static String GetStringFromEUI64(Byte[] EUI64)
        {
            String str = "";
            // A null array throws NullReferenceException; an empty one returns "".
            for (int i = 0; i < EUI64.Length; i++)
            {
                str += EUI64[i].ToString("X2", CultureInfo.InvariantCulture);
                // Eight bytes 00 11 22 … 77 become "0011:2233:4455:6677", and eight zero bytes
                // become "0000:0000:0000:0000".
                if (((i % 2) == 1) && (i != (EUI64.Length - 1)))
                {
                    str += ":";
                }
            }

            return str;
        }


        public static String GetStringFromFieldDevRole(CFGFieldDevRoles role)
        {
            String str = "";
            switch (role)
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
                // Role values outside the four cases give "".
                default:
                    break;
            }
            return str;
        }

        public static CFGFieldDevRoles GetFieldDevRoleFromString(String strDevRole)
        {
            // Any label not listed, including null or a different case, maps to IO.
            CFGFieldDevRoles role = CFGFieldDevRoles.IO;
            switch (strDevRole)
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
                default:
                    break;
            }
            return role;
        }
    }
}
