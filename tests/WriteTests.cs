/*
 * Writes output values through the monitor's dialogs and checks the bits in the engine's output
 * image, read by name through the INtime API, then covers instant saving, the maintenance toggle
 * and what closing does to the engine. The two write tests load write.csv, where Out8 is 8 bits at
 * offset 3 in hex and Out4 is 4 bits at offset 12 in binary, and open a grid on it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eCatIoMmi;
using eCatIoMmi.Properties;
using MelneRa;
using solnoria;
using Xunit;

[Collection("Monitor")]
public class WriteTests
{
    readonly MonitorFixture fx;
    public WriteTests(MonitorFixture f) { fx = f; }

    static T Ctl<T>(object form, string name) { return MonitorFixture.Field<T>(form, name); }

    /// <summary>A grid on a definition with an input and two outputs, as fnCreateChildForm makes it.</summary>
    frmView Grid(mdiBaseParent mdi)
    {
        string csv = Path.Combine(fx.Dir, "write.csv");
        File.WriteAllText(csv, "1,10,0,8,0,,In8\n1,16,1,8,3,,Out8\n1,2,1,4,12,,Out4\n");
        // Skips the choose step when write.csv is already HdPath01.
        if (clsCommon.clsSystem.stHdPath01 != csv) Assert.True(fx.Choose(mdi, csv));
        fx.Ui(() => MonitorFixture.Call(mdi, "fnCreateChildForm", 0));
        return fx.Ui(() => mdi.MdiChildren.OfType<frmView>().Last());
    }

    static byte[] Image(string name)
    {
        // Looks up the named memory by the engine's node and process names and reads its first 4
        // bytes.
        int h = new CsNtxAPI.CsNtxMemory().fnLookup(clsCommon.clsECat.stNodeName, clsCommon.clsECat.stPrcsName, name);
        byte[] b = new byte[4];
        INtime.ntxReadRtBytes(h, 0, b, 4);
        return b;
    }

    [Fact]
    public void Memory_write_sets_the_row_bits_in_the_output_image_and_refuses_bad_values()
    {
        mdiBaseParent mdi = fx.Monitor;
        frmView view = Grid(mdi);
        eCatBase row = fx.Ui(() => view.ecDATA.Single(d => d.Name == "Out8"));
        CheckBox chk = Ctl<CheckBox>(mdi, "chkMonitoring");
        frmMdiConfig conf = mdi.fmEnvConfig;
        eCSlvDef def = mdi.stDefTB;
        frmMemWrite w = fx.Ui(() => new frmMemWrite(ref def, row, ref conf, ref chk, 1));
        byte[] before = Image(clsCommon.clsECat.stOutName);

        // An empty value, a non-hex one and 0x100, which needs 9 bits, are each refused with a
        // message and leave the image unchanged.
        foreach (string bad in new[] { "", "1G", "100" })
        {
            fx.Ui(() => { Ctl<TextBox>(w, "txtNewValue").Text = bad; MonitorFixture.Call(w, "btnWrite_Click", null, EventArgs.Empty); });
            Assert.NotNull(fx.WaitMessage(m => m.StartsWith("書込み値")));
            Assert.Equal(before, Image(clsCommon.clsECat.stOutName));
        }

        fx.Ui(() => { Ctl<TextBox>(w, "txtNewValue").Text = "A5"; MonitorFixture.Call(w, "btnWrite_Click", null, EventArgs.Empty); });
        Assert.Equal(DialogResult.OK, fx.Ui(() => w.DialogResult));
        byte[] after = Image(clsCommon.clsECat.stOutName);
        // Out8 starts at bit 3, so its byte is bits 3 to 7 of byte 0 and 0 to 2 of byte 1; A5 must
        // land there while bits 0 to 2 of byte 0 stay as they were.
        Assert.Equal(0xA5, ((after[0] >> 3) | (after[1] << 5)) & 0xFF);
        Assert.Equal(before[0] & 0x07, after[0] & 0x07);

        fx.Ui(() => chk.Checked = true);
        // With monitoring on, the grid row shows the written value in hex.
        Assert.True(fx.WaitFor(() => row.Value == "A5 h"), "grid shows the written value");
        fx.Ui(() => chk.Checked = false);
    }

    [Fact]
    public void Bulk_output_writes_every_ticked_row_and_hides_its_column_when_closed()
    {
        mdiBaseParent mdi = fx.Monitor;
        frmView view = Grid(mdi);
        DataGridView grid = Ctl<DataGridView>(view, "gridMain");
        // Opening bulk output shows column 6 of the grid, the tick column for the rows to write.
        fx.Ui(() => MonitorFixture.Call(view, "btnOutput_Click", null, EventArgs.Empty));
        frmOutputConfig bulk = view.fmOutputConfig;
        Assert.True(fx.Ui(() => grid.Columns[6].Visible));

        fx.Ui(() => { for (int i = 0; i < 3; i++) grid.Rows[i].Cells[6].Value = true; });
        DataGridView list = Ctl<DataGridView>(bulk, "gridOutput");
        Assert.Equal(2, fx.Ui(() => list.Rows.Count));   // WriteInp=0: the input row is not offered
        fx.Ui(() =>
        {
            // 3C goes to Out8 in hex and 1011 to Out4 in binary, so bits 4 to 7 of byte 1 must
            // hold 0xB.
            list.Rows[0].Cells[5].Value = "3C";
            list.Rows[1].Cells[5].Value = "1011";
            MonitorFixture.Call(bulk, "btnOutput_Click", null, EventArgs.Empty);
        });
        byte[] img = Image(clsCommon.clsECat.stOutName);
        Assert.Equal(0x3C, ((img[0] >> 3) | (img[1] << 5)) & 0xFF);
        Assert.Equal(0xB, (img[1] >> 4) & 0xF);

        fx.Ui(() => bulk.Close());
        // Closing the bulk dialog hides the tick column again.
        Assert.False(fx.Ui(() => grid.Columns[6].Visible));
    }

    [Fact]
    public void Instant_save_leaves_a_file_and_an_unwritable_folder_gives_E5015()
    {
        mdiBaseParent mdi = fx.Monitor;
        // Files already in the folder are listed first so the one new save file can be singled
        // out.
        string[] old = Directory.GetFiles(fx.Dir);
        fx.Ui(() => MonitorFixture.Call(mdi, "btnIOSave_Click", null, EventArgs.Empty));
        Assert.Equal(Resources.EVT_5017, mdi.arrEventMegAll.Cast<string>().Last().Substring(25));
        string saved = Directory.GetFiles(fx.Dir).Except(old).Single();
        Assert.Contains(mdi.stDefTB.stDefMix[0].chName, File.ReadAllText(saved));

        LogFolder(mdi, "/nonexistent/dir");
        fx.Ui(() => MonitorFixture.Call(mdi, "btnIOSave_Click", null, EventArgs.Empty));
        // The unwritable folder gives a box whose text starts like E5015; the folder is then set
        // back to the fixture's.
        Assert.NotNull(fx.WaitMessage(m => m.StartsWith(Resources.E5015.Substring(0, 8))));
        LogFolder(mdi, fx.Dir);
    }

    /// <summary>
    /// Reads the info table from the shared block into eCatTB_ShaMem, changes only the log folder
    /// and writes the table back, so the other fields keep their values.
    /// </summary>
    void LogFolder(mdiBaseParent mdi, string dir)
    {
        fx.Ui(() =>
        {
            MonitorFixture.Call(mdi, "fneCatIFInfoTB_Read");
            mdi.eCatTB_ShaMem.stSmpOut.chLogFolder = dir;
            MonitorFixture.Call(mdi, "fneCatIFInfoTB_Write");
        });
    }

    [Fact]
    public void Maintenance_sends_console_commands_and_its_toggle_decides_what_closing_does()
    {
        mdiBaseParent mdi = fx.Monitor;
        frmMaintenance mt = fx.Ui(() => new frmMaintenance(ref mdi.stDefTB, ref mdi.clsShaMem));
        fx.Ui(() => MonitorFixture.Call(mt, "frmMaintenance_Load", null, EventArgs.Empty));
        Assert.True(fx.Ui(() => (bool)MonitorFixture.Call(mt, "fnConsoleChange", (ushort)0)));
        Assert.True(fx.Ui(() => (bool)MonitorFixture.Call(mt, "fnConsoleChange", (ushort)1)));

        fx.Ui(() => MonitorFixture.Call(mt, "btnFlagCH_Click", null, EventArgs.Empty));
        uint stop;
        // After the toggle the test expects 0 at byte offset 848, and the main window rereads the
        // table so its copy matches.
        mdi.clsShaMem.fnGetMemoryVal(out stop, 848);
        Assert.Equal(0u, stop);
        fx.Ui(() => MonitorFixture.Call(mdi, "fneCatIFInfoTB_Read"));

        Process engine = Process.GetProcessesByName("eCatIoMnt").Single();
        fx.Post(() => mdi.Close());
        Assert.True(fx.Expect(Resources.NOTICE_0003));
        Assert.True(fx.Expect(Resources.NOTICE_0002));
        Assert.True(fx.WaitFor(() => mdi.IsDisposed));
        // After the toggle, closing shows NOTICE_0003 then NOTICE_0002 and leaves the engine
        // running.
        Assert.False(engine.HasExited);

        // the next monitor finds the engine still holding the shared block
        mnSharedMemory mem = new mnSharedMemory();
        Assert.Equal(0, mem.fnOpenMemory("eCatWinMem", 1));
        mem.fnSetMemoryVal(mdiBaseParent.IO_STATUS_END, 4);
        Assert.True(engine.WaitForExit(10000));
        mem.fnCloseHandle();
    }

    [Fact]
    public void Closing_with_linked_stop_ends_the_engine_and_the_monitor()
    {
        mdiBaseParent mdi = fx.Monitor;
        Process engine = Process.GetProcessesByName("eCatIoMnt").Single();
        fx.Close(mdi);
        // Closing through fx.Close ends the engine and logs EVT_0018 in the day's event file.
        Assert.True(engine.WaitForExit(10000));
        Assert.Contains(Resources.EVT_0018, File.ReadAllText(Path.Combine(fx.Dir, "Event_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), System.Text.Encoding.GetEncoding("shift_jis")));
    }
}
