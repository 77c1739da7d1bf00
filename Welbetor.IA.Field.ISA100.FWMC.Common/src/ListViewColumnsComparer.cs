/*
 * Orders ListViewItem objects for a ListView sort by several sub-item columns in priority order.
 * Compare joins each item's trimmed sub-item texts for the chosen columns into one '*'-separated
 * key per item, and myStrCmp splits both keys again and walks the columns until one differs. Each
 * column is compared by the first number in its text (GetDigitValue), by the text before '('
 * (GetDevTagFromString), or by ordinal text, depending on the flags given at construction.
 * Descending order comes from swapping the two keys before myStrCmp.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    ///    排序方法
    /// </summary>
    public class ListViewColumnsComparer : IComparer
    {
        /// <summary>
        /// Sub-item indexes to compare, highest priority first; holds a copy of the caller's array.
        /// </summary>
        private int[] col;

        private bool m_Asc;

        /// <summary>
        /// One flag per entry of col: true compares that column by the first number in its text.
        /// Ignored for every column when isSortForFieldDev is set.
        /// </summary>
        private bool[] sortByDigitValue;

        /// <summary>
        /// When true, every column is compared by the text before its first '(' instead of by
        /// number or full text.
        /// </summary>
        private bool isSortForFieldDev = false;

        public ListViewColumnsComparer()
        {
        }
        /// <summary>
        ///  ListViewColumnsComparer
        /// </summary>
        public ListViewColumnsComparer(int[] column, bool p_Asc, bool[] sortByDigitValue)
        {
            if (column == null || sortByDigitValue == null)
            {
                throw new ArgumentNullException();
            }

            // Both arrays describe the same columns, so their lengths must match; myStrCmp pairs
            // sortByDigitValue[i] with the i-th column's text.
            if (!column.Length.Equals(sortByDigitValue.Length))
            {
                throw new ArgumentException("length of column and sortByDigitValue should be equal");
            }

            InitLocalVariable(column, p_Asc, sortByDigitValue, false);
        }

        /// <summary>
        ///  ListViewColumnsComparer
        /// </summary>
        public ListViewColumnsComparer(int[] column, bool p_Asc, bool[] sortByDigitValue, bool isSortForFieldDev)
        {
            if (column == null || sortByDigitValue == null)
            {
                throw new ArgumentNullException();
            }

            if (!column.Length.Equals(sortByDigitValue.Length))
            {
                throw new ArgumentException("length of column and sortByDigitValue should be equal");
            }

            InitLocalVariable(column, p_Asc, sortByDigitValue, isSortForFieldDev);
        }

        private void InitLocalVariable(int[] column, bool p_Asc, bool[] sortByDigitValue, bool isSortForFieldDev)
        {
            // The column indexes are copied element by element, so later changes to the caller's
            // array don't change the order; sortByDigitValue, by contrast, is kept by reference.
            col = new int[column.Length];
            for (int i = 0; i < column.Length; i++)
            {
                // set col values
                col[i] = column[i];
            }

            this.m_Asc = p_Asc;

            this.sortByDigitValue = sortByDigitValue;

            this.isSortForFieldDev = isSortForFieldDev;
        }

        /// <summary>
        /// 判断函数
        /// </summary>
        /// <param name="x">相关的2个ListViewItem</param>
        /// <returns>返回数值</returns>
        public int Compare(object x, object y)
        {
            string cl1 = "";
            string cl2 = "";
            // For col {2, 0} and an item whose sub-items read "A", "B", "10 dB", the key becomes
            // "10 dB*A*".
            for (int i = 0; i < col.Length; ++i)
            {
                if ((((ListViewItem)x).SubItems[col[i]].Text != null)
                    && (((ListViewItem)y).SubItems[col[i]].Text != null))
                {
                    cl1 += ((ListViewItem)x).SubItems[col[i]].Text.Trim() + "*";
                    cl2 += ((ListViewItem)y).SubItems[col[i]].Text.Trim() + "*";
                }
                else
                {
                    // If any chosen sub-item of either item has null text, the two items count as
                    // equal.
                    return 0;
                }
            }

            // Swapping the keys reverses the sign of myStrCmp's result, giving descending order.
            if (true == this.m_Asc)
            {
                return myStrCmp(cl1.Trim(), cl2.Trim());
            }
            else
            {
                return myStrCmp(cl2.Trim(), cl1.Trim());
            }
        }

        private int myStrCmp(string strA, string strB)
        {
            // An empty key on either side makes the items equal. Splitting "10 dB*A*" yields "10
            // dB", "A" and a trailing empty piece, which the loop bound on sortByDigitValue.Length
            // leaves out.
            if (!((strA == null) || (strB == null) || (strA == "") || (strB == "")))
            {
                string[] strItemA = strA.Split('*');
                string[] strItemB = strB.Split('*');
                for (int i = 0; i < sortByDigitValue.Length && i < strItemA.Length && i < strItemB.Length; i++)
                {
                    if (sortByDigitValue[i] && !isSortForFieldDev)
                    {
                        float schA = GetDigitValue(strItemA[i]);
                        float schB = GetDigitValue(strItemB[i]);
                        // Values within 0.001 of each other count as equal, and the loop moves on
                        // to the next column; "12.5 dB" against "3 dB" gives 12.5 > 3, so 1.
                        if (Math.Abs(schA - schB) >= 0.001)
                        {
                            if (schA < schB)
                                return -1;
                            return 1;
                        }
                    }
                    else if (isSortForFieldDev)
                    {
                        var devTagAOnly = GetDevTagFromString(strItemA[i]);
                        var devTagBOnly = GetDevTagFromString(strItemB[i]);

                        // Once the full texts differ, the result comes from the tags alone and no
                        // later column is examined; "Dev1(a)" against "Dev1(b)" gives 0.
                        if (string.Compare(strItemA[i], strItemB[i], StringComparison.Ordinal) != 0)
                        {
                            return string.Compare(devTagAOnly, devTagBOnly, StringComparison.Ordinal);
                        }
                    }
                    else if (string.Compare(strItemA[i], strItemB[i], StringComparison.Ordinal) != 0)
                    {
                        return string.Compare(strItemA[i], strItemB[i], StringComparison.Ordinal);
                    }
                }
            }
            return 0;
        }

        private string GetDevTagFromString(string str)
        {
            string devTagOnly = str;
            // Returns the text before the first '(', e.g. "TIC-101 (Boiler)" gives "TIC-101 " with
            // its trailing space; text without '(' comes back unchanged.
            if (str.Contains("("))
            {

                string[] devTagAStrItems = str.Split(new char[] { '(' });

                if (devTagAStrItems.Length != 0)
                {
                    devTagOnly = devTagAStrItems[0];
                }
            }

            return devTagOnly;
        }

        private float GetDigitValue(string str)
        {
            float value = float.MinValue;
            // Takes the first run of an optional minus, digits and an optional fraction, e.g.
            // "-3.5 V" gives "-3.5", parsed with en-US rules so '.' is the decimal point.
            Match mc = Regex.Match(str, @"[-]?[0-9]*\.?[0-9]+");
            if (mc != null)
            {
                CultureInfo sp = CultureInfo.CreateSpecificCulture("en-US");
                // Text with no number gives an empty match that fails to parse, so the result is
                // float.MinValue, which sorts before any number in ascending order.
                if (!float.TryParse(mc.ToString(), NumberStyles.Any, sp, out value))
                {
                    value = float.MinValue;
                }
            }
            return value;
        }

    }
}
