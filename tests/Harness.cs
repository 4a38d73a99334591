using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Usb_can.Tests
{
    /// <summary>
    /// A stand-in from stubs/ run as its own process; its output lines are kept.
    /// </summary>
    public class Stand_in : IDisposable
    {
        public static string stubs = find_stubs();
        Process process;
        List<string> lines = new List<string>();

        static Stand_in()
        {
            // no adapter is attached before a test starts one
            File.Delete("usb_devices.txt");
        }

        static string find_stubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return Path.Combine(dir, "stubs");
        }

        public Stand_in(string script, string args)
        {
            // A device answers at once: the program's busy waits must not starve the stand-in.
            ProcessStartInfo info = new ProcessStartInfo("nice", "-n -10 python3 -u " + Path.Combine(stubs, script) + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Environment.CurrentDirectory,
            };
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            wait_line(l => l.StartsWith("adapter") || l.StartsWith("listening"));
        }

        public static Stand_in adapter(string pid, string com) => new Stand_in("adapter.py", pid + " --com " + com);

        public void signal(string name) => Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();

        public void send(string line) => process.StandardInput.WriteLine(line);

        public string[] output()
        {
            lock (lines) return lines.ToArray();
        }

        /// <summary>
        /// Waits for a line matching from line number skip on, and returns it.
        /// </summary>
        public string wait_line(Func<string, bool> match, int skip = 0, int ms = 8000)
        {
            string found = null;
            Assert.True(Ui.wait(() => (found = output().Skip(skip).FirstOrDefault(match)) != null, ms), "no such line in:\n" + string.Join("\n", output()));
            return found;
        }

        public void Dispose()
        {
            // SIGTERM, so the adapter takes its port and device entry away
            signal("TERM");
            process.WaitForExit(3000);
        }
    }

    /// <summary>
    /// The program started as Program.Main starts it, on its own UI thread, shared by all tests.
    /// </summary>
    public static class Ui
    {
        public static Form1 form1;

        public static Form1 start()
        {
            if (form1 == null)
            {
                Thread ui_thread = new Thread(() =>
                {
                    form1 = new Form1();
                    Application.Run(form1);
                });
                ui_thread.SetApartmentState(ApartmentState.STA);
                ui_thread.IsBackground = true;
                ui_thread.Start();
                // the first start of Mono's Windows Forms in a new checkout takes a while
                Assert.True(wait(() => form1 != null && form1.dev_Manage_Frm != null && form1.IsHandleCreated
                    && call(() => form1.dev_Manage_Frm.Visible), 60000));
            }
            return form1;
        }

        public static Dev_manage_frm dev => start().dev_Manage_Frm;

        public static T call<T>(Func<T> f) => (T)start().Invoke(f);

        public static void call(Action f) => start().Invoke(f);

        public static T get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(o);

        public static object run(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        public static string text(object form, string name) => call(() => get<Control>(form, name).Text);

        /// <summary>
        /// Clicks without waiting, so a click that opens a modal dialog returns.
        /// </summary>
        public static void click(object form, string button) => form1.BeginInvoke(new Action(() => get<Button>(form, button).PerformClick()));

        public static T dialog<T>() where T : Form
        {
            T found = null;
            Assert.True(wait(() => (found = call(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null));
            return found;
        }

        public static bool wait(Func<bool> cond, int ms = 8000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (cond()) return true;
                Thread.Sleep(50);
            }
            return cond();
        }

        /// <summary>
        /// Back to the selection state, as a test that failed half way may leave the device open.
        /// </summary>
        public static void reset()
        {
            call(() => Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close()));
            if (call(() => get<Button>(dev, "btn_close_ser").Visible)) close();
            if (call(() => get<Button>(dev, "btn_close_noinfo").Visible)) click(dev, "btn_close_noinfo");
        }

        /// <summary>
        /// Scan, pick the adapter's model and open it, as a user does in the device manager.
        /// </summary>
        public static void open(string model)
        {
            click(dev, "btn_scan_set");
            select(model);
            // The program waits about a second for the configuration; on a busy machine the
            // stand-in may answer later, and the user closes and opens again.
            for (int attempt = 0; attempt < 3 && !call(() => get<Button>(dev, "btn_close_ser").Visible); attempt++)
            {
                click(dev, "btn_open_dev");
                wait(() => call(() => get<Button>(dev, "btn_close_ser").Visible || get<Button>(dev, "btn_close_noinfo").Visible));
                if (call(() => get<Button>(dev, "btn_close_noinfo").Visible))
                {
                    click(dev, "btn_close_noinfo");
                    Assert.True(wait(() => call(() => get<Button>(dev, "btn_open_dev").Visible)));
                }
            }
            Assert.True(call(() => get<Button>(dev, "btn_close_ser").Visible), text(dev, "lb_status"));
        }

        public static void select(string model)
        {
            Assert.True(wait(() => call(() => get<ComboBox>(dev, "cmb_can_model").Items.Contains(model))),
                text(dev, "lb_status") + " scan enabled " + call(() => get<Button>(dev, "btn_scan_set").Enabled) + " " + File.ReadAllText("usb_devices.txt"));
            call(() => get<ComboBox>(dev, "cmb_can_model").SelectedItem = model);
        }

        public static void close()
        {
            click(dev, "btn_close_ser");
            Assert.True(wait(() => call(() => get<Button>(dev, "btn_open_dev").Visible && !Form1.serial_.IsOpen)), "open " + Form1.serial_.IsOpen + " " + text(dev, "lb_status"));
        }

        /// <summary>
        /// Start one channel: its settings dialog, what set does in it, then confirm.
        /// </summary>
        public static void start_channel(int chl, Action<Can_set_frm> set = null)
        {
            click(dev, "btn_set_can" + chl + "_start");
            Can_set_frm can_set_frm = dialog<Can_set_frm>();
            set?.Invoke(can_set_frm);
            // the device has about half a second to acknowledge; on a busy machine the user confirms again
            for (int attempt = 0; attempt < 3 && call(() => can_set_frm.Visible); attempt++)
            {
                click(can_set_frm, "btn_confirm");
                wait(() => call(() => !can_set_frm.Visible || get<Control>(can_set_frm, "lb_status").Text == "超时"));
            }
            Assert.True(wait(() => call(() => !get<Button>(dev, "btn_set_can" + chl + "_start").Enabled && !can_set_frm.Visible)),
                "dialog " + call(() => can_set_frm.Visible) + " " + text(can_set_frm, "lb_status") + " start " + call(() => get<Button>(dev, "btn_set_can" + chl + "_start").Enabled) + " " + text(dev, "lb_status"));
        }
    }
}
