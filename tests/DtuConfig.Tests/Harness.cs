// Test helpers: one UI thread with a message loop for every window, the real windows reached
// through reflection, the module stand-in on a port of the tests' own, and dialogs answered
// from outside as a user would.
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DtuConfig.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DtuConfig.Tests
{
    static class Reflect
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, All).GetValue(owner);
        }

        /// <summary>Raises an event of a control or menu item through its own On... method.</summary>
        public static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, All, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }
    }

    static class Ui
    {
        static readonly Control invoker;

        static Ui()
        {
            // The UI thread touches no static field of this class: it would wait for this
            // constructor, which waits for it.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(() =>
            {
                control = new Control();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            invoker = control;
            SerialEvents.Pump.Start();
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)invoker.Invoke(func);
        }

        public static void Run(Action action)
        {
            invoker.Invoke(action);
        }

        /// <summary>
        /// Runs start, then waits until done, all on the UI thread, which meanwhile neither paints
        /// nor reads X events: the program's worker threads and its DataReceived handler write to
        /// controls directly, and Mono's X11 driver deadlocks or corrupts its heap when the UI
        /// thread paints while another thread scrolls a text box. The last 100 ms let a
        /// DataReceived that is still writing finish.
        /// </summary>
        public static void WaitUntil(Func<bool> done, int seconds = 20, Action start = null)
        {
            Assert.True(Run(() =>
            {
                if (start != null)
                    start();
                Stopwatch watch = Stopwatch.StartNew();
                while (!done())
                {
                    if (watch.Elapsed.TotalSeconds >= seconds)
                        return false;
                    Thread.Sleep(50);
                }
                Thread.Sleep(100);
                return true;
            }), "timed out");
        }
    }

    /// <summary>
    /// Answers, until disposed, every open form that <c>which</c> picks, as a user at the screen
    /// would; counts the forms answered.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        volatile bool done;
        public int Answered;
        readonly Thread thread;

        public Dialogs(Func<Form, bool> which, Action<Form> answer)
        {
            thread = new Thread(() =>
            {
                while (!done)
                {
                    Thread.Sleep(100);
                    Ui.Run(() =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && which(f)).ToList())
                        {
                            answer(form);
                            Answered++;
                        }
                    });
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            done = true;
            thread.Join();
        }
    }

    /// <summary>One of the program's windows, created and shown on the UI thread.</summary>
    sealed class Window : IDisposable
    {
        public readonly Form Form;

        public Window(Type type)
        {
            Form = Ui.Run(() =>
            {
                Form form = (Form)Activator.CreateInstance(type);
                form.Show();
                return form;
            });
        }

        public T Get<T>(string name)
        {
            return Reflect.Field<T>(Form, name);
        }

        /// <summary>The Text of a control.</summary>
        public string this[string name]
        {
            get { return Ui.Run(() => Get<Control>(name).Text); }
            set { Ui.Run(() => Get<Control>(name).Text = value); }
        }

        public bool Checked(string name)
        {
            return Ui.Run(() => (bool)Get<object>(name).GetType().GetProperty("Checked").GetValue(Get<object>(name)));
        }

        public void Check(string name, bool value)
        {
            Ui.Run(() => Get<object>(name).GetType().GetProperty("Checked").SetValue(Get<object>(name), value));
        }

        public int Index(string name)
        {
            return Ui.Run(() => Get<ComboBox>(name).SelectedIndex);
        }

        public void Select(string name, int index)
        {
            Ui.Run(() => Get<ComboBox>(name).SelectedIndex = index);
        }

        public void Raise(string name, string method, EventArgs e)
        {
            Ui.Run(() => Reflect.Raise(Get<object>(name), method, e));
        }

        public void Click(string name)
        {
            Raise(name, "OnClick", EventArgs.Empty);
        }

        /// <summary>Picks a combo item as a user does, which also commits the selection.</summary>
        public void Pick(string name, int index)
        {
            Select(name, index);
            Raise(name, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>
        /// Raises the window's Activated, as the window manager does when a dialog closes; Xvfb
        /// runs none that would.
        /// </summary>
        public void Activate()
        {
            Ui.Run(() => Reflect.Raise(Form, "OnActivated", EventArgs.Empty));
        }

        /// <summary>Clicks 获取当前参数 or 设置并保存所有参数 and returns the log once its thread ends.</summary>
        public string Job(string button)
        {
            Ui.WaitUntil(() => !Get<bool>("isThreadAlive"), 30, () => Click(button));
            return Log;
        }

        public string Log
        {
            get { return this["textBoxComRecvStr"]; }
        }

        public void WaitLog(string text, int seconds = 20)
        {
            Ui.WaitUntil(() => Log.Contains(text), seconds);
        }

        /// <summary>Clears the log, clicks a button and returns the log once the module's OK is in.</summary>
        public string Exchange(string button)
        {
            Ui.WaitUntil(() => Log.Contains("OK\r\n"), 20, () =>
            {
                Click("buttonComCls");
                Click(button);
            });
            return Log;
        }

        public void Open()
        {
            Ui.Run(() => Get<ComboBox>("comboBoxComPort").SelectedItem = Module.Port);
            Click("buttonComOnOff");
            Assert.Equal("关闭串口", this["buttonComOnOff"]);
        }

        public void Dispose()
        {
            Ui.Run(() => Form.Dispose());
        }
    }

    /// <summary>Every test starts from the default tool settings.</summary>
    public abstract class WindowTests
    {
        /// <summary>
        /// Mono's Settings.Reset() saves the values it holds, not the defaults, and the saved
        /// file outlives the run; so each default is set and saved here.
        /// </summary>
        protected WindowTests()
        {
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = TypeDescriptor.GetConverter(property.PropertyType)
                    .ConvertFromInvariantString((string)property.DefaultValue);
            Settings.Default.Save();
        }
    }

    /// <summary>The GM35 stand-in, started fresh for a test on a port name of the tests' own.</summary>
    sealed class Module : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        readonly Process process;

        public Module()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "gm35_module.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs", "gm35_module.py") + " " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
        }

        /// <summary>Stops the module's process: the line stays open and nothing answers.</summary>
        public void Silence()
        {
            Process.Start("kill", "-STOP " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
        }
    }
}
