/*
 * Checks that a fresh start shows the main window with the engine running and the grid of the last
 * definition file, and that fnInitial refuses to start when a monitor already runs, the INI is
 * missing or a value in it is bad.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using eCatIoMmi;
using eCatIoMmi.Properties;
using solnoria;
using Xunit;

[Collection("Monitor")]
public class StartupTests
{
    readonly MonitorFixture fx;
    public StartupTests(MonitorFixture f) { fx = f; }

    [Fact]
    public void Start_opens_the_main_window_with_the_engine_and_the_last_definition_file()
    {
        mdiBaseParent mdi = fx.Monitor;
        // Closing and rewriting the INI makes fx.Monitor start a new window from the shipped
        // settings.
        fx.Close(mdi);
        fx.WriteIni();
        mdi = fx.Monitor;

        Assert.True(fx.Ui(() => mdi.Visible));
        Assert.NotEmpty(Process.GetProcessesByName("eCatIoMnt"));
        // fnfirstDisp opened the grid of HdPath01
        frmView view = fx.Ui(() => mdi.MdiChildren.OfType<frmView>().Single());
        System.Windows.Forms.DataGridView grid = MonitorFixture.Field<System.Windows.Forms.DataGridView>(view, "gridMain");
        Assert.Equal(new[] { "Input1", "Output1", "Output2" },
            fx.Ui(() => grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => (string)r.Cells[2].FormattedValue).ToArray()));
        Assert.True(fx.WaitFor(() => MonitorFixture.Field<System.Windows.Forms.Label>(mdi, "lblState").Text == "Operational"));
    }

    [Fact]
    public void Missing_INI_bad_value_and_second_instance_stop_the_start()
    {
        mdiBaseParent mdi = fx.Monitor;
        string ini = fx.IniPath;

        // With the monitor running, a further start returns 1 with E8100.
        Assert.Equal(1, fx.Ui(() => new clsSubMain().fnInitial()));
        Assert.True(fx.Expect(Resources.E8100));

        File.Move(ini, ini + ".bak");
        Assert.Equal(1, fx.Ui(() => new clsSubMain().fnInitial()));
        Assert.True(fx.Expect(string.Format(Resources.E8001, ini)));
        File.Move(ini + ".bak", ini);

        new clsIniFileIo(ini).fnIniStw("SYSTEM", "MoniCycle", "abc");
        Assert.Equal(1, fx.Ui(() => new clsSubMain().fnInitial()));
        // Each error names the INI path; E8002 also gets 1 and 0 for the bad MoniCycle.
        Assert.True(fx.Expect(string.Format(Resources.E8002, ini, 1, 0)));
        new clsIniFileIo(ini).fnIniStw("SYSTEM", "WindowSize", "0");
        new clsIniFileIo(ini).fnIniStw("SYSTEM", "MoniCycle", "100");
        string path = ""; int item = 0, value = -1;
        // WindowSize 0 makes fnIniRead return 0x8002 and report 2 and 0 through item and value;
        // MoniCycle is set back first so only this key fails.
        Assert.Equal(0x8002, new clsCommon().fnIniRead(ref path, ref item, ref value));
        Assert.Equal(2, item);
        Assert.Equal(0, value);
        new clsIniFileIo(ini).fnIniStw("SYSTEM", "WindowSize", "100");
        Assert.Equal(0, new clsCommon().fnIniRead(ref path, ref item, ref value));

        uint whole = 0;
        // A missing key falls back to the default text, read here as hex, and the full uint range
        // accepts 0xFFFFFFFF.
        Assert.True(new clsIniFileIo(ini).fnIniReadValueAndCheckRange("SYSTEM", "NoSuchKey", "0xFFFFFFFF", 0u, 0xFFFFFFFFu, ref whole));
        Assert.Equal(0xFFFFFFFFu, whole);
    }
}
