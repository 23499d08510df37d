using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autofac;
using evtalio;
using evtalio.RemoteExecutionService;

namespace SuiteTests
{
    // Drives evtalio's windows in a test: builds the main window as Program.Main does and answers the
    // dialogs that come up (a modal dialog runs its own message loop, where a Windows Forms timer still ticks).
    static class Ui
    {
        public static readonly List<string> Dialogs = new List<string>();
        public static Func<Form, DialogResult> Answer = f => DialogResult.Cancel;
        static readonly Timer closer = new Timer { Interval = 100 };
        static Form main;

        static Ui()
        {
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != main && f.Visible && f.Modal)
                    {
                        Dialogs.Add(f.GetType().Name + ": " + f.Text + ": " + string.Join(" ", Texts(f)));
                        f.DialogResult = Answer(f);
                        f.Close();
                    }
            };
        }

        static IEnumerable<string> Texts(Control c) =>
            c.Controls.Cast<Control>().SelectMany(k => new[] { k.Text }.Concat(Texts(k))).Where(t => t != "");

        public static MainForm StartMainForm(params string[] args)
        {
            var scope = ContainerConfig.Configure().BeginLifetimeScope();
            var service = scope.Resolve<IRemoteExecutionServiceBuilder>().Build();
            main = new MainForm(args, service);
            closer.Start();
            main.Show();
            Pump(1500);
            return (MainForm)main;
        }

        // The main window with no input file reopened and no first-start questions.
        public static MainForm StartEmpty()
        {
            evtalio.Properties.Settings.Default.EditorFileName = "";
            evtalio.Properties.Settings.Default.FirstProgramStart = false;
            Answer = f => DialogResult.Cancel;
            var form = StartMainForm();
            Dialogs.Clear();
            return form;
        }

        public static void WaitFor(Func<bool> done, int milliseconds = 30000)
        {
            for (int waited = 0; !done() && waited < milliseconds; waited += 50)
                Pump(50);
            Xunit.Assert.True(done(), "timed out");
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // Closes a window after stopping its controls' file watchers: each holds one of the few inotify
        // instances (128) all of the user's processes may have, and a closed window's controls are not disposed at once.
        public static void Close(Form form)
        {
            foreach (var control in new[] { form }.Concat(All(form)))
                foreach (var field in control.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                    if (field.FieldType == typeof(System.IO.FileSystemWatcher) && field.GetValue(control) is System.IO.FileSystemWatcher watcher)
                        watcher.EnableRaisingEvents = false;
            form.Close();
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        public static IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        // Answers Mono's open/save file dialog: types the path into its file name box and presses Save / Open.
        public static DialogResult PickFile(Form f, string path)
        {
            All(f).First(k => k.GetType() == typeof(ComboBox) && ((ComboBox)k).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            return DialogResult.OK;
        }
    }
}
