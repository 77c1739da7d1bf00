/*
 * A ListView that stores a sort column and direction, sorts through ListViewFunc.SortByColumn, and
 * can show the sort arrow in the column header by sending header messages through user32
 * SendMessage. A SortingCol of -1 means unsorted, and InitSortStatus resets to that state with
 * ascending order. SortByColumn does not update SortingCol or IsAsc, so callers keep those in step
 * themselves.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class SortListView : ListView
    {
        const int HDI_FORMAT = 4;
        const int HDF_SORTUP = 0x400;
        const int HDF_SORTDOWN = 0x200;
        const int LVM_FIRST = 0x1000;
        const int LVM_GETHEADER = LVM_FIRST + 31;
        const int HDM_FIRST = 0x1200;
        const int HDM_GETITEM = HDM_FIRST + 11;
        const int HDM_SETITEM = HDM_FIRST + 12;


        const int SortCol_None = -1;

        public int SortingCol
        {
            get;
            set;
        }
        public bool IsAsc
        {
            get;
            set;
        }

        /// <summary>
        /// True for any column other than -1.
        /// </summary>
        public bool IsSorting
        {
            get
            {
                if (SortingCol == SortCol_None)
                    return false;
                else
                    return true;

            }           
        }

        /// <summary>
        /// Only mask and fmt are set or read in this code, through HDM_GETITEM and HDM_SETITEM on
        /// the header control.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LVCOLUMN
        {
            public int mask;
            public int cx;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public int iSubItem;
            public int iImage;
            public int iOrder;
        };

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref LVCOLUMN lPLVCOLUMN);

        public SortListView()
        {
            InitSortStatus();
        }
        public void InitSortStatus()
        {
            SortingCol = SortCol_None;
            IsAsc = true;
        }
        /// <summary>
        /// A negative column does nothing. Sorting is always set to Ascending, and the real
        /// direction is passed to ListViewFunc through isAsc.
        /// </summary>
        public void SortByColumn(int column, bool isAsc, bool isDigitCol, bool isShowIcon)
        {
            if (column > SortCol_None)
            {
                this.Sorting = SortOrder.Ascending; //控件的排序方向为正序
                int[] sortColumns = new int[] { column };
                bool[] sortByDigitalValues = new bool[] { isDigitCol };
                ListViewFunc.SortByColumn(sortColumns, isAsc, sortByDigitalValues, this);
                if (isShowIcon)
                    SetSortIcon(this, column, isAsc);
            }
        }
        /*设置listView列表头icon，列头不支持带图片和文字混合的
         * 所以通过代码向列表头注入图片和文字*/
        private static void SetSortIcon(ListView listView, int columnIndex, bool isAsc)
        {
            if (listView == null)
                throw new ArgumentNullException();

            // Gets the header control handle, then handles every column in turn. For each column,
            // it reads only the format, because the mask is HDI_FORMAT. It sets the arrow on the
            // chosen column and clears both arrow flags on the others, so only one arrow is shown
            // at a time.
            IntPtr columnHeader = SendMessage(listView.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            for (int columnNumber = 0; columnNumber <= listView.Columns.Count - 1; columnNumber++)
            {
                IntPtr ptrColIndex = new IntPtr(columnNumber);
                LVCOLUMN lvColumn = new LVCOLUMN();
                lvColumn.mask = HDI_FORMAT;
                SendMessage(columnHeader, HDM_GETITEM, ptrColIndex, ref lvColumn);
                if (columnNumber == columnIndex)
                {
                    if (isAsc)
                    {
                        // Clears the opposite flag first so the two arrow flags are never set
                        // together.
                        lvColumn.fmt &= ~HDF_SORTDOWN;
                        lvColumn.fmt |= HDF_SORTUP;//升序
                    }
                    else
                    {
                        lvColumn.fmt &= ~HDF_SORTUP;
                        lvColumn.fmt |= HDF_SORTDOWN;//降序
                    }
                }
                else
                {
                    lvColumn.fmt &= ~(HDF_SORTUP | HDF_SORTDOWN);//恢复
                }
                SendMessage(columnHeader, HDM_SETITEM, ptrColIndex, ref lvColumn);
            }
        }

        
        /// <summary>
        /// Disposes the components container when it exists, then disposes the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
