/*
 * Checks the text a grid row shows for its value, offset, length and name, and that assigning that
 * text back yields the same numbers in radixes 2, 8, 10, 16 and 26.
 */
using eCatIoMmi;
using Xunit;

public class FormatTests
{
    static eCatBase Row(int valueBase, int length, int value)
    {
        return new eCatBase(1, "Item\0\0", 300, 16, length, 10, value, valueBase, 0, 0);
    }

    [Fact]
    public void Grid_values_follow_the_row_radix_and_are_cut_to_the_row_length()
    {
        Assert.Equal("00000101 b", Row(2, 8, 5).Value);
        Assert.Equal("17 o", Row(8, 8, 15).Value);
        Assert.Equal("15  ", Row(10, 8, 15).Value);
        Assert.Equal("0AB h", Row(16, 12, 0xAB).Value);
        // Radix 26 shows decimal 171 with hex ABh in brackets.
        Assert.Equal("171 [ABh]", Row(26, 8, 0xAB).Value);
        // A 4-bit row keeps only the low digit, so 0x1F shows as F.
        Assert.Equal("F h", Row(16, 4, 0x1F).Value);
        Assert.Equal("12C h", Row(10, 8, 0).Offset);
        Assert.Equal("8  ", Row(10, 8, 0).Length);
        Assert.Equal("Item", Row(10, 8, 0).Name);

        // what the grid shows is read back in the same radix
        foreach (int radix in new[] { 2, 8, 10, 16, 26 })
        {
            eCatBase row = Row(radix, 12, 0xAB);
            row.Value = row.Value;
            row.Offset = row.Offset;
            Assert.Equal(0xAB, row._Value);
            Assert.Equal(300, row._Offset);
        }
    }
}
