/*
 * Converts 410-variant device data to and from display text. It formats an EUI-64 byte array as
 * colon-grouped hex, blanking an all-zero identifier, and maps CFGFieldDevRolesFor410 values to
 * and from four fixed labels. The two role methods share one label set, so a label produced by one
 * maps back to the same role in the other.
 */
using System;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class StringFuncFor410 : StringFunc
    {
        /// <summary>
        /// Get EUI64 string.
        /// </summary>
        /// <param name="EUI64">Argument EUI64.</param>
        /// <returns>Result.</returns>
        public static String GetStringFromEUI64(Byte[] EUI64)
        {
            String str = "";
            Boolean bAllZero = true;

            // A null array throws NullReferenceException here. An empty array skips the loop and
            // returns "".
            for (int i = 0; i < EUI64.Length; i++)
            {
                if (EUI64[i] != 0)
                {
                    bAllZero = false;
                }

                // Bytes 00 1A 2B 3C become "001A:2B3C". A colon follows every odd index except the
                // last, so three bytes give "0102:03".
                str += EUI64[i].ToString("X2", CultureInfo.InvariantCulture);
                if (((i % 2) == 1) && (i != (EUI64.Length - 1)))
                {
                    str += ":";
                }
            }

            // An all-zero identifier gives "" instead of "0000:0000:…".
            if (bAllZero)
            {
                str = "";
            }

            return str;
        }


        public static String GetStringFromFieldDevRoleFor410(CFGFieldDevRolesFor410 role)
        {
            String str = "";
            switch (role)
            {
                case CFGFieldDevRolesFor410.IO:
                    str = "IO";
                    break;
                case CFGFieldDevRolesFor410.IOAuto:
                    str = "IO(Auto)";
                    break;
                case CFGFieldDevRolesFor410.Router:
                    str = "Router";
                    break;
                case CFGFieldDevRolesFor410.RouterIO:
                    str = "IO+Router";
                    break;
                // Role values outside the four cases give "".
                default:
                    break;
            }
            return str;
        }

        public static CFGFieldDevRolesFor410 GetFieldDevRoleFromStringFor410(String strDevRole)
        {
            // Unknown, null or differently cased labels fall through to IO. A null string matches
            // no case and does not throw.
            CFGFieldDevRolesFor410 role = CFGFieldDevRolesFor410.IO;
            switch (strDevRole)
            {
                case "IO":
                    role = CFGFieldDevRolesFor410.IO;
                    break;
                case "IO(Auto)":
                    role = CFGFieldDevRolesFor410.IOAuto;
                    break;
                case "Router":
                    role = CFGFieldDevRolesFor410.Router;
                    break;
                case "IO+Router":
                    role = CFGFieldDevRolesFor410.RouterIO;
                    break;
                default:
                    break;
            }
            return role;
        }
    }
}
