/*
 * Creates a named mapping, opens it through further handles and checks that values and text
 * written through one handle are read through another, within the view's bounds.
 */
using Xunit;

public class SharedMemoryTests
{
    [Fact]
    public void A_mapping_lives_while_a_handle_is_open_and_is_refused_twice()
    {
        mnSharedMemory a = new mnSharedMemory();
        Assert.Equal(0, a.fnCreateMemory("ecat-test-map", 100));
        // A second create of a live name returns -9.
        Assert.Equal(-9, new mnSharedMemory().fnCreateMemory("ecat-test-map", 100));

        mnSharedMemory b = new mnSharedMemory();
        Assert.Equal(0, b.fnOpenMemory("ecat-test-map", 1));
        Assert.Equal(4096u, b.fnGetMemSize());
        Assert.Equal(0, a.fnSetMemoryVal(0x12345678u, 36));
        uint v;
        b.fnGetMemoryVal(out v, 36);
        Assert.Equal(0x12345678u, v);
        Assert.Equal(0, a.fnWriteMemory("計測値の保存", 8));
        Assert.Equal(0, a.fnWriteMemory("計測", 8));
        Assert.Equal("計測", b.fnReadMemory(8));
        // text that reaches the end of the view is read up to there, and not beyond
        Assert.Equal(0, a.fnWriteMemoryBytes(System.Text.Encoding.Unicode.GetBytes("AB"), 4092));
        Assert.Equal("AB", b.fnReadMemory(4092));
        Assert.Equal("", b.fnReadMemory(4096));

        mnSharedMemory ro = new mnSharedMemory();
        Assert.Equal(0, ro.fnOpenMemory("ecat-test-map"));
        // Opened without the second argument, the handle refuses writes with -4; 8 bytes at 4092
        // run past the view and return -3.
        Assert.Equal(-4, ro.fnWriteMemoryBytes(new byte[4], 0));
        Assert.Equal(-3, b.fnWriteMemoryBytes(new byte[8], 4092));

        ro.fnCloseHandle();
        a.fnCloseHandle();
        b.fnCloseHandle();
        // Once every handle is closed the name is gone and opening returns -9.
        Assert.Equal(-9, new mnSharedMemory().fnOpenMemory("ecat-test-map"));
    }
}
