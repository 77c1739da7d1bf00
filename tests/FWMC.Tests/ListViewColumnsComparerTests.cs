/*
 * Checks how the device list comparer orders rows. Its constructor takes the columns to compare in
 * order, an ascending flag, and one flag per column saying whether that column is compared as a
 * number.
 */
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Xunit;

namespace FWMC.Tests
{
    public class ListViewColumnsComparerTests
    {
        static ListViewItem Row(params string[] cells) => new ListViewItem(cells);

        [Fact]
        public void DeviceListSortsNumberColumnsByValueAndTextColumnsOrdinally()
        {
            var byNumber = new ListViewColumnsComparer(new[] { 1 }, true, new[] { true });
            // As numbers, 9 sorts before 10, whereas text order would put "10" first.
            Assert.True(byNumber.Compare(Row("a", "9"), Row("a", "10")) < 0);

            var descending = new ListViewColumnsComparer(new[] { 1 }, false, new[] { true });
            // Setting the ascending flag to false reverses the result.
            Assert.True(descending.Compare(Row("a", "9"), Row("a", "10")) > 0);

            var byText = new ListViewColumnsComparer(new[] { 0, 1 }, true, new[] { false, true });
            // Column 0 is compared as text, character by character. '1' is below '9', so TAG10
            // comes before TAG9.
            Assert.True(byText.Compare(Row("TAG10", "1"), Row("TAG9", "1")) < 0);
            // Equal first columns fall through to column 1, which is compared as a number, so 2
            // comes before 11.
            Assert.True(byText.Compare(Row("TAG", "2"), Row("TAG", "11")) < 0);
        }
    }
}
