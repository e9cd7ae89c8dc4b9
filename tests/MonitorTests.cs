/*
 * Drives the monitor held by the shared fixture as a user would: it calls private click handlers
 * by reflection, fills dialogs and checks the results in the INI file, the shared memory block,
 * the day's event log and the main window's tables. Each call that touches a form runs on the
 * fixture's UI thread through fx.Ui, or through fx.Post where a handler opens a dialog the test
 * then finds with Open. All tests share one monitor and engine, so each starts from fx.Monitor,
 * which makes a new main window when an earlier test closed it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using eCatIoMmi;
using eCatIoMmi.Properties;
using solnoria;
using Xunit;

[Collection("Monitor")]
public class MonitorTests
{
    readonly MonitorFixture fx;
    public MonitorTests(MonitorFixture f) { fx = f; }

    /// <summary>
    /// Polls until a visible form of type T is open, failing with the type's name, and returns the
    /// last visible one in the open-forms list.
    /// </summary>
    T Open<T>(int ms = 10000) where T : Form
    {
        Assert.True(fx.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), ms), typeof(T).Name);
        return fx.Ui(() => Application.OpenForms.OfType<T>().Last(f => f.Visible));
    }

    static T Ctl<T>(object form, string name) { return MonitorFixture.Field<T>(form, name); }

    /// <summary>
    /// Opens a grid child with argument 0 and returns the last frmView child, the one just made.
    /// </summary>
    frmView View(mdiBaseParent mdi)
    {
        fx.Ui(() => MonitorFixture.Call(mdi, "fnCreateChildForm", 0));
        return fx.Ui(() => mdi.MdiChildren.OfType<frmView>().Last());
    }

    /// <summary>
    /// Writes the text to a file under the fixture folder and returns its full path; a name with a
    /// subfolder needs that folder to exist first.
    /// </summary>
    string Csv(string name, string text)
    {
        string path = Path.Combine(fx.Dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void Events_go_to_the_day_file_and_the_history_window()
    {
        mdiBaseParent mdi = fx.Monitor;
        fx.Ui(() => mdi.fnAddEventLog("テストイベント"));

        // The day file is Event_yyyyMMdd.log in the fixture folder, read as Shift_JIS; it must
        // hold the start line, the EVT_0001 event and the added event, each indented by two
        // spaces.
        string log = File.ReadAllText(Path.Combine(fx.Dir, "Event_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), Encoding.GetEncoding("shift_jis"));
        Assert.Contains("* Start  EhterCATモニタ (", log);
        Assert.Contains("  " + Resources.EVT_0001 + Environment.NewLine, log);
        Assert.Contains("  テストイベント" + Environment.NewLine, log);

        fx.Ui(() => MonitorFixture.Call(mdi, "btnEventlogHist_Click", null, EventArgs.Empty));
        frmEventLog hist = Open<frmEventLog>();
        Assert.Contains(fx.Ui(() => Ctl<ListBox>(hist, "listEventlog").Items.Cast<string>().ToArray()), l => l.EndsWith("テストイベント"));
        fx.Ui(() => hist.Close());
        // Closing the history window hides it rather than disposing it.
        Assert.False(fx.Ui(() => hist.IsDisposed || hist.Visible));

        // closing the application is not held up by the hidden window
        FormClosingEventArgs exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
        // The closing handler is called directly with ApplicationExitCall; the test expects it to
        // leave Cancel false so the exit goes on.
        fx.Ui(() => MonitorFixture.Call(hist, "frmEventLog_FormClosing", null, exit));
        Assert.False(exit.Cancel);
    }

    /// <summary>
    /// Posts the settings click so the test thread can find the dialog with Open, then fills both
    /// cycles and the logging flag and presses the named button on the UI thread.
    /// </summary>
    void Settings(mdiBaseParent mdi, string cycle, string logCycle, bool logging, string button)
    {
        fx.Post(() => MonitorFixture.Call(mdi, "btnEvnConfig_Click", null, EventArgs.Empty));
        Open<frmMdiConfig>();
        fx.Ui(() =>
        {
            Ctl<TextBox>(mdi.fmEnvConfig, "txtMonitorCycle").Text = cycle;
            Ctl<TextBox>(mdi.fmEnvConfig, "txtLoggingCycle").Text = logCycle;
            mdi.fmEnvConfig.LoggingEnabled = logging;
            Ctl<Button>(mdi.fmEnvConfig, button).PerformClick();
        });
    }

    [Fact]
    public void Settings_OK_goes_to_the_shared_block_and_the_INI_and_cancel_changes_nothing()
    {
        mdiBaseParent mdi = fx.Monitor;
        Settings(mdi, "250", "2000", true, "btnOK");
        Assert.True(fx.WaitFor(() => !mdi.fmEnvConfig.Visible));

        clsIniFileIo ini = new clsIniFileIo(fx.IniPath);
        Assert.Equal(new[] { "250", "2000", "1", "1" }, new[] { ini.fnIniStr("SYSTEM", "MoniCycle", ""),
            ini.fnIniStr("LOG", "SaveCycle", ""), ini.fnIniStr("LOG", "SaveInp", ""), ini.fnIniStr("LOG", "SaveOut", "") });
        uint[] mem = new uint[4];
        // The test expects the same four values in the shared block at these byte offsets, in the
        // same order as the INI keys above.
        int[] at = { 824, 856, 992, 996 };
        for (int i = 0; i < 4; i++) mdi.clsShaMem.fnGetMemoryVal(out mem[i], at[i]);
        Assert.Equal(new uint[] { 250, 2000, 1, 1 }, mem);
        Assert.Equal(System.Drawing.Color.YellowGreen, fx.Ui(() => Ctl<Panel>(mdi, "pnlInStatus").BackColor));

        // Cancel with other values must leave both the INI and the loaded uiMoniCycle at 250.
        Settings(mdi, "100", "1000", false, "btnCancel");
        Assert.True(fx.WaitFor(() => !mdi.fmEnvConfig.Visible));
        Assert.Equal("250", new clsIniFileIo(fx.IniPath).fnIniStr("SYSTEM", "MoniCycle", ""));
        Assert.Equal(250u, clsCommon.clsSystem.uiMoniCycle);
    }

    [Fact]
    public void Settings_refuse_an_empty_a_zero_and_a_non_numeric_cycle()
    {
        mdiBaseParent mdi = fx.Monitor;
        // Each bad cycle gives a message box starting with that prefix and leaves the dialog open,
        // so Cancel closes it before the next round.
        foreach (string bad in new[] { "", "0", "1x" })
        {
            Settings(mdi, bad, "1000", false, "btnOK");
            Assert.NotNull(fx.WaitMessage(m => m.StartsWith("周期には")));
            Assert.True(fx.Ui(() => mdi.fmEnvConfig.Visible));
            fx.Ui(() => Ctl<Button>(mdi.fmEnvConfig, "btnCancel").PerformClick());
            Assert.True(fx.WaitFor(() => !mdi.fmEnvConfig.Visible));
        }
    }

    [Fact]
    public void A_chosen_definition_file_is_loaded_by_the_engine_and_kept_in_the_history()
    {
        mdiBaseParent mdi = fx.Monitor;
        string old = clsCommon.clsSystem.stHdPath01;
        Directory.CreateDirectory(Path.Combine(fx.Dir, "定義ファイル"));
        // The definition sits in a folder with a Japanese name and has two items, Pos and Lamp, in
        // that order.
        string csv = Csv(Path.Combine("定義ファイル", "slave2.csv"), "3,10,0,16,16,mm,Pos\n3,16,1,1,20,,Lamp\n");
        Assert.True(fx.Choose(mdi, csv));
        // Only the first unDefMixMax entries are compared; their names must follow the file's line
        // order.
        Assert.Equal(new[] { "Pos", "Lamp" }, mdi.stDefTB.stDefMix.Take((int)mdi.stDefTB.unDefMixMax).Select(h => h.chName).ToArray());
        clsIniFileIo ini = new clsIniFileIo(fx.IniPath);
        Assert.Equal(csv, ini.fnIniStr("SYSTEM", "HdPath01", ""));
        // Choosing shifts the history: the new file becomes HdPath01 and the previous HdPath01
        // moves to HdPath02.
        Assert.Equal(old, ini.fnIniStr("SYSTEM", "HdPath02", ""));
        // Substring(25) drops the first 25 characters of the last event line, leaving the event
        // text to compare.
        Assert.Equal(Resources.EVT_0016, mdi.arrEventMegAll.Cast<string>().Last().Substring(25));
    }

    [Fact]
    public void A_refused_definition_file_gives_E1000_with_its_lines_and_the_old_file_stays()
    {
        mdiBaseParent mdi = fx.Monitor;
        string old = clsCommon.clsSystem.stHdPath01;
        string[] names = mdi.stDefTB.stDefMix.Take((int)mdi.stDefTB.unDefMixMax).Select(h => h.chName).ToArray();
        string csv = Csv("bad.csv", "1,10,0,8,0,,A\nx,10,0,8,0,,B\n1,10,2,8,0,,C\n");
        Assert.False(fx.Choose(mdi, csv));
        Assert.True(fx.Expect(string.Format(Resources.E1000, 2, csv)));
        string[] events = mdi.arrEventMegAll.Cast<string>().Select(l => l.Substring(25)).ToArray();
        Assert.Contains(string.Format(Resources.EVT_5008, 2), events);
        Assert.Contains(string.Format(Resources.EVT_5018, 3), events);
        Assert.Equal(old, new clsIniFileIo(fx.IniPath).fnIniStr("SYSTEM", "HdPath01", ""));
        // fnDefInitial reloads the table; the names must match those read before the refused file
        // was sent.
        mdi.stDefTB.fnDefInitial(clsCommon.clsECat.stNodeName);
        Assert.Equal(names, mdi.stDefTB.stDefMix.Take((int)mdi.stDefTB.unDefMixMax).Select(h => h.chName).ToArray());
    }

    [Fact]
    public void New_layout_dialog_shapes_the_grid()
    {
        mdiBaseParent mdi = fx.Monitor;
        // the slave's output comes before its input in the table
        Assert.True(fx.Choose(mdi, Csv("layout.csv", "4,16,1,8,0,,Lamp4\n4,10,0,16,8,mm,Pos4\n")));
        fx.Post(() => MonitorFixture.Call(mdi, "btnNew_Click", null, EventArgs.Empty));
        frmViewConfig conf = Open<frmViewConfig>();
        int before = fx.Ui(() => mdi.MdiChildren.Length);
        fx.Ui(() =>
        {
            // Slave 4 with outputs unticked and hex values leaves only Pos4, shown in radix 16.
            Ctl<RadioButton>(conf, "rdoViewSelect2").Checked = true;
            Ctl<NumericUpDown>(conf, "numSlaveNumber").Value = 4;
            Ctl<CheckBox>(conf, "chkOutputTarget").Checked = false;
            Ctl<RadioButton>(conf, "rdoValueHexa").Checked = true;
            Ctl<Button>(conf, "btnSave").PerformClick();
        });
        Assert.True(fx.WaitFor(() => mdi.MdiChildren.Length == before + 1));
        frmView view = fx.Ui(() => mdi.MdiChildren.OfType<frmView>().Single(v => v.fmVConf == conf));
        eCatBase pos = fx.Ui(() => view.ecDATA.Single());
        Assert.Equal("Pos4", pos.Name);
        Assert.Equal(16, pos.ValueBase);

        // the input-only grid follows its own item, not the table's first one
        CheckBox chk = Ctl<CheckBox>(mdi, "chkMonitoring");
        fx.Ui(() => chk.Checked = true);
        int first = fx.Ui(() => pos._Value);
        Assert.True(fx.WaitFor(() => pos._Value != first), "value follows the engine");
        fx.Ui(() => chk.Checked = false);
    }

    [Fact]
    public void Monitoring_makes_the_grid_follow_the_engine()
    {
        mdiBaseParent mdi = fx.Monitor;
        frmView view = View(mdi);
        CheckBox chk = Ctl<CheckBox>(mdi, "chkMonitoring");
        Assert.True(fx.WaitFor(() => chk.Enabled));
        fx.Ui(() => chk.Checked = true);
        Assert.Equal(Resources.BTN_MONITOR_STOP, fx.Ui(() => chk.Text));
        uint moni;
        // While monitoring runs, the test expects 1 at byte offset 8 of the shared block.
        mdi.clsShaMem.fnGetMemoryVal(out moni, 8);
        Assert.Equal(1u, moni);

        eCatBase input = fx.Ui(() => view.ecDATA.First(d => d.IoState == 0));
        int first = fx.Ui(() => input._Value);
        Assert.True(fx.WaitFor(() => input._Value != first), "value follows the engine");

        fx.Ui(() => chk.Checked = false);
        Assert.Equal(Resources.BTN_MONITOR_START, fx.Ui(() => chk.Text));
    }

    [Fact]
    public void History_select_loads_an_older_file_and_delete_all_empties_the_history()
    {
        mdiBaseParent mdi = fx.Monitor;
        string older = Csv("older.csv", "5,10,1,8,0,,Older\n5,10,0,8,8,,OlderIn\n");
        string current = clsCommon.clsSystem.stHdPath01;
        // HdPath02 is written straight to the INI and fnIniRead loads it into clsSystem before the
        // history dialog reads it.
        new clsIniFileIo(fx.IniPath).fnIniStw("SYSTEM", "HdPath02", older);
        string path = ""; int item = 0, value = 0;
        new clsCommon().fnIniRead(ref path, ref item, ref value);

        fx.Post(() => MonitorFixture.Call(mdi, "btnSlvSel_Click", null, EventArgs.Empty));
        frmSlvDel hist = Open<frmSlvDel>();
        DataGridView grid = Ctl<DataGridView>(hist, "gridSlave");
        Assert.Equal(older, fx.Ui(() => (string)grid[2, 0].Value));
        fx.Ui(() => { grid.CurrentCell = grid[2, 0]; Ctl<Button>(hist, "btnSelect").PerformClick(); });
        frmViewConfig conf = Open<frmViewConfig>();
        // Cancelling the view dialog that follows the selection still leaves the older file
        // loaded, with the two paths swapped.
        fx.Ui(() => Ctl<Button>(conf, "btnCancel").PerformClick());
        Assert.True(fx.WaitFor(() => clsCommon.clsSystem.stHdPath01 == older && mdi.stDefTB != null && mdi.stDefTB.stDefMix != null));
        Assert.Equal("Older", mdi.stDefTB.stDefMix[0].chName);
        Assert.Equal(current, clsCommon.clsSystem.stHdPath02);

        fx.Post(() => MonitorFixture.Call(mdi, "btnSlvSel_Click", null, EventArgs.Empty));
        hist = Open<frmSlvDel>();
        // Delete asks with NOTICE_0001, answered OK by the fixture; after Close only HdPath01 is
        // kept.
        fx.Ui(() => Ctl<Button>(hist, "btnDel").PerformClick());
        Assert.True(fx.Expect(Resources.NOTICE_0001));
        fx.Ui(() => Ctl<Button>(hist, "btnClose").PerformClick());
        Assert.True(fx.WaitFor(() => clsCommon.clsSystem.stHdPath02 == ""));
        Assert.Equal(older, clsCommon.clsSystem.stHdPath01);
    }

    [Fact]
    public void Without_the_engine_monitoring_gives_E5002_and_closing_gives_up_with_E5012()
    {
        mdiBaseParent mdi = fx.Monitor;
        // Ends the engine as the fixture's EndEngine does, by writing IO_STATUS_END at byte offset
        // 4, and waits up to 10 s for it to exit.
        Process engine = Process.GetProcessesByName("eCatIoMnt").Single();
        mnSharedMemory mem = new mnSharedMemory();
        Assert.Equal(0, mem.fnOpenMemory("eCatWinMem", 1));
        mem.fnSetMemoryVal(mdiBaseParent.IO_STATUS_END, 4);
        Assert.True(engine.WaitForExit(10000));
        mem.fnCloseHandle();

        CheckBox chk = Ctl<CheckBox>(mdi, "chkMonitoring");
        // Without an engine, ticking monitoring gives E5002 and the box falls back to its start
        // text.
        fx.Ui(() => chk.Checked = true);
        Assert.True(fx.Expect(Resources.E5002));
        Assert.Equal(Resources.BTN_MONITOR_START, fx.Ui(() => chk.Text));

        fx.Post(() => mdi.Close());
        Assert.True(fx.Expect(Resources.NOTICE_0003));
        // After the close question, closing waits for the engine and gives up with E5012 within 15
        // s; the assertion text lists the messages still held.
        Assert.True(fx.Expect(Resources.E5012, 15000), "E5012 " + string.Join("|", fx.Messages));
        // The window is disposed, so the next fx.Monitor creates and shows a new main window.
        Assert.True(fx.WaitFor(() => mdi.IsDisposed), "closed " + string.Join("|", fx.Messages));
    }
}
