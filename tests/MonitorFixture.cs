using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the monitor as Program.Main does, on one UI thread, from a temporary folder that stands for
/// the exe's folder (INI, mnLog.dll, event logs, slave definition files). Message boxes are answered
/// with OK and their texts kept in Messages.
/// </summary>
public sealed class MonitorFixture : IDisposable
{
    [DllImport("__Internal")]
    static extern int mono_runtime_set_main_args(int argc, string[] argv);

    public static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "ecatmmi-test-" + Guid.NewGuid().ToString("N"));
    public string IniPath { get { return Path.Combine(Dir, "eCatIoMmi.Ini"); } }
    public readonly List<string> Messages = new List<string>();
    Form host;
    bool started;

    public MonitorFixture()
    {
        EndEngine();    // left by an earlier run
        Directory.CreateDirectory(Dir);
        // the program takes its INI path and folder from the exe's path
        mono_runtime_set_main_args(1, new[] { Path.Combine(Dir, "eCatIoMmi.exe") });
        Environment.CurrentDirectory = Dir;
        File.Copy(Path.Combine(OutDir, "mnLog.dll"), Path.Combine(Dir, "mnLog.dll"));
        File.WriteAllText(Path.Combine(Dir, "slave1.csv"),
            "# SlaveNo,VwBase,IoState,Length,Offset,Unit,Name\n1,10,0,8,0,,Input1\n1,16,1,8,0,,Output1\n2,2,1,4,8,,Output2\n");
        WriteIni();

        ManualResetEvent ready = new ManualResetEvent(false);
        Thread ui = new Thread(() =>
        {
            host = new Form();
            IntPtr h = host.Handle;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (Messages) Messages.Add((string)fi.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
            };
            closer.Start();
            Application.ThreadException += (s, e) => { lock (Messages) Messages.Add("EXCEPTION " + e.Exception); };
            ready.Set();
            Application.Run();
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        ready.WaitOne();
    }

    /// <summary>The shipped INI, pointed at the engine stand-in and this folder.</summary>
    public void WriteIni()
    {
        File.Copy(Path.Combine(OutDir, "eCatIoMmi.Ini"), IniPath, true);
        solnoria.clsIniFileIo ini = new solnoria.clsIniFileIo(IniPath);
        ini.fnIniStw("SYSTEM", "MntName", Path.Combine(OutDir, "eCatIoMnt"));
        ini.fnIniStw("SYSTEM", "HdPath01", Path.Combine(Dir, "slave1.csv"));
        ini.fnIniStw("LOG", "PathOut", Dir);
        string path = ""; int item = 0, value = 0;
        Assert.Equal(0, new solnoria.clsCommon().fnIniRead(ref path, ref item, ref value));
    }

    public T Ui<T>(Func<T> f) { return (T)host.Invoke(f); }
    public void Ui(Action a) { host.Invoke(a); }
    public void Post(Action a) { host.BeginInvoke(a); }

    public bool WaitFor(Func<bool> cond, int ms = 10000)
    {
        for (int t = 0; t < ms; t += 100)
        {
            if (Ui(cond)) return true;
            Thread.Sleep(100);
        }
        return false;
    }

    /// <summary>The first message box text that matches (and forgets it), or null.</summary>
    public string WaitMessage(Func<string, bool> match, int ms = 10000)
    {
        for (int t = 0; t < ms; t += 100)
        {
            lock (Messages)
            {
                string m = Messages.FirstOrDefault(match);
                if (m != null) { Messages.Remove(m); return m; }
            }
            Thread.Sleep(100);
        }
        return null;
    }

    public bool Expect(string text, int ms = 10000) { return WaitMessage(m => m == text, ms) != null; }

    /// <summary>Closes the main window as the user does and waits until it is gone.</summary>
    public void Close(eCatIoMmi.mdiBaseParent mdi)
    {
        Post(() => mdi.Close());
        Assert.True(Expect(eCatIoMmi.Properties.Resources.NOTICE_0003));
        Assert.True(WaitFor(() => mdi.IsDisposed, 15000), "monitor closed");
    }

    /// <summary>The main window started as Program.Main does it, and its engine at 0x2020.</summary>
    public eCatIoMmi.mdiBaseParent Monitor
    {
        get
        {
            eCatIoMmi.mdiBaseParent mdi = Ui(() => eCatIoMmi.mdiBaseParent.GetInstance());
            if (Ui(() => mdi.IsDisposed))
            {
                // a user starts it again only after the last engine has gone
                Assert.True(WaitFor(() => System.Diagnostics.Process.GetProcessesByName("eCatIoMnt").Length == 0), "engine ended");
                typeof(eCatIoMmi.mdiBaseParent).GetField("_mdiBaseParent_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                mdi = Ui(() => eCatIoMmi.mdiBaseParent.GetInstance());
            }
            if (!Ui(() => mdi.Visible))
            {
                if (!started) Assert.Equal(0, Ui(() => new solnoria.clsSubMain().fnInitial()));
                started = true;
                Ui(() => mdi.Show());
                Assert.True(WaitFor(() => mdi.stDefTB != null && mdi.stDefTB.stDefMix != null, 20000), "engine handshake");
            }
            return mdi;
        }
    }

    /// <summary>Sends a chosen definition file to the engine as 参照 does: in front of the history.</summary>
    public bool Choose(eCatIoMmi.mdiBaseParent mdi, string csv)
    {
        return Ui(() =>
        {
            System.Collections.ArrayList list = (System.Collections.ArrayList)Call(mdi, "fnDefFileSort");
            list.Insert(0, csv);
            return (bool)Call(mdi, "fnIOSend", list);
        });
    }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    public static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    public void Dispose()
    {
        EndEngine();
        try { Directory.Delete(Dir, true); } catch { }
    }

    /// <summary>Ends an engine the way the monitor does when it closes with 連動停止.</summary>
    static void EndEngine()
    {
        mnSharedMemory mem = new mnSharedMemory();
        if (mem.fnOpenMemory("eCatWinMem", 1) == 0)
        {
            mem.fnSetMemoryVal(eCatIoMmi.mdiBaseParent.IO_STATUS_END, 4);
            for (int t = 0; t < 50 && System.Diagnostics.Process.GetProcessesByName("eCatIoMnt").Length > 0; t++) Thread.Sleep(100);
            mem.fnCloseHandle();
        }
    }
}

[CollectionDefinition("Monitor")]
public class MonitorCollection : ICollectionFixture<MonitorFixture> { }
