/*
 * Static helpers that build ListView rows from string arrays, format an EUI-64 byte array as text,
 * and sort a ListView by installing a ListViewColumnsComparer as its item sorter. Exceptions in
 * the sort helpers, and out-of-memory while building a row, are logged at DEBUG level and
 * swallowed instead of reaching the caller.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// ListViewFunc functions
    /// </summary>
    public class ListViewFunc
    {

        /// <summary>
        /// Create a Item，which contains SubItem
        /// </summary>
        /// <param name="properties">properties</param>
        public static ListViewItem CreateItem(string[] properties)
        {
            try
            {
                // The first property becomes the item's own text, shown in column 0; the rest
                // become sub-items in order, so {"Dev1", "On", "3"} fills three columns.
                ListViewItem litem = new ListViewItem(properties[0]);
                if (litem == null)
                {
                    return null;
                }
                for (int i = 1; i < properties.Length; i++)
                {
                    ListViewItem.ListViewSubItem litemSub = new ListViewItem.ListViewSubItem(litem, properties[i]);
                    if (litemSub == null)
                    {
                        return null;
                    }
                    litem.SubItems.Add(litemSub);
                }
                return litem;
            }
            catch (OutOfMemoryException e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(e.Message, LogLevel.DEBUG);
                Logger.Putlog(e.StackTrace, LogLevel.DEBUG);
                return null;
            }
        }

        public static string GetStringFromEUI64(byte[] EUI64)
        {
            string eui64_str = "";
            for (int i = 0; i < EUI64.Length; i++)
            {
                // Each byte becomes two upper-case hex digits, with a colon after every second
                // byte except the last: {0x01, 0x02, 0xAB, 0x04} gives "0102:AB04".
                eui64_str += EUI64[i].ToString("X2");
                if ((i % 2 == 1) && (i != EUI64.Length - 1))
                {
                    eui64_str += ":";
                }
            }
            return eui64_str;
        }

        /// <summary>
        /// <para>仿照ASP.NET中DataGrid的排序方式，用指定的列的顺序为依据，根据子项的不同类型，</para>
        /// <para>为ListView控件进行多条件的排序。可以用于根据表头列名自动排序。</para>
        /// </summary>
        /// <param name="cols">排序 SubItems的索引号，在数组中越靠前越优先排序</param>
        /// <param name="ctrl">要排序的ListView控件</param>
        /// <param name="sortByDigitValue">排序 SubItems的类型</param>
        public static void SortByColumn(int[] cols, ListView ctrl, bool[] sortByDigitValue)
        {
            // Delegates with isSortForFieldDev false, so each column sorts numerically or by
            // ordinal text according to sortByDigitValue.
            SortByColumn(cols, ctrl, sortByDigitValue, false);
        }

        /// <summary>
        /// <para>仿照ASP.NET中DataGrid的排序方式，用指定的列的顺序为依据，根据子项的不同类型，</para>
        /// <para>为ListView控件进行多条件的排序。可以用于根据表头列名自动排序。</para>
        /// </summary>
        /// <param name="cols">排序 SubItems的索引号，在数组中越靠前越优先排序</param>
        /// <param name="ctrl">要排序的ListView控件</param>
        /// <param name="sortByDigitValue">排序 SubItems的类型</param>
        /// <param name="isSortForFieldDev">界面是否是FieldDevice界面</param>
        public static void SortByColumn(int[] cols, ListView ctrl, bool[] sortByDigitValue, bool isSortForFieldDev)
        {
            try
            {
                // Always ascending. The comparer constructor throws when cols or sortByDigitValue
                // is null or their lengths differ; the catch logs that, the ListView keeps its
                // current order and the caller sees no error.
                ctrl.ListViewItemSorter = new ListViewColumnsComparer(cols, true, sortByDigitValue, isSortForFieldDev);
                ctrl.Sort();
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(e.Message, LogLevel.DEBUG);
                Logger.Putlog(e.StackTrace, LogLevel.DEBUG);
                return;
            }
        }

        public static void SortByColumn(int[] column, bool p_Asc, bool[] sortByDigitValue, ListView ctrl)
        {
            try
            {
                // Like the overload above, but the caller picks the direction and the FieldDevice
                // tag mode is off.
                ctrl.ListViewItemSorter = new ListViewColumnsComparer(column, p_Asc, sortByDigitValue);

                ctrl.Sort();
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(e.Message, LogLevel.DEBUG);
                Logger.Putlog(e.StackTrace, LogLevel.DEBUG);
                return;
            }
        }
    }
}
