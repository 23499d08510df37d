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

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }
}
