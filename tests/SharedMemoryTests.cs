using Xunit;

public class SharedMemoryTests
{
    [Fact]
    public void A_mapping_lives_while_a_handle_is_open_and_is_refused_twice()
    {
        mnSharedMemory a = new mnSharedMemory();
        Assert.Equal(0, a.fnCreateMemory("ecat-test-map", 100));
        Assert.Equal(-9, new mnSharedMemory().fnCreateMemory("ecat-test-map", 100));

        mnSharedMemory b = new mnSharedMemory();
        Assert.Equal(0, b.fnOpenMemory("ecat-test-map", 1));
        Assert.Equal(4096u, b.fnGetMemSize());
        Assert.Equal(0, a.fnSetMemoryVal(0x12345678u, 36));
        uint v;
        b.fnGetMemoryVal(out v, 36);
        Assert.Equal(0x12345678u, v);
        Assert.Equal(0, a.fnWriteMemory("計測", 8));
        Assert.Equal("計測", b.fnReadMemory(8));

        mnSharedMemory ro = new mnSharedMemory();
        Assert.Equal(0, ro.fnOpenMemory("ecat-test-map"));
        Assert.Equal(-4, ro.fnWriteMemoryBytes(new byte[4], 0));
        Assert.Equal(-3, b.fnWriteMemoryBytes(new byte[8], 4092));

        ro.fnCloseHandle();
        a.fnCloseHandle();
        b.fnCloseHandle();
        Assert.Equal(-9, new mnSharedMemory().fnOpenMemory("ecat-test-map"));
    }
}
